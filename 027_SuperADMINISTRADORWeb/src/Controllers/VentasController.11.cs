/*
 * Controller actions that look up business services by name in the Spring.NET application context
 * on every call and return their results to the client as JSON through JsonDataResult. Several
 * report actions do not return their data: they fill a ParametrosReporteDTO and store it with the
 * result list under the session keys "ImpresionParametros" and "ImpresionListObject", so a later
 * printing request that reads those keys must follow. Other actions run SQL through
 * IServiciosBaseDatos, save or update service templates, and turn pipe-delimited totals from the
 * CFD service into result objects. The session key "file_anexar" is read by
 * CFDGenerarDatosReporteSL and set to null by ExportarReporteCFDSL.
 * GenerarSolicitudesdeTraspasosPorAsignacion reads the session key "TraspasosAsignacion".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;

using Spring.Context;
using Spring.Context.Support;

using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using VelleLio.Base.View;

using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Controllers
{

    public partial class VentasController : SuperAdminController
    {
        #region Tablero
        /// <summary>
        /// Resolves the "ServiciosVenta" object from the context and serializes whatever
        /// ObtenerAcumuladoProduccionTablero returns; fecha is passed to the service as a string
        /// without being parsed here.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerAcumuladoProduccionTablero(int idEmpresa, string fecha)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosVenta svUsuarioEmpresa = (IServiciosVenta)context.GetObject("ServiciosVenta");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(svUsuarioEmpresa.ObtenerAcumuladoProduccionTablero(idEmpresa, fecha)));
        }

        /// <summary>
        /// Wired the same way as the production endpoint above and differs only in the service
        /// method called.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerAcumuladoGastosTablero(int idEmpresa, string fecha)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosVenta svUsuarioEmpresa = (IServiciosVenta)context.GetObject("ServiciosVenta");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(svUsuarioEmpresa.ObtenerAcumuladoGastosTablero(idEmpresa, fecha)));
        }

        /// <summary>
        /// Serializes the full result of FindAll on the projections service; idEmpresa is not part
        /// of that call.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerProyeccionesParaPronostico(int idEmpresa)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosProyeccionesParaPronosticos svUsuarioEmpresa = (IServiciosProyeccionesParaPronosticos)context.GetObject("ServiciosProyeccionesParaPronosticos");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(svUsuarioEmpresa.FindAll()));
        }
        #endregion

        /// <summary>
        /// Passes all eight parameters to the service in the order they are declared. When the
        /// client omits them, the service gets the defaults: empty strings, numPeriodo, annio and
        /// mes as 0, and both flags as false.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerAcumuladosdePedidos(string idEmpresa, string idSucursal = "", int numPeriodo = 0, int annio = 0, int mes = 0, string articulo = "", bool calcular = false, bool esParaConsolidar = false)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosVentasPeriodos sv = (IServiciosVentasPeriodos)context.GetObject("ServiciosVentasPeriodos");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(sv.ObtenerAcumuladosdePedidos(idEmpresa, idSucursal, numPeriodo, annio, mes, articulo, calcular, esParaConsolidar)));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerCalculosyProyeccionesPorProducto(string idEmpresa, string idSucursal = "", int numPeriodo = 0, int annio = 0, int mes = 0, string articulo = "", bool calcular = false, bool esParaConsolidar = false)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosPlaneacionyPronosticosProductosSucursal sv = (IServiciosPlaneacionyPronosticosProductosSucursal)context.GetObject("ServiciosPlaneacionyPronosticosProductosSucursal");
            // The service signature places annio and mes after esParaConsolidar, so the arguments
            // are reordered here compared with the action's parameter list.
            List<PlaneacionyPronosticosProductosSucursal> listado = sv.ObtenerCalculosyProyeccionesPorProducto(idEmpresa, idSucursal, numPeriodo, articulo, calcular, esParaConsolidar, annio, mes);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listado));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerCalculosyProyeccionesGeneral(string idEmpresa, string idSucursal = "", int numPeriodo = 0, int annio = 0, int mes = 0, string articulo = "", bool calcular = false, bool esParaConsolidar = false)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosPlaneacionyPronosticosProductosSucursal sv = (IServiciosPlaneacionyPronosticosProductosSucursal)context.GetObject("ServiciosPlaneacionyPronosticosProductosSucursal");
            // Uses the same argument reordering as the per-product variant; only the service
            // method differs.
            List<PlaneacionyPronosticosProductosSucursal> listado = sv.ObtenerCalculosyProyeccionesGeneral(idEmpresa, idSucursal, numPeriodo, articulo, calcular, esParaConsolidar, annio, mes);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listado));
        }

        /// <summary>
        /// Has two modes that depend on articulo. With no article, the result is kept in session
        /// for printing and only a flag is returned. With an article, the per-product list is
        /// returned directly.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerAsignacionPorModeloyPronostico(string idEmpresa, string idSucursal = "", int numPeriodo = 0, int annio = 0, int mes = 0, string articulo = "", bool calcular = false, bool esParaConsolidar = false, bool generarListadoTraspaso = false, bool paraSurtir = false, bool soloFaltantes = false)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosModelodeAsignacionPorPronostico sv = (IServiciosModelodeAsignacionPorPronostico)context.GetObject("ServiciosModelodeAsignacionPorPronostico");
            List<ModelodeAsignacionPorPronostico> listado = new List<ModelodeAsignacionPorPronostico>();

            // A null or empty articulo selects the all-articles report path.
            if (string.IsNullOrEmpty(articulo))
            {
                ParametrosReporteDTO parametros = new ParametrosReporteDTO();
                parametros.Titulo = "ASIGNACION DE SURTIMIENTOS EN BASE A PRONOSTICOS";
                parametros.TipoReporte = "true";
                // Report entity name by flags: generarListadoTraspaso false gives
                // "ModeloDeAsignacionPorPronosticos"; true with paraSurtir gives the "Surtir"
                // variant; true without paraSurtir gives the "Producto" variant.
                if (generarListadoTraspaso)
                {
                    if (paraSurtir)
                    {
                        parametros.Entidad = "ModeloDeAsignacionPorPronosticosSurtir";
                    }
                    else
                    {
                        parametros.Entidad = "ModeloDeAsignacionPorPronosticosProducto";
                    }
                }
                else
                {
                    parametros.Entidad = "ModeloDeAsignacionPorPronosticos";
                }
                parametros.Reporte = "ASIGNACION POR PRONOSTICOS";
                parametros.Hql = "";
                parametros.IsTotalesDetalles = "";
                parametros.NombrePantalla = "";
                parametros.NumeroCeros = "";
                // Uses the server's current date; DateTime.ToString with "MMM" writes the month
                // abbreviation of the current thread culture.
                parametros.Rango = "Al " + DateTime.Now.ToString("dd MMM yyyy");
                parametros.OcultarEncabezados = false;
                System.Text.StringBuilder parametrosExtra = new System.Text.StringBuilder();
                // Appending a bool writes Boolean.ToString(), so ExtraParams ends up as exactly
                // "True" or "False".
                parametrosExtra.Append(generarListadoTraspaso);

                parametros.ExtraParams = parametrosExtra.ToString();

                Session.Add("ImpresionParametros", parametros);

                // The consolidation argument is passed as a literal false, whatever value
                // esParaConsolidar has.
                listado = sv.ObtenerDatosParaModelodeAsignacionTODOS(idEmpresa, idSucursal, numPeriodo, articulo, calcular, false, annio, mes, generarListadoTraspaso, soloFaltantes);

                Session.Add("ImpresionListObject", listado);
                // Only a success flag goes back; the list itself is reached through the
                // "ImpresionListObject" session key.
                return new JsonDataResult("{success:true}");
            }
            else
            {
                // The per-product path leaves session untouched and does not pass
                // generarListadoTraspaso to the service; soloFaltantes is still forwarded.
                listado = sv.ObtenerDatosParaModelodeAsignacionPorProducto(idEmpresa, idSucursal, numPeriodo, articulo, calcular, false, annio, mes, soloFaltantes);
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(listado));
            }
        }

        /// <summary>
        /// Follows the same two-mode layout as ObtenerAsignacionPorModeloyPronostico, but the
        /// all-articles path calls the generation service, which also receives sucursalAGenerar and
        /// regresarExistencia.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarSolicitudesdeTraspasosPorAsignacion(string idEmpresa, string idSucursal = "", int numPeriodo = 0, int annio = 0, int mes = 0, string articulo = "", bool calcular = false, bool esParaConsolidar = false, bool generarListadoTraspaso = false, bool paraSurtir = false, bool soloFaltantes = false, int sucursalAGenerar = 0, bool regresarExistencia = false)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosModelodeAsignacionPorPronostico sv = (IServiciosModelodeAsignacionPorPronostico)context.GetObject("ServiciosModelodeAsignacionPorPronostico");
            List<ModelodeAsignacionPorPronostico> listado = new List<ModelodeAsignacionPorPronostico>();

            if (string.IsNullOrEmpty(articulo))
            {
                ParametrosReporteDTO parametros = new ParametrosReporteDTO();
                parametros.Titulo = "ASIGNACION DE SURTIMIENTOS EN BASE A PRONOSTICOS";
                parametros.TipoReporte = "true";
                // Every branch assigns the same entity name, so in this action the report entity
                // does not change with generarListadoTraspaso or paraSurtir.
                if (generarListadoTraspaso)
                {
                    if (paraSurtir)
                    {
                        parametros.Entidad = "SolicitudTraspasosSurtir";
                    }
                    else
                    {
                        parametros.Entidad = "SolicitudTraspasosSurtir";
                    }
                }
                else
                {
                    parametros.Entidad = "SolicitudTraspasosSurtir";
                }
                parametros.Reporte = "ASIGNACION POR PRONOSTICOS";
                parametros.Hql = "";
                parametros.IsTotalesDetalles = "";
                parametros.NombrePantalla = "";
                parametros.NumeroCeros = "";
                parametros.Rango = "Al " + DateTime.Now.ToString("dd MMM yyyy");
                parametros.OcultarEncabezados = false;
                System.Text.StringBuilder parametrosExtra = new System.Text.StringBuilder();
                parametrosExtra.Append(generarListadoTraspaso);

                parametros.ExtraParams = parametrosExtra.ToString();
                listado = new List<ModelodeAsignacionPorPronostico>();
                // Session keys are written only after generation succeeds. A failure returns
                // success:false with the exception message and leaves whatever the printing keys
                // held before.
                try
                {
                    listado = sv.GenerarSolicitudesdeTraspasosPorAsignacion(idEmpresa, idSucursal, numPeriodo, articulo, calcular, false, annio, mes, generarListadoTraspaso,
                                                                                                        soloFaltantes, sucursalAGenerar, regresarExistencia);
                }
                catch (Exception e)
                {
                    return new JsonDataResult("{success:false,message:'" + e.Message + "'}");
                }
                Session.Add("ImpresionParametros", parametros);

                Session.Add("ImpresionListObject", listado);
                string resultado = "";

                // If session holds a VentaBusqueda list under "TraspasosAsignacion", it is
                // serialized and Base64-encoded into message. Otherwise message is the empty
                // string.
                if (Session["TraspasosAsignacion"] != null)
                {
                    List<VentaBusqueda> traspasos = (List<VentaBusqueda>)Session["TraspasosAsignacion"];
                    resultado = JsonManager.ConvertObjectToJSON(traspasos, null);
                    // Base64 output contains no quote characters, so the serialized list can sit
                    // inside the single-quoted message value of the response.
                    resultado = EncryptionHelper.Base64Encode(resultado);
                }

                return new JsonDataResult("{success:true,message:'" + resultado + "'}");
            }
            else
            {
                // The per-product path here passes false for soloFaltantes as well as for
                // consolidation.
                listado = sv.ObtenerDatosParaModelodeAsignacionPorProducto(idEmpresa, idSucursal, numPeriodo, articulo, calcular, false, annio, mes, false);
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(listado));
            }
        }

        /// <summary>
        /// Hands the raw parametrosSL string to ObtenerPlantillaServiciosVehiculosSL and ignores
        /// its return value. The response is success:true unless the call throws.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosPlantillaServiciosVehiculos(string parametrosSL)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosPlantillaServicio sv = (IServiciosPlantillaServicio)context.GetObject("ServiciosPlantillaServicio");
            sv.ObtenerPlantillaServiciosVehiculosSL(parametrosSL);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Lists vehicles of one company and branch. Only rows with fueraDeServicio = 0 are
        /// selected, ordered by clave.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerVehiculosPorEmpSuc(int idEmpresa, int idSucursal, int tipo = 0)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos svBase = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            IList<Vehiculo> listVehiculo = new List<Vehiculo>();

            // The type filter is added only when tipo is not 0. For example, tipo = 3 appends "
            // and tvt.clave =3". With tipo = 0 the left joins keep vehicles that have no type
            // rows, but a non-zero tipo excludes them because tvt.clave is then null. with(nolock)
            // is the SQL Server table hint that reads without taking shared locks.
            DataTable dt_veh = svBase.ObtenerDataTable(sm.cadenaConexion, @" select v.id, v.clave, v.nombre from tblVehiculos as v with(nolock)
                                                                              left join tblTiposVehiculos as tv with(nolock) on tv.id = v.idtipo
                                                                              left join tblTipoVehiculoTipo as tvt with(nolock) on tvt.id = tv.idTipo
                                                                              where v.fueraDeServicio = 0 and idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal + (tipo == 0 ? "" : " and tvt.clave =" + tipo) + " order by clave");

            foreach (DataRow drv in dt_veh.Rows)
            {
                // The casts need id and clave to come back as SQL int. A NULL or a different
                // numeric type throws InvalidCastException. Nombre becomes "" for a NULL, because
                // DBNull.ToString returns an empty string.
                listVehiculo.Add(new Vehiculo { Id = (int)drv[0], Clave = (int)drv[1], Nombre = drv[2].ToString() });
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listVehiculo));
        }

        /// <summary>
        /// Same query as ObtenerVehiculosPorEmpSuc without the branch condition. Any exception is
        /// swallowed, so the client gets the rows read so far, possibly an empty list, instead of
        /// an error.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerVehiculosPorEmp(int idEmpresa, int tipo = 0)
        {
            IList<Vehiculo> listVehiculo = new List<Vehiculo>();

            try
            {
                IApplicationContext context = ContextRegistry.GetContext();
                IServiciosBaseDatos svBase = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");



                DataTable dt_veh = svBase.ObtenerDataTable(sm.cadenaConexion, @" select v.id, v.clave, v.nombre from tblVehiculos as v with(nolock)
                                                                              left join tblTiposVehiculos as tv with(nolock) on tv.id = v.idtipo
                                                                              left join tblTipoVehiculoTipo as tvt with(nolock) on tvt.id = tv.idTipo
                                                                              where v.fueraDeServicio = 0 and idEmpresa = " + idEmpresa + (tipo == 0 ? "" : " and tvt.clave =" + tipo) + " order by clave");

                foreach (DataRow drv in dt_veh.Rows)
                {
                    listVehiculo.Add(new Vehiculo { Id = (int)drv[0], Clave = (int)drv[1], Nombre = drv[2].ToString() });
                }
            }
            catch
            {

            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listVehiculo));
        }

        /// <summary>
        /// Returns the Cliente object that the service builds for the foreign-trade complement
        /// address, serialized as is.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerDatosComercioExteriorCliente(int idCliente)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCliente sv = (IServiciosCliente)context.GetObject("ServiciosCliente");

            Cliente cliente = sv.ObtenerDireccionComplementoComercioExterior(idCliente);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(cliente));
        }

        /// <summary>
        /// Forwards the voucher key (company, branch, voucher type, serie, folio) and the optional
        /// idVenta, which defaults to 0, and serializes the related-voucher list.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerComprobantesRelacionados(int idEmpresa, int idSucursal, int idTipoCom, string serie, long folio, long idVenta = 0L)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosVenta sv = (IServiciosVenta)context.GetObject("ServiciosVenta");

            IList<VentaRelacionada> lista = sv.ObtenerComprobantesRelacionados(idEmpresa, idSucursal, idTipoCom, serie, folio, idVenta);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }

        /// <summary>
        /// Deserializes the template JSON, saves or updates it, and returns the saved object as
        /// Base64-encoded JSON inside message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarPlantillaServicio(string Plantilla)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosPlantillaServicio sv = (IServiciosPlantillaServicio)context.GetObject("ServiciosPlantillaServicio");

            PlantillaServicio p = (PlantillaServicio)JsonManager.ConvertJsonToObject(typeof(PlantillaServicio), Plantilla);

            // Each detail line gets a reference back to its parent template before saving, because
            // the client JSON carries only the parent-to-child direction. A null Detail collection
            // would throw here.
            for (int i = 0; i < p.Detalle.Count; i++)
            {
                p.Detalle[i].Plantilla = p;
            }

            // Id 0 marks a new template, which is saved; any other Id is updated.
            if (p.Id == 0)
            {
                sv.Save(p);
            }
            else
            {
                sv.Update(p);
            }

            string resultado = JsonManager.ConvertObjectToJSON(p);
            return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(resultado) + "'}");
        }

        /// <summary>
        /// The service object is obtained with an "as" cast. If the context object does not
        /// implement IServiciosChofer, the next call throws NullReferenceException. The next key is
        /// returned as plain numeric text, not wrapped in JSON.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult SiguienteClaveChoferEmpresaSucursal(int idEmpresa, int idSucursal)
        {
            int retorno = 0;
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosChofer SVchofer = context.GetObject("ServiciosChofer") as IServiciosChofer;
            retorno = SVchofer.SiguienteClaveChoferEmpresaSucursal(idEmpresa, idSucursal);
            return new JsonDataResult(retorno.ToString());
        }

        /// <summary>
        /// Computes monthly CFD totals. The uploaded file stored under "file_anexar" in session is
        /// passed along and may be null. The service fills errores and saldoAntesIVA through ref
        /// parameters.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CFDGenerarDatosReporteSL(string rfcEmpresa, int anio, int mes, int esquema)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCFD sv = (IServiciosCFD)context.GetObject("ServiciosCFD");

            IList<string> errores = new List<string>();
            PostedFile file = (PostedFile)Session["file_anexar"];
            decimal saldoAntesIVA = 0;
            string resultado = sv.ObtenerTotalesReporteMensualCFD(rfcEmpresa, anio, mes, esquema, ref errores, ref saldoAntesIVA, true, file);
            // The service result is expected to hold at least six pipe-separated fields: cancelled
            // count, cancelled amount, cancelled IVA, valid count, valid amount, valid IVA. Fewer
            // fields make GetValue throw IndexOutOfRangeException.
            string[] totales = resultado.Split('|');

            // Grand totals add the cancelled and valid fields. For example,
            // "2|100.00|16.00|5|500.00|80.00" gives TotalComprobantes 7, TotalMonto 600.00 and
            // TotalMontoIVA 96.00. Convert and Parse use the current culture's number format.
            ResultadoEnviarReporteSAT resultadoReportePrincipal = new ResultadoEnviarReporteSAT
            {
                TotalComprobantesCancelados = Convert.ToInt32(totales.GetValue(0).ToString()),
                TotalMontoComprobantesCancelados = Convert.ToDecimal(totales.GetValue(1).ToString()),
                TotalIvaComprobantesCancelados = Convert.ToDecimal(totales.GetValue(2).ToString()),
                TotalComprobantesVigentes = Convert.ToInt32(totales.GetValue(3).ToString()),
                TotalMontoComprobantesVigentes = Convert.ToDecimal(totales.GetValue(4).ToString()),
                TotalIvaComprobantesVigentes = Convert.ToDecimal(totales.GetValue(5).ToString()),
                ImporteArchivoAntesIVA = Convert.ToDecimal(saldoAntesIVA.ToString()),
                TotalComprobantes = Convert.ToInt32(((int.Parse(totales.GetValue(0).ToString())) + (int.Parse(totales.GetValue(3).ToString()))).ToString()),
                TotalMonto = Convert.ToDecimal(((decimal.Parse(totales.GetValue(1).ToString())) + (decimal.Parse(totales.GetValue(4).ToString()))).ToString()),
                TotalMontoIVA = Convert.ToDecimal(((decimal.Parse(totales.GetValue(2).ToString())) + (decimal.Parse(totales.GetValue(5).ToString()))).ToString()),

                ListaErrores = errores.ToList()
            };

            // IncluyoArchivo carries only the file name, and only when a file was found in
            // session.
            if (file != null)
            {
                resultadoReportePrincipal.IncluyoArchivo = file.FileName;
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(resultadoReportePrincipal));
        }

        /// <summary>
        /// Expects parametrosSL to have at least 13 pipe-separated fields. The title is field 0
        /// joined with field 8 (tipoComparativo), Rango is field 0 alone, and esPorcentaje is true
        /// only when field 5 is exactly "1".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosComparativoVentas(string parametrosSL)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosVenta sv = (IServiciosVenta)context.GetObject("ServiciosVenta");

            string[] datos = parametrosSL.Split('|');
            List<object> listado = new List<object>();

            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            System.Text.StringBuilder ListaDepartamentos = new System.Text.StringBuilder();
            System.Text.StringBuilder ListaLineas = new System.Text.StringBuilder();


            string titulo = datos.GetValue(0).ToString() + datos.GetValue(8).ToString();

            string idEmpresa = datos.GetValue(1).ToString();
            string idSucursal = datos.GetValue(2).ToString();
            string fechaInicial = datos.GetValue(3).ToString();
            string fechaFinal = datos.GetValue(4).ToString();
            Boolean esPorcentaje = datos.GetValue(5).ToString() == "1" ? true : false;
            string tipoCanal = datos.GetValue(6).ToString();
            string idOrigen = datos.GetValue(7).ToString();
            string tipoComparativo = datos.GetValue(8).ToString();
            string idDepa = datos.GetValue(9).ToString();
            string tipoSubtotal = datos.GetValue(10).ToString();
            string idLinea = datos.GetValue(11).ToString();
            string idGrupoPrecio = datos.GetValue(12).ToString();
            
            var extraParams = new System.Text.StringBuilder();
            extraParams.Append(tipoCanal + "|" + tipoSubtotal + "|" + idLinea);

            parametros.Titulo = titulo;
            parametros.TipoReporte = "true";



            // A tipoCanal of "1" or "2" selects the COMPARATIVOVENTA entity. Any other value,
            // including empty, selects the per-article entity.
            if (tipoCanal == "1" || tipoCanal == "2")
            {
                parametros.Entidad = "COMPARATIVOVENTA";
            }
            else
            {
                parametros.Entidad = "COMPARATIVOVENTAART";
            }

            parametros.Reporte = "COMPARATIVO DE VENTAS";
            parametros.Hql = "";
            parametros.IsTotalesDetalles = "";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.ExtraParams = extraParams.ToString();
            parametros.Rango = datos.GetValue(0).ToString();
            parametros.OcultarEncabezados = false;

            string finicial = datos.GetValue(1).ToString();
            string ffinal = datos.GetValue(2).ToString();

            if (ffinal == "")
            {
                ffinal = finicial;
            }

            // Same two-key session handoff as the assignment report. The parameters are stored
            // before the list, and the response is only a flag.
            Session.Add("ImpresionParametros", parametros);
            

            // The service is chosen by the same tipoCanal test as the entity name above, so the
            // stored list matches the report entity.
            if (tipoCanal == "1" || tipoCanal == "2")
            {
                Session.Add("ImpresionListObject", sv.ObtenerComparativoVentas(idEmpresa, idSucursal, fechaInicial, fechaFinal, idOrigen, esPorcentaje, tipoCanal, idDepa, idGrupoPrecio));
            }
            else
            {
                Session.Add("ImpresionListObject", sv.ObtenerComparativoVentasPorArticulo(idEmpresa, idSucursal, fechaInicial, fechaFinal, idOrigen, esPorcentaje, tipoCanal, idDepa, idGrupoPrecio));
            }

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// All counters and amounts start at zero and are filled by ExportarComprobantes through
        /// ref parameters. Values labelled Anterior and Adicionado are then combined into overall
        /// totals.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ExportarReporteCFDSL(int anio, int mes, string rfcEmisor, int idEmpresa, int esquema, int numeroComplementaria)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCFD sv = (IServiciosCFD)context.GetObject("ServiciosCFD");

            int NumRegAnt = 0;
            int NumRegAdi = 0;
            int TotalRegistros = 0;
            int TotalComprobantesVigentes = 0;
            int TotalComprobantesCancelados = 0;
            int TotalComprobantesCanceladosAnterior = 0;
            int TotalComprobantesVigentesAnterior = 0;

            decimal TotalMontoComprobantesVigentesAnterior = 0;
            decimal TotalMontoComprobantesCanceladosAnterior = 0;
            decimal TotalIvaComprobantesVigentesAnterior = 0;
            decimal TotalIvaComprobantesCanceladosAnterior = 0;

            decimal ImporteAnterior = 0;
            decimal ImporteAdicionado = 0;
            decimal TotalImporte = 0;
            decimal TotalMontoComprobantesVigentes = 0;
            decimal TotalMontoComprobantesCancelados = 0;
            decimal TotalIvaComprobantesVigentes = 0;
            decimal TotalIvaComprobantesCancelados = 0;

            IList<string> detalles = sv.ExportarComprobantes(anio, mes, rfcEmisor, idEmpresa, esquema, ref NumRegAnt, ref NumRegAdi, ref ImporteAnterior, ref ImporteAdicionado, ref TotalMontoComprobantesVigentes, ref TotalMontoComprobantesCancelados, ref TotalIvaComprobantesVigentes, ref TotalIvaComprobantesCancelados, ref TotalComprobantesVigentes, ref TotalComprobantesCancelados, ref TotalComprobantesCanceladosAnterior, ref TotalComprobantesVigentesAnterior, ref TotalMontoComprobantesVigentesAnterior, ref TotalMontoComprobantesCanceladosAnterior, ref TotalIvaComprobantesVigentesAnterior, ref TotalIvaComprobantesCanceladosAnterior, numeroComplementaria);

            // For example, 10 earlier records plus 4 added ones give TotalRegistros 14;
            // TotalImporte is derived the same way from the two amounts.
            TotalRegistros = NumRegAnt + NumRegAdi;

            TotalImporte = ImporteAnterior + ImporteAdicionado;

            ResultadoExportarReporteCFD objetoExportarCFD = new ResultadoExportarReporteCFD
            {
                TotalComprobantesCanceladosAnterior = TotalComprobantesCanceladosAnterior,
                TotalComprobantesVigentesAnterior = TotalComprobantesVigentesAnterior,
                TotalMontoComprobantesVigentesAnterior = TotalMontoComprobantesVigentesAnterior,
                TotalMontoComprobantesCanceladosAnterior = TotalMontoComprobantesCanceladosAnterior,
                TotalIvaComprobantesVigentesAnterior = TotalIvaComprobantesVigentesAnterior,
                TotalIvaComprobantesCanceladosAnterior = TotalIvaComprobantesCanceladosAnterior,
                TotalComprobantesCancelados = TotalComprobantesCancelados,
                TotalComprobantesVigentes = TotalComprobantesVigentes,
                TotalMontoComprobantesVigentes = TotalMontoComprobantesVigentes,
                TotalMontoComprobantesCancelados = TotalMontoComprobantesCancelados,
                TotalIvaComprobantesVigentes = TotalIvaComprobantesVigentes,
                TotalIvaComprobantesCancelados = TotalIvaComprobantesCancelados,
                TotalRegistros = TotalRegistros,
                TotalImporte = TotalImporte,
                NumRegAnt = NumRegAnt,
                ImporteAnterior = ImporteAnterior,
                NumRegAdi = NumRegAdi,
                ImporteAdicionado = ImporteAdicionado,
                IdBaseDatos =Convert.ToInt64(sm.idBaseDatos.ToString()),
                ListaResultado = detalles.ToList()
            };

            // Clearing the attached file after export means a later CFDGenerarDatosReporteSL call
            // runs without a file unless a new one is stored.
            Session["file_anexar"] = null;
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(objetoExportarCFD));
        }

        /// <summary>
        /// Deletes the image at VehiculosImagenes\{idVehiculo}.jpg under the application base
        /// directory. A missing file still returns success, and only a failed delete returns
        /// success:false.
        /// </summary>
        public ActionResult EliminarImagenVehiculo(int idVehiculo)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + @"VehiculosImagenes\" + idVehiculo + ".jpg";
            if (System.IO.File.Exists(path))
            {
                try
                {
                    System.IO.File.Delete(path);
                }
                catch
                {
                    return new JsonDataResult("{success:false}"); 
                }
            }
            return new JsonDataResult("{success:true}");
        }
    }
}
