using System.Globalization;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The kardex print of the movements with their costs (015 HistoricodeMovimientosCostosyExistencias, EstadodeCuentaInventarios
    /// and the other screens that send the same positional array).
    /// </summary>
    public partial class InventariosController
    {
        /// <summary>
        /// Keeps in the session the report rptMovimientosInventarioHistoricoMovimientos over the costing records that
        /// parametrosSL selects, by position: 0 title, 1 and 2 dates, 3 companies, 4 branches, 5 accounts (keys or ranges),
        /// 6 and 7 the first two line levels, 8 article key, 9 concepts, 10 quantity, 11 unit cost, 12 page break by
        /// article, 13 by account, 14 and 15 by company and branch, 19 exits as negatives, 20 decimals, 22 origins and
        /// destinations, 23 first order, 26 to 28 line levels 3 to 5, 29 lines per company, 31 concepts to leave out.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarImpresiondeMovimientosdeInventarioconCosteos(string[] parametrosSL)
        {
            string[] p = parametrosSL;
            decimal cantidad, costo;
            bool validarCantidad = decimal.TryParse(p[10], NumberStyles.Number, CultureInfo.CurrentCulture, out cantidad);
            bool validarCosto = decimal.TryParse(p[11], NumberStyles.Number, CultureInfo.CurrentCulture, out costo);
            int orden, lineasPorEmpresa;
            int.TryParse(p[23], out orden);
            if (!(p.Length > 29 && int.TryParse(p[29], out lineasPorEmpresa)))
                lineasPorEmpresa = 1;

            IServiciosArticuloCosteo servicio = (IServiciosArticuloCosteo)ContextRegistry.GetContext().GetObject("ServiciosArticuloCosteo");
            var lista = servicio.ObtenerListaArticuloCosteoPorParametrosSQL(p[1], p[2], p[3], p[4], p[5], p[6], p[7], p[9], p[8], cantidad, costo, true, 0, false,
                validarCantidad, validarCosto, p[22], orden == 0 ? 1 : orden, p.Length > 26 ? p[26] : "", p.Length > 27 ? p[27] : "", p.Length > 28 ? p[28] : "", "", "", "",
                lineasPorEmpresa, p.Length > 31 ? p[31] : "");

            var parametros = new ParametrosReporteDTO
            {
                Titulo = p[0],
                TipoReporte = "true",
                Entidad = "MovimientosInventarioHistoricoMovimientos",
                Reporte = p[0],
                Hql = "",
                NombrePantalla = "",
                NumeroCeros = "",
                // The report's constructor reads: 0 to 3 the page breaks by article, account, branch and company,
                // 5 the hiding of repeated totals, 7 exits as negatives, 8 the decimals.
                ExtraParams = string.Join("|", p[12], p[13], p[15], p[14], "", "False", "", p[19], string.IsNullOrEmpty(p[20]) ? "2" : p[20]),
            };
            Session.Add("ImpresionListObject", lista);
            Session.Add("ImpresionParametros", parametros);
            return new JsonDataResult("{success:true}");
        }
    }
}
