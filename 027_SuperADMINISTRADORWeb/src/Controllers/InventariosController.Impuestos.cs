using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class InventariosController
    {
        /// <summary>One applicable tax with its taxes and their types (015 ServiciosArticulo.ObtenerImpuestoAplicablePorId),
        /// read by ServiciosArticuloImpuestoAplicable.ObtenerImpuestoPorId; an unknown id answers "".</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerImpuestoAplicablePorId(int id)
        {
            var servicio = (IServiciosArticuloImpuestoAplicable)ContextRegistry.GetContext().GetObject("ServiciosArticuloImpuestoAplicable");
            ArticuloImpuestoAplicable impuesto = servicio.ObtenerImpuestoPorId(id);
            return new JsonDataResult(impuesto == null ? "" : JsonManager.ConvertObjectToJSON(impuesto, string.Empty));
        }
    }
}
