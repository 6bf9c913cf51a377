/*
 * Builds a bank reconciliation summary report with ActiveReports. It starts from the bank's stated
 * balance and adds or subtracts four groups of movements to reach the balance by our books. The
 * constructor takes the four movement lists and a JSON selection string, which it deserializes
 * into _parametros. It then fills the captions and the bank balance box and keeps the lists in
 * fields. When the detail section formats, detail_Format totals each list, adjusts a running
 * balance, gives each list and its total to its own subRptResumeConciliacion subreport, and writes
 * the final balance.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptResumenConciliacion.
    /// </summary>
    public partial class rptResumenConciliacion : ActiveReport
    {
        /// <summary>
        /// Movement lists for our books and for the bank, each split into charges and credits; the
        /// constructor replaces these empty defaults with the caller's lists.
        /// </summary>
        IList<ConciliacionBancaria> lcbNosCargos = new List<ConciliacionBancaria>();
        IList<ConciliacionBancaria> lcbNosAbonos = new List<ConciliacionBancaria>();
        IList<ConciliacionBancaria> lcbEllosCargos = new List<ConciliacionBancaria>();
        IList<ConciliacionBancaria> lcbEllosAbonos = new List<ConciliacionBancaria>();
        decimal saldoActualEllos = 0;
        /// <summary>
        /// Running balance; once detail_Format has run it holds the balance by our books shown in
        /// txtSaldoNosotros.
        /// </summary>
        decimal saldoActualNos = 0;
        /// <summary>
        /// Section captions for the four subreports, taken from _parametros in the constructor.
        /// </summary>
        string masCargosNos = "";
        string menosAbonosNos = "";
        string masCargosEllos = "";
        string menosAbonosEllos = "";
        String _moneyFormat = "#,##0.00";
        public rptResumenConciliacion(IList<Object> ListasMovimientos, String seleccion)
        {
            InitializeComponent();
            // The JSON in seleccion supplies the captions, the account name, the bank balance and
            // the BancariaDeudora flag that detail_Format reads.
            _parametros = (rptResumenConciliacionUI)JsonManager.ConvertJsonToObject(typeof(rptResumenConciliacionUI), seleccion);
            // ListasMovimientos must hold at least four lists in this order: our charges, our
            // credits, bank charges, bank credits. Any other element type fails the cast.
            lcbNosCargos = (IList<ConciliacionBancaria>)ListasMovimientos[0];
            lcbNosAbonos = (IList<ConciliacionBancaria>)ListasMovimientos[1];
            // If we have no charges, the opening balance stays 0; otherwise it is the
            // SaldoAnterior of the first charge.
            if (lcbNosCargos.Count > 0) saldoActualNos = lcbNosCargos[0].SaldoAnterior;
            saldoActualEllos = saldoActualNos;
            lcbEllosCargos = (IList<ConciliacionBancaria>)ListasMovimientos[2];
            lcbEllosAbonos = (IList<ConciliacionBancaria>)ListasMovimientos[3];
            txtEtqSaldoBanco.Text = _parametros.EtiquetaSaldoActualEllos;
            masCargosEllos = _parametros.EtiquetaCargosEllos;
            menosAbonosEllos = _parametros.EtiquetaAbonosEllos;
            masCargosNos = _parametros.EtiquetaCargosNos;
            menosAbonosNos = _parametros.EtiquetaAbonosNos;
            txtEtqSaldoNos.Text = _parametros.EtiquetaSaldoActualNos;
            txtCuentaTesoreria.Text = _parametros.CuentaTesoreriaNombre;
            txtSaldoEllos.Text = _parametros.SaldoActualEllos.ToString(_moneyFormat);
            saldoActualEllos = _parametros.SaldoActualEllos;
            // This preliminary value is overwritten when detail_Format runs.
            txtSaldoNosotros.Text = saldoActualNos.ToString("#,##0.00");
        }
        private void detail_Format(object sender, EventArgs e)
        {
            // When BancariaDeudora is true, the signs reverse so charges subtract and credits add,
            // and the sign captions given to the subreports swap to match.
            string etqCargosEllos = _parametros.BancariaDeudora ? "Menos" : "Más";
            string etqAbonosEllos = _parametros.BancariaDeudora ? "Más" : "Menos";
            decimal total = 0;
            // The balance restarts from the bank balance parsed back from the text the constructor
            // wrote, so each formatting pass recomputes it from the same base.
            saldoActualNos = decimal.Parse(txtSaldoEllos.Text);
            for (int i = 0; i < lcbEllosCargos.Count; i++)
            {
                total += lcbEllosCargos[i].Cargo;
            }
            // Example: bank 1,000.00, bank charges 200, bank credits 50, our charges 30, our
            // credits 10 gives 1000+200-50+30-10 = 1,170.00, or 830.00 when BancariaDeudora is
            // true.
            saldoActualNos += total * (_parametros.BancariaDeudora ? -1 : 1);
            subRptResumeConciliacion movtosCargosEllos = new subRptResumeConciliacion(masCargosEllos, etqCargosEllos, total);
            movtosCargosEllos.DataSource = lcbEllosCargos;
            subRptMovimientosEllosC.Report = movtosCargosEllos;

            total = 0;
            for (int i = 0; i < lcbEllosAbonos.Count; i++)
            {
                total += lcbEllosAbonos[i].Abono;
            }
            saldoActualNos -= total * (_parametros.BancariaDeudora ? -1 : 1);
            subRptResumeConciliacion movtosAbonosEllos = new subRptResumeConciliacion(menosAbonosEllos, etqAbonosEllos, total);
            movtosAbonosEllos.DataSource = lcbEllosAbonos;
            subRptMovimientosEllosA.Report = movtosAbonosEllos;

            total = 0;
            for (int i = 0; i < lcbNosCargos.Count; i++)
            {
                total += lcbNosCargos[i].Cargo;
            }
            saldoActualNos += total * (_parametros.BancariaDeudora ? -1 : 1);
            // Our own charge and credit subreports reuse the bank-side sign captions.
            subRptResumeConciliacion movtosCargosNos = new subRptResumeConciliacion(masCargosNos, etqCargosEllos, total);
            movtosCargosNos.DataSource = lcbNosCargos;
            subRptMovimientosNosC.Report = movtosCargosNos;

            total = 0;
            for (int i = 0; i < lcbNosAbonos.Count; i++)
            {
                total += lcbNosAbonos[i].Abono;
            }
            saldoActualNos -= total * (_parametros.BancariaDeudora ? -1 : 1);
            subRptResumeConciliacion movtosAbonosNos = new subRptResumeConciliacion(menosAbonosNos, etqAbonosEllos, total);
            movtosAbonosNos.DataSource = lcbNosAbonos;
            subRptMovimientosNosA.Report = movtosAbonosNos;

            txtSaldoNosotros.Text = saldoActualNos.ToString("#,##0.00");
        }
        private void groupHeader1_Format(object sender, EventArgs e)
        {

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }
    }
}
