/*
 * Sales-area controller actions that look up their services by name from the Spring application
 * context on each call. They then either call service objects or send SQL through the database
 * service, using the session's connection string or its current transaction, both taken from sm.
 * Replies are JsonDataResult values holding JSON, pipe-delimited text or the literals
 * "{success:true}"/"{success:false}". Several actions take or return Base64-encoded JSON through
 * EncryptionHelper, so the client has to encode and decode the same way. The actions keep no state
 * between calls apart from what sm holds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Web.Controllers;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;

using System.Data.SqlClient;
using Spring.Objects.Factory;
using Spring.Context.Support;
using System.Web.UI;
using VelleLio.Infraestructure.Core;
using System.Web.Services.Protocols;
using System.Drawing.Imaging;

using VelleLio.Base.Security;
using Spring.Context;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Web.Security;
using SuperADMINISTRADOR.Web.Models;
using ClosedXML.Excel;
using ConsultaGenerica = SuperADMINISTRADOR.Core.ConsultaGenerica;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {

        /// <summary>
        /// Turns the posted JSON into a discount control with its detail lines. The control is
        /// saved when its Id is 0 and updated otherwise, so the posted detail lines replace the
        /// stored ones.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarControlDescuento(string json)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosControlDescuento servicios = (IServiciosControlDescuento)ctx.GetObject("ServiciosControlDescuento");
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            try
            {
                ControlDescuento registro = (ControlDescuento)JsonManager.ConvertJsonToObject(typeof(ControlDescuento), json);
                foreach (var item in registro.Detalle)
                {
                    // Setting each detail Id to 0 and linking it back to its parent makes every
                    // detail a new row on both the save path and the update path.
                    item.Id = 0;
                    item.ControlDescuento = registro;
                }
                if (registro.Id == 0)
                {
                    servicios.Save(registro);
                }
                else
                {
                    // Deletes the stored detail rows before Update reinserts the posted ones.
                    // Without this step the old details would remain next to the new copies.
                    servicioBaseDatos.ExecuteNonQuery(sm.cadenaConexion, "delete tblControlDescuentoDetalle where idControlDescuento = " + registro.Id);
                    servicios.Update(registro);
                }

            }
            catch (Exception)
            {
                // Any failure in deserializing, deleting or saving is reported only as false, and
                // the exception is dropped.
                return new JsonDataResult("{success:false}");
            }
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Returns every commission line for previous balances as a single JSON array.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerComisionesSaldoAnterior()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosComisionLineaSaldoAnterior serviciosComisiones = (IServiciosComisionLineaSaldoAnterior)ctx.GetObject("ServiciosComisionLineaSaldoAnterior");
            IList<ComisionLineaSaldoAnterior> comisiones = serviciosComisiones.FindAll();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(comisiones));
        }

        /// <summary>
        /// Fetches the commission by id and passes it to Delete, then replies with success.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarComisionesSaldoAnterior(int idComision)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosComisionLineaSaldoAnterior servicios = (IServiciosComisionLineaSaldoAnterior)ctx.GetObject("ServiciosComisionLineaSaldoAnterior");
            var comision = servicios.FindById(idComision);
            servicios.Delete(comision);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Expects Base64 text that decodes to a JSON list of commissions. Each item is inserted
        /// when its Id is 0 and updated otherwise. The objects returned by Save or Update are sent
        /// back in the same order as the input.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarComisionesSaldoAnterior(string strObj)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosComisionLineaSaldoAnterior servicios = (IServiciosComisionLineaSaldoAnterior)ctx.GetObject("ServiciosComisionLineaSaldoAnterior");
            var comisiones = (ListaComisionLineaSaldoAnterior)JsonManager.ConvertJsonToObject(typeof(ListaComisionLineaSaldoAnterior), EncryptionHelper.Base64Decode(strObj));
            var comisionesRetorno = new ListaComisionLineaSaldoAnterior();
            ComisionLineaSaldoAnterior comisionRetorno;

            foreach (var comision in comisiones)
            {
                // Cleared on each pass so a value from an earlier item is never added for the
                // current one.
                comisionRetorno = null;
                if (comision.Id == 0)
                {
                    comisionRetorno = servicios.Save(comision);
                }
                else
                {
                    comisionRetorno = servicios.Update(comision);
                }
                comisionesRetorno.Add(comisionRetorno);
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(comisionesRetorno));
        }

        /// <summary>
        /// Reads the SQL text from Scripts\Ventas\ObtenerInformacionSerie.sql under the application
        /// folder and runs it inside the current transaction. The query must return id, clave,
        /// nombre, extra, a scale flag, the scale settings and two more flags, in that column
        /// order.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerInformacionSerie(int idEmpresa, int idSucursal, int idTipoDocto)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<ConsultaGenerica> registros = new List<ConsultaGenerica>();
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string ruta = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Ventas\\ObtenerInformacionSerie.sql";
            string consulta = Tools.LeerArchivo(ruta);
            // The placeholders are replaced as plain text. For example, idEmpresa 3 turns every
            // "@@IdEmpresa" into "3".
            consulta = consulta.Replace("@@IdEmpresa", idEmpresa.ToString())
                               .Replace("@@IdSucursal", idSucursal.ToString())
                               .Replace("@@IdTipoDocumento", idTipoDocto.ToString());
            DataTable dt = servicioBaseDatos.ObtenerDataTable(transaccion, consulta);
            foreach (DataRow item in dt.Rows)
            {
                // Columns 0 and 4 are cast directly, so they must come back as int and a non-null
                // bit. ClaveNombre joins clave and nombre with one space, so "A1" and "Caja" give
                // "A1 Caja".
                registros.Add(new ConsultaGenerica()
                {
                    Id = (int)item[0],
                    Clave = item[1].ToString(),
                    Nombre = item[2].ToString(),
                    Extra = item[3].ToString(),
                    ClaveNombre = item[1].ToString() + " " + item[2].ToString(),
                    UtilizaBascula = (bool)item[4],
                    ConfiguracionBascula = item[5].ToString(),
                    NoCambiarCuentaVenta = Convert.ToBoolean(item[6]),
                    NoCambiarCliente = Convert.ToBoolean(item[7])});
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(registros, ""));
        }

        /// <summary>
        /// Returns plain text, not JSON. The nested isnull calls yield an empty string both when
        /// the series row is missing and when imprimirObservaciones is not 1.
        /// </summary>
        [TransaccionSinBloqueos]
        public String ObtenerObservacionesTicket(int idSerie)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            string observaciones = servicioBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull((select isnull(observaciones,'') from tblSeriesFoliosDocumentos with(nolock) where id = " + idSerie + " and isnull(imprimirObservaciones,0) = 1),'')").ToString();
            // Strips markup tags and turns "&nbsp;" into a space. The last Replace removes the
            // four literal characters backslash, n, backslash, t, not a real newline or tab.
            observaciones = SuperADMINISTRADOR.Data.VentaDAO.StripTagsRegex(observaciones).Replace("&nbsp;", " ").Replace("\\n\\t", "");
            return observaciones;
        }

        /// <summary>
        /// Loads the sale, has the service write its output file, then marks the voucher as printed
        /// within the current transaction. The file name or path returned by the service is sent
        /// back to the client.
        /// </summary>
        [SessionPerRequestFilter]
        public System.Web.Mvc.ActionResult ImprimirSalidaPorVenta(long id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servicio = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            Venta registro = servicio.ObtenerVentaParaMatriz(id, false);
            string archivo = servicio.GrabarArchivoSalidaVenta(registro);
            servicio.MarcarComprobanteComoImpreso(id, true, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "");
            return new JsonDataResult(archivo);
        }

        /// <summary>
        /// Builds an order request from a suggested purchase. It reads the voucher id and series
        /// configured for the company and branch, finds the inventory account by its clave and
        /// decodes the sale from Base64 JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarSolicitudPedidoDesdeCompraSugerida(int idEmpresa, int idSucursal, int idEmpresaSolicitarA, int idSucursalSolicitarA, string venta, string cuentaInventario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servicios = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Both configuration reads come back as an empty string when the company and branch
            // have no row for that campo.
            string idSerie = servicioBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull((select top 1 isnull(valor,'') from tblConfiguracionGlobal WITH(NOLOCK) where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal + " and  campo = 'ComprobanteCompraSugeridaVenta'),'')").ToString();
            string serie = servicioBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull((select top 1 isnull(valor,'') from tblConfiguracionGlobal WITH(NOLOCK) where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal + " and  campo = 'SerieCompraSugeridaVenta'),'')").ToString();
            // Single quotes in the clave are doubled inside the literal, so O'Brien is sent as
            // O''Brien. A row must exist for the clave, because the scalar result is converted
            // with ToString directly.
            string cuentaInventarioId = servicioBaseDatos.ExecuteScalar(sm.cadenaConexion, "select id from tblCuentasInventario with(nolock) where clave = '" + (cuentaInventario ?? "").Replace("'", "''") + "'").ToString();
            var registro = (Venta)JsonManager.ConvertJsonToObject(typeof(Venta), EncryptionHelper.Base64Decode(venta));
            string resultado = "";
            // Both settings must be non-empty and the voucher id must not be "0"; otherwise the
            // reply is false. idSerie must also hold an integer for int.Parse.
            if (!string.IsNullOrEmpty(idSerie) && !string.IsNullOrEmpty(serie))
            {
                if (idSerie != "0")
                {
                    resultado = servicios.GenerarSolicitudPedidoDesdeCompraSugerida(idEmpresa, idSucursal, idEmpresaSolicitarA, idSucursalSolicitarA, int.Parse(idSerie), serie, registro, cuentaInventarioId);
                    // The service result needs at least two pipe-separated parts. With serie "abc"
                    // and result "15|200", the reply is "Comprobante: ABC|15|200".
                    return new JsonDataResult("Comprobante: " + serie.ToUpper() + "|" + resultado.Split('|')[0] + "|" + resultado.Split('|')[1]);
                }
                else
                {
                    return new JsonDataResult("{success:false}");
                }
            }
            else
            {
                return new JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// Finds the most recent cash cut for this company, branch and cashier dated strictly
        /// before fecha. Style 112 turns the date into eight-digit year-month-day text, so
        /// comparing it as a string follows calendar order, provided fecha uses the same form.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFacturasPendientesLiquidarCorteAnterior(int idEmpresa, int idSucursal, int idCajero, string fecha)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosVenta servicios = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            IServiciosCorteCajaGeneral serviciosCorte = (IServiciosCorteCajaGeneral)ctx.GetObject("ServiciosCorteCajaGeneral");
            // Comes back null when no earlier cut exists, and the reply is then an empty string.
            long? idCorteCaja = (long?)servicioBaseDatos.ExecuteScalar(sm.cadenaConexion, "select top 1 id from tblCortesCajaGeneral with(nolock) where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal + " and idCajero = " + idCajero + " and convert(varchar, fecha, 112) < '" + (fecha ?? "").Replace("'", "''") + "' order by fecha desc");
            string jsonString = "";
            if (idCorteCaja != null)
            {
                var corte = serviciosCorte.FindById(idCorteCaja.Value);
                if (corte.FacturasPorLiquidar != null)
                {
                    if (corte.FacturasPorLiquidar.Count > 0)
                    {
                        IList<ComprobantePendienteLiquidar> faturasPendientes = new List<ComprobantePendienteLiquidar>();
                        foreach (var factura in corte.FacturasPorLiquidar)
                        {
                            // Each pending invoice is matched to a sale by company, branch,
                            // voucher type, series and folio. It is kept when no sale is found, or
                            // when a sale is found and is not canceled. Only invoices whose sale
                            // exists and is canceled are dropped.
                            var idVenta = servicios.BuscarIdVentaPorEmpresaSucursal(corte.Empresa.Id, corte.Sucursal.Id, factura.TipoComprobante.Id, factura.Serie.Serie, factura.Folio, false);
                            if (idVenta > 0)
                            {
                                var cancelada = servicios.EstaCanceladoComprobante(idVenta);
                                if (!cancelada)
                                {
                                    faturasPendientes.Add(factura);
                                }
                            }
                            else
                            {
                                faturasPendientes.Add(factura);
                            }
                        }
                        // Removes the "__type" hint the serializer writes for each item, then
                        // Base64-encodes the text. The reply stays empty when the cut has no
                        // pending invoices.
                        jsonString = JsonManager.ConvertObjectToJSON(faturasPendientes, "").Replace("\"__type\":\"ComprobantePendienteLiquidar:#SuperADMINISTRADOR.Core\",", "");
                        jsonString = EncryptionHelper.Base64Encode(jsonString);
                    }
                }
            }
            return new JsonDataResult(jsonString);
        }

        /// <summary>
        /// Replies "id|subtotal|iva|total". The three amounts are always 0, so only the id varies:
        /// a cut 57 on exactly fecha gives "57|0|0|0", and no cut gives "0|0|0|0".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerIdCorteCajaComprobantes(int idEmpresa, int idSucursal, int idCajero, string fecha)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosVenta servicios = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            long idCorteCaja = 0;
            decimal subTotal = 0;
            decimal iva = 0;
            decimal total = 0;
            DataTable corteHoy = servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, "select id, isnull(devolucionesRebajasSobreVentas,0), isnull(devolucionesCredito,0) from tblCortesCajaGeneral with(nolock) where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal + " and idCajero = " + idCajero + " and CONVERT(varchar, fecha, 112 ) = '" + (fecha ?? "").Replace("'", "''") + "'");
            if (corteHoy.Rows.Count > 0)
            {
                // Only the first row is used, and its id must be a bigint for the cast to long.
                idCorteCaja = (long)corteHoy.Rows[0][0];
            }
            string devoluciones = string.Format("{0}|{1}|{2}|{3}", idCorteCaja.ToString(), subTotal, iva, total);
            return new JsonDataResult(devoluciones);
        }

        /// <summary>
        /// Stores the given previous balance and sets the applied partial payments to the voucher
        /// total minus that balance. For example, a total of 1000 and a balance of 250 record 750
        /// as applied.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizaSaldoAnteriorFactura(decimal saldoanterior, long idVenta)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            servicioBaseDatos.ExecuteNonQuery(sm.cadenaConexion, String.Format(@"update tblDocumentosVentasEmitidos 
                                              set importePagosParcialesAplicados = totalComprobante - {0}, saldoAnteriorParcialidadesActualizado = {0}
                                              where id = {1}", saldoanterior, idVenta));
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Returns the tariff fraction linked to the article as JSON. The reply is an empty string
        /// when the article has no fraction (0) or the fraction row is missing. The scalar is cast
        /// to int, so the article row must exist.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerInfoFraccionArancelaria(long idArticulo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            int idFraccion = (int)servicioBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull(idFraccionArancelaria,0) from tblArticulos with(nolock) where id = " + idArticulo);
            FraccionArancelaria registro;
            if (idFraccion > 0)
            {
                DataTable dt = servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, "select id, nombre, fraccion, unidadMedida from tblFraccionesArancelarias with(nolock) where id = " + idFraccion);
                if (dt.Rows.Count > 0)
                {
                    DataRow item = dt.Rows[0];
                    registro = new FraccionArancelaria()
                    {
                        Id = (int)item[0],
                        Nombre = item[1].ToString(),
                        Fraccion = item[2].ToString(),
                        UnidadMedida = item[3].ToString()
                    };
                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(registro,""));
                }
            }
            return new JsonDataResult("");
        }

        /// <summary>
        /// Decodes the Base64 text and writes it to a new file in ImpresionesTXT, creating the
        /// folder if needed. It then copies that file to a second name and returns the copy's path
        /// relative to the site.
        /// </summary>
        public ActionResult GuardarArchivoImprimirTXT(string archivo)
        {
            archivo = EncryptionHelper.Base64Decode(archivo);
            string ruta = AppDomain.CurrentDomain.BaseDirectory + "ImpresionesTXT";
            if (!Directory.Exists(ruta))
            {
                Directory.CreateDirectory(ruta);
            }
            // DateTime.Now.Ticks is read separately for each name, so the original and the copy
            // may carry different tick numbers besides the "2" suffix.
            string nombreArchivo = "factura_" + DateTime.Now.Ticks + ".txt";
            string nombreArchivoCopia = "factura_" + DateTime.Now.Ticks + "2.txt";
            using (StreamWriter sw = new StreamWriter(ruta + "\\" + nombreArchivo))
            {
                sw.Write(archivo);
            }
            System.IO.File.Copy(ruta + "\\" + nombreArchivo, ruta + "\\" + nombreArchivoCopia);
            return new JsonDataResult("ImpresionesTXT/" + nombreArchivoCopia);
        }

        /// <summary>
        /// Sets PagadoPue to 1 for the sales whose ids are listed, comma-separated, in ids.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult MarcarVentasPagadas(string ids)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Entries are trimmed and kept only when they parse as long, in their original order
            // and with duplicates left in. For example, " 5, x,7" becomes "5,7".
            string idsValidos = string.Join(",", (ids ?? "").Split(',').Select(x => x.Trim()).Where(x => { long numero; return long.TryParse(x, out numero); }).ToArray());
            servicioBaseDatos.ExecuteNonQuery(sm.cadenaConexion, "update tblDocumentosVentasEmitidos set PagadoPue = 1 where id in(" + idsValidos + ")");
            return new JsonDataResult("");
        }

        /// <summary>
        /// Lists the company and branch's vehicles that are in service and not excluded from
        /// loading. Vehicles with an open load exit in that company and branch, meaning no
        /// fechaEntrada yet, are left out. Results are ordered by clave.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerVehiculosDisponiblesParaCarga(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            string consulta = string.Format(@"select distinct id,clave,nombre 
                                     from tblVehiculos v with(nolock) 
                                     where isnull(v.omitirParaCarga,0) = 0 and v.idEmpresa = {0} and v.idSucursal = {1} and v.fueraDeServicio = 0 and v.id 
                                         not in(select distinct v.id 
                                         from tblSalidaEntradaVehiculoCargaEntrega as sev with(nolock) 
                                         inner join tblvehiculos v with(nolock) on v.id = sev.idVehiculo 
                                         where  sev.idEmpresa = {0} and sev.idSucursal = {1} and fechaEntrada is null )                                 
                                     order by v.clave ", idEmpresa, idSucursal);
            DataTable dt = servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, consulta);
            ListaVehiculo vehiculos = new ListaVehiculo();
            foreach (DataRow item in dt.Rows)
            {
                // Clave goes through int.Parse, so a vehicle whose clave is not numeric text makes
                // the action throw.
                vehiculos.Add(new Vehiculo()
                {
                    Id = int.Parse(item[0].ToString()),
                    Clave = int.Parse(item[1].ToString()),
                    Nombre = item[2].ToString()
                });
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(vehiculos,""));
        }
    }
}
