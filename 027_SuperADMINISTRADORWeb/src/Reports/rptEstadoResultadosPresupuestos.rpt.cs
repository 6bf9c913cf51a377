/*
 * Formats one group footer of a report that compares booked amounts with budget, and sets its
 * visibility, height, totals and percentages. The handler filters the report's data source to the
 * rows whose five ids match the footer's id boxes. For each of Importe, ImporteActual, Presupuesto
 * and PresupuestoAcumulado it sums nature-2 rows minus nature-1 rows, then writes six amounts and
 * two percentages of _totalVentas and _totalVentasActual into the footer boxes. The SA* fields
 * keep running sums across footers, and the first matching row's flag decides whether those
 * running sums replace the group's own values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptEstadoResultadosPresupuestos : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// The height is reset to 0.3 on every pass because a previous footer may have left it at
		/// 0.4. The footer is hidden when the id is 0 or less.
		/// </summary>
		private void gfSubSubRubro_Format(object sender, System.EventArgs e)
		{
			((GroupFooter)(this.gfSubSubRubro)).Height = 0.3f;
			((GroupFooter)(this.gfSubSubRubro)).Visible = Convert.ToInt32(txtSubSubRubroId.Value) > 0;

			// A zero sales total yields 0 instead of dividing by zero. For example, 250 against
			// 1000 gives 25.
			decimal porcentaje = (_totalVentas == 0) ? 0 : Convert.ToDecimal(txtTotalSubSubRubroValue.Value) * 100 / _totalVentas;
			decimal porcentajeActual = (_totalVentasActual == 0) ? 0 : Convert.ToDecimal(txtTotalActualSubSubRubroValue.Value) * 100 / _totalVentasActual;

			List<decimal> valoresRespuestas = new List<decimal>() {porcentaje, porcentajeActual};
			// This pass is overwritten at the later FormatosCajasPorcentaje call whenever the data
			// source has rows.
			FormatosCajasPorcentaje(valoresRespuestas, new List<TextBox>() { txtSubSubRubroPorcentaje, txtSubSubRubroPorcentajeActual });

			// Casting to List<dynamic> throws InvalidCastException if the source is another type.
			var limit = (List<dynamic>)base.DataSource;
			if (limit.Count > 0)
			{
				if (limit.Count > 0)
				{
					// The group's rows are matched on five keys read from the footer's own text
					// boxes.
					var query02 = limit.Where(f => f.SubSubRubroId == Convert.ToInt32(txtSubSubRubroId.Value)
																										&& f.SubRubroId == Convert.ToInt32(txtSubRubroId.Value)
																										&& f.RubroId == Convert.ToInt32(txtRubroId.Value)
																										&& f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)
																										&& f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).ToList();

					// In non-comparative mode both period amounts are 0. Nature 2 minus nature 1
					// gives the net, e.g. 500 − 120 = 380.
					decimal improteUltimoMesMenorIngre = (_parametros.esComparativo) ? query02.Where(f => f.CuentaContableNaturaleza == 2).Sum(f => (decimal)f.Importe) : 0;
					decimal improteUltimoMesMayorIngre = (_parametros.esComparativo) ? query02.Where(f => f.CuentaContableNaturaleza == 1).Sum(f => (decimal)f.Importe) : 0;

					decimal improteMesActualMenorIngre = (_parametros.esComparativo) ? query02.Where(f => f.CuentaContableNaturaleza == 2).Sum(f => (decimal)f.ImporteActual) : 0;
					decimal improteMesActualMayorIngre = (_parametros.esComparativo) ? query02.Where(f => f.CuentaContableNaturaleza == 1).Sum(f => (decimal)f.ImporteActual) : 0;

					decimal improteMesActualMenorIngrePresupuesto = query02.Where(f => f.CuentaContableNaturaleza == 2).Sum(f => (decimal)f.Presupuesto);
					decimal improteMesActualMayorPresupuesto = query02.Where(f => f.CuentaContableNaturaleza == 1).Sum(f => (decimal)f.Presupuesto);

					decimal improteMesActualAcumuladoMenorIngrePresupuesto = query02.Where(f => f.CuentaContableNaturaleza == 2).Sum(f => (decimal)f.PresupuestoAcumulado);
					decimal improteMesActualAcumuladoMayorPresupuesto = query02.Where(f => f.CuentaContableNaturaleza == 1).Sum(f => (decimal)f.PresupuestoAcumulado);

					decimal totalSubSubGasto = improteUltimoMesMenorIngre - improteUltimoMesMayorIngre;
					decimal totalSubSubGastoActual = improteMesActualMenorIngre - improteMesActualMayorIngre;

					// The index order must match the six boxes passed to FormatosCajas: period,
					// current, budget, budget variance, accumulated budget, accumulated variance.
					List<decimal> resTmp = new List<decimal>() { improteUltimoMesMenorIngre - improteUltimoMesMayorIngre, improteMesActualMenorIngre - improteMesActualMayorIngre };

					porcentaje = (_totalVentas == 0) ? 0 : resTmp[0] * 100 / _totalVentas;
					porcentajeActual = (_totalVentasActual == 0) ? 0 : resTmp[1] * 100 / _totalVentasActual;

					resTmp.Add(improteMesActualMenorIngrePresupuesto - improteMesActualMayorPresupuesto);
					// Budget variance is taken against the period net, e.g. budget 400 − 380 = 20.
					resTmp.Add(improteMesActualMenorIngrePresupuesto - improteMesActualMayorPresupuesto - resTmp[0]);

					resTmp.Add(improteMesActualAcumuladoMenorIngrePresupuesto - improteMesActualAcumuladoMayorPresupuesto);
					resTmp.Add(improteMesActualAcumuladoMenorIngrePresupuesto - improteMesActualAcumuladoMayorPresupuesto - resTmp[1]);

					bool usarSaldo = false;
					// The flag is read only from the first matching row, cast to
					// BalanceContabilidad.
					if (query02.Count > 0) usarSaldo = ((SuperADMINISTRADOR.Core.BalanceContabilidad)query02[0]).SubSubRubroUsarSaldoAlMomento;

					// These sums grow with every formatted footer, whether or not the flag is set.
					SASubSubRubro += totalSubSubGasto;
					SAASubSubRubro += totalSubSubGastoActual;
					SAPSubSubRubro += improteMesActualMenorIngrePresupuesto - improteMesActualMayorPresupuesto;
					SAPASubSubRubro += improteMesActualAcumuladoMenorIngrePresupuesto - improteMesActualAcumuladoMayorPresupuesto;

					if (usarSaldo)
					{
						// The running totals replace this group's values, in the same index order.
						resTmp = new List<decimal>() { SASubSubRubro, SAASubSubRubro, SAPSubSubRubro, (SAPSubSubRubro - SASubSubRubro), SAPASubSubRubro, (SAPASubSubRubro - SAASubSubRubro) };

						porcentaje = (_totalVentas == 0) ? 0 : SASubSubRubro * 100 / _totalVentas;
						porcentajeActual = (_totalVentasActual == 0) ? 0 : SAASubSubRubro * 100 / _totalVentasActual;

						((GroupFooter)(this.gfSubSubRubro)).Height = 0.4f;
					}

					MostrarLineasSaldoAlMomento(usarSaldo, 3);
					FormatosCajas(resTmp, new List<TextBox>() { txtTotalSubSubRubro, txtTotalActualSubSubRubro, txtTotalSubSubRubroPresupuesto, txtTotalSubSubRubroVariacion, txtTotalActualSubSubRubroPresupuesto, txtTotalActualSubSubRubroVariacion  });

					//Formatos porcentaje
					List<decimal> valoresRespuestasPor = new List<decimal>() { porcentaje, porcentajeActual };
					FormatosCajasPorcentaje(valoresRespuestasPor, new List<TextBox>() { txtSubSubRubroPorcentaje, txtSubSubRubroPorcentajeActual });
					MoverCajas(usarSaldo, new List<TextBox>() { textBox1, txtTotalSubSubRubro, txtSubSubRubroPorcentaje, txtTotalActualSubSubRubro, txtSubSubRubroPorcentajeActual, txtTotalSubSubRubroPresupuesto, txtTotalActualSubSubRubroPresupuesto });

				}
				

				// This parameter hides the percentages no matter what was computed.
				txtSubSubRubroPorcentaje.Visible = !_parametros.NoMostrarPorcentajes;
				txtSubSubRubroPorcentajeActual.Visible = !_parametros.NoMostrarPorcentajes;			

				// Runs last so column visibility is applied after every box is filled.
				MostrarOcultarColumnas();

			}
		}
	}
}
