using System;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>The sales reports whose screens store their parameters for Reportes/Visualizador.</summary>
    public partial class VentasController
    {
        /// <summary>The sales by product (015 VentasProducto): objParametros is the screen's rptVentasProductoUI as JSON.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametroVentasProducto(string objParametros)
        {
            return ImprimirReporteVenta<rptVentasProductoUI>(objParametros, (servicios, parametros) => servicios.ObtenerVentasProducto(parametros));
        }

        /// <summary>Reads the screen's options (objParametros, JSON of <typeparamref name="T"/>) and has the sales service store the report.</summary>
        private static ActionResult ImprimirReporteVenta<T>(string objParametros, Action<IServiciosVenta, T> guardar)
        {
            guardar((IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta"), (T)JsonManager.ConvertJsonToObject(typeof(T), objParametros));
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// The monthly sales of two years compared (015 ComparativoVentaAnual): ordenado 1 by month (Entidad
        /// VentasComparativoAnual); 2 to 7 by month and category, salesman, branch, customer type, sale account or main line
        /// (VentasComparativoAnualCategoria). ExtraParams carries the years and the filters' text for the report's columns.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosVentasAnualesAcumuladas(string where, string titulo, int anio1, int anio2, int ordenado, string filtros = "", string excluir = "")
        {
            IServiciosVenta servicios = (IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta");
            ParametrosReporteDTO parametros = new ParametrosReporteDTO
            {
                Titulo = titulo + " DEL " + anio1 + " Y " + anio2, TipoReporte = "true", Hql = "", IsTotalesDetalles = "", NombrePantalla = "",
                NumeroCeros = "", Seleccion = "", Rango = "", ExtraParams = anio1 + "|" + anio2 + "|" + filtros
            };
            // The screen's orders 2..7 are the service's kinds 1, 2, 3, 5, 6 and 7 (its kind 4 is not offered).
            int[] tipos = { 0, 0, 1, 2, 3, 5, 6, 7 };
            if (ordenado <= 1 || ordenado >= tipos.Length)
            {
                parametros.Entidad = "VentasComparativoAnual";
                parametros.ListObject = servicios.ObtenerVentasAnualesAcumuladas(where ?? "", anio1, anio2, excluir);
            }
            else
            {
                parametros.Entidad = "VentasComparativoAnualCategoria";
                parametros.ListObject = servicios.ObtenerVentasComparativoAnualCategoria(where ?? "", anio1, anio2, tipos[ordenado], excluir);
            }
            Session["ImpresionParametros"] = parametros;
            return new JsonDataResult("");
        }

        /// <summary>
        /// The customer's history of articles bought (015 ConsultaPorCliente): fechaDesde (may be empty) and fechaHasta as
        /// yyyyMMdd, where the screen's filter without its "where" (company, branch, customer, series, folio, article over the
        /// aliases emp, suc, cli, v and art of the query below); the uncancelled documents' lines by customer, date and folio
        /// (report key HistoricoCliente).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosHistoricoCliente(string fechaDesde, string fechaHasta, string where, string titulo)
        {
            string hasta = DateTime.ParseExact(fechaHasta, "yyyyMMdd", null).ToString("yyyyMMdd");
            string desde = string.IsNullOrEmpty(fechaDesde) ? "" : DateTime.ParseExact(fechaDesde, "yyyyMMdd", null).ToString("yyyyMMdd");
            string hql = "select emp.Clave, emp.Nombre, suc.Clave, suc.Nombre, cli.Clave, cli.Nombre, v.Serie, v.Folio, v.FechaEmision, usu.Clave, "
                + "usu.Nombre, art.Clave, art.Nombre, vd.Cantidad1, um.Nombre, vd.PrecioBase, vd.DescuentoUnidadMedidaTotal from VentaDetalle vd join vd.Venta v "
                + "join v.Empresa emp join v.Sucursal suc join v.Cliente cli join vd.Articulo art left join v.UsuarioElabora usu left join vd.UnidadMedida1 um "
                + "where v.FechaCancelacion is null and convert(varchar, v.FechaEmision, 112) <= '" + hasta + "' "
                + (desde.Length > 0 ? "and convert(varchar, v.FechaEmision, 112) >= '" + desde + "' " : "")
                + (string.IsNullOrWhiteSpace(where) ? "" : "and " + where + " ")
                + "order by cli.Clave, v.FechaEmision, v.Serie, v.Folio, vd.Partida";
            ParametrosReporteDTO parametros = new ParametrosReporteDTO
            {
                Titulo = titulo, Entidad = "HistoricoCliente", TipoReporte = "true", Hql = "", IsTotalesDetalles = "", NombrePantalla = "",
                NumeroCeros = "", Seleccion = "", Rango = "",
                ListObject = ((IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta")).GuardarParametrosHistoricoCliente(hql)
            };
            Session["ImpresionParametros"] = parametros;
            return new JsonDataResult("");
        }

        /// <summary>
        /// The daily sales analysis (015 AnalisisDeVentas and its print pop-ups): objParametros is the screen's
        /// rptAnalisisVentaDiaUI as JSON (the month's first day to the day chosen, the company filter in StrWhere over the
        /// query's alias suc); printed under the report key rptAnalisisVentaDia.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosAnalisisVentaDia(string objParametros)
        {
            return ImprimirReporteVenta<rptAnalisisVentaDiaUI>(objParametros, (servicios, parametros) =>
            {
                parametros.StrWhere = parametros.StrWhere ?? "";
                servicios.ObtenerAnalisisVentaDia(parametros);
            });
        }

        /// <summary>
        /// The movements by branch (015 MovimientosSucursal): objParametros is the screen's rptMovimientosSucursalUI as JSON
        /// (the document classes, sale accounts and receivables concepts as lists of keys, the filter over the alias v);
        /// printed under the report key rptMovimientosSucursal.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosMovimientosSucursal(string objParametros)
        {
            return ImprimirReporteVenta<rptMovimientosSucursalUI>(objParametros, (servicios, parametros) =>
            {
                parametros.StrWhere = parametros.StrWhere ?? "";
                servicios.ObtenerMovimientosSucursal(parametros);
            });
        }

        /// <summary>
        /// A customer's documents of the kind chosen, a page at a time (015 ClientesDeudores): the page's documents, or with
        /// esTotales their number, as the screen's pager asks.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerHistoricoVentasPorCliente(int idCliente, int start, bool esTotales, int limit, int idTipoComp)
        {
            IServiciosVenta servicios = (IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta");
            if (esTotales)
                return new JsonDataResult(servicios.ObtenerHistoricoVentasPorCliente(idCliente, 0, int.MaxValue, idTipoComp).Count.ToString());
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicios.ObtenerHistoricoVentasPorCliente(idCliente, start, limit, idTipoComp)));
        }

        /// <summary>
        /// The tickets' journal (015 PopupDiarioTiques): objParametros is the screen's rptDiarioTiqueUI as JSON (the filter
        /// over the alias v); the tickets of the range by user, seller or delivery man, printed under rptDiarioTiques.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametroDiarioTiques(string objParametros)
        {
            return ImprimirReporteVenta<rptDiarioTiqueUI>(objParametros, (servicios, parametros) =>
            {
                parametros.StrWhere = parametros.StrWhere ?? "";
                servicios.ObtenerDiarioTiques(parametros);
            });
        }
    }
}
