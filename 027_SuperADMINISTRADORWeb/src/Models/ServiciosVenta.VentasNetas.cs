using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>Net sales by line (015 Ventas/VentasNetas, Ventas/GuardarParametrosVentasNetasSL, printed by rptVentasNetas).</summary>
    public partial class ServiciosVenta
    {
        /// <summary>
        /// One row per document and article line of the selected <paramref name="lineas"/>: its lines' subtotal in the period
        /// (fechaInicio to fechaFin: NumeroVentasPeriodo, ImporteVentasPeriodo) and in the accumulated period (NumeroVentas,
        /// ImporteVentas; kind 1 week, 2 month, 3 year to fechaFin, else the dates given), the line's levels 1 to 5 (key and
        /// print line with name; only the first <paramref name="lineasSel"/> when fewer than <paramref name="totalLineas"/>),
        /// company and branch unless the first order (<paramref name="tipoFiltro"/>) is "ninguno" (branch only when it names it).
        /// <paramref name="where"/> is the screen's filter over VentaDetalle vDetalle. A cancelled document prints with no amounts.
        /// As the purchases' ObtenerComprasNetasSL, the dates go into the HQL as text (this DAO takes no parameters).
        /// </summary>
        public IList<VentaNeta> ObtenerVentasNetas(IList<Linea> lineas, string fechaInicio, string fechaFin, string where, int tipoAcumulado, string fechaAcumuladoInicio, string fechaAcumuladoFin, string tipoFiltro, int lineasSel, int totalLineas)
        {
            var resultado = new List<VentaNeta>();
            if (lineas.Count == 0)
                return resultado;
            DateTime desde = DateTime.Parse(fechaInicio).Date;
            DateTime hasta = string.IsNullOrEmpty(fechaFin) ? desde : DateTime.Parse(fechaFin).Date;
            DateTime acumDesde = DateTime.Parse(fechaAcumuladoInicio).Date, acumHasta = DateTime.Parse(fechaAcumuladoFin).Date;
            if (tipoAcumulado >= 1 && tipoAcumulado <= 3)
            {
                acumHasta = hasta;
                acumDesde = tipoAcumulado == 1 ? hasta.AddDays(-(((int)hasta.DayOfWeek + 6) % 7))
                          : tipoAcumulado == 2 ? new DateTime(hasta.Year, hasta.Month, 1) : new DateTime(hasta.Year, 1, 1);
            }
            DateTime inicio = desde < acumDesde ? desde : acumDesde, fin = hasta > acumHasta ? hasta : acumHasta;
            var porId = lineas.ToDictionary(l => l.Id);
            string hql = "select venta.Id, venta.Serie, venta.Folio, venta.FechaEmision, venta.Estado, vDetalle.Subtotal, li.Id,"
                + " Emp.Id, Emp.Clave, Emp.Nombre, Suc.Id, Suc.Clave, Suc.Nombre"
                + " from VentaDetalle vDetalle join vDetalle.Venta venta join venta.Empresa Emp join venta.Sucursal Suc"
                + " join vDetalle.Articulo art join art.Linea li "
                + (string.IsNullOrWhiteSpace(where) ? " where " : where + " and ")
                + string.Format("venta.FechaEmision >= '{0:yyyy-MM-dd}' and venta.FechaEmision < '{1:yyyy-MM-dd}'", inicio, fin.AddDays(1))
                + " and li.Id in (" + string.Join(",", porId.Keys) + ") order by venta.Id";
            int niveles = lineasSel > 0 && lineasSel < totalLineas ? lineasSel : 5;
            foreach (object[] r in (ArrayList)_DAO.FindObjectsByQuery(hql, 1))
            {
                long idVenta = Convert.ToInt64(r[0]);
                int idLinea = Convert.ToInt32(r[6]);
                DateTime fecha = Convert.ToDateTime(r[3]);
                bool vigente = Convert.ToBoolean(r[4]);
                decimal importe = vigente ? Convert.ToDecimal(r[5] ?? 0m) : 0;
                VentaNeta v = resultado.FirstOrDefault(x => x.NumeroPoliza == idVenta.ToString() && x.IdLinea == idLinea);
                if (v == null)
                {
                    v = new VentaNeta { NumeroPoliza = idVenta.ToString(), IdLinea = idLinea, Serie = (r[1] ?? "").ToString(),
                        Folio = Convert.ToInt32(r[2]), DocuNumero = Convert.ToInt32(r[2]), FechaPoliza = fecha, EstadoSAT = vigente,
                        NombreConcepto = porId[idLinea].Nombre, NivelLinea = porId[idLinea].NumeroNivel };
                    if (tipoFiltro != "ninguno")
                    {
                        v.IdEmpresa = Convert.ToInt32(r[7]); v.ClaveEmpresa = Convert.ToInt32(r[8]); v.NombreEmpresa = r[9].ToString();
                        if (tipoFiltro.Contains("Sucursal"))
                        {
                            v.IdSucursal = Convert.ToInt32(r[10]); v.ClaveSucursal = Convert.ToInt32(r[11]); v.NombreSucursal = r[12].ToString();
                        }
                    }
                    for (Linea l = porId[idLinea]; l != null; l = l.Padre)
                        PonerNivelLinea(v, l, niveles);
                    resultado.Add(v);
                }
                if (fecha.Date >= desde && fecha.Date <= hasta)
                {
                    v.NumeroVentasPeriodo = vigente ? 1 : 0;
                    v.ImporteVentasPeriodo += importe;
                }
                if (fecha.Date >= acumDesde && fecha.Date <= acumHasta)
                {
                    v.NumeroVentas = vigente ? 1 : 0;
                    v.ImporteVentas += importe;
                }
            }
            return resultado.OrderBy(v => v.ClaveEmpresa).ThenBy(v => v.ClaveSucursal).ThenBy(v => v.Linea).ThenBy(v => v.Linea2)
                .ThenBy(v => v.Linea3).ThenBy(v => v.Linea4).ThenBy(v => v.Linea5).ThenBy(v => v.FechaPoliza).ThenBy(v => v.Serie)
                .ThenBy(v => v.Folio).ToList();
        }

        // The line's level (1 to 5, up to niveles) as the row's key (print line without spaces) and its print line with name.
        private static void PonerNivelLinea(VentaNeta v, Linea l, int niveles)
        {
            if (l.NumeroNivel < 1 || l.NumeroNivel > niveles)
                return;
            string clave = (l.LineaImpresion ?? "").Replace(" ", ""), nombre = l.LineaImpresion + " " + l.Nombre;
            switch (l.NumeroNivel)
            {
                case 1: v.Linea = clave; v.NombreLinea = nombre; break;
                case 2: v.Linea2 = clave; v.NombreLinea2 = nombre; break;
                case 3: v.Linea3 = clave; v.NombreLinea3 = nombre; break;
                case 4: v.Linea4 = clave; v.NombreLinea4 = nombre; break;
                default: v.Linea5 = clave; v.NombreLinea5 = nombre; break;
            }
        }
    }
}
