/*
 * Formats the sub-rubro group footer of an income-statement report. The footer is shown only when
 * the sub-rubro id is positive. It filters the report rows to those matching the footer's
 * sub-rubro, rubro, company and branch, then writes net totals and percentages of sales for the
 * previous and current columns. Running sub-rubro sums are kept in fields across footers and are
 * cleared when the company changes. When the first matching row asks for the balance to date,
 * those running sums replace the footer's own totals and the footer grows taller.
 */
namespace SuperADMINISTRADOR.Web.Reports {
    using System;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    
    public partial class rptEstadoResultados : DataDynamics.ActiveReports.ActiveReport {
        private void gfSubRubro_Format(object sender, System.EventArgs e) {
            gfSubRubro.Height = (float)((0.3F));
            // A zero or negative sub-rubro id hides the footer, but formatting still runs.
            gfSubRubro.Visible = (Convert.ToInt32(txtSubRubroId.Value) > 0);
            // A percentage of total sales is zero when the total is zero, which avoids dividing by
            // zero; for example, 250 against 1000 gives 25.
            decimal valor = ((this._totalVentas == 0) ? 0 : ((Convert.ToDecimal(txtTotalSubRubroValue.Value) * 100) / this._totalVentas));
            decimal valorActual = ((this._totalVentasActual == 0) ? 0 : ((Convert.ToDecimal(txtTotalActualSubRubroValue.Value) * 100) / this._totalVentasActual));
            System.Collections.Generic.List<decimal> valores = new System.Collections.Generic.List<decimal> {
                    valor,
                    valorActual};
            this.FormatosCajasPorcentaje(valores, new System.Collections.Generic.List<DataDynamics.ActiveReports.TextBox> {
                        this.txtSubRubroPorcentaje,
                        this.txtSubRubroPorcentajeActual});
            // The cast assumes the report was bound to a List of dynamic rows.
            System.Collections.Generic.List<dynamic> conceptos = ((System.Collections.Generic.List<dynamic>)(this.DataSource));
            if ((conceptos.Count > 0)) {
                // A row is kept only when all four ids equal the footer's text box values.
                System.Collections.Generic.List<dynamic> conceptosFiltrados = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(conceptos, f => (f.SubRubroId == Convert.ToInt32(txtSubRubroId.Value)) && (f.RubroId == Convert.ToInt32(txtRubroId.Value)) && (f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)) && (f.SucursalId == Convert.ToInt32(txtSucursalId.Value))));
                int empresa = Convert.ToInt32(txtEmpresaId.Value);
                // The net amount is the nature-2 sum minus the nature-1 sum, using Importe for the
                // previous column and ImporteActual for the current one; for example, 800 minus
                // 300 gives 500.
                decimal valoranterior = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(conceptosFiltrados, f => f.CuentaContableNaturaleza == 2), f => ((decimal)(f.Importe)));
                decimal valoranterioractual = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(conceptosFiltrados, f => f.CuentaContableNaturaleza == 1), f => ((decimal)(f.Importe)));
                decimal valoractual = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(conceptosFiltrados, f => f.CuentaContableNaturaleza == 2), f => ((decimal)(f.ImporteActual)));
                decimal valoractualanterior = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(conceptosFiltrados, f => f.CuentaContableNaturaleza == 1), f => ((decimal)(f.ImporteActual)));
                decimal importeAnterior = (valoranterior - valoranterioractual);
                decimal importeActual = (valoractual - valoractualanterior);
                System.Collections.Generic.List<decimal> valoressubrubro = new System.Collections.Generic.List<decimal> {
                        (valoranterior - valoranterioractual),
                        (valoractual - valoractualanterior)};
                // These percentages overwrite the ones taken from the footer's text boxes.
                valor = ((this._totalVentas == 0) ? 0 : ((valoressubrubro[0] * 100) / this._totalVentas));
                valorActual = ((this._totalVentasActual == 0) ? 0 : ((valoressubrubro[1] * 100) / this._totalVentasActual));
                bool saldoAlMomento = false;
                if ((conceptosFiltrados.Count > 0)) {
                    // Only the first matching row's flag decides whether running balances are
                    // shown.
                    saldoAlMomento = ((SuperADMINISTRADOR.Core.BalanceContabilidad)conceptosFiltrados[0]).SubRubroUsarSaldoAlMomento;
                }
                // A value of zero means no company has been seen yet, so the first footer adopts
                // its own company.
                if ((_empAntSR == 0)) {
                    _empAntSR = empresa;
                }
                // Running sums restart for each company; after company 1 reaches 900, a footer for
                // company 2 with 100 starts again at 100.
                if ((_empAntSR != empresa)) {
                    SASubRubro = 0m;
                    SAASubRubro = 0m;
                }
                // Accumulation happens whether or not the balance to date is shown, so later
                // footers still see the correct sums.
                SASubRubro = (SASubRubro + importeAnterior);
                SAASubRubro = (SAASubRubro + importeActual);
                _empAntSR = empresa;
                if (saldoAlMomento) {
                    valoressubrubro = new System.Collections.Generic.List<decimal> {
                            this.SASubRubro,
                            this.SAASubRubro};
                    valor = ((this._totalVentas == 0) ? 0 : ((this.SASubRubro * 100) / this._totalVentas));
                    valorActual = ((this._totalVentasActual == 0) ? 0 : ((this.SAASubRubro * 100) / this._totalVentasActual));
                    // The taller height makes room for the extra balance-to-date lines.
                    this.gfSubRubro.Height = (float)((0.6F));
                }
                this.MostrarLineasSaldoAlMomento(saldoAlMomento, 2);
                this.FormatosCajas(valoressubrubro, new System.Collections.Generic.List<DataDynamics.ActiveReports.TextBox> {
                            this.txtTotalSubRubro,
                            this.txtTotalActualSubRubro});
                System.Collections.Generic.List<decimal> valorespsubrubro = new System.Collections.Generic.List<decimal> {
                        valor,
                        valorActual};
                this.FormatosCajasPorcentaje(valorespsubrubro, new System.Collections.Generic.List<DataDynamics.ActiveReports.TextBox> {
                            this.txtSubRubroPorcentaje,
                            this.txtSubRubroPorcentajeActual});
                // Box positions depend on the same flag, so this call runs after values are set.
                this.MoverCajas(saldoAlMomento, new System.Collections.Generic.List<DataDynamics.ActiveReports.TextBox> {
                            this.textBox8,
                            this.txtTotalSubRubro,
                            this.txtSubRubroPorcentaje,
                            this.txtTotalActualSubRubro,
                            this.txtSubRubroPorcentajeActual});
            }
            // The percentage setting is applied last and overrides any visibility set during
            // formatting.
            this.txtSubRubroPorcentaje.Visible = !this._parametros.NoMostrarPorcentajes;
            this.txtSubRubroPorcentajeActual.Visible = !this._parametros.NoMostrarPorcentajes;
            this.MostrarOcultarColumnas();
        }
    }
}
