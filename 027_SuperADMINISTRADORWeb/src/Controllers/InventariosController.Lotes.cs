using System;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>The lots maintenance (015 MantenimientoLotesdeInventarios): a lot's balances recalculated from its movements.</summary>
    public partial class InventariosController
    {
        /// <summary>
        /// Recalculates the entries, exits and balance of the lots of the company and branch that the account key, article key
        /// and lot identifier select (empty: any); answers the service's message, or the error's, which the screen shows (the lots' updates run the licence check).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RegenerarSaldoslotes(int idEmpresa, int idSucursal, string claveCuentaInventario, string claveArticulo, string identificadorLote)
        {
            var servicio = (IServiciosLotesdeInventario)ContextRegistry.GetContext().GetObject("ServiciosLotesdeInventario");
            int cuenta;
            int.TryParse(claveCuentaInventario, out cuenta);
            try
            {
                return new JsonDataResult(servicio.RegenerarSaldoslotes(idEmpresa, idSucursal, cuenta, claveArticulo ?? "", identificadorLote ?? "", 0, 0, 0));
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(ex.Message);
            }
        }
    }
}
