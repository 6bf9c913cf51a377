/*
 * Lays out a report of Comprobante records grouped by an RFC. Each detail row shows one
 * comprobante, and group footers show distinct UUID counts and Total subtotals. When not built for
 * totals, FetchData also attaches a subreport listing each comprobante's electronic payments. The
 * constructor picks the grouping field after the designer layout is built. FetchData walks the
 * data source with the _i counter, one record per call in list order.
 */
namespace SuperADMINISTRADOR.Web.Reports {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using VelleLio.CFD.Core;

    public class rptRecibosElectronicosPagos : ActiveReport {
        /// <summary>
        /// When true, FetchData skips the payment subreport and the detail section keeps its
        /// designer height and fonts.
        /// </summary>
        private bool _esTotales = false;
        /// <summary>
        /// Index of the next Comprobante in DataSource that FetchData will read; it starts at zero
        /// and only ever grows.
        /// </summary>
        private int _i = 0;

        public rptRecibosElectronicosPagos(bool esTotales, bool esRecibido)
        {
            InitializeComponent();

            this._esTotales = esTotales;

            // In detail mode the row grows to 0.375 so the subreport, placed at top 0.16, fits
            // below the bold row text.
            if (!this._esTotales) {
                this.detail.Height = .375f;

                this.txt1.Font = this.txt2.Font = this.txt3.Font = this.txt4.Font = this.txt5.Font = this.txt6.Font = new Font("Arial", 7f, FontStyle.Bold);
            }

            // Overrides the ReceptorRfc grouping set in InitializeComponent, so it must run after
            // that call.
            if (esRecibido) {
                this.groupHeader2.DataField = "ReceptorRfc";
            } else   {
                this.groupHeader2.DataField = "EmisorRfc";
            }
        }

        /// <summary>
        /// Runs once per fetched record and builds the subreport for the record at _i, assuming the
        /// calls follow list order.
        /// </summary>
        private void rptRecibosElectronicosPagos_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs) {
            if (!this._esTotales) {
                var report = (ActiveReport) sender;

                var registros = (IList<Comprobante>) report.DataSource;
                int count = registros.Count;
                // Once _i passes the last index no subreport is built, but _i is still
                // incremented.
                if (this._i < count) {

                    var cfd = registros[this._i];

                    var subReporteRecibos = new subRptRecibosElectronicosPagos();

                    var recibos = cfd.ObtenerPagosElectronicos();

                    // Orders payments by FechaPago, then by Monto, so two payments on the same
                    // date of 500 and 200 print as 200, then 500.
                    recibos = recibos.OrderBy(P => P.FechaPago).ThenBy(P => P.Monto).Cast<PagoElectronico>().ToList();

                    subReporteRecibos.DataSource = recibos;

                    // A new subreport instance is assigned to the same control for every row, so
                    // one row's payments never reuse another row's data source.
                    this.rptDetalleElec.Report = subReporteRecibos;

                }

                this._i++;
            }

        }

        #region ActiveReports Designer generated code
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox txtSubtotalConcepto;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox txt2;
        private DataDynamics.ActiveReports.TextBox txt3;
        private DataDynamics.ActiveReports.TextBox txt4;
        private DataDynamics.ActiveReports.TextBox txt5;
        private DataDynamics.ActiveReports.TextBox txt6;
        private DataDynamics.ActiveReports.TextBox txt1;
        private DataDynamics.ActiveReports.GroupHeader groupHeader2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.GroupFooter groupFooter2;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Line line4;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.SubReport rptDetalleElec;

        protected override void Dispose(bool disposing) {
            if (disposing) { }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the sections and controls. The footers use summaries scoped to a group: DCount
        /// over distinct UUID gives the record count, and a SubTotal of Total gives the amount.
        /// groupFooter2 resets these per RFC group, and groupFooter1 resets them per groupHeader1.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptRecibosElectronicosPagos));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txt2 = new DataDynamics.ActiveReports.TextBox();
            this.txt3 = new DataDynamics.ActiveReports.TextBox();
            this.txt4 = new DataDynamics.ActiveReports.TextBox();
            this.txt5 = new DataDynamics.ActiveReports.TextBox();
            this.txt6 = new DataDynamics.ActiveReports.TextBox();
            this.txt1 = new DataDynamics.ActiveReports.TextBox();
            this.rptDetalleElec = new DataDynamics.ActiveReports.SubReport();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.txtSubtotalConcepto = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader2 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.line4 = new DataDynamics.ActiveReports.Line();

            ((System.ComponentModel.ISupportInitialize)(this.txt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            this.pageHeader.Height = 0;
            this.pageHeader.Name = "pageHeader";

            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txt2,
            this.txt3,
            this.txt4,
            this.txt5,
            this.txt6,
            this.txt1,
            this.rptDetalleElec});
            this.detail.Height = 0.1460834F;
            this.detail.Name = "detail";

            this.txt2.DataField = "=Emisor.Rfc.ToUpper()";
            this.txt2.Height = 0.14F;
            this.txt2.Left = 1.05F;
            this.txt2.MultiLine = false;
            this.txt2.Name = "txt2";
            this.txt2.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; white-s" +
                "pace: nowrap; ddo-char-set: 1";
            this.txt2.Text = null;
            this.txt2.Top = 0F;
            this.txt2.Width = 1.02F;

            this.txt3.DataField = "=Emisor.Nombre.ToUpper()";
            this.txt3.Height = 0.14F;
            this.txt3.Left = 2.09F;
            this.txt3.MultiLine = false;
            this.txt3.Name = "txt3";
            this.txt3.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; white-space: nowrap; ddo" +
                "-char-set: 1";
            this.txt3.Text = null;
            this.txt3.Top = 0F;
            this.txt3.Width = 1.563F;

            this.txt4.DataField = "= Serie + Folio";
            this.txt4.Height = 0.14F;
            this.txt4.Left = 3.682F;
            this.txt4.MultiLine = false;
            this.txt4.Name = "txt4";
            this.txt4.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; whit" +
                "e-space: nowrap; ddo-char-set: 1";
            this.txt4.Text = null;
            this.txt4.Top = 0F;
            this.txt4.Width = 1.136F;

            this.txt5.DataField = "Fecha";
            this.txt5.Height = 0.14F;
            this.txt5.Left = 4.838001F;
            this.txt5.Name = "txt5";
            this.txt5.OutputFormat = resources.GetString("txt5.OutputFormat");
            this.txt5.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.txt5.Text = null;
            this.txt5.Top = 0F;
            this.txt5.Width = 0.5960006F;

            this.txt6.DataField = "Total";
            this.txt6.Height = 0.14F;
            this.txt6.Left = 5.454F;
            this.txt6.Name = "txt6";
            this.txt6.OutputFormat = resources.GetString("txt6.OutputFormat");
            this.txt6.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txt6.Text = "0.00";
            this.txt6.Top = 0F;
            this.txt6.Width = 1F;

            this.txt1.DataField = "=Receptor.Rfc.ToUpper()";
            this.txt1.Height = 0.14F;
            this.txt1.Left = 0F;
            this.txt1.MultiLine = false;
            this.txt1.Name = "txt1";
            this.txt1.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; white-s" +
                "pace: nowrap; ddo-char-set: 1";
            this.txt1.Text = null;
            this.txt1.Top = 0F;
            this.txt1.Width = 1.02F;

            this.rptDetalleElec.CloseBorder = false;
            this.rptDetalleElec.Height = 0.03F;
            this.rptDetalleElec.Left = 0F;
            this.rptDetalleElec.Name = "rptDetalleElec";
            this.rptDetalleElec.Report = null;
            this.rptDetalleElec.ReportName = "rptDetalleElec";
            this.rptDetalleElec.Top = 0.16F;
            this.rptDetalleElec.Width = 8.245001F;

            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";

            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox9,
            this.textBox10,
            this.textBox8,
            this.textBox11,
            this.textBox37,
            this.textBox1});
            this.groupHeader1.Height = 0.1458333F;
            this.groupHeader1.Name = "groupHeader1";

            this.textBox9.CanShrink = true;
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 1.04F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: underline; ddo-char-set: 1";
            this.textBox9.Text = "R.F.C. Emisor";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 1.02F;

            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 2.08F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: underline; ddo-char-set: 1";
            this.textBox10.Text = "Nombre Emisor";
            this.textBox10.Top = 0F;
            this.textBox10.Width = 1.563F;

            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 3.672F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox8.Text = "SerieFolio";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 1.136F;

            this.textBox11.CanShrink = true;
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 4.838F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox11.Text = "Emisión";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.596F;

            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 5.454001F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox37.Text = "Total Pago";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.999999F;

            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: underline; ddo-char-set: 1";
            this.textBox1.Text = "R.F.C. Receptor";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 1.02F;

            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox34,
            this.textBox30,
            this.txtSubtotalConcepto,
            this.textBox12});
            this.groupFooter1.Height = 0.2083333F;
            this.groupFooter1.Name = "groupFooter1";

            this.textBox34.CanShrink = true;
            this.textBox34.Height = 0.14F;
            this.textBox34.Left = 3.672F;
            this.textBox34.Name = "textBox34";
            this.textBox34.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox34.Text = "Registros: ";
            this.textBox34.Top = 0.052F;
            this.textBox34.Width = 1.136F;

            this.textBox30.DataField = "UUID";
            this.textBox30.DistinctField = "UUID";
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 4.838F;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox30.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox30.SummaryGroup = "groupHeader1";
            this.textBox30.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox30.Text = "0";
            this.textBox30.Top = 0.052F;
            this.textBox30.Width = 0.5960002F;

            this.txtSubtotalConcepto.DataField = "Total";
            this.txtSubtotalConcepto.Height = 0.14F;
            this.txtSubtotalConcepto.Left = 5.454F;
            this.txtSubtotalConcepto.MultiLine = false;
            this.txtSubtotalConcepto.Name = "txtSubtotalConcepto";
            this.txtSubtotalConcepto.OutputFormat = resources.GetString("txtSubtotalConcepto.OutputFormat");
            this.txtSubtotalConcepto.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtSubtotalConcepto.SummaryGroup = "groupHeader1";
            this.txtSubtotalConcepto.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubtotalConcepto.Text = "0.00";
            this.txtSubtotalConcepto.Top = 0.052F;
            this.txtSubtotalConcepto.Width = 1F;

            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 2.09F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox12.Text = "Total general";
            this.textBox12.Top = 0.052F;
            this.textBox12.Width = 1.553F;

            this.groupHeader2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox3,
            this.textBox13});
            this.groupHeader2.DataField = "ReceptorRfc";
            this.groupHeader2.Height = 0.15075F;
            this.groupHeader2.Name = "groupHeader2";

            this.textBox3.DataField = "=\"RFC Receptor: \"+Receptor.Rfc.ToUpper()";
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 0F;
            this.textBox3.MultiLine = false;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-s" +
                "pace: nowrap; ddo-char-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 2.06F;

            this.textBox13.DataField = "Receptor.Nombre";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 2.08F;
            this.textBox13.MultiLine = false;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-s" +
                "pace: nowrap; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 4.374001F;

            this.groupFooter2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.textBox7,
            this.line1,
            this.line2,
            this.line3,
            this.line4});
            this.groupFooter2.Height = 0.3645833F;
            this.groupFooter2.Name = "groupFooter2";

            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 3.652F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox4.Text = "Registros: ";
            this.textBox4.Top = 0.05F;
            this.textBox4.Width = 1.136F;

            this.textBox5.DataField = "UUID";
            this.textBox5.DistinctField = "UUID";
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 4.818F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox5.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox5.SummaryGroup = "groupHeader2";
            this.textBox5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox5.Text = "0";
            this.textBox5.Top = 0.05F;
            this.textBox5.Width = 0.5960002F;

            this.textBox6.DataField = "Total";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 5.434001F;
            this.textBox6.MultiLine = false;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox6.SummaryGroup = "groupHeader2";
            this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox6.Text = "0.00";
            this.textBox6.Top = 0.05F;
            this.textBox6.Width = 1F;

            this.textBox7.DataField = "= \"Total \" + ReceptorRfc";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 2.09F;
            this.textBox7.MultiLine = false;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; white-s" +
                "pace: nowrap; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0.05F;
            this.textBox7.Width = 1.543F;

            this.line1.Height = 0F;
            this.line1.Left = 5.434F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.01F;
            this.line1.Width = 1F;
            this.line1.X1 = 6.434F;
            this.line1.X2 = 5.434F;
            this.line1.Y1 = 0.01F;
            this.line1.Y2 = 0.01F;

            this.line2.Height = 0F;
            this.line2.Left = 5.434F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.03F;
            this.line2.Width = 1F;
            this.line2.X1 = 6.434F;
            this.line2.X2 = 5.434F;
            this.line2.Y1 = 0.03F;
            this.line2.Y2 = 0.03F;

            this.line3.Height = 0F;
            this.line3.Left = 4.818F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.01F;
            this.line3.Width = 0.5960002F;
            this.line3.X1 = 5.414F;
            this.line3.X2 = 4.818F;
            this.line3.Y1 = 0.01F;
            this.line3.Y2 = 0.01F;

            this.line4.Height = 0F;
            this.line4.Left = 4.818F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0.03000001F;
            this.line4.Width = 0.5960002F;
            this.line4.X1 = 5.414F;
            this.line4.X2 = 4.818F;
            this.line4.Y1 = 0.03000001F;
            this.line4.Y2 = 0.03000001F;


            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.285252F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupHeader2);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: " +
                        "normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: i" +
                        "talic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptRecibosElectronicosPagos_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.txt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
