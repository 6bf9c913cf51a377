using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using VelleLio.Base;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The settings of the sales screens that they read back: the sales-by-line report's layout (saved by
    /// GuardarConfiguracionVentasPorLinea), as JSON, empty while none is saved.
    /// </summary>
    public partial class VentasController
    {
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionVentasPorLinea()
        {
            var servicios = ContextRegistry.GetContext().GetObject("ServiciosConfiguracionVentasPorLinea") as IServiciosConfiguracionVentasPorLinea;
            ConfiguracionVentasPorLinea configuracion = servicios.FindAll().FirstOrDefault();
            return new JsonDataResult(configuracion == null ? "" : JsonManager.ConvertObjectToJSON(configuracion, ""));
        }
    }
}
