/*
 * Formats the rubro group footer of an income-statement ActiveReport. It hides the footer for rows
 * without a positive rubro id or with exactly one distinct subrubro. Otherwise it recomputes the
 * rubro total from the bound rows of the same company and branch, as nature-2 amounts minus
 * nature-1 amounts, and writes amounts and percentages of total sales into the text boxes.
 * SARubro, SAARubro and _empAntR carry a running balance from one footer to the next, so the
 * accumulation depends on footers being formatted in report order within each company.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Web.Models;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptEstadoResultados : ActiveReport
    {


        private void gfRubro_Format(object sender, EventArgs e)
        {
            // The data source must be a List<dynamic>; any other type makes this cast throw
            // InvalidCastException.
            var recordList = (List<dynamic>)DataSource;
            if (recordList.Count > 0)
            {
                if (recordList.Count > 0)
                {
                    // This first visibility value can be overridden further down by the subrubro
                    // count.
                    gfRubro.Visible = Convert.ToInt32(txtRubroId.Value) > 0;

                    // Percentage of total sales, forced to zero when total sales is zero so there
                    // is no division by zero; for example, 250 over sales of 1000 gives 25.
                    decimal porcentaje = _totalVentas == 0 ? 0 : (Convert.ToDecimal(txtTotalRubroValue.Value) * 100) / _totalVentas;
                    decimal porcentajeActual = _totalVentasActual == 0 ? 0 : (Convert.ToDecimal(txtTotalActualRubroValue.Value) * 100) / _totalVentasActual;

                    var porcentajes = new List<decimal>() { porcentaje, porcentajeActual };
                    FormatosCajasPorcentaje(porcentajes, new List<TextBox> { txtRubroPorcentaje, txtRubroPorcentajeActual });

                    // These values come from the bound footer fields and are overwritten below
                    // when the footer stays visible.
                    var importes = new List<decimal>() { Convert.ToDecimal(txtTotalRubroValue.Value), Convert.ToDecimal(txtTotalActualRubroValue.Value) };
                    FormatosCajas(importes, new List<TextBox> { txtTotalRubro, txtTotalActualRubro });

                    if (Convert.ToInt32(txtRubroId.Value) > 0)
                    {
                        // Counts the distinct positive SubRubroId values among rows of the same
                        // rubro, company and branch.
                        var subRubros =
                            recordList.Where(
                                f =>
                                    f.RubroId == Convert.ToInt32(txtRubroId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) &&
                                    f.SucursalId == Convert.ToInt32(txtSucursalId.Value) && f.SubRubroId > 0)
                                .Select(f => f.SubRubroId)
                                .Distinct().ToList().Count;

                        // Exactly one subrubro hides the footer; zero or two or more keep it
                        // visible.
                        gfRubro.Visible = subRubros != 1;

                        if (gfRubro.Visible)
                        {
                            if (recordList.Count > 0)
                            {
                                var rubros = recordList.Where(f => f.RubroId == Convert.ToInt32(txtRubroId.Value)
                                    && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)
                                    && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).ToList();

                                int empresaId = Convert.ToInt32(txtEmpresaId.Value);

                                // Rubro total is nature 2 minus nature 1; for example, nature-2
                                // rows summing 800 and nature-1 rows summing 300 give 500.
                                decimal importeNaturaleza2 = rubros.Where(f => f.CuentaContableNaturaleza == 2).Sum(f => (decimal)f.Importe);
                                decimal importeNaturaleza1 = rubros.Where(f => f.CuentaContableNaturaleza == 1).Sum(f => (decimal)f.Importe);
                                decimal importeActualNaturaleza2 = rubros.Where(f => f.CuentaContableNaturaleza == 2).Sum(f => (decimal)f.ImporteActual);
                                decimal importeActualNaturaleza1 = rubros.Where(f => f.CuentaContableNaturaleza == 1).Sum(f => (decimal)f.ImporteActual);

                                decimal total = importeNaturaleza2 - importeNaturaleza1;
                                decimal totalActual = importeActualNaturaleza2 - importeActualNaturaleza1;

                                importes = new List<decimal>() { importeNaturaleza2 - importeNaturaleza1, importeActualNaturaleza2 - importeActualNaturaleza1 };
                                porcentaje = _totalVentas == 0 ? 0 : (importes[0] * 100) / _totalVentas;
                                porcentajeActual = _totalVentasActual == 0 ? 0 : (importes[1] * 100) / _totalVentasActual;

                                bool usarSaldoAlMomento = false;
                                if (rubros.Count > 0)
                                {
                                    // The flag is read from the first matching row only, and that
                                    // row must be a BalanceContabilidad or the cast throws.
                                    usarSaldoAlMomento = ((BalanceContabilidad)rubros[0]).RubroUsarSaldoAlMomento;
                                }

                                // A zero _empAntR means no company has been seen yet, so the first
                                // company never triggers a reset.
                                if (_empAntR == 0)
                                {
                                    _empAntR = empresaId;
                                }
                                // When the company changes, the running sums restart at zero
                                // before this rubro's total is added.
                                if (_empAntR != empresaId)
                                {
                                    SARubro = 0;
                                    SAARubro = 0;
                                }
                                // Accumulation runs whether or not the flag is set; for example,
                                // totals of 500 and then 200 in the same company leave SARubro at
                                // 500 and then 700.
                                SARubro += total;
                                SAARubro += totalActual;
                                _empAntR = empresaId;

                                // With the flag set, the displayed amounts and percentages use the
                                // running sums instead of this rubro's own total.
                                if (usarSaldoAlMomento)
                                {
                                    importes = new List<decimal>() { SARubro, SAARubro };
                                    porcentaje = _totalVentas == 0 ? 0 : (SARubro * 100) / _totalVentas;
                                    porcentajeActual = _totalVentasActual == 0 ? 0 : (SAARubro * 100) / _totalVentasActual;
                                }

                                MostrarLineasSaldoAlMomento(usarSaldoAlMomento, 1);
                                FormatosCajas(importes, new List<TextBox> { txtTotalRubro, txtTotalActualRubro });

                                porcentajes = new List<decimal>() { porcentaje, porcentajeActual };
                                FormatosCajasPorcentaje(porcentajes, new List<TextBox> { txtRubroPorcentaje, txtRubroPorcentajeActual });
                            }
                        }
                    }
                    else
                    {
                        gfRubro.Visible = false;
                    }
                    // Percentage boxes are hidden whenever NoMostrarPorcentajes is set, including
                    // when the footer was hidden above.
                    txtRubroPorcentaje.Visible = !_parametros.NoMostrarPorcentajes;
                    txtRubroPorcentajeActual.Visible = !_parametros.NoMostrarPorcentajes;
                    MostrarOcultarColumnas();
                }
            }
        }
    }
}
