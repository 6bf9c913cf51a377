using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>The sales comparison of two periods (015 ComparativoDeVentas, Ventas/GuardarParametrosComparativoVentas).</summary>
    public partial class ServiciosVenta
    {
        /// <summary>
        /// The documents' subtotals in force by customer of the former period (dd/MM/yyyy, first two days) beside the current
        /// one's (last two), their difference and its percentage of the former; <paramref name="where"/> is the screen's
        /// filter over e (company), s (branch), tc (kind of document), c (customer), uv (seller), a (article) and cat
        /// (category); customers' keys in <paramref name="excluir"/> are left out; the first <paramref name="numRegistros"/>
        /// only when given, by customer key (the screen's order, 1 or 2, chose this comparison by customer over the one by article).
        /// </summary>
        public IList<ComparativoVenta> ObtenerComparativoVentas(string fechaDesde1, string fechaHasta1, string fechaDesde2, string fechaHasta2, string where, bool esDetallado, string ordenPor, string numRegistros, string excluir)
        {
            return Comparativo("c.id, c.clave, c.nombre", (r, v) => { v.IdCliente = Convert.ToInt32(r[0]); v.ClienteClave = Convert.ToInt32(r[1]); v.ClienteNombre = r[2].ToString(); },
                fechaDesde1, fechaHasta1, fechaDesde2, fechaHasta2, where, numRegistros, excluir);
        }

        /// <summary>As ObtenerComparativoVentas, by article.</summary>
        public IList<ComparativoVenta> ObtenerComparativoVentasPorArticulo(string fechaDesde1, string fechaHasta1, string fechaDesde2, string fechaHasta2, string where, bool esDetallado, string ordenPor, string numRegistros, string excluir)
        {
            return Comparativo("a.id, a.clave, a.nombre", (r, v) => { v.Id = Convert.ToInt64(r[0]); v.ArticuloClave = r[1].ToString(); v.ArticuloNombre = r[2].ToString(); },
                fechaDesde1, fechaHasta1, fechaDesde2, fechaHasta2, where, numRegistros, excluir);
        }

        private IList<ComparativoVenta> Comparativo(string grupo, Action<DataRow, ComparativoVenta> llenar, string fechaDesde1, string fechaHasta1, string fechaDesde2, string fechaHasta2, string where, string numRegistros, string excluir)
        {
            var cultura = System.Globalization.CultureInfo.GetCultureInfo("es-MX");
            Func<string, DateTime> dia = f => DateTime.Parse(f, cultura);
            string sql = "select " + grupo + ", sum(case when v.fechaEmision >= @p0 and v.fechaEmision < @p1 then vd.subtotal else 0 end),"
                + " sum(case when v.fechaEmision >= @p2 and v.fechaEmision < @p3 then vd.subtotal else 0 end)"
                + " from tblDocumentosVentasEmitidosDetalle vd inner join tblDocumentosVentasEmitidos v on v.id = vd.idDocumentoVentaEmitido"
                + " inner join tblEmpresas e on e.id = v.idEmpresa inner join tblSucursales s on s.id = v.idSucursal"
                + " inner join tblTiposComprobantesVentas tc on tc.id = v.idDocumentoVenta inner join tblClientes c on c.id = v.idCliente"
                + " left join tblUsuarios uv on uv.id = v.idVendedor inner join tblArticulos a on a.id = vd.idArticulo"
                + " left join tblCategoriasArticulos cat on cat.id = a.idCategoria"
                + (string.IsNullOrWhiteSpace(where) ? " where " : where + " and ") + "v.fechaCancelacion is null"
                + " and ((v.fechaEmision >= @p0 and v.fechaEmision < @p1) or (v.fechaEmision >= @p2 and v.fechaEmision < @p3))"
                + (string.IsNullOrWhiteSpace(excluir) ? "" : " and c.clave not in (" + SuperADMINISTRADOR.Web.Controllers.VentasController.FormarListaValores(excluir) + ")")
                + " group by " + grupo;
            var lista = Consultar(sql, dia(fechaDesde1), dia(fechaHasta1).AddDays(1), dia(fechaDesde2), dia(fechaHasta2).AddDays(1)).Rows.Cast<DataRow>().Select(r =>
            {
                var v = new ComparativoVenta { SubtotalAnt = Convert.ToDecimal(r[3]), Subtotal = Convert.ToDecimal(r[4]) };
                llenar(r, v);
                v.Diferencia = v.Subtotal - v.SubtotalAnt;
                v.PorcentageDif = v.SubtotalAnt == 0 ? 0 : Math.Round(v.Diferencia / v.SubtotalAnt * 100, 2);
                return v;
            });
            lista = lista.OrderBy(v => v.ClienteClave).ThenBy(v => v.ArticuloClave);
            int registros;
            return (int.TryParse(numRegistros, out registros) && registros > 0 ? lista.Take(registros) : lista).ToList();
        }
    }
}
