#region USINGS
using System;
using System.IO;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Web.Mvc;
using System.Web;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

using log4net;

using Spring.Context;
using Spring.Context.Support;
using System.Xml.Serialization;
using System.Resources;
using System.Net.Mail;

using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;

using NHibernate;
using NHibernate.Criterion;
using NHibernate.Mapping;
using NHibernate.SqlCommand;


using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using VelleLio.Base.Security;

using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using VelleLio.CFD;




using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using HtmlAgilityPack;
using ExcelDataReader;

#endregion USINGS

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController:SuperAdminController
    {
        #region BONO PROVEEDOR

        [SessionPerRequestFilter]
        public ActionResult AutorizarBonoVendedor(int idBono)
        {
                var ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
                string message = "";
                try
                {
                    serviciosBaseDatos.ExecuteNonQuery($@"update tblBonoVendedor set [autorizado] = 1, idAutorizoUsuario={sm.idUsuario}, autorizoFecha=GETDATE() where [id] = {idBono};", transaction);
                }
                catch (Exception ex)
                {
                    message = ex.Message.Replace("'", "");
                }
                var resultado = new JsonDataResult("{ success:true, message: '" + message + "' }");
                return resultado;
        }

        #endregion

        #region BONO VENDEDOR
        
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionBonoVendedor()
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosBonoVendedorConfiguracion serviciosBonoVendedorConfiguracion = (IServiciosBonoVendedorConfiguracion)ctx.GetObject("ServiciosBonoVendedorConfiguracion");
            string message = "";
            var configuracion = serviciosBonoVendedorConfiguracion.ObtenerConfiguracion();
            JsonDataResult resultado = new JsonDataResult(JsonManager.ConvertObjectToJSON(configuracion,null));
            return resultado;
        }

        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionBonoVendedor(string strObj)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosBonoVendedorConfiguracion serviciosBonoVendedorConfiguracion = (IServiciosBonoVendedorConfiguracion)ctx.GetObject("ServiciosBonoVendedorConfiguracion");
            BonoVendedorConfiguracion configuracion = (BonoVendedorConfiguracion)JsonManager.ConvertJsonToObject(typeof(BonoVendedorConfiguracion), EncryptionHelper.Base64Decode(strObj));
            if (configuracion.Id == 0)
                configuracion = serviciosBonoVendedorConfiguracion.Save(configuracion);
            else
                configuracion = serviciosBonoVendedorConfiguracion.Update(configuracion);
            JsonDataResult resultado = new JsonDataResult(JsonManager.ConvertObjectToJSON(configuracion, null));
            return resultado;
        }


        [SessionPerRequestFilter]
        public ActionResult BonoVendedorDetalleEliminar(int id)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string result = "true";
            string message = "";
            try
            {
                serviciosBaseDatos.ExecuteNonQuery("delete tblBonoVendedorDetalle where id=" + id.ToString(), transaction);
            }
            catch (Exception ex)
            {
                result = "false";
                message = ex.Message.Replace("'", "");
            }
            JsonDataResult resultado = new JsonDataResult("{success:" + result + ",message:'" + message + "'}");
            return resultado;
        }



        #endregion BONO VENDEDOR

        #region CAMBIAR VENDEDOR

        /// <summary>
        /// Asigna un nuevo vendedor a un cliente especifico, y actualiza los documentos en un rango de fecha especifico
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idCliente"></param>
        /// <param name="idVendedor"></param>
        /// <param name="fechaInicio"></param>
        /// <param name="fechaFin"></param>
        /// <returns>Archivo con las filas que fallaron en el proceso</returns>
        [SessionPerRequestFilter]
        public ActionResult CambiarVendedor(int idEmpresa, int idCliente, int idVendedor, string fechaInicio, string fechaFin, bool actualizarCliente)
        {
            JsonDataResult resultado;
            var ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            PostedFile archivoImportacion = (PostedFile)Session["file"];

            string result = "true";
            string message = "";
            string path;

            if (archivoImportacion == null)
            {
                try
                {
                    path = $"update tblDocumentosVentasEmitidos set idVendedor = {idVendedor} where idEmpresa = {idEmpresa} and idCliente = {idCliente} and CONVERT(varchar, fechaemision, 112) between '{EscaparSql(fechaInicio)}' and '{EscaparSql(fechaFin)}'";
                    serviciosBaseDatos.ExecuteNonQuery(sm.cadenaConexion, path, null);

                    if (actualizarCliente)
                    {
                        serviciosBaseDatos.ExecuteNonQuery(sm.cadenaConexion, "update tblClientes set idVendedorAsignado = " + idVendedor + " where id = " + idCliente, null);
                    }
                }
                catch (Exception ex)
                {
                    return new JsonDataResult($"{{success:false, message:'{ex.Message.Replace("'", "")}'}}");
                }
            }
            else
            {

                Stream archivoDatosExtraidos = archivoImportacion.FileFisic;

                string strLine = "";
                int numeroLinea = 0;
                StringBuilder sbImpresionClientes = new StringBuilder();
                StringBuilder sbImpresionDocumentos = new StringBuilder();

                Dictionary<int, String> descripcionErrores = new Dictionary<int, string>();

                List<string> lineasArchivo = new List<string>();

                StreamReader streamReader = new StreamReader(archivoDatosExtraidos, Encoding.Default);
                
                //Recorrer las lineas del archivo, se guarda en variable lineasArchivo
                while (!streamReader.EndOfStream)
                {
                    strLine = streamReader.ReadLine();
                    if (strLine != "")
                        if (!string.IsNullOrEmpty(strLine))
                            lineasArchivo.Add(strLine);
                }

                //Close The Stream and end the process.
                streamReader.Close();
                streamReader.Dispose();
                archivoDatosExtraidos.Close();
                archivoDatosExtraidos.Dispose();

                foreach (string linea in lineasArchivo)
                {
                    numeroLinea++;

                    //saltar linea de encabezado
                    if (numeroLinea == 1)
                        continue;

                    string[] campos = linea.Split(',');

                    int claveCliente = 0;
                    int claveVendedor = 0;
                    string sDescuento = "";
                    string fInicio = "";
                    string fFin = "";
                    bool cambiarVendedor = false;

                    if (!int.TryParse(campos[0], out claveCliente))
                    {
                        descripcionErrores.Add(numeroLinea, string.Format("Clave de Cliente incorrecta: {0}.", campos[0]));
                        //No se cambiara ninguna fecha
                        continue;
                    }

                    sDescuento = campos[1];

                    if (!int.TryParse(campos[2], out claveVendedor))
                    {
                        descripcionErrores.Add(numeroLinea, string.Format("Clave de Vendedor incorrecta: {0}.", campos[2]));
                        //No se cambiara ninguna fecha
                        continue;

                    }
                    else if (string.IsNullOrEmpty(campos[3]))
                    {
                        descripcionErrores.Add(numeroLinea, string.Format("Fecha Inicio incorrecta: {0}.", campos[3]));
                        //No se cambiara ninguna fecha
                        continue;
                    }
                    try
                    {
                        DateTime fechaInicioLinea = new DateTime(int.Parse(campos[3].Substring(6, 4)), int.Parse(campos[3].Substring(3, 2)), int.Parse(campos[3].Substring(0, 2)));
                        fInicio = fechaInicioLinea.ToString("yyyyMMdd");
                        fechaInicio = fechaInicioLinea.ToString("dd/MM/yyyy");
                    }
                    catch (Exception)
                    {
                        descripcionErrores.Add(numeroLinea, string.Format("Fecha Inicio incorrecta: {0}.", campos[3]));
                        //No se cambiara ninguna fecha
                        continue;
                    }

                    if (string.IsNullOrEmpty(campos[4]))
                    {
                        //No se cambiara ninguna fecha
                        descripcionErrores.Add(numeroLinea, string.Format("Fecha Fin incorrecta: {0}.", campos[4]));
                        continue;
                    }
                    try
                    {
                        DateTime fechaFinLinea = new DateTime(int.Parse(campos[4].Substring(6, 4)), int.Parse(campos[4].Substring(3, 2)), int.Parse(campos[4].Substring(0, 2)));
                        fFin = fechaFinLinea.ToString("yyyyMMdd");
                        fechaFin = fechaFinLinea.ToString("dd/MM/yyyy");
                    }
                    catch (Exception)
                    {
                        //No se cambiara ninguna fecha
                        descripcionErrores.Add(numeroLinea, string.Format("Fecha Fin incorrecta: {0}.", campos[4]));
                        continue;
                    }

                    cambiarVendedor = campos[5] == "1";

                    try
                    {
                        string query;
                        query = $@" update tblDocumentosVentasEmitidos set 
                                     idVendedor = (select top 1 id from tblusuarios with(nolock) where clave = {claveVendedor})
                                             where idEmpresa = {idEmpresa}
                                              and idCliente = (select top 1 id from tblClientes with(nolock) where clave = {claveCliente})
                                              and CONVERT(varchar, fechaemision, 112) between '{fInicio}' and '{fFin}';";

                        serviciosBaseDatos.ExecuteNonQuery(query, transaction);

                        if (cambiarVendedor)
                        {
                            if (!string.IsNullOrEmpty(sDescuento))
                                query = $@" update tblClientes set 
                                         idVendedorAsignado = (select top 1 id from tblusuarios with(nolock) where clave = {claveVendedor}),
                                         descuento='{EscaparSql(sDescuento)}'
                                 where id = (select top 1 id from tblClientes with(nolock) where clave = {claveCliente});";
                            else
                                query = $@" update tblClientes set 
                                         idVendedorAsignado = (select top 1 id from tblusuarios with(nolock) where clave = {claveVendedor})
                                 where id = (select top 1 id from tblClientes with(nolock) where clave = {claveCliente});";

                        }
                        serviciosBaseDatos.ExecuteNonQuery(query, transaction);

                    }
                    catch (Exception ex)
                    {
                        descripcionErrores.Add(numeroLinea, string.Format("Error al querer Actualizar el registro: {0}", numeroLinea));
                    }
                }

                if (descripcionErrores.Count > 0)
                {
                    result = "false";

                    //clave unica del archivo
                    string keyUnica = Guid.NewGuid().ToString();

                    // Nombre de archivo completo
                    string archivoDatosFaltantes = string.Format("{0}{1}{2}.csv", AppDomain.CurrentDomain.BaseDirectory.ToString(), @"RespaldoBD\", keyUnica);
                    string RutaArchivo = string.Format("{0}{1}.csv", @"RespaldoBD/", keyUnica);

                    //Crear archivo en la carpeta de RespaldoBD de la aplicativo
                    FileStream fileStream = new FileStream(archivoDatosFaltantes, FileMode.Create);
                    StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.GetEncoding(1252));

                    //escribir el encabezado en archivo csv
                    streamWriter.WriteLine(string.Format("Renglón,Descripción"));
                    foreach (KeyValuePair<int, String> item in descripcionErrores)
                    {
                        streamWriter.WriteLine(string.Format("{0},\"{1}\"", item.Key, item.Value));
                    }

                    streamWriter.Close();

                    message = RutaArchivo;
                }
            }

            var nombreCliente = serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull((select clave from tblClientes with(nolock) where id = " + idCliente + "),'')").ToString();
            var nombreVendedor = serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull((select clave from tblUsuarios with(nolock) where id = " + idVendedor + "),'')").ToString();
            //Registrar en la bitacora
            IServiciosBitacora serviciosBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
            int idEmp = int.Parse(sm.idEmpresa.ToString());
            int idSuc = int.Parse(sm.idSucursal.ToString());
            int idUsu = int.Parse(sm.idUsuario.ToString());
            string nomEmpresa = sm.nombreEmpresa.ToString();
            string nomSucursal = sm.nombreSucursal.ToString();
            string nomUsuario = sm.nombreUsuario.ToString();
            Bitacora bitacora = new VelleLio.Infraestructure.Core.Bitacora(idEmp, nomEmpresa, idSuc, nomSucursal, idUsu, nomUsuario, "Cambio Vendedor Por Fecha", EnumTipoMovimiento.Cambio, "Cambio de Vendedor: " + nombreVendedor + " a Facturas con cliente:  " + nombreCliente + " en el Rango: " + fechaInicio + " al " + fechaFin);
            serviciosBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);

            resultado = new JsonDataResult("{success:" + result + ", message: '" + message + "'}");

            return resultado;
        }

        /// <summary>
        /// Método que cambia a el vendedor de los clientes de un vendedor a otro especifico
        /// </summary>
        /// <param name="idVendedorOrigen"></param>
        /// <param name="idVendedorDestino"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult TransferirVendedorClientes(int idVendedorOrigen, int idVendedorDestino, string fechaInicio = "", string fechaFin = "")
        {
            JsonDataResult resultado;
            var ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            try
            {
                string Query = string.Format(@"update tblclientes set idVendedorAsignado = {0} where idVendedorAsignado = {1}", idVendedorDestino, idVendedorOrigen);
                serviciosBaseDatos.ExecuteNonQuery(sm.cadenaConexion, Query, null);
            }
            catch
            {
                return new JsonDataResult("{success:false}");
            }

            if (!string.IsNullOrEmpty(fechaInicio) && !string.IsNullOrEmpty(fechaFin))
            {
                try
                {
                    var query = string.Format("update tblDocumentosVentasEmitidos set idVendedor = {0} where idVendedor = {1} and CONVERT(varchar, fechaemision, 112) between '{2}' and '{3}'", idVendedorDestino, idVendedorOrigen, EscaparSql(fechaInicio), EscaparSql(fechaFin));
                    serviciosBaseDatos.ExecuteNonQuery(sm.cadenaConexion, query, null);
                }
                catch (Exception)
                {
                    return new JsonDataResult("{success:false}");
                }
            }

            //Registrar en la bitacora
            IServiciosBitacora serviciosBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
            int idEmp = int.Parse(sm.idEmpresa.ToString());
            int idSuc = int.Parse(sm.idSucursal.ToString());
            int idUsu = int.Parse(sm.idUsuario.ToString());
            string nomEmpresa = sm.nombreEmpresa.ToString();
            string nomSucursal = sm.nombreSucursal.ToString();
            string nomUsuario = sm.nombreUsuario.ToString();
            Bitacora bitacora = new VelleLio.Infraestructure.Core.Bitacora(idEmp, nomEmpresa, idSuc, nomSucursal, idUsu, nomUsuario, "Transferir Clientes de Vendedor a Otro", EnumTipoMovimiento.Cambio, string.Format("Transferir Clientes de Vendedor a Otro"));
            serviciosBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);

            resultado = new JsonDataResult("{success:true}");

            return resultado;
        }

        #endregion CAMBIAR VENDEDOR

        #region Recursos para prestamo
        [SessionPerRequestFilter]
        public ActionResult ObtenerReferenciaEfectivo(int idSucursal)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var referenciaEfectivo = serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull((select referencia from tblReferenciaEfectivo with(nolock) where idSucursal = "+idSucursal+"),'')").ToString();
            JsonDataResult resultado = new JsonDataResult(referenciaEfectivo);
            return resultado;
        }
        #endregion

        #region Actualizar productos de lista de precio
            [SessionPerRequestFilter]
        public ActionResult EliminarArticulosListas(string idslistas)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosMantenimientoDetalleDeListaDePrecio serviciosMantenimientoDetalleDeListaDePrecio = (IServiciosMantenimientoDetalleDeListaDePrecio)ctx.GetObject("ServiciosMantenimientoDetalleDeListaDePrecio");

            try
            {
                serviciosMantenimientoDetalleDeListaDePrecio.EliminarArticulosListas(idslistas);
            }
            catch (Exception ex)
            {
                ILog logger = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                logger.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false}");
            }

            return new JsonDataResult("{success:true}");
        }
        #endregion

        #region Puede Eliminar Pago De CXC En Caja
        [SessionPerRequestFilter]
        public ActionResult PuedeEliminarPagoCXCCaja(int idEmpresa, int idSucursal, string fecha, int idCajero)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            var diversosCorte = serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull((select valor from tblConfiguracionGlobal with(nolock) where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal + " and campo = 'DiversosCorteMostrarPagosCXC'),'')").ToString().ToLower();
            if (diversosCorte == "true")
            {
                if (serviciosUsuario.EsCorteCajaValido(idCajero, idEmpresa, idSucursal, new DateTime(int.Parse(fecha.Split('/')[2]), int.Parse(fecha.Split('/')[1]), int.Parse(fecha.Split('/')[0]))))
                {
                    return new JsonDataResult("false");
                }
            }
            return new JsonDataResult("true");
        }
        #endregion
            

        #region Obtener Historial Por Cliente

        [SessionPerRequestFilter]
        public ActionResult ObtenerHistorialPorCliente(int idEmpresa, int idSucursal, int idCliente, string tiposComprobantes, string fechaInicio, string fechaFin, bool soloNoSurtidos = false, bool esProduccion = false)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosVenta serviciosVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            var historial = serviciosVenta.ObtenerHistorialPorCliente(idEmpresa, idSucursal, idCliente, tiposComprobantes, fechaInicio, fechaFin, esProduccion, soloNoSurtidos);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(historial,""));
        }

        #endregion

        #region Actualizar id estado notacredito

        [SessionPerRequestFilter]
        public ActionResult ActualizarIdEstadoSolicitudNotaCredito(long idVenta, int idEstado)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            serviciosBaseDatos.ExecuteNonQuery(sm.cadenaConexion, "update tblDocumentosVentasEmitidos set idEstadoSolicitudNotaCredito = " + idEstado + " where id = " + idVenta, null);
            return new JsonDataResult("{success: true}");
        }

        #endregion

        #region Obtener cajero turno por empresa y sucursal
        /// <summary>
        /// Obtiene el cajero que esta en turno por empresa y sucursal
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCajeroTurnoPorEmpSuc(int idEmpresa, int idSucursal)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            CajeroEnTurno cajeroEnTurno = null;
            var cajeroEnTurnoRow = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, "select top 1 idEmpresa, idSucursal, idCajero from tblCajeroEnTurno with(nolock) where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal);
            if (cajeroEnTurnoRow.Rows.Count > 0)
            {
                cajeroEnTurno = new CajeroEnTurno() { Empresa = new EmpresaDTO() { Id = (int)cajeroEnTurnoRow.Rows[0][0] }, Sucursal = new SucursalDTO() { Id = (int)cajeroEnTurnoRow.Rows[0][1] }, Cajero = new UsuarioDTO() { Id = (int)cajeroEnTurnoRow.Rows[0][2] } };
            }
            return new JsonDataResult(cajeroEnTurno != null ? JsonManager.ConvertObjectToJSON(cajeroEnTurno, "") : "");
        }

        #endregion

        #region Asignar cajero turno por empresa y sucursal
        /// <summary>
        /// Asigna el cajero que esta en turno por empresa y sucursal
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult AsignarCajeroTurnoPorEmpSuc(int idEmpresa, int idSucursal, int idCajero)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosCajeroEnTurno serviciosCajeroEnTurno = (IServiciosCajeroEnTurno)ctx.GetObject("ServiciosCajeroEnTurno");
            int idCajeroEnTurno = (int)serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull((select id from tblCajeroEnTurno with(nolock) where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal + "),0)");
            if (idCajeroEnTurno == 0)
            {
                serviciosCajeroEnTurno.Save(new CajeroEnTurno() { Empresa = new EmpresaDTO() { Id = idEmpresa }, Sucursal = new SucursalDTO() { Id = idSucursal }, Cajero = new UsuarioDTO() { Id = idCajero } });
            }
            else
            {
                var cajero = serviciosCajeroEnTurno.FindById(idCajeroEnTurno);
                cajero.Empresa = new EmpresaDTO() { Id = idEmpresa };
                cajero.Sucursal = new SucursalDTO() { Id = idSucursal };
                cajero.Cajero = new UsuarioDTO() { Id = idCajero };
                serviciosCajeroEnTurno.Update(cajero);
            }
            return new JsonDataResult("{success: true}");
        }

        #endregion Asignar cajero turno por empresa y sucursal
        #region buscar relacion de CFDI
        [SessionPerRequestFilter]
        public ActionResult BuscarRelacionCFDI(string uuid)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var uuidrel = serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull((select top 1 doc.uuid from tblDocumentosVentasEmitidosCfdiRelacionado rel with(nolock) inner join tblc_TipoRelacion rela with(nolock) on rela.id = rel.idTipoRelacion inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id =rel.idVenta where doc.fechacancelacion is null and rel.uuid = '" + EscaparSql(uuid) + "' and rela.clave = '04'),'')").ToString();
            return new JsonDataResult(uuidrel);
        }
        #endregion
        #region VentasDiariasPorMultiplesSucursales
        [SessionPerRequestFilter]
        public ActionResult ObtenerVentasSucursales(int idEmpresa, bool acumulado, string fecha)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosVenta serviciosVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");

            var ventasDiarias = serviciosVenta.ObtenerVentasSucursales(idEmpresa, acumulado, fecha);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ventasDiarias, ""));
        }
        #endregion

        #region VentasDiariasPorCategoria
        [SessionPerRequestFilter]
        public ActionResult ObtenerVentaCategorias(int idEmpresa, bool acumulado, string fecha)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosVenta serviciosVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");

            var ventacategorias = serviciosVenta.ObtenerVentaCategorias(idEmpresa, acumulado, fecha);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ventacategorias, ""));
        }
        #endregion
    }
}
