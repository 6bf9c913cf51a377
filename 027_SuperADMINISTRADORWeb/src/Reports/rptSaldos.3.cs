/*
 * Computes per-client and per-group averages of overdue and not-yet-due days on the report's
 * _analisis rows before binding, and sets page-break and visibility rules for two group footers.
 * DataInitialize scans the rows once, using running counters to write each client's averages back
 * onto its rows and each group's averages and percentages onto the group's rows. It assumes rows
 * of one client, and of one group, sit next to each other.
 */
namespace SuperADMINISTRADOR.Web.Reports {
	using System;
	using System.Linq;
	using DataDynamics.ActiveReports;
	using DataDynamics.ActiveReports.Document;
	using SuperADMINISTRADOR.Core;
	
	/// <summary>
	/// Summary description for rptSaldos.
	/// </summary>
	public partial class rptSaldos : ActiveReport {

		/// <summary>
		/// Uses two back-fill cursors: indice marks the first row of the current client and
		/// indiceGrupo the first row of the current group.
		/// </summary>
		private void rptSaldos_DataInitialize(object sender, EventArgs e) {
			var _analisis = ((rptSaldos)sender)._analisis;
			int indice = 0;
			int indiceGrupo = 0;
			if (_analisis != null) {
				for (int i = 0; i < _analisis.Count(); i++) {
					// Rows with CargoAbono "A" add nothing to the sums or counts but still receive
					// the averages.
					if (_analisis[i].CargoAbono != "A") {
						if (_analisis[i].ImporteVencido != 0) {
							_impVencido += _analisis[i].ImporteVencido;
							_diasVencido += _analisis[i].DiasVencidos;
							_conVencidos++;
						} else {
							_impVencer += _analisis[i].ImporteVencer;
							_diasPorVencer += _analisis[i].DiasVencer;
							_conPorVencer++;
						}
					}
					// Tests the last-row case first so that i + 1 is never read past the end.
					if (_analisis.Count() == i + 1 || _analisis[i].ClienteClave != _analisis[i + 1].ClienteClave) {
						while (indice != i + 1) {
							// With two overdue rows of 10 and 20 days, every row of the client
							// gets 15.
							_analisis[indice].PromedioDiasVenc = _conVencidos == 0 ? 0 : decimal.Parse(_diasVencido.ToString()) / decimal.Parse(_conVencidos.ToString());
							_analisis[indice].PromedioDiasPorVenc = _conPorVencer == 0 ? 0 : decimal.Parse(_diasPorVencer.ToString()) / decimal.Parse(_conPorVencer.ToString());
							indice++;
						}
						// Client totals are added to the group totals before the reset, so the
						// group figures cover every client in it.
						_diasVencidoGrupo += _diasVencido;
						_conVencidosGrupo += _conVencidos;
						_diasPorVencerGrupo += _diasPorVencer;
						_conPorVencerGrupo += _conPorVencer;
						_diasVencido = 0;
						_conVencidos = 0;
						_diasPorVencer = 0;
						_conPorVencer = 0;
						if (_analisis.Count() == i + 1 || _analisis[i].GrupoClave != _analisis[i + 1].GrupoClave) {
							while (indiceGrupo != i + 1) {
								// Group averages are rounded to whole days, so 31 days over 2 rows
								// gives 16.
								_analisis[indiceGrupo].PromedioDiasVencGrupo = _conVencidosGrupo == 0 ? 0 : decimal.Parse((decimal.Parse(_diasVencidoGrupo.ToString()) / decimal.Parse(_conVencidosGrupo.ToString())).ToString("0"));
								_analisis[indiceGrupo].PromedioDiasPorVencGrupo = _conPorVencerGrupo == 0 ? 0 : decimal.Parse((decimal.Parse(_diasPorVencerGrupo.ToString()) / decimal.Parse(_conPorVencerGrupo.ToString())).ToString("0"));
								// With 30 overdue and 10 not-yet-due days, the overdue share is
								// 75.00 and the other is 25.00.
								_analisis[indiceGrupo].PorcDiasVencGrupo = (_diasVencidoGrupo + _diasPorVencerGrupo) == 0 ? 0 : decimal.Parse((decimal.Parse((_diasVencidoGrupo * 100).ToString()) / decimal.Parse((_diasVencidoGrupo + _diasPorVencerGrupo).ToString())).ToString("0.00"));
								_analisis[indiceGrupo].PorcDiasPorVencGrupo = (_diasVencidoGrupo + _diasPorVencerGrupo) == 0 ? 0 : decimal.Parse((decimal.Parse((_diasPorVencerGrupo * 100).ToString()) / decimal.Parse((_diasVencidoGrupo + _diasPorVencerGrupo).ToString())).ToString("0.00"));
								indiceGrupo++;
							}
							_diasVencidoGrupo = 0;
							_conVencidosGrupo = 0;
							_diasPorVencerGrupo = 0;
							_conPorVencerGrupo = 0;
							// The amount totals reset only at a group boundary.
							_impVencido = 0;
							_impVencer = 0;
						}
					}
				}
				((rptSaldos)sender)._analisis = _analisis;
			}
		}

		private void groupFooterTipoGrupo_Format(object sender, EventArgs e) {
			// The group footer forces a new page only when the group section is shown and
			// _saltoHojaGrupoCliente is set.
			if (this.groupTipoGrupo.Visible && _saltoHojaGrupoCliente) {
				this.groupFooterTipoGrupo.NewPage = NewPage.After;
			}
		}

		private void groupFooterConsignado_Format(object sender, EventArgs e) {

			var vencidoConsignado = this.txtVencidoZona.Text;
			var vencerConsignado = this.txtVencerZona.Text;
			var txtVencidoConsignadoText = string.Format("{0}{1}", vencidoConsignado, vencerConsignado);

			var vencidoGrupo2 = this.txtVencidoConsignado.Text;
			var vencerGrupo2 = this.txtVencerConsignado.Text;
			var txtVencidoGrupoText2 = string.Format("{0}{1}", vencidoGrupo2, vencerGrupo2);

			// The footer is hidden when its overdue and not-yet-due text matches the zone
			// footer's, so the same figures are not printed twice.
			if (txtVencidoConsignadoText == txtVencidoGrupoText2) {
				this.groupFooterConsignado.Visible = false;
			} else {
				this.groupFooterConsignado.Visible = true;
			}
		}

		private void groupHeader1_BeforePrint(object sender, EventArgs e) {
		}

		private void rptSaldos_ReportStart(object sender, EventArgs e) {
		}

		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}
	}
}
