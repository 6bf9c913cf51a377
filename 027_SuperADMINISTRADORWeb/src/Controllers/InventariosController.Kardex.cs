using System;
using System.Collections.Generic;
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
    /// and the other screens that send the same positional array) and the stock and costs listing (015
    /// VerificadordeCostosyExistenciasPorArticulo), the kardex integrity verifier.
    /// </summary>
    public partial class InventariosController
    {
        /// <summary>
        /// Keeps in the session the kardex integrity verifier (015 VerificadordeIntegridaddelKardex; report
        /// rptVerificadordeIntegridadKardex): the costing records whose stock does not follow from the one before, of what
        /// parametrosSL selects, by position: 0 title, 1 and 2 dates (dd/MM/yyyy), 3 to 5 company, branch and account keys,
        /// 6 article key, 19 only the articles with stock.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarImpresiondeVerificadordeIntegridadDeKardex(string[] parametrosSL)
        {
            string[] p = parametrosSL;
            var servicio = (IServiciosArticuloCosteo)ContextRegistry.GetContext().GetObject("ServiciosArticuloCosteo");
            var lista = servicio.ObtenerListaVerificadorIntegridadKardex(Convert.ToDateTime(p[1]), Convert.ToDateTime(p[2]), p[3], p[4], p[5], p[6], p[19] == "True");
            return ListaParaImprimir(lista, "VerificadordeIntegridadKardex", p[0], "");
        }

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
            // The kardex query starts the day after the date it is given: the screen's first day is its first.
            var lista = servicio.ObtenerListaArticuloCosteoPorParametrosSQL(Convert.ToDateTime(p[1]).AddDays(-1).ToString("yyyy-MM-dd"), p[2], p[3], p[4], p[5], p[6], p[7], p[9], p[8], cantidad, costo, true, 0, false,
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

        /// <summary>
        /// Keeps in the session the stock and costs listing (report rptMovimientosInventarioListadoInventarioCosteado) at
        /// the date that parametrosSL gives, by position: 0 title, 1 date, 2 which stock (0 all, 1 with stock, 2 negative,
        /// 3 zero), 3 to 5 companies, branches and accounts, 6 and 7 line and sub-line, 8 article, 10 and 11 page breaks by
        /// account and by company and branch, 16 the date's text, 19 the second unit, 20 decimals, 21 categories, 22 order,
        /// 23 content, 24 stock of the branches in the consolidated account, 25 supplier, 26 order by quantity or amount,
        /// 27 article name, 28 the five line levels, 29 article kind, 30 replacement cost, 32 no cost columns, 33 short
        /// names, 34 last purchase cost.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarImpresiondeExistenciasoconCostos(string[] parametrosSL)
        {
            string[] p = parametrosSL;
            IServiciosArticuloCosteo servicio = (IServiciosArticuloCosteo)ContextRegistry.GetContext().GetObject("ServiciosArticuloCosteo");
            var lista = servicio.ObtenerListadeExistenciasPorParametros(p[1], int.Parse(p[2]), p[3], p[4], p[5], p[6], p[7], p[8], true, p[21], int.Parse(p[22]), p[25],
                int.Parse(p[26]), p[27], p[28], p[29], bool.Parse(p[24]), bool.Parse(p[30]), int.Parse(p[23]), bool.Parse(p[33]), bool.Parse(p[34]));
            var parametros = new ParametrosReporteDTO
            {
                Titulo = p[0],
                TipoReporte = "true",
                Entidad = "MovimientosInventarioListadoInventarioCosteado",
                Reporte = p[0],
                Rango = p[16],
                Hql = "",
                NombrePantalla = "",
                NumeroCeros = "",
                // The report's constructor reads: 0 to 3 the page breaks by article, account, branch and company, 5 the
                // hiding of repeated totals, 9 the second unit, 10 decimals, 11 order, 12 content, 14 no cost columns.
                ExtraParams = string.Join("|", "false", p[10], p[11], p[11], "", "False", "", "", "", p[19], p[20], p[22], p[23], "", p[32]),
            };
            Session.Add("ImpresionListObject", lista);
            Session.Add("ImpresionParametros", parametros);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Keeps in the session the kardex summary by concept (report rptKardexResumenPorConceptoSolo) of the history
        /// screen's values, by position: 0 title, 1 and 2 dates (yyyyMMdd), 3 to 5 company, branch and account keys, 8
        /// article keys, 9 concept keys: each concept's entries and exits with their quantities and costs.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarImpresionResumendeKardexPorconcepto(string[] parametrosSL)
        {
            string[] p = parametrosSL;
            var produccion = new ProduccionController();
            IServiciosMovimientoInventario servicio = (IServiciosMovimientoInventario)ContextRegistry.GetContext().GetObject("ServiciosMovimientoInventario");
            var lista = servicio.GenerarImpresionResumendeKardexPorconcepto(p[1], p[2], produccion.ExtraeClaves(p[3], 1), produccion.ExtraeClaves(p[4], 2), produccion.ExtraeClaves(p[5], 3),
                p[9], ExtraeClaves(p[8], 4, int.Parse(sm.idEmpresa.ToString()), int.Parse(sm.idSucursal.ToString())), false, false);
            Session.Add("ImpresionListObject", lista);
            Session.Add("ImpresionParametros", new ParametrosReporteDTO
            {
                Titulo = p[0],
                TipoReporte = "true",
                Entidad = "KardexResumenPorConceptoSolo",
                Reporte = p[0],
                Hql = "",
                IsTotalesDetalles = "false",
                NombrePantalla = "",
                NumeroCeros = "",
            });
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// The articles with movements in the inventory account in the month and year (015 EstadodeCuentaInventarios, which
        /// navigates through them), by key: in the branch idSucusal (the client's name), or in all the company's with
        /// consolidar.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerArticulosConMovimientosPorCuenta(int idEmpresa, int idSucusal, int idCuenta, int mes, int anio, bool consolidar)
        {
            var servicio = (IBarraBotones<ArticuloCosteo, long>)ContextRegistry.GetContext().GetObject("ServiciosArticuloCosteo");
            string hql = string.Format("select distinct ac.Articulo.Id, ac.Articulo.Clave, ac.Articulo.Nombre from ArticuloCosteo ac where ac.IdEmpresa.Id = {0} " +
                "and ac.IdCuentaInventario.Id = {1} and year(ac.Fecha) = {2} and month(ac.Fecha) = {3}{4} order by ac.Articulo.Clave",
                idEmpresa, idCuenta, anio, mes, consolidar ? "" : " and ac.IdSucursal.Id = " + idSucusal);
            var articulos = new List<ArticuloDTO>();
            foreach (object[] renglon in servicio.BusquedaGenericaSL(hql, 0, int.MaxValue))
            {
                articulos.Add(new ArticuloDTO { Id = Convert.ToInt64(renglon[0]), Clave = (string)renglon[1], Nombre = (string)renglon[2] });
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(articulos, string.Empty));
        }
    }
}
