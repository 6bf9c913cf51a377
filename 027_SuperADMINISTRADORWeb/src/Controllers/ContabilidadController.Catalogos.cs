using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ContabilidadController
    {
        /// <summary>
        /// The account tree's new account (015 CatalogoCuentasContablesTreeAltaCuenta): the account comes as Base64 JSON
        /// (strCuentaCombo) and the answer is the tree node the client adds, with its print line set by the repair that
        /// the tree's other save (Control/AltaCambioItemNivel) runs.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AltaCuentaContableTree(string strCuentaCombo)
        {
            IServiciosCuentaContable servicios = (IServiciosCuentaContable)ContextRegistry.GetContext().GetObject("ServiciosCuentaContable");
            CuentaContableCombo cuenta = (CuentaContableCombo)JsonManager.ConvertJsonToObject(typeof(CuentaContableCombo), EncryptionHelper.Base64Decode(strCuentaCombo));
            ItemNivel item = servicios.AltaCuentaContableTree(cuenta);
            servicios.RepararCuentasContables(item.IdEmpresa, item.Id);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicios.ObtenerItemNivelPorId(item.Id), null));
        }

        /// <summary>
        /// The chart of accounts' print (015 PopupImpresionCuentasContables): the report's options (rptCuentasContablesUI,
        /// Base64 JSON) are left in the session for Reportes/Visualizador, which the client opens after the answer.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosCuentasContables(string objParametros)
        {
            IServiciosCuentaContable servicios = (IServiciosCuentaContable)ContextRegistry.GetContext().GetObject("ServiciosCuentaContable");
            servicios.ObtenerCuentasContables((rptCuentasContablesUI)JsonManager.ConvertJsonToObject(typeof(rptCuentasContablesUI), EncryptionHelper.Base64Decode(objParametros)));
            return new JsonDataResult("{success:true}");
        }
    }
}
