/*
 * Serves the points-card requests of the CRM controller. It looks up an article that can be
 * redeemed for points, saves or updates a redemption movement, and cancels a movement. It also
 * prepares two printable reports. Each action resolves its business services by name from the
 * Spring application context on every call, and none keeps them between requests. Saving a new
 * redemption runs in a fixed order: total the detail points, assign a folio, save, generate
 * inventory movements, then debit the card balance. The report actions split a pipe-delimited
 * string and leave their results and print parameters in the session under fixed keys for a later
 * print request.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using log4net;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using VelleLio.Base.ActionFilters;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CrmController : SuperAdminController
    {
        /// <summary>
        /// Controller-level session manager; the cancel action rolls back through this field, while
        /// the other actions create and use their own local instance.
        /// </summary>
        SessionManager sm = new SessionManager();
        #region Productos Canjeables por Puntos
        /// <summary>
        /// Obtiene el Artículo que Puede Cazar por Puntos por la Descripción del Código del Sistema o el Código de Barras
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilterNoLock]
        public ActionResult BuscarArticuloCanjeablePorClave(int IdEmpresa, int idSucursal, string claveArticulo)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            SessionManager sm = new SessionManager();
            // The service is fetched by its configured object name and cast to the interface; a
            // missing or differently typed definition fails here, before any lookup.
            IServiciosProductoCanjeablesporPuntos servicio = (IServiciosProductoCanjeablesporPuntos)context.GetObject("ServiciosProductoCanjeablesporPuntos");
            ProductoCanjeablesporPuntos productoCanjeablesporPuntos = servicio.BuscarArticuloCanjeablePorClave(IdEmpresa, idSucursal, claveArticulo);
            if (productoCanjeablesporPuntos != null)
            {
                // A match is serialized with no extra options; no match returns the literal text
                // null so the client can test for it.
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(productoCanjeablesporPuntos, string.Empty));
            }
            else { return new JsonDataResult("null"); }
        }
        #endregion

        #region movimientos de tarjeta
        /// <summary>
        /// Guarda los movimientos de Canje de Tarjetas de Puntos
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult SaveMovimientoTarjetaSL(string entidad)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            SessionManager sm = new SessionManager();
            // All three services are resolved up front, but only the movement and card services
            // are called below.
            IServiciosMovimientoTarjeta servicio = (IServiciosMovimientoTarjeta)context.GetObject("ServiciosMovimientoTarjeta");
            IServiciosTarjetaDePuntos servTarjetaPuntos = (IServiciosTarjetaDePuntos)context.GetObject("ServiciosTarjetaDePuntos");
            IServiciosMovimientoInventario servMovInventario = (IServiciosMovimientoInventario)context.GetObject("ServiciosMovimientoInventario");

            try
            {
                MovimientoTarjeta movimientoTarjeta = (MovimientoTarjeta)JsonManager.ConvertJsonToObject(typeof(MovimientoTarjeta), entidad);
                int sumatoriaTotalPuntos = 0;

                if (movimientoTarjeta != null)
                {
                    // An Id of 0 marks a new redemption, which runs the whole posting sequence;
                    // any other Id is only updated as received, without recalculating points or
                    // touching the card balance.
                    if (movimientoTarjeta.Id == 0)
                    {
                        foreach (MovimientosTarjetaDetalle mtd in movimientoTarjeta.MovimientosDetalle)
                        {
                            // Each detail inherits the header date, gets no cancel date and points
                            // back to its header, so that saving the header can carry the details
                            // with it.
                            mtd.Fecha = movimientoTarjeta.Fecha;
                            mtd.FechaCancelado = null;
                            mtd.MovimientoTarjeta = movimientoTarjeta;
                            // Thousands separators are stripped before parsing, so a TotalPuntos
                            // rendered as "1,250" adds 1250. Text that is still not an integer
                            // makes int.Parse throw, which the catch below turns into an error
                            // response.
                            sumatoriaTotalPuntos += int.Parse(mtd.TotalPuntos.ToString().Replace(",", ""));
                            // A redemption records the detail quantity as a credit and zero as a
                            // charge.
                            mtd.CantidadAbono = mtd.Cantidad;
                            mtd.CantidadCargo = 0;
                        }

                        // The header total is the sum of its details, for example 120 + 80 = 200
                        // points.
                        movimientoTarjeta.CantidadTotalPuntos = sumatoriaTotalPuntos;

                        //Guarar el Movimientoe en Tarjeta de Puntos
                        movimientoTarjeta.Folio = servicio.ObtenerSiguienteFolioMovimientoTarjetasSL(movimientoTarjeta.Empresa.Id, movimientoTarjeta.Sucursal.Id);
                        // The folio is obtained for the movement's company and branch before the
                        // save, so the stored row already carries it.
                        servicio.Save(movimientoTarjeta);

                        //EL MOVIMIENO DE INVENTARIO
                        servicio.GenerarMovimientosInventariodelCanje(movimientoTarjeta);

                        //ACTUALIZA SALDO DE PUNTOS DE LA TARJETA
                        TarjetaDePuntos tdp = servTarjetaPuntos.FindById(movimientoTarjeta.Tarjeta.Id);
                        // The card is reloaded and debited by the same total, so a balance of 500
                        // drops to 300 for a 200-point redemption.
                        tdp.Saldo -= sumatoriaTotalPuntos;
                        servTarjetaPuntos.Update(tdp);
                    }
                    else
                    {
                        servicio.Update(movimientoTarjeta);
                    }
                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(movimientoTarjeta, ""));
                }
                else
                {
                    // Reached when the posted JSON deserializes to null.
                    return new JsonDataResult("{success: false, Message:Error al registrar canje de producto}");
                }
            }
            catch (Exception ex)
            {
                // The logger is named after the request URL, so errors are grouped per endpoint.
                ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error(ex);
                // Rolls back the open transaction on the session's current database, so a failure
                // partway through the sequence above does not leave the folio, inventory and
                // balance writes committed.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success: false, Message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Cancelación de movimiento negativo de tarjeta (Canje)
        /// </summary>
        /// <param name="IdMovimientoTarjeta"></param>
        /// <param name="fechaCancelado"></param>
        /// <param name="horaCancelado"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult CancelMovimientoTarjetaSL(int IdMovimientoTarjeta, string fechaCancelado, string horaCancelado, bool EliminarMovimiento = false, int iUsuarioAutoriza = 0, string strContrasenaUsuarioAutoriza = "")
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosMovimientoInventario servMovimientoInventario = (IServiciosMovimientoInventario)context.GetObject("ServiciosMovimientoInventario");
            IServiciosArticuloCosteo servCosteo = (IServiciosArticuloCosteo)context.GetObject("ServiciosArticuloCosteo");

            IServiciosMovimientoTarjeta servicio = (IServiciosMovimientoTarjeta)context.GetObject("ServiciosMovimientoTarjeta");
            // If no movement has this Id, the cancellation is skipped and the method goes straight
            // to the final serialization.
            MovimientoTarjeta movimiento = servicio.FindById(IdMovimientoTarjeta);
            if (movimiento != null)
            {
                DateTime fecha = new DateTime();
                if (!string.IsNullOrEmpty(fechaCancelado))
                {
                    // The date is parsed alone first and then re-parsed together with the time.
                    // The combined value is the one kept, for example a date plus "14:30" gives
                    // that day at 14:30.
                    fecha = Convert.ToDateTime(fechaCancelado);

                    fecha = Convert.ToDateTime(fechaCancelado + " " + horaCancelado);
                }
                else
                {
                    // With no cancel date supplied, the current server time is used.
                    fecha = DateTime.Now;
                }
                try
                {
                    if (EliminarMovimiento)
                    {
                    }
                    else
                    {
                        // This path cancels the movement through the service, using the date and
                        // time worked out above.
                        servicio.CancelarMovimientoTarjetaSoloCanelar(movimiento, fecha);
                    }
                }
                catch (Exception ex)
                {
                    ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                    log.Error(ex);
                    // Here no local session manager exists, so the rollback uses the controller
                    // field.
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                    // The error response carries the movement Id so the client can tell which
                    // cancellation failed.
                    return new JsonDataResult("{success:false,id:" + movimiento.Id.ToString() + ",message:'" + ex.Message + "'}");
                }
            }
            // On success the loaded movement is returned as it stands after the service call.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(movimiento, string.Empty));
        }
        #endregion

        #region Reportes de Movimientos de la Tarjeta
        /// <summary>
        ///  VERIFICADOR DE MOVIMIENTOS DE TARJETA
        /// </summary>
        /// <param name="parametrosSL"></param>
        /// <returns></returns>
        [SessionPerRequestFilterNoLock]
        public ActionResult GenerarImpresiondeVerificadordeMovimientosdeTarjeta(string parametrosSL)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosMovimientoTarjeta servicio = (IServiciosMovimientoTarjeta)context.GetObject("ServiciosMovimientoTarjeta");

            // parametrosSL is positional: title, initial key, final key, report level, criteria,
            // include-cancelled flag and extra parameters, at indexes 0 to 6; fewer parts make
            // GetValue throw.
            string[] parametros = parametrosSL.Split('|');

            List<object> listaResult = new List<object>();

            ParametrosReporteDTO Parametros = new ParametrosReporteDTO();

            StringBuilder paramCriterio = new StringBuilder();
            StringBuilder datosExtras = new StringBuilder();

            string claveEmpInicial = "";
            string claveEmpFinal = "";
            string nivelReporte = "";
            string incluirCanceladosSL = "";
            string criterio = "";
            string extraParams = "";

            Parametros.Titulo = parametros.GetValue(0).ToString();
            Parametros.TipoReporte = "true";
            Parametros.Entidad = "TarjetaDetalleMovimientosListado";
            Parametros.Hql = "";
            // A level of "1" turns on detail totals in the printed report; any other value turns
            // them off.
            if (parametros.GetValue(3).ToString() == "1") Parametros.IsTotalesDetalles = "true";
            else Parametros.IsTotalesDetalles = "false";
            Parametros.NombrePantalla = "";
            Parametros.NumeroCeros = "";
            Parametros.Reporte = "Verificador de Movimientos de Tarjeta";
            Parametros.ExtraParams = "";

            claveEmpInicial = parametros.GetValue(1).ToString();
            claveEmpFinal = parametros.GetValue(2).ToString();
            nivelReporte = parametros.GetValue(3).ToString();
            criterio = parametros.GetValue(4).ToString();
            incluirCanceladosSL = parametros.GetValue(5).ToString();
            extraParams = parametros.GetValue(6).ToString();

            IList<MovimientosTarjetaDetalleVerificador> lista = new List<MovimientosTarjetaDetalleVerificador>();
            // The range, level, criteria and flags go to the service as the raw strings taken from
            // the split.
            lista = servicio.ObtenerListaMovimientosdeTarjetaDetallePorParametros(claveEmpInicial, claveEmpFinal, nivelReporte, criterio, incluirCanceladosSL, extraParams);
            if (lista.Count > 0)
            {
                // The list and the print parameters are stored under the session keys that the
                // print request reads.
                Session.Add("ImpresionListObject", lista);
                Session.Add("ImpresionParametros", Parametros);
                return new JsonDataResult("{success:true}");
            }
            else
            {
                // With no rows only the parameters are stored, and the list key is left as it was.
                Session.Add("ImpresionParametros", Parametros);
                return new JsonDataResult("{success:false}");
            }
        }

        /// RELACION DE PRODUCTOS QUE ACUMULAN CANJEABLES POR PUNTOS =============
        /// <summary>
        /// RELACION DE PRODUCTOS QUE ACUMULAN CANJEABLES POR PUNTOS
        /// </summary>
        /// <param name="parametrosSL"></param>
        /// <returns></returns>
        [SessionPerRequestFilterNoLock]
        public ActionResult GenerarRelaciondeProductosQueAcumulanCanjeablesPorPuntos(string parametrosSL)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosArticuloServicio servicio = (IServiciosArticuloServicio)context.GetObject("ServiciosArticuloServicio");

            // This report expects 13 pipe-separated parts: the key range at 0 and 1; five criteria
            // fields at 2 to 6; then level, include-cancelled and extra parameters; and three
            // boolean flags at 10 to 12.
            string[] parametros = parametrosSL.Split('|');

            List<object> listaResult = new List<object>();

            ParametrosReporteDTO Parametros = new ParametrosReporteDTO();

            StringBuilder paramCriterio = new StringBuilder();
            StringBuilder datosExtras = new StringBuilder();

            string claveEmpInicial = "";
            string claveEmpFinal = "";
            string nivelReporte = "";
            string incluirCanceladosSL = "";
            string criterio = "";
            string extraParams = "";

            bool ArticulosNoTipoVentaSL = false;
            bool SoloProductosAcumulaPuntosSL = false;
            bool SoloProductosCanjeablesPuntosSL = false;

            claveEmpInicial = parametros.GetValue(0).ToString();
            claveEmpFinal = parametros.GetValue(1).ToString();
            // The five criteria fields are rejoined with '|' into one string for the service, for
            // example "a|b|c|d|e".
            criterio = parametros.GetValue(2).ToString() + '|' + parametros.GetValue(3).ToString() + '|' + parametros.GetValue(4).ToString() + '|' + parametros.GetValue(5).ToString() + '|' + parametros.GetValue(6).ToString();
            nivelReporte = parametros.GetValue(7).ToString();
            incluirCanceladosSL = parametros.GetValue(8).ToString();
            extraParams = parametros.GetValue(9).ToString();
            // Convert.ToBoolean accepts only "true" or "false" in any letter case; other text
            // throws.
            ArticulosNoTipoVentaSL = Convert.ToBoolean(parametros.GetValue(10).ToString());
            SoloProductosAcumulaPuntosSL = Convert.ToBoolean(parametros.GetValue(11).ToString());
            SoloProductosCanjeablesPuntosSL = Convert.ToBoolean(parametros.GetValue(12).ToString());

            Parametros.TipoReporte = "true";
            Parametros.Entidad = "ProductoAcumulaPuntos";
            Parametros.Hql = "";
            if (parametros.GetValue(3).ToString() == "1") Parametros.IsTotalesDetalles = "true";
            else Parametros.IsTotalesDetalles = "false";
            Parametros.NombrePantalla = "";
            Parametros.NumeroCeros = "";
            // When both "only accumulate" and "only redeemable" are true, the first branch wins
            // and the accumulate title is used. With both false, the combined title is used.
            if (SoloProductosAcumulaPuntosSL)
            {
                Parametros.Reporte = "Relación de Productos que Acumulan puntos ";
                Parametros.Titulo = "Relación de Productos que Acumulan puntos ";
            }
            else if (SoloProductosCanjeablesPuntosSL)
            {
                Parametros.Reporte = "Relación de Productos Canjeables por Puntos";
                Parametros.Titulo = "Relación de Productos Canjeables por Puntos";
            }
            else if (!SoloProductosAcumulaPuntosSL && !SoloProductosCanjeablesPuntosSL)
            {
                Parametros.Reporte = "Relación de Productos que Acumulan puntos y Productos Canjeables por Puntos";
                Parametros.Titulo = "Relación de Productos que Acumulan puntos y Productos Canjeables por Puntos";
            }
            // The two "only" flags are passed on to the print step as "flag|flag", for example
            // "true|false".
            Parametros.ExtraParams = parametros.GetValue(11).ToString() + '|' + parametros.GetValue(12).ToString();

            IList<ProductoAcumulaPuntosCanjearPuntos> lista = new List<ProductoAcumulaPuntosCanjearPuntos>();
            // The three flags are passed to the service separately from the string criteria.
            lista = servicio.ObtenerRelaciondeProductosQueAcumulanCanjeablesPorPuntos(claveEmpInicial, claveEmpFinal, criterio, nivelReporte, incluirCanceladosSL, extraParams, ArticulosNoTipoVentaSL, SoloProductosAcumulaPuntosSL, SoloProductosCanjeablesPuntosSL);
            if (lista.Count > 0)
            {
                // The session keys are the same ones the verifier report uses, so each report
                // overwrites the other's stored data.
                Session.Add("ImpresionListObject", lista);
                Session.Add("ImpresionParametros", Parametros);
                return new JsonDataResult("{success:true}");
            }
            else
            {
                Session.Add("ImpresionParametros", Parametros);
                return new JsonDataResult("{success:false}");
            }
        }

        #endregion

        #region Procesos Filtros para la entrega de los Articulos por Puntos
        /// <summary>
        /// Procesa Movimiento de Canje de Puntos en Inventarios
        /// </summary>
        public void ProcesaMovimientoCanjeenInventarios()
        {
            List<object> listaResult = new List<object>();

            ParametrosReporteDTO Parametros = new ParametrosReporteDTO();

            StringBuilder paramCriterio = new StringBuilder();
            StringBuilder datosExtras = new StringBuilder();

            // Fills a report-parameter object and an ordering clause locally; neither is returned
            // or stored in the session.
            Parametros.Titulo = "Entrega de Articulos por Canje de Puntos";
            Parametros.TipoReporte = "true";
            Parametros.Entidad = "MovimientoInventarioDetalle";
            Parametros.Hql = "";
            Parametros.IsTotalesDetalles = "true";
            Parametros.NombrePantalla = "";
            Parametros.NumeroCeros = "";
            Parametros.Reporte = "VERIFICADOR DE MOVIMIENTOS";

            string direccion = " asc ";

            // Ordering is ascending by company key, then branch key, then the ci and aso keys.
            paramCriterio.Append(" order by mi.Empresa.Clave" + direccion + ", mi.Sucursal.Clave" + direccion);

            paramCriterio.Append(",ci.Clave" + direccion);
            paramCriterio.Append(",aso.Clave " + direccion);

            // Trims a trailing comma left by the appended order fragments.
            if (paramCriterio[paramCriterio.Length - 1] == ',')
            {
                paramCriterio = paramCriterio.Remove(paramCriterio.Length - 1, 1);
            }
        }

        #endregion
    }
}
