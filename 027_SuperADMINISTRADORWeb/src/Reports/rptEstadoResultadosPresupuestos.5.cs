/*
 * Formats the rubro group footer of an ActiveReports income statement that compares actual amounts
 * with budget. The handler reads the report's bound list of dynamic rows, decides whether the
 * footer shows, and fills total, budget, variation and percentage text boxes through the
 * FormatosCajas and FormatosCajasPorcentaje helpers. Percentages are taken against the
 * _totalVentas and _totalVentasActual fields. The SARubro, SAARubro, SAPRubro and SAPARubro fields
 * carry running balances from one footer to the next, so results depend on footers being formatted
 * in report order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Contabilidad;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptEstadoResultadosPresupuestos : ActiveReport
	{		
		/// <summary>
		/// Runs on each rubro footer format; a rubro id of zero or less always leaves the footer
		/// hidden.
		/// </summary>
		private void gfRubro_Format(object sender, EventArgs e)
		{			 
			// Assumes DataSource is a List<dynamic>; any other type makes this cast throw.
			List<dynamic> lstDatos = (List<dynamic>)DataSource;
			if (lstDatos.Count > 0)
			{			
				if (lstDatos.Count > 0)
				{
					gfRubro.Visible = Convert.ToInt32(txtRubroId.Value) > 0 ? true : false;

					// Percent of sales, forced to zero when the sales total is zero to avoid
					// dividing by zero; a rubro total of 250 over sales of 1000 gives 25.
					decimal PorcientoI = _totalVentas == 0 ? 0 : (Convert.ToDecimal(txtTotalRubroValue.Value) * 100) / _totalVentas;
					decimal PorcientoA = _totalVentasActual == 0 ? 0 : (Convert.ToDecimal(txtTotalActualRubroValue.Value) * 100) / _totalVentasActual;

					List<Decimal> Porcientolst = new List<decimal> { PorcientoI, PorcientoA };
					FormatosCajasPorcentaje(Porcientolst, new List<TextBox> { txtRubroPorcentaje, txtRubroPorcentajeActual });

					List<Decimal> Resultado = new List<decimal> { Convert.ToDecimal(txtTotalRubroValue.Value), Convert.ToDecimal(txtTotalActualRubroValue.Value) };
					FormatosCajas(Resultado, new List<TextBox> { txtTotalRubro, txtTotalActualRubro });
					
					//Obtiene las cuentas contables del rubro para no mostrarlos junto con el subrubro para no duplicar
					if (Convert.ToInt32(txtRubroId.Value) > 0)
					{
						// Counts distinct positive SubRubroId values among this rubro's rows for
						// the same company and branch; exactly one hides the footer, while zero or
						// two or more keep it visible.
						var CuentasDelRubro = lstDatos.Where(f => f.RubroId == Convert.ToInt32(txtRubroId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value) && f.SubRubroId > 0).Select(f => f.SubRubroId).Distinct().ToList().Count();
						gfRubro.Visible = CuentasDelRubro == 1 ? false : true;

						//Obtiene las cuentas contables que dependen del rubro
						if (gfRubro.Visible == true)
						{
							if (lstDatos.Count > 0)
							{
								var CuentasEjeActual = lstDatos.Where(f => f.RubroId == Convert.ToInt32(txtRubroId.Value) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).ToList();

								decimal valorEmpresaEje, valorEmpresaPeriodo, valorPresEje, valorPresPeriodo;
								decimal valorConsolEje, valorConsolPeriodo, valorPresConsolEje, valorPresConsolPeriodo;
								decimal saldoRubro, saldoRubroActual;

								// Each value sums rows of nature 2 or nature 1; Importe and
								// ImporteActual are summed only in comparative mode and are zero
								// otherwise, while the budget sums below are always taken.
								valorEmpresaEje = _parametros.esComparativo ? CuentasEjeActual.Where(f => f.CuentaContableNaturaleza == 2)
								    .Sum(f => (decimal)f.Importe) : 0;
                                valorEmpresaPeriodo = _parametros.esComparativo ? CuentasEjeActual.Where(f => f.CuentaContableNaturaleza == 1)
								    .Sum(f => (decimal)f.Importe) : 0;
																
								valorPresEje = _parametros.esComparativo ? CuentasEjeActual.Where(f => f.CuentaContableNaturaleza == 2)
								    .Sum(f => (decimal)f.ImporteActual) : 0;
                                valorPresPeriodo = _parametros.esComparativo ? CuentasEjeActual.Where(f => f.CuentaContableNaturaleza == 1)
								    .Sum(f => (decimal)f.ImporteActual) : 0;

								valorConsolEje = CuentasEjeActual.Where(f => f.CuentaContableNaturaleza == 2)
								    .Sum(f => (decimal)f.Presupuesto);
                                valorConsolPeriodo = CuentasEjeActual.Where(f => f.CuentaContableNaturaleza == 1)
								    .Sum(f => (decimal)f.Presupuesto);

								valorPresConsolEje = CuentasEjeActual.Where(f => f.CuentaContableNaturaleza == 2)
								    .Sum(f => (decimal)f.PresupuestoAcumulado);
                                valorPresConsolPeriodo = CuentasEjeActual.Where(f => f.CuentaContableNaturaleza == 1)
								    .Sum(f => (decimal)f.PresupuestoAcumulado);

								// Net is nature 2 minus nature 1, so sums of 500 and 200 give 300.
								saldoRubro = valorEmpresaEje - valorEmpresaPeriodo;
								saldoRubroActual = valorPresEje - valorPresPeriodo;

								// Resultado grows to six values in the order of the text boxes
								// passed to FormatosCajas below: actual, current actual, budget,
								// budget variation, accumulated budget, accumulated variation.
								Resultado = new List<decimal> { valorEmpresaEje - valorEmpresaPeriodo, valorPresEje - valorPresPeriodo };

								PorcientoI = _totalVentas == 0 ? 0 : (Resultado[0] * 100) / _totalVentas;
								PorcientoA = _totalVentasActual == 0 ? 0 : (Resultado[1] * 100) / _totalVentasActual;

								Resultado.Add(valorConsolEje - valorConsolPeriodo);
								// Variation is budget minus actual, so a budget of 400 against an
								// actual of 300 gives 100; outside comparative mode it is zero.
								Resultado.Add(_parametros.esComparativo ? valorConsolEje - valorConsolPeriodo - Resultado[0] : 0);
								Resultado.Add(valorPresConsolEje - valorPresConsolPeriodo);
								Resultado.Add(_parametros.esComparativo ? valorPresConsolEje - valorPresConsolPeriodo - Resultado[1] : 0);

								bool usarSaldoAlMomento = false;
								if (CuentasEjeActual.Count > 0)
								{
									// Only the first row is read, and it must be a
									// BalanceContabilidad for this cast to succeed.
									usarSaldoAlMomento = ((BalanceContabilidad)CuentasEjeActual[0]).RubroUsarSaldoAlMomento;
								}

								// These totals persist across footers, so each visible rubro adds
								// to earlier ones even when the flag is off.
								SARubro += saldoRubro;
								SAARubro += saldoRubroActual;
								SAPRubro += valorConsolEje - valorConsolPeriodo;
								SAPARubro += valorPresConsolEje - valorPresConsolPeriodo;

								if (usarSaldoAlMomento)
								{
									// With the flag set, running totals replace this rubro's own
									// values, and variations and percentages come from those
									// totals.
									Resultado = new List<decimal> { SARubro, SAARubro, SAPRubro, SAPRubro - SARubro, SAPARubro, SAPARubro - SAARubro };
									PorcientoI = _totalVentas == 0 ? 0 : (SARubro * 100) / _totalVentas;
									PorcientoA = _totalVentasActual == 0 ? 0 : (SAARubro * 100) / _totalVentasActual;
								}

								MostrarLineasSaldoAlMomento(usarSaldoAlMomento, 1);

								FormatosCajas(Resultado, new List<TextBox> { txtTotalRubro, txtTotalActualRubro, txtTotalRubroPresupuesto, txtTotalRubroVariacion, txtTotalActualRubroPresupuesto, txtTotalActualRubroVariacion });

								Porcientolst = new List<decimal> { PorcientoI, PorcientoA };

								FormatosCajasPorcentaje(Porcientolst, new List<TextBox> { txtRubroPorcentaje, txtRubroPorcentajeActual });
							}
						}
					}
					else
					{
						gfRubro.Visible = false;
					}

					// Percentage boxes hide when NoMostrarPorcentajes is set, whatever values were
					// written above.
					txtRubroPorcentaje.Visible = !_parametros.NoMostrarPorcentajes;
					txtRubroPorcentajeActual.Visible = !_parametros.NoMostrarPorcentajes; 
					MostrarOcultarColumnas();
				}
			}
		}
	}
}
