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

        /// <summary>The first applicable tax by key (015 ArticulosServicios, the tax of a new article's price row), by
        /// ServiciosArticuloImpuestoAplicable.ObtenerPrimerArticuloImpuestoAplicableSL: a new, empty one when there is none.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerPrimerArticuloImpuestoAplicableSL()
        {
            var servicio = (IServiciosArticuloImpuestoAplicable)ContextRegistry.GetContext().GetObject("ServiciosArticuloImpuestoAplicable");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicio.ObtenerPrimerArticuloImpuestoAplicableSL(), string.Empty));
        }

        /// <summary>The SAT's product or service key clave (015 ServiciosArticulo.ObtenerClaveSAT) by
        /// Serviciosc_ClaveProdServ.BuscarPorClave: its id and name, id 0 when the catalogue has no such key.</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarClaveSAT(string clave)
        {
            var servicio = (IServiciosc_ClaveProdServ)ContextRegistry.GetContext().GetObject("Serviciosc_ClaveProdServ");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicio.BuscarPorClave(clave), string.Empty));
        }

        /// <summary>A customs tariff fraction by its fraction (015 ServiciosArticulo.ObtenerFraccionArancelaria), read by
        /// ServiciosFraccionArancelaria.BuscarPorClave; id 0 when the catalogue lacks it.</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarClaveFraccionArancelaria(string clave)
        {
            var servicio = (IServiciosFraccionArancelaria)ContextRegistry.GetContext().GetObject("ServiciosFraccionArancelaria");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicio.BuscarPorClave(clave), string.Empty));
        }
    }
}
