// The deposits of a day's receipts (015 CuentasPorCobrar/PopupCapturaDepositos): saved (replacing the day's deposit of the
// company and branch) and read back, through ServiciosDepositoCXC.
using System;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController
    {
        private static IServiciosDepositoCXC ServiciosDepositoCXC()
        {
            return (IServiciosDepositoCXC)ContextRegistry.GetContext().GetObject("ServiciosDepositoCXC");
        }

        /// <summary>strJson is the screen's DepositoCXC with its lines; answers it saved, as JSON.</summary>
        [SessionPerRequestFilter]
        public ActionResult GrabarDepositosCXC(string strJson)
        {
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ServiciosDepositoCXC().GuardarDeposito(strJson)));
        }

        /// <summary>The deposit of the company and branch on the date as JSON; empty when there is none.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDepositoCXCPorParametros(int idEmpresa, int idSucursal, string fecha)
        {
            DepositoCXC deposito = ServiciosDepositoCXC().ObtenerDepositoCXCPorParametros(idEmpresa, idSucursal, DateTime.Parse(fecha));
            return new JsonDataResult(deposito == null ? "" : JsonManager.ConvertObjectToJSON(deposito));
        }
    }
}
