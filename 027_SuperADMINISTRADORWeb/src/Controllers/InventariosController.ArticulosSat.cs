using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>The print of the articles' SAT keys (015 PopupImpresionArticulo, report type 5).</summary>
    public partial class InventariosController
    {
        /// <summary>
        /// Keeps in the session the articles that where selects with their SAT key (report rptArticulosSat) and the title;
        /// {success:true}, or {success:false} when none (the screen opens the viewer either way, as for the kits' list).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirArticulosSat(string where, string titulo)
        {
            var servicio = (IServiciosArticuloServicio)ContextRegistry.GetContext().GetObject("ServiciosArticuloServicio");
            var lista = servicio.ObtenerListaArticulosSat(where);
            Session["ImpresionParametros"] = new ParametrosReporteDTO
            {
                Titulo = titulo, TipoReporte = "true", Entidad = "ArticulosSat", Hql = "", NombrePantalla = "", NumeroCeros = "",
                Reporte = "LISTADO DE ARTICULOS CON CLAVE SAT", ExtraParams = ""
            };
            if (lista.Count == 0)
                return new JsonDataResult("{success:false}");
            Session["ImpresionListObject"] = lista;
            return new JsonDataResult("{success:true}");
        }
    }
}
