/*
 * Controller actions for inventory and audit screens, each returning a JsonDataResult. Every
 * action gets its service by name from the Spring application context and casts it to the expected
 * interface. Report-preparing actions fill a ParametrosReporteDTO and a result list, then store
 * them in session under the shared keys "ImpresionListObject" and "ImpresionParametros". The JSON
 * reply only says whether rows were found. Several actions take base64-encoded JSON, decode it
 * with EncryptionHelper and turn it into entities with JsonManager. Actions with a try/catch log
 * the error, roll back on smgr.currentDataBase and answer with success:false and the exception
 * message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Web.Mvc;

using log4net;

using Spring.Context;
using Spring.Context.Support;

using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class InventariosController : SuperAdminController
    {
        //
        // GET: /Inventarios/

        [SessionPerRequestFilter]
        public ActionResult GenerarOrdendeCompraDesdeCompraSugerida(string listaComprasDetalle)
        {
            // The service lookup, the base64 decode and the JSON conversion all run inside the
            // try, so a bad payload or a missing Spring object ends in the catch's error reply,
            // not an unhandled exception.
            try
            {
                // The Spring context returned by ContextRegistry holds the named service objects
                // that every action in this controller resolves.
                IApplicationContext context = ContextRegistry.GetContext();
                
                // GetObject resolves by object name; if the returned object does not implement
                // IServiciosCompra, the cast throws InvalidCastException and the catch handles it.
                IServiciosCompra servicio = (IServiciosCompra)context.GetObject("ServiciosCompra");

                // The client sends a JSON array of VentaDetalle encoded in base64, so it is
                // decoded to text first and then converted to a List<VentaDetalle>.
                List<VentaDetalle> detallesAComprar = (List<VentaDetalle>)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(List<VentaDetalle>), EncryptionHelper.Base64Decode(listaComprasDetalle));
                // Reaching this line means the decode and the conversion succeeded; the reply is
                // the bare text true.
                return new JsonDataResult("true");
            }
            catch (Exception ex)
            {
                // The logger is named after the full request URL, so log entries are grouped by
                // the endpoint and query string that failed.
                ILog log = LogManager.GetLogger(this.HttpContext.Request.Url.ToString());
                log.Error(ex);

                // The rollback runs before the error reply so the request does not end with an
                // open transaction; smgr comes from the base controller.
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Same decode-and-convert flow as the purchase-order action, but the service is resolved
        /// under the name "Servicios" and cast to IServiciosVenta.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarSolicituddePedidoDesdeCompraSugerida(string listaVentasDetalle)
        {
            try
            {
                IApplicationContext context = ContextRegistry.GetContext();
                
                IServiciosVenta servicio = (IServiciosVenta)context.GetObject("Servicios");

                // The parameter is base64 JSON of a VentaDetalle list; a malformed value throws
                // here and is answered by the catch.
                List<VentaDetalle> detallesASolicitar = (List<VentaDetalle>)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(List<VentaDetalle>), EncryptionHelper.Base64Decode(listaVentasDetalle));

                return new JsonDataResult("true");
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(this.HttpContext.Request.Url.ToString());
                log.Error(ex);

                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// No try/catch here, so any exception from the context lookup or the service propagates to
        /// the MVC pipeline instead of becoming a success:false reply.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RegistrarMovimientosdeInventario(int idEmpresa, int idSucursal, int idTipodeComprobante, string serie, long folio, string fecha)
        {

            IApplicationContext context = ContextRegistry.GetContext();

            // servicioVenta is resolved, but only servicioMovimientoInventario is called below.
            IServiciosVenta servicioVenta = (IServiciosVenta)context.GetObject("ServiciosVenta");
            IServiciosMovimientoInventario servicioMovimientoInventario = (IServiciosMovimientoInventario)context.GetObject("ServiciosMovimientoInventario");

            // The comprobante is identified by company, branch, document type, serie, folio and
            // fecha; the fecha string is passed through unparsed, and the service's return value
            // is not read.
            servicioMovimientoInventario.ObtenerVentasParaRegistrodeInventarioPorEmpresaSucursal(idEmpresa, idSucursal, idTipodeComprobante, serie, folio, fecha);

            // An empty JsonDataResult is the whole reply once the service call returns without
            // throwing.
            return new JsonDataResult("");
        }

        /// <summary>
        /// Prepares the kit verifier report: the caller's where text goes straight to the service,
        /// and the result list plus report settings are left in session.
        /// </summary>
        [SessionPerRequestFilterNoLock]
        public ActionResult GenerarImpresiondeVerificadordeProductosKits(string where, string titulo)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosArticuloServicio servicioArticuloServicio = (IServiciosArticuloServicio)context.GetObject("ServiciosArticuloServicio");

            List<object> lista = new List<object>();

            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            parametros.Titulo = titulo;
            // TipoReporte is a string flag, not a bool, in the DTO.
            parametros.TipoReporte = "true";
            parametros.Entidad = "ProductoKITVerificador";
            parametros.Hql = "";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.Reporte = "LISTADO PRODUCTOS KITS Y SUS COMPONENTES";
            parametros.ExtraParams = "";

            IList<ProductoKITVerificador> resultado = new List<ProductoKITVerificador>();

            // The empty list created just above is replaced by whatever the service returns.
            resultado = servicioArticuloServicio.ObtenerVerificadordeProductosKIT(where);

            // With rows, both session keys are set; with none, only the parameters are stored, so
            // any list already under "ImpresionListObject" stays there.
            if (resultado.Count > 0)
            {
                // Session indexer assignment replaces any earlier value, so each print action
                // overwrites the previous action's list and settings.
                Session["ImpresionListObject"] = resultado;
                Session["ImpresionParametros"] = parametros;
                return new VelleLio.Base.View.JsonDataResult("{success:true}");
            }
            else
            {
                Session["ImpresionParametros"] = parametros;
                return new VelleLio.Base.View.JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// Same pattern as the kit verifier, but for barcode articles, with a different entity name
        /// and report title plus TipoContenido and ExtraParams.
        /// </summary>
        [SessionPerRequestFilterNoLock]
        public ActionResult GenerarImpresiondeVerificadordeArticulosEspecialCodeBar(string where, string titulo)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosArticuloServicio servicioArticuloServicio = (IServiciosArticuloServicio)context.GetObject("ServiciosArticuloServicio");

            List<object> lista = new List<object>();

            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            parametros.Titulo = titulo;
            parametros.TipoReporte = "true";
            parametros.Entidad = "ArticuloServicio";
            parametros.Hql = "";
            parametros.TipoContenido = 7;
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.Reporte = "LISTADO PRODUCTOS CON CODIGO DE BARRAS Y COSTO";
            //Desplegar costo
            //sucursales por columan
            //sucursales por fila
            parametros.ExtraParams = "3,0,0";

            IList<ArticuloDTO> resultado = new List<ArticuloDTO>();

            // The service result is an IList<ArticuloDTO>; its Count decides between success:true
            // and success:false.
            resultado = servicioArticuloServicio.ObtenerVerificadordeArticulosEspecialCodeBar(where);

            if (resultado.Count > 0)
            {
                Session["ImpresionListObject"] = resultado;
                Session["ImpresionParametros"] = parametros;
                return new VelleLio.Base.View.JsonDataResult("{success:true}");
            }
            else
            {
                Session["ImpresionParametros"] = parametros;
                return new VelleLio.Base.View.JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// All filters arrive as strings and go to the costing service unchanged; the reply is the
        /// count the service returns, as text, for example "42".
        /// </summary>
        [SessionPerRequestFilter()]
        public ActionResult ReGenerarKardexExpressSoloRecalculodeExistencias(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string _idCategorias, string idArticulo)
        {

            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosArticuloCosteo servicioArticuloCosteo = (IServiciosArticuloCosteo)context.GetObject("ServiciosArticuloCosteo");

            long count = 0;
            // count starts at 0 only as a declaration; the service's return value always replaces
            // it.
            count = servicioArticuloCosteo.RegeneracionExpressdeRecaculodeExistencias(fechaInicial, fechaFinal, idEmpresa, idSucursal, idCuentaInventario, _idCategorias, idArticulo);

            return new JsonDataResult(count.ToString());
        }

        /// <summary>
        /// Same shape as the kardex regeneration action: string filters in, a long count out,
        /// serialized with ToString.
        /// </summary>
        [SessionPerRequestFilter()]
        public ActionResult RecalculodeCostosCerosConEntradasPosteriores(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string _idCategorias, string idArticulo)
        {

            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosArticuloCosteo servicioArticuloCosteo = (IServiciosArticuloCosteo)context.GetObject("ServiciosArticuloCosteo");

            long count = 0;
            count = servicioArticuloCosteo.RecalculodeCostosCerosConEntradasPosteriores(fechaInicial, fechaFinal, idEmpresa, idSucursal, idCuentaInventario, _idCategorias, idArticulo);


            return new JsonDataResult(count.ToString());
        }

        /// <summary>
        /// Returns the day's audit capture as JSON for the given company, branch, inventory account
        /// and process date.
        /// </summary>
        [SessionPerRequestFilter()]
        public ActionResult ObtenerCapturaDiariaAuditoriaEspecialParaCertificacion(int idEmpresa, int idSucursal, int idCuentaInventario, string fechaProceso)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            // The service lookup sits outside the try, so a failure there is not logged or rolled
            // back by this action.
            IServiciosMovimientosInventarioFisicoAuditoria servicioAuditoria = (IServiciosMovimientosInventarioFisicoAuditoria)context.GetObject("ServiciosMovimientosInventarioFisicoAuditoria");

            try
            {
                MovimientosInventarioFisicoAuditoria movimientosInventarioFisicoAuditoria = new MovimientosInventarioFisicoAuditoria();
                // The new instance on the line above is discarded; the service result is what gets
                // serialized.
                movimientosInventarioFisicoAuditoria = servicioAuditoria.ObtenerCapturaDiariaMovimientosInventarioFisicoAuditoria(idEmpresa, idSucursal, idCuentaInventario, fechaProceso);

                // The second argument of ConvertObjectToJSON is an empty string here, as in every
                // serialization in this controller.
                return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(movimientosInventarioFisicoAuditoria, ""));
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(this.HttpContext.Request.Url.ToString());
                log.Error(ex);

                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + ex.Message + "'}");
            }

        }


        /// <summary>
        /// Saves or updates an audit capture sent by the client as base64 JSON, then echoes the
        /// saved entity back as JSON.
        /// </summary>
        [SessionPerRequestFilter()]
        public ActionResult SaveAuditoriaEspecialParaCertificacionSL(string auditoria)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosMovimientosInventarioFisicoAuditoria servicioAuditoria = (IServiciosMovimientosInventarioFisicoAuditoria)context.GetObject("ServiciosMovimientosInventarioFisicoAuditoria");

            try
            {
                MovimientosInventarioFisicoAuditoria movimientosInventarioFisicoAuditoria = new MovimientosInventarioFisicoAuditoria();

                // The payload is base64 of the JSON entity, so it is decoded before conversion.
                string AuditoriaSL = EncryptionHelper.Base64Decode(auditoria);
                movimientosInventarioFisicoAuditoria = (MovimientosInventarioFisicoAuditoria)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(MovimientosInventarioFisicoAuditoria), AuditoriaSL);

                // A Hora with year 1900 or earlier counts as unset; for example a JSON date that
                // leaves DateTime.MinValue (year 1) becomes DateTime.Now. The header is fixed
                // first so the details below can inherit a real time.
                if (!(movimientosInventarioFisicoAuditoria.Hora.Year > 1900)) { movimientosInventarioFisicoAuditoria.Hora = DateTime.Now; }
                // Each detail gets a back-reference to its header and the header's Fecha, so every
                // line of the capture carries the same date and parent.
                foreach (MovimientosInventarioFisicoDetalleAuditoria movimientosInventarioFisicoDetalleAuditoria in movimientosInventarioFisicoAuditoria.MovimientosInventarioFisicoDetalle)
                {
                    movimientosInventarioFisicoDetalleAuditoria.MovimientosInventarioFisico = movimientosInventarioFisicoAuditoria;
                    movimientosInventarioFisicoDetalleAuditoria.Fecha = movimientosInventarioFisicoAuditoria.Fecha;
                    // A detail with an unset Hora (year 1900 or earlier) takes the header's Hora,
                    // which is already set to a real time at this point.
                    if (!(movimientosInventarioFisicoDetalleAuditoria.Hora.Year > 1900)) { movimientosInventarioFisicoDetalleAuditoria.Hora = movimientosInventarioFisicoAuditoria.Hora; }
                }

                // Id 0 marks a new capture and goes to Save; any other Id goes to Update.
                if (movimientosInventarioFisicoAuditoria.Id == 0)
                { servicioAuditoria.Save(movimientosInventarioFisicoAuditoria); }
                else
                { servicioAuditoria.Update(movimientosInventarioFisicoAuditoria); }

                // The reply is the entity after Save or Update, so a caller can read the state
                // returned by the service.
                return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(movimientosInventarioFisicoAuditoria, ""));
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(this.HttpContext.Request.Url.ToString());
                log.Error(ex);

                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Builds the audit verifier report settings from a pipe-separated parameter string.
        /// </summary>
        [SessionPerRequestFilterNoLock()]
        public ActionResult GenerarImpresiondeVerificadordeAuditoriaEspecialParaCertificacion(string parametrosSL)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosAuditoriaEspecialParaCertificacion servicioAudirotiaTienda = (IServiciosAuditoriaEspecialParaCertificacion)context.GetObject("ServiciosAuditoriaEspecialParaCertificacion");

            // parametrosSL is split on '|'; indexes 0 through 4, 7, 8 and 11 are read below, so
            // fewer than 12 fields makes GetValue throw IndexOutOfRangeException.
            string[] parametros = parametrosSL.Split('|');
            List<object> lista = new List<object>();

            ParametrosReporteDTO reportParams = new ParametrosReporteDTO();

            System.Text.StringBuilder paramsBuilder = new System.Text.StringBuilder();
            System.Text.StringBuilder filterBuilder = new System.Text.StringBuilder();

            string idEmpresa            = "";
            string idSucursal           = "";
            string idTipoDocumento      = "";
            string cuentaIdInicial      = "";
            string cuentaIdFinal        = "";
            string proveedorIdInicial   = "";
            string fechaInicial         = string.Empty;
            string fechaFinal           = string.Empty;
            
            // The title joins field 0 and field 11 with a space; for
            // "Verificador|1|2|1|...|Sucursal Centro" it becomes "Verificador Sucursal Centro".
            reportParams.Titulo = parametros.GetValue(0).ToString() + " " + parametros.GetValue(11);
            reportParams.TipoReporte = "true";
            reportParams.Entidad = "AuditoriasExpressReporte";
            reportParams.Hql = "";
            // Field 3 does double duty: "1" turns on IsTotalesDetalles, and the same value is read
            // as idTipoDocumento below.
            if (parametros.GetValue(3).ToString() == "1")
                reportParams.IsTotalesDetalles = "true"; else
                reportParams.IsTotalesDetalles = "false";
            reportParams.NombrePantalla = "";
            reportParams.NumeroCeros = "";
            reportParams.Reporte = "VERIFICADOR DE AUDITORIAS EXPRESS DE TIENDA";
            reportParams.ExtraParams = "";

            // Fields 1 to 4, 7 and 8 are copied into locals; fields 5, 6, 9 and 10 are not read.
            idEmpresa           = parametros.GetValue(1).ToString();
            idSucursal          = parametros.GetValue(2).ToString();
            idTipoDocumento     = parametros.GetValue(3).ToString();
            cuentaIdInicial     = parametros.GetValue(4).ToString();
            cuentaIdFinal       = parametros.GetValue(7).ToString();
            proveedorIdInicial  = parametros.GetValue(8).ToString();

            IList<object> resultado = new List<object>();

            if (resultado.Count > 0)
            {
                // Session.Add replaces an existing value under the same key, matching the indexer
                // form used in the other actions.
                Session.Add("ImpresionListObject", resultado);
                Session.Add("ImpresionParametros", reportParams);
                return new VelleLio.Base.View.JsonDataResult("{success:true}");
            }
            else
            {
                Session.Add("ImpresionParametros", reportParams);
                return new VelleLio.Base.View.JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// Answers with the plain text true or false according to the service's check for an
        /// existing capture on that company, branch, account and date.
        /// </summary>
        [SessionPerRequestFilterNoLock()]
        public ActionResult ExisteAuditoriaEspecialParaCertificacion(int idEmpresa, int idSucursal, int idCuentaInventario, string fechaProceso)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosAuditoriaEspecialParaCertificacion servicioAudirotiaTienda = (IServiciosAuditoriaEspecialParaCertificacion)context.GetObject("ServiciosAuditoriaEspecialParaCertificacion");

            List<object> lista = new List<object>();

            ParametrosReporteDTO reportParams = new ParametrosReporteDTO();

            System.Text.StringBuilder paramsBuilder = new System.Text.StringBuilder();
            System.Text.StringBuilder filterBuilder = new System.Text.StringBuilder();
            bool existeRegistro = false;

            // The report DTO and string builders above are not used in this check; only this
            // service call decides the reply.
            existeRegistro  =  servicioAudirotiaTienda.ExisteCapturaAuditoriaEspecialParaCertificacion(idEmpresa, idSucursal, idCuentaInventario, fechaProceso);

            if (existeRegistro)
            {
                return new VelleLio.Base.View.JsonDataResult("true");
            }
            else
            {
                return new VelleLio.Base.View.JsonDataResult("false");
            }
        }

        /// <summary>
        /// Returns the last inventory movement for company, branch, poliza type and date as JSON,
        /// or an empty reply when there is none.
        /// </summary>
        [SessionPerRequestFilterNoLock()]
        public ActionResult ObtenerUltimoMovimiento(int idEmpresa, int idSucursal, int idTipoPoliza, string fechaMovto)
        {

            IApplicationContext context                 = ContextRegistry.GetContext();
            IServiciosMovimientoInventario  servicioMovimientoInventario  = (IServiciosMovimientoInventario)context.GetObject("ServiciosMovimientoInventario");

            // fechaMovto is passed as a string; the service method is the one that runs the query.
            MovimientoInventario obj                 = servicioMovimientoInventario.ObtenerUltimoMovimientoInventarioPorSQL(idEmpresa, idSucursal, idTipoPoliza, fechaMovto);



            // A null result and a result with Id 0 both get the same empty reply.
            if (!(obj==null))
            {
                if (obj.Id != 0)
                {
                    return new VelleLio.Base.View.JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(obj, ""));
                }
                else
                {
                    return new VelleLio.Base.View.JsonDataResult(""); //json vacio que signifique el siguiente numero de movimiento
                }
            }
            else
            {
                return new VelleLio.Base.View.JsonDataResult(""); //json vacio que signifique el siguiente numero de movimiento
            }
            
        }

        /// <summary>
        /// Builds a counting list for an audit from an entity sent as plain JSON; unlike the save
        /// action, this payload is not base64-decoded.
        /// </summary>
        [SessionPerRequestFilterNoLock()]
        public ActionResult GenerarImpresiondeListadoParaAuditoria(string entidad)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosArticuloCosteo servicioArticuloCosteo = (IServiciosArticuloCosteo)context.GetObject("ServiciosArticuloCosteo");

            // The header's Empresa, Sucursal and Fecha are read below without null checks, so JSON
            // missing them throws NullReferenceException, and no catch turns it into an error
            // reply.
            MovimientosInventarioFisicoAuditoria mov = (MovimientosInventarioFisicoAuditoria)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(MovimientosInventarioFisicoAuditoria), entidad);

            List<object> lista = new List<object>();

            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            System.Text.StringBuilder sbParametros = new System.Text.StringBuilder();
            System.Text.StringBuilder sbFiltros = new System.Text.StringBuilder();
            // ToShortDateString follows the server's current culture, so the date format in the
            // title depends on that setting.
            parametros.Titulo = "Listado para contar para Auditoria del dia " + mov.Fecha.ToShortDateString();
            parametros.TipoReporte = "true";
            parametros.Entidad = "ArticuloConteoFisico";
            parametros.Hql = "";
            parametros.IsTotalesDetalles = "true";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.Reporte = "LISTADO PARA TOMA AUDITORIA";
            // This pipe-separated options string is passed to the report unchanged; the ByProps
            // variant below uses the identical value.
            parametros.ExtraParams = "false|false|false|false|true|true|1|1|1||false| ";

            IList<ArticuloExistencia> resultado = new List<ArticuloExistencia>();

            IList<MovimientosInventarioFisicoDetalleAuditoria> detalleAuditoria = mov.MovimientosInventarioFisicoDetalle;

            // One ArticuloExistencia per audit detail: company and branch come from the header,
            // while article, unit and inventory account come from each detail.
            foreach (MovimientosInventarioFisicoDetalleAuditoria deA in detalleAuditoria)
            {
                ArticuloExistencia artE = new ArticuloExistencia();
                artE.IdEmpresa = mov.Empresa.Id;
                artE.IdEmpresaClave = mov.Empresa.Clave;
                artE.IdEmpresaNombre = mov.Empresa.Nombre;
                artE.IdSucursal = mov.Sucursal.Id;
                artE.IdSucursalClave = mov.Sucursal.Clave;
                artE.IdSucursalNombre = mov.Sucursal.Nombre;
                artE.ArticuloClave = deA.ArticuloServicio.Clave;
                artE.ArticuloNombre = deA.ArticuloServicio.Nombre;
                artE.UnidadMedida1 = deA.NombreUnidad;
                // Both unit fields receive the detail's NombreUnidad, since the detail carries
                // only one unit name.
                artE.UnidadMedidaAbreviada = deA.NombreUnidad;
                artE.IdCuentaInventario = deA.CuentaInventario.Id;
                artE.IdCuentaInventarioClave = deA.CuentaInventario.Clave;
                artE.IdCuentaInventarioNombre = deA.CuentaInventario.Nombre;
                resultado.Add(artE);
            }

            // An empty detail list gives success:false, with only the parameters stored.
            if (resultado.Count > 0)
            {
                Session.Add("ImpresionListObject", resultado);
                Session.Add("ImpresionParametros", parametros);
                return new VelleLio.Base.View.JsonDataResult("{success:true}");
            }
            else
            {
                Session.Add("ImpresionParametros", parametros);
                return new VelleLio.Base.View.JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// Same counting list as above, but the company and branch come from separate parameters
        /// and only the detail list arrives as plain JSON.
        /// </summary>
        [SessionPerRequestFilterNoLock()]
        public ActionResult GenerarImpresiondeListadoParaAuditoriaByProps(string detalle, string fecha, int idEmpresa, int claveEmpresa, int claveSucursal, int idSucursal, string empresaNombre, string sucursalNombre)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosArticuloCosteo servicioArticuloCosteo = (IServiciosArticuloCosteo)context.GetObject("ServiciosArticuloCosteo");

            List<object> lista = new List<object>();

            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            System.Text.StringBuilder sbParametros = new System.Text.StringBuilder();
            System.Text.StringBuilder sbFiltros = new System.Text.StringBuilder();
            // fecha is used as the caller sends it, so the title shows that text as is, with no
            // culture formatting.
            parametros.Titulo = "Listado para contar para Auditoria del dia " + fecha;
            parametros.TipoReporte = "true";
            parametros.Entidad = "ArticuloConteoFisico";
            parametros.Hql = "";
            parametros.IsTotalesDetalles = "true";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.Reporte = "LISTADO PARA TOMA AUDITORIA";
            parametros.ExtraParams = "false|false|false|false|true|true|1|1|1||false| ";

            IList<ArticuloExistencia> resultado = new List<ArticuloExistencia>();
            // The JSON must be an array of detail objects; each element needs ArticuloServicio and
            // CuentaInventario, which are read without null checks.
            IList<MovimientosInventarioFisicoDetalleAuditoria> detalle2Riva = 
                (List<MovimientosInventarioFisicoDetalleAuditoria>)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(List<MovimientosInventarioFisicoDetalleAuditoria>), detalle);
            // Rows are built in the order the details arrive, one per detail.
            foreach (MovimientosInventarioFisicoDetalleAuditoria deA in detalle2Riva)
            {
                ArticuloExistencia artE = new ArticuloExistencia();
                artE.IdEmpresa = idEmpresa;
                artE.IdEmpresaClave = claveEmpresa;
                artE.IdEmpresaNombre = empresaNombre;
                artE.IdSucursal = idSucursal;
                artE.IdSucursalClave= claveSucursal;
                artE.IdSucursalNombre = sucursalNombre;
                artE.ArticuloClave = deA.ArticuloServicio.Clave;
                artE.ArticuloNombre = deA.ArticuloServicio.Nombre;
                artE.UnidadMedida1 = deA.NombreUnidad;
                artE.UnidadMedidaAbreviada = deA.NombreUnidad;
                artE.IdCuentaInventario = deA.CuentaInventario.Id;
                artE.IdCuentaInventarioClave = deA.CuentaInventario.Clave;
                artE.IdCuentaInventarioNombre = deA.CuentaInventario.Nombre;
                resultado.Add(artE);
            }

            if (resultado.Count > 0)
            {
                Session.Add("ImpresionListObject", resultado);
                Session.Add("ImpresionParametros", parametros);
                return new VelleLio.Base.View.JsonDataResult("{success:true}");
            }
            else
            {
                Session.Add("ImpresionParametros", parametros);
                return new VelleLio.Base.View.JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// Turns a posted audit capture into verifier rows and report settings in session, with no
        /// service call, and replies success:true on every path that does not throw.
        /// </summary>
        [SessionPerRequestFilter()]
        public ActionResult GuardarParametrosVerificadorMovimientosInventarioFisicoAuditoriaSL(string entidad)
        {
            // Plain JSON again, not base64; a conversion failure is not caught here.
            MovimientosInventarioFisicoAuditoria mov = (MovimientosInventarioFisicoAuditoria)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(MovimientosInventarioFisicoAuditoria), entidad);

            List<object> lista = new List<object>();

            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            System.Text.StringBuilder sbParametros = new System.Text.StringBuilder();
            System.Text.StringBuilder sbFiltros = new System.Text.StringBuilder();
            string idArticuloServiciotmp = "";
            string filtroTmp = "";
            parametros.Titulo = "VERIFICADOR DE AUDITORIA ESPECIAL(SELLO DE LA CASA) DEL DIA  " + mov.Fecha.ToShortDateString();
            parametros.TipoReporte = "true";
            parametros.Entidad = "MovimientoInventarioFisicoDetalle";
            parametros.Hql = "";
            parametros.IsTotalesDetalles = "true";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            // Seleccion is seven pipe-separated fields with the capture date, formatted by the
            // current culture, in second place; for example "1|15/03/2024|0|1|1|false|false" under
            // a day-first culture.
            parametros.Seleccion = "1" + "|" + mov.Fecha.ToShortDateString() + "|" + "0" + "|"  + "1" + "|" + "1"   + "|" + "false" + "|" + "false";
            parametros.Reporte = "VERIFICADOR DE CAPTURAS DE AUDITORIA ESPECIAL";



            IList<MovimientosInventarioFisicoDetalleAuditoria> detalle2Riva = mov.MovimientosInventarioFisicoDetalle;
            IList<MovimientoInventarioFisicoDetalleNoCapturados> resultado = new List<MovimientoInventarioFisicoDetalleNoCapturados>();

            // Each detail becomes one MovimientoInventarioFisicoDetalleNoCapturados row: header
            // data fills company, branch, account and application fields, and the detail supplies
            // the article, concept, counts, cost and difference.
            foreach (MovimientosInventarioFisicoDetalleAuditoria deA in detalle2Riva)
            {
                MovimientoInventarioFisicoDetalleNoCapturados mNoC = new MovimientoInventarioFisicoDetalleNoCapturados();

                mNoC.EmpresaClave               = mov.Empresa.Clave;
                mNoC.EmpresaNombre              = mov.Empresa.Nombre;
                mNoC.SucursalClave              = mov.Sucursal.Clave;
                mNoC.SucursalNombre             = mov.Sucursal.Nombre;
                mNoC.Aplicado                   = mov.Aplicado;
                mNoC.ArtSerClave                = deA.ArticuloServicio.Clave;
                mNoC.ArtSerNombre               = deA.ArticuloServicio.Nombre;
                // Fields with no source in the capture get empty strings or zeros so the report
                // has a value to print.
                mNoC.CantConversion             = "";
                mNoC.CategoriaClave             = 0;
                mNoC.CategoriaNombre            = "";
                mNoC.CodigoProveedor            = "";
                mNoC.ConcClave                  = deA.ConceptoEntradaSalida.Clave;
                mNoC.ConcNombre                 = deA.ConceptoEntradaSalida.Nombre;
                mNoC.ConteoFisico               = deA.ConteoFisico;
                mNoC.Costo                      = deA.Costo;
                mNoC.CuentaClave                = mov.CuentaInventario.Clave;
                mNoC.CuentaNombre               = mov.CuentaInventario.Nombre;
                mNoC.Diferencia                 = deA.Diferencia;
                mNoC.ExistenciaSistema          = deA.ExistenciaSistema;
                mNoC.Fecha                      = mov.Fecha;
                mNoC.FechaAplicado              = mov.FechaAplicado;
                mNoC.FechaCancelado             = null;
                // Every row gets folio 1 and zero amounts; only Costo and the counts come from the
                // capture.
                mNoC.Folio                      = 1;
                mNoC.HoraAplicado               = mov.HoraAplicado;
                mNoC.idEmpresa                  = mov.Empresa.Id;
                mNoC.Importe                    = 0;
                mNoC.ImporteConteoFisico        = 0;
                mNoC.LineaClave                 = 0;
                mNoC.LineaImpresion             = "";
                mNoC.LineaNombre                = "";
                mNoC.Observaciones              = mov.Observaciones;
                mNoC.PendienteporSurtir         = deA.PendienteporSurtir;
                resultado.Add(mNoC);
            }

            // The service is resolved here, but the action stores the rows without calling it.
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosMovimientosInventarioFisico servicioMovimientosInventarioFisico = (IServiciosMovimientosInventarioFisico)context.GetObject("ServiciosMovimientosInventarioFisico");
            // The rows are stored even when the list is empty, and the reply is still
            // success:true.
            Session.Add("ImpresionListObject", resultado);
            Session.Add("ImpresionParametros", parametros);
            return new VelleLio.Base.View.JsonDataResult("{success:true}");
        }
    }
}
