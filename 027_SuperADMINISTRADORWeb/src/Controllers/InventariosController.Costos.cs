using System;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>The statistics of the articles' costs (015 ArticulosCostosEstadisticos) and the verifier of the sales
    /// documents' origin and subsequent documents (015 VerificadordeDocumentosFuenteySubSecuente).</summary>
    public partial class InventariosController
    {
        /// <summary>
        /// Keeps in the session the cost statistics of each article (report rptArticulosCostosEstadisticos: count, minimum,
        /// maximum, average, standard deviation and last costs) over the costing records that parametrosSL selects, by
        /// position: 0 title, 1 and 2 dates (yyyyMMdd), 3 content, 4 to 6 the orders, 9 the generic filter ("from … where
        /// (…)", whose where the service's SQL takes; none: all), 10 the dates' text, 11 to 13 the limits under and over the
        /// average and of the deviation, 14 and 15 the company and branch keys whose purchases give the last costs.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListadeEstadisticosdeCostosPorArticulos(string[] parametrosSL)
        {
            string[] p = (string[])parametrosSL.Clone();
            int donde = p[9].IndexOf(" where ", StringComparison.OrdinalIgnoreCase);
            p[9] = donde < 0 ? " where 1 = 1 " : p[9].Substring(donde);
            var servicio = (IServiciosMovimientoInventario)ContextRegistry.GetContext().GetObject("ServiciosMovimientoInventario");
            return ListaParaImprimir(servicio.ObtenerListadeEstadisticosdeCostosPorArticulos(p), "ArticulosCostosEstadisticos", p);
        }

        /// <summary>
        /// Keeps in the session the verifier of the sales documents' lines with the stock they moved (report
        /// rptDocumentosOrigenFuenteSubSecuente: the document and the one it was copied from) that parametrosSL selects,
        /// by position: 0 title, 1 and 2 dates of issue (yyyyMMdd), 3 content, 4 to 6 the orders, 9 the filters' where
        /// (the SQL's aliases), 10 the dates' text.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListaMovimientosOrigenFuenteSubSecuentePorArticulos(string[] parametrosSL)
        {
            var servicio = (IServiciosMovimientoInventario)ContextRegistry.GetContext().GetObject("ServiciosMovimientoInventario");
            return ListaParaImprimir(servicio.ObtenerListaMovimientosOrigenFuenteSubSecuentePorArticulos(parametrosSL), "DocumentosOrigenFuenteSubSecuente", parametrosSL);
        }

        /// <summary>Leaves the rows and the report (Entidad; title p[0], the dates' text p[10]) in the session for
        /// Reportes/Visualizador; answers whether there are rows.</summary>
        ActionResult ListaParaImprimir(System.Collections.ICollection lista, string entidad, string[] p)
        {
            Session.Add("ImpresionListObject", lista);
            Session.Add("ImpresionParametros", new ParametrosReporteDTO
            {
                Titulo = p[0],
                TipoReporte = "true",
                Entidad = entidad,
                Reporte = p[0],
                Rango = p[10],
                Hql = "",
                IsTotalesDetalles = "false",
                NombrePantalla = "",
                NumeroCeros = "",
            });
            return new JsonDataResult(lista.Count > 0 ? "{success:true}" : "{success:false}");
        }
    }
}
