// The post-dated cheques screen's setting (015 CuentasPorCobrar/ChequesPosfechados): whether its searches leave the
// company and branch unfiltered, as PopupConfiguracionChequePosfechado saves it among the company and branch's settings.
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
        /// <summary>
        /// "true" when the company and branch's setting DiversosChequePosfechadoNoFiltrar (the popup's chknoFiltrar) is
        /// set, else "false", as the message of a ServerResult.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarConfiguracionChequePosFechadosSL(int iIdEmpresa, int iIdSucursal)
        {
            var servicios = (IServiciosConfiguracionGlobal)ContextRegistry.GetContext().GetObject("ServiciosConfiguracionGlobal");
            ConfiguracionGlobal configuracion = servicios.ObtenerDiversos(new[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosChequePosfechadoNoFiltrar", iIdEmpresa, iIdSucursal });
            bool noFiltrar;
            bool.TryParse(configuracion == null ? "" : configuracion.Valor, out noFiltrar);
            return new JsonDataResult("{success:true, message:'" + noFiltrar.ToString().ToLower() + "'}");
        }
    }
}
