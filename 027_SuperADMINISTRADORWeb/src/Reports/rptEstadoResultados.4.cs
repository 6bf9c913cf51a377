/*
 * Formats the sub-sub-rubro group footer. It rebuilds the group's two period totals from the
 * matching rows of the report's data source, turns them into percentages of _totalVentas and
 * _totalVentasActual, and writes them into the footer's text boxes. When the group's rows carry
 * the running-balance flag, it shows sums accumulated across footers of the same company instead.
 * Those sums live in fields that persist between Format calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Models;
using System.Data;
using log4net;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptEstadoResultados.
    /// </summary>
    public partial class rptEstadoResultados : ActiveReport
    {
        private void gfSubSubRubro_Format(object sender, System.EventArgs e)
        {
            // Default footer height. It is raised to 0.6 further down when the running-balance
            // lines are shown.
            gfSubSubRubro.Height = 0.3F;
            // Ids of zero or less hide the footer, but the totals below are still computed and
            // accumulated.
            gfSubSubRubro.Visible = System.Convert.ToInt32(txtSubSubRubroId.Value) > 0;
            // First percentages come from the footer's own summary values. A zero sales total
            // yields 0 rather than a division error.
            decimal subtotalPorcentaje = this._totalVentas == 0 ? 0 : (System.Convert.ToDecimal(txtTotalSubSubRubroValue.Value) * 100) / this._totalVentas;
            decimal subtotalActualPorcentaje = this._totalVentasActual == 0 ? 0 : (System.Convert.ToDecimal(txtTotalActualSubSubRubroValue.Value) * 100) / this._totalVentasActual;
            var listaFormatosPorcentaje = new List<decimal> { subtotalPorcentaje, subtotalActualPorcentaje };
            this.FormatosCajasPorcentaje(listaFormatosPorcentaje, new List<TextBox> { this.txtSubSubRubroPorcentaje, this.txtSubSubRubroPorcentajeActual });
            List<dynamic> lista = (List<dynamic>)this.DataSource;
            if (lista.Count > 0)
            {
                if (lista.Count() > 0)
                {                    
                    // All five ids must match, so a sub-sub-rubro id that repeats under another
                    // rubro, company or branch is not mixed into this group.
                    var ListaStr = lista.Where(f => f.SubSubRubroId == Convert.ToInt32(txtSubSubRubroId.Value)).ToList();
                    ListaStr = ListaStr.Where(f => f.SubRubroId == Convert.ToInt32(txtSubRubroId.Value)).ToList();
                    ListaStr = ListaStr.Where(f => f.RubroId == Convert.ToInt32(txtRubroId.Value)).ToList();
                    ListaStr = ListaStr.Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).ToList();
                    ListaStr = ListaStr.Where(f => f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).ToList();
                    int EmpresaId = Convert.ToInt32(txtEmpresaId.Value);
                    // Each total is naturaleza 2 minus naturaleza 1, once for Importe and once for
                    // ImporteActual. For example, 1500 and 400 in Importe give 1100, which is 22%
                    // against a _totalVentas of 5000.
                    var subTotal = ListaStr.Where(f => f.CuentaContableNaturaleza == 2).Sum(f => (decimal)f.Importe);
                    var subTotalAnterior = ListaStr.Where(f => f.CuentaContableNaturaleza == 2).Sum(f => (decimal)f.ImporteActual);
                    var subTotalActual = ListaStr.Where(f => f.CuentaContableNaturaleza == 1).Sum(f => (decimal)f.Importe);
                    var subTotalAnteriorActual = ListaStr.Where(f => f.CuentaContableNaturaleza == 1).Sum(f => (decimal)f.ImporteActual);
                    var total = subTotal - subTotalActual;
                    var totalActual = subTotalAnterior - subTotalAnteriorActual;

                    var listActual = new List<decimal> { (subTotal - subTotalActual), (subTotalAnterior - subTotalAnteriorActual) };
                    // These percentages from the list totals replace the ones computed earlier
                    // from the footer fields.
                    subtotalPorcentaje = this._totalVentas == 0 ? 0 : (listActual[0] * 100) / this._totalVentas;
                    subtotalActualPorcentaje = this._totalVentasActual == 0 ? 0 : (listActual[1] * 100) / this._totalVentasActual;
                    var SaldoAlMomento = false;
                    if (ListaStr.Count > 0)
                    {
                        // The flag is read from the first matching row only. With no matching rows
                        // it stays false.
                        SaldoAlMomento = ((BalanceContabilidad)ListaStr[0]).SubSubRubroUsarSaldoAlMomento;                        
                    }
                    // A zero _empAntSSR means no company has been recorded yet, so the first
                    // footer never triggers a reset.
                    if (_empAntSSR == 0)
                    {
                        this._empAntSSR = EmpresaId;
                    }
                    // A change of company clears both running sums before this group's totals are
                    // added.
                    if (_empAntSSR != EmpresaId)
                    {
                        SASubSubRubro = 0;
                        SAASubSubRubro = 0;
                    }
                    SASubSubRubro = SASubSubRubro + total;
                    SAASubSubRubro = SAASubSubRubro + totalActual;
                    _empAntSSR = EmpresaId;
                    // With the flag set, the accumulated sums replace this group's own totals and
                    // percentages, and the footer is made taller for the extra lines.
                    if (SaldoAlMomento)
                    {
                        listActual = new List<decimal> { SASubSubRubro, SAASubSubRubro };
                        subtotalPorcentaje = this._totalVentas == 0 ? 0 : (SASubSubRubro * 100) / this._totalVentas;
                        subtotalActualPorcentaje = this._totalVentasActual == 0 ? 0 : (SAASubSubRubro * 100) / this._totalVentasActual;
                        gfSubSubRubro.Height = 0.6F;
                    }
                    MostrarLineasSaldoAlMomento(SaldoAlMomento,3);
                    this.FormatosCajas(listActual, new List<TextBox> { this.txtTotalSubSubRubro, this.txtTotalActualSubSubRubro });
                    var listaFormatosPorcentaje01 = new List<decimal> { subtotalPorcentaje, subtotalActualPorcentaje };
                    this.FormatosCajasPorcentaje(listaFormatosPorcentaje01, new List<TextBox> { this.txtSubSubRubroPorcentaje, this.txtSubSubRubroPorcentajeActual });
                    MoverCajas(SaldoAlMomento, new List<DataDynamics.ActiveReports.TextBox> { textBox1, txtTotalSubSubRubro, txtSubSubRubroPorcentaje, txtTotalActualSubSubRubro, txtSubSubRubroPorcentajeActual });
                }

                // Percentage boxes are hidden by parameter after they are filled, regardless of
                // the running-balance case.
                this.txtSubSubRubroPorcentaje.Visible = !this._parametros.NoMostrarPorcentajes;
                this.txtSubSubRubroPorcentajeActual.Visible = !this._parametros.NoMostrarPorcentajes;

                MostrarOcultarColumnas();
            }
        }
    }
}
