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
