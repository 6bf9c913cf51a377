/*
 * Fills the gfSubRubro group footer of an ActiveReport each time it is formatted. It hides the
 * footer when txtSubRubroId is not positive. It filters the report's DataSource rows by the group
 * keys shown in the footer's text boxes, then sums Importe, ImporteActual, Presupuesto and
 * PresupuestoAcumulado as nature 2 minus nature 1. It writes those totals, the budget variances
 * and the percentages of _totalVentas and _totalVentasActual into the footer's boxes. The
 * SASubRubro-family fields build up across footers, and when the first matching row has
 * SubRubroUsarSaldoAlMomento set, those running totals are shown instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptEstadoResultadosPresupuestos : ActiveReport
    {
        private void gfSubRubro_Format(object sender, EventArgs e)
        {
            // The height is set back to 0.3 on every format because a saldo-al-momento footer
            // raises it to 0.4.
            gfSubRubro.Height = 0.3f;
            gfSubRubro.Visible = Convert.ToInt32(txtSubRubroId.Value) > 0;
            // The zero guard avoids division by zero. For example, 2500 against _totalVentas of
            // 10000 gives 25. These values come from the bound boxes and are recomputed below
            // whenever the source has rows.
            var porcentaje = _totalVentas == 0 ? 0 : Convert.ToDecimal(txtTotalSubRubroValue.Value) * 100 / _totalVentas;
            var porcentajeActual = _totalVentasActual == 0 ? 0 : Convert.ToDecimal(txtTotalActualSubRubroValue.Value) * 100 / _totalVentasActual;
            FormatosCajasPorcentaje(new List<decimal> { porcentaje, porcentajeActual }, new List<TextBox> { txtSubRubroPorcentaje, txtSubRubroPorcentajeActual });

            var source = (List<dynamic>)DataSource;
            if (source.Count > 0)
            {
                // Only rows whose SubRubroId, RubroId, EmpresaId and SucursalId all equal the
                // footer's text box values are kept.
                var data = source
                         .Where(f =>
                                       f.SubRubroId == Convert.ToInt32(txtSubRubroId.Value) &&
                                       f.RubroId == Convert.ToInt32(txtRubroId.Value) &&
                                       f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) &&
                                       f.SucursalId == Convert.ToInt32(txtSucursalId.Value)
                              )
                         .ToList();

                // Real amounts are summed only in comparative mode and stay 0 otherwise. Each
                // total is nature 2 minus nature 1.
                var sf = _parametros.esComparativo ? data.Where(f => f.CuentaContableNaturaleza == 2).Sum(f => (decimal) f.Importe) : 0;
                var sfa = _parametros.esComparativo ? data.Where(f => f.CuentaContableNaturaleza == 1).Sum(f => (decimal)f.Importe) : 0;
                var sa = _parametros.esComparativo ? data.Where(f => f.CuentaContableNaturaleza == 2).Sum(f => (decimal)f.ImporteActual) : 0;
                var saa = _parametros.esComparativo ? data.Where(f => f.CuentaContableNaturaleza == 1).Sum(f => (decimal)f.ImporteActual) : 0;

                var psf = data.Where(f => f.CuentaContableNaturaleza == 2).Sum(f => (decimal) f.Presupuesto);
                var psfa = data.Where(f => f.CuentaContableNaturaleza == 1).Sum(f => (decimal)f.Presupuesto);
                var ssf = data.Where(f => f.CuentaContableNaturaleza == 2).Sum(f => (decimal)f.PresupuestoAcumulado);
                var ssfa = data.Where(f => f.CuentaContableNaturaleza == 1).Sum(f => (decimal)f.PresupuestoAcumulado);

                var total = sf - sfa;
                var totalActual = sa - saa;

                // The order here must match the six text boxes passed to FormatosCajas. For
                // example, a budget of 1200 and a real total of 1000 give a variance of 200.
                var dataTotales = new List<decimal> { sf - sfa, sa - saa };
                porcentaje = _totalVentas == 0 ? 0 : dataTotales[0] * 100 / _totalVentas;
                porcentajeActual = _totalVentasActual == 0 ? 0 : dataTotales[1] * 100 / _totalVentasActual;

                dataTotales.Add(psf - psfa);
                dataTotales.Add(_parametros.esComparativo ? psf - psfa - dataTotales[0] : 0);
                dataTotales.Add(ssf - ssfa);
                dataTotales.Add(_parametros.esComparativo ? ssf - ssfa - dataTotales[1] : 0);

                var esSaldosAlMomento = false;
                if (data.Count > 0)
                {
                    // The flag is read from the first matching row only, after casting it to
                    // BalanceContabilidad. With no rows it stays false.
                    esSaldosAlMomento = ((BalanceContabilidad)data[0]).SubRubroUsarSaldoAlMomento;
                }

                // These fields keep adding across footers and are not reset in this method.
                SASubRubro += total;
                SAASubRubro += totalActual;
                SAPSubRubro += psf - psfa;
                SAPASubRubro += ssf - ssfa;

                if (esSaldosAlMomento)
                {
                    // In saldo-al-momento mode, the running accumulations replace the figures for
                    // this group alone, and the variances are recomputed from them.
                    dataTotales = new List<decimal>
                    {
                        SASubRubro,
                        SAASubRubro,
                        SAPSubRubro,
                        SAPSubRubro - SASubRubro,
                        SAPASubRubro,
                        SAPASubRubro - SAASubRubro
                    };
                    porcentaje = _totalVentas == 0 ? 0 : SASubRubro * 100 / _totalVentas;
                    porcentajeActual = _totalVentasActual == 0 ? 0 : SAASubRubro * 100 / _totalVentasActual;

                    gfSubRubro.Height = 0.4f;
                }

                MostrarLineasSaldoAlMomento(esSaldosAlMomento, 2);

                FormatosCajas(dataTotales,
                              new List<TextBox>
                              {
                                  txtTotalSubRubro,
                                  txtTotalActualSubRubro,
                                  txtTotalSubRubroPresupuesto,
                                  txtTotalSubRubroVariacion,
                                  txtTotalActualSubRubroPresupuesto,
                                  txtTotalActualSubRubroVariacion
                              }
                    );

                FormatosCajasPorcentaje(new List<decimal> { porcentaje, porcentajeActual }, new List<TextBox> { txtSubRubroPorcentaje, txtSubRubroPorcentajeActual });
                MoverCajas(esSaldosAlMomento, new List<TextBox> { textBox8,
                        txtTotalSubRubro,
                        txtSubRubroPorcentaje,
                        txtTotalActualSubRubro,
                        txtSubRubroPorcentajeActual,
                        txtTotalSubRubroPresupuesto,
                        txtTotalActualSubRubroPresupuesto });
            }

            // The percentage boxes are hidden here after formatting when NoMostrarPorcentajes is
            // set, whether or not the source had rows.
            txtSubRubroPorcentaje.Visible = !_parametros.NoMostrarPorcentajes;
            txtSubRubroPorcentajeActual.Visible = !_parametros.NoMostrarPorcentajes;
            MostrarOcultarColumnas();
        }
    }
}
