using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>The treasury's prints whose parameters the screens send before Reportes/Visualizador.</summary>
    public partial class TesoreriaController
    {
        /// <summary>The treasury journal (DiariodeTesoreria): parametrosSL is the screen's '|'-joined array.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosDiarioTesoreriaSL(string parametrosSL)
        {
            ((IServiciosCheque)ContextRegistry.GetContext().GetObject("ServiciosCheque")).ObtenerDiarioTesoreriaSL(parametrosSL);
            return new JsonDataResult("{success:true}");
        }
    }
}
