using System;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The maintenance calls of the movements' history (015 HistoricodeMovimientosCostosyExistencias, Principal): the
    /// sales of the interface taken out of stock and marked processed, the purchases still to go through stock, and a
    /// sale's movements moved to another sale.
    /// </summary>
    public partial class InventariosController
    {
        /// <summary>
        /// Makes the exits of the interface's sales not yet processed between the dates (yyyyMMdd); answers the
        /// "note|dish" list to mark, then '~' and the dishes with no article when there are; {success:false,message} on
        /// an error, which the screen shows.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerVentasDesdeInterfazParaProcesarSalidas(string fechaInicial, string fechaFinal)
        {
            return Mantenimiento(s => s.ObtenerMovimientoInventarioDesdeInterfazVenta(fechaInicial, fechaFinal));
        }

        /// <summary>Marks the interface's sales of listaFolios ("note|dish" by commas) processed; answers how many.</summary>
        [SessionPerRequestFilter]
        public ActionResult MarcarVentasenInterfazProcesadas(string listaFolios)
        {
            return Mantenimiento(s => s.MarcarVentasenInterfazProcesadas(listaFolios).ToString());
        }

        /// <summary>
        /// The interface's sales in one call (015 ConsultasEspecialesProduccion, HistoricodeMovimientosCostosyExistencias,
        /// which send no parameter): the exits of all its sales not yet processed, those marked processed, and
        /// {success:true,message} with how many and the dishes with no article, which the screen shows; "" when none was
        /// pending (the screen then shows nothing), the exits' own {success:false,message} on an error.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerVentasPorEmpresaSucursalF(string parametrosSL)
        {
            return Mantenimiento(s =>
            {
                string salidas = s.ObtenerMovimientoInventarioDesdeInterfazVenta("", "");
                if (string.IsNullOrEmpty(salidas) || salidas.Contains("success:"))
                    return salidas;
                string[] partes = salidas.Split('~');
                string mensaje = "Registros Procesados Correctamente : " + s.MarcarVentasenInterfazProcesadas(partes[0]);
                if (partes.Length > 1 && !string.IsNullOrEmpty(partes[1]))
                    mensaje += "\nCodigos que no tienen referencia de enlace : " + partes[1];
                return JsonManager.CreateJSONMessage(true, mensaje, string.Empty);
            });
        }

        /// <summary>
        /// Moves the inventory movements of the sale parametrosSL[0] to the lines of the sale parametrosSL[1];
        /// {success:true,message} with the service's text, which the screen shows.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult TrasferirMovimientos(string[] parametrosSL)
        {
            return Mantenimiento(s => JsonManager.CreateJSONMessage(true, s.TrasferirMovimientos(long.Parse(parametrosSL[0]), long.Parse(parametrosSL[1])), string.Empty));
        }

        /// <summary>The check of the purchases and sales still to go through stock (Principal, at 02:00); the service's text.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerComprasyVentasNoProcesadas()
        {
            return Mantenimiento(s => s.ObtenerComprasyVentasNoProcesadas(new string[0]));
        }

        /// <summary>Records the movements of the purchases not yet taken into stock; the service's text.</summary>
        [SessionPerRequestFilter]
        public ActionResult ProcesarComprasyVentasNoProcesadas(string parametros)
        {
            return Mantenimiento(s => s.GenerarMovimientoInventarioDesdeLaComprayLaVentaPorParametrodeRetraso(new[] { parametros }));
        }

        /// <summary>
        /// The correction of an article's cost saved wrong (015 CapturaMovimientosdeInventario, a zero cost mostly): the
        /// movement lines and costing rows of the date (yyyy-MM-dd) that carry costoAnterior take costoNuevo, and the log
        /// says so; "true" (the screen only clears its form).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ProcesarCambiodeCostoCeroaCorrecto(int idEmpresa, int idSucursal, int idCuentaInventario, string fechaCambio, string ClaveArticulo, decimal costoAnterior, decimal costoNuevo)
        {
            return Mantenimiento(s => s.ProcesarCambiodeCostoCeroaCorrecto(idEmpresa, idSucursal, idCuentaInventario, Convert.ToDateTime(fechaCambio), ClaveArticulo, costoAnterior, costoNuevo) ? "true" : "false");
        }

        private ActionResult Mantenimiento(Func<IServiciosMovimientoInventario, string> trabajo)
        {
            try
            {
                return new JsonDataResult(trabajo((IServiciosMovimientoInventario)ContextRegistry.GetContext().GetObject("ServiciosMovimientoInventario")));
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, ex.Message, string.Empty));
            }
        }
    }
}
