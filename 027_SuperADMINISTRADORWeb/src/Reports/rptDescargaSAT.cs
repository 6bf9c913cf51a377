/*
 * Renders a list of VelleLio.CFD.Core.Comprobante records as an ActiveReports report, one detail
 * row per record, with footer sums and extra tax lines. The constructor picks one of two layouts:
 * with totales false, the row text is bold and each row holds a subreport of that record's
 * Conceptos; with totales true, the subreport is hidden and rows are compact. The engine calls
 * detail_Format once per row and groupFooterEtiquetas_Format for the footer. Both handlers share
 * lista, cast from DataSource on first use, and detail_Format uses the counter i to find the
 * record for the current row.
 */
using System;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
    public class rptDescargaSAT : DataDynamics.ActiveReports.ActiveReport
    {
        #region ActiveReport Designer generated code
        /// <summary>
        /// Layout mode fixed by the constructor; true means the totals-only layout without the
        /// concept subreport.
        /// </summary>
        private bool _totales = false;
        /// <summary>
        /// Position in lista of the row being formatted; it rises by one on every detail_Format
        /// call, so it stays matched to the data only if the engine formats each record once and in
        /// order.
        /// </summary>
        private int i = 0;
        /// <summary>
        /// Starts empty and is replaced by the DataSource list the first time a Format handler
        /// finds it empty; an empty DataSource is therefore cast again on every call.
        /// </summary>
        System.Collections.Generic.IList<VelleLio.CFD.Core.Comprobante> lista = new System.Collections.Generic.List<VelleLio.CFD.Core.Comprobante>();
        public rptDescargaSAT(bool totales)
        {
            InitializeComponent();
            _totales = totales;

            // In the detailed layout the row and header sections are made taller to fit the
            // subreport and the second header row of concept headings.
            if (!totales)
            {
                this.txt1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
                this.txt10.Font = this.txt1.Font;
                this.txt9.Font = this.txt1.Font;
                this.txt8.Font = this.txt1.Font;
                this.txt7.Font = this.txt1.Font;
                this.txt6.Font = this.txt1.Font;
                this.txt5.Font = this.txt1.Font;
                this.txt4.Font = this.txt1.Font;
                this.txt3.Font = this.txt1.Font;
                this.txt2.Font = this.txt1.Font;
                this.txt1.Font = this.txt1.Font;
                this.detail.Height = .25f;
                this.groupEtiquetas.Height = .302f;
                subRptDetalle.Visible = true;
            }
            else
            {
                this.subRptDetalle.Visible = false;
            }
        }
        /// <summary>
        /// Formats one detail row: it blanks a zero "other taxes" value, binds a fresh concept
        /// subreport to the current record and sets the row height from that record's
        /// TotalOtrosImpuestos.
        /// </summary>
        private void detail_Format(object sender, System.EventArgs eArgs)
        {
            // Compares the formatted text, so this only works while txt8's OutputFormat turns zero
            // into exactly "0.00".
            if (this.txt8.Text == "0.00")
            {
                this.txt8.Text = "";
            }
            if (this.lista.Count == 0)
            {
                // Throws InvalidCastException if DataSource is not an IList of Comprobante.
                this.lista = (System.Collections.Generic.IList<VelleLio.CFD.Core.Comprobante>)this.DataSource;
            }
            // Once i is past the end of the list, the row is left unchanged, but i still
            // increases.
            if (i < this.lista.Count)
            {
                // A new subreport instance is made for every row, so no concept rows carry over
                // from the previous record.
                subrptDetalleDescargaSAT subRpt = new subrptDetalleDescargaSAT();
                subRpt.DataSource = this.lista[i].Conceptos;
                this.subRptDetalle.Report = (DataDynamics.ActiveReports.ActiveReport)subRpt;

                VelleLio.CFD.Core.Comprobante comprobante = this.lista[i];


                // Detailed layout with other taxes gives 0.344; totals layout gives 0.313 with
                // other taxes or 0.136 without. A detailed row with zero, or a negative value,
                // matches no branch and keeps the height last set on the section.
                if (comprobante.TotalOtrosImpuestos > 0 && !_totales)
                {
                    this.detail.Height = .344f;
                }
                if (comprobante.TotalOtrosImpuestos > 0 && _totales)
                {
                    this.detail.Height = .313f;
                }
                else if (comprobante.TotalOtrosImpuestos == 0 && _totales)
                {
                    this.detail.Height = .136f;
                }
            }
            i++;
        }
        /// <summary>
        /// Builds the footer from sums over the whole lista rather than the engine's summaries: an
        /// overall IVA percentage, plus one label line and one amount line for each extra tax total
        /// above zero.
        /// </summary>
        private void groupFooterEtiquetas_Format(object sender, System.EventArgs eArgs)
        {
            if (this.lista.Count == 0)
            {
                this.lista = (System.Collections.Generic.IList<VelleLio.CFD.Core.Comprobante>)this.DataSource;
            }

            var subtotalaGrabar = this.lista.Sum(P => P.SubTotalQueGravaIVA);
            var ivaTotal = this.lista.Sum(P => P.TotalImporteIva);

            if (subtotalaGrabar > 0)
            {
                // Example: an ivaTotal of 160 over a subtotalaGrabar of 1000 gives 16.00%.
                this.txtPorcentajeIvaConcepto.Text = Math.Round((ivaTotal / subtotalaGrabar) * 100, 2).ToString("0.00") + "%";
            }
            else
            {
                // Avoids dividing by zero when no record has a taxed subtotal.
                this.txtPorcentajeIvaConcepto.Text = "0.00%";
            }

            var totalimporteIEPS = this.lista.Sum(P => P.TotalImporteIEPS);
            var totalimporteIEPSGas = this.lista.Sum(P => P.TotalImporteIEPSGasolina);
            var totalimporteTasaCero = this.lista.Sum(P => P.TotalImporteTasaCeroExcento);
            var totalimporteTua = this.lista.Sum(P => P.ImporteTua);
            var totalimporteImpLoc = this.lista.Sum(P => P.ImporteImpuestoLocalTrasladado);
            var totalimporteIvaRetenido = this.lista.Sum(P => P.TotalImporteIVARetenido);
            var totalimporteIsrRetenido = this.lista.Sum(P => P.TotalImporteISRRetenido);

            // Labels and amounts are appended in pairs, so line n of each textbox belongs
            // together. Retained ISR and IVA amounts are shown with a leading minus.
            string totales = "";
            string etiquetas = "";
            if (totalimporteTasaCero > 0)
            {
                etiquetas += "Subtotal Tasa 0/Exento:\n";
                totales += totalimporteTasaCero.ToString("#,##0.00") + "\n";
            }
            if (totalimporteTua > 0)
            {
                etiquetas += "TUA:\n";

                totales += totalimporteTua.ToString("#,##0.00") + "\n";
            }
            if (totalimporteIEPSGas > 0)
            {
                etiquetas += "IEPS Gasolina:\n";
                totales += totalimporteIEPSGas.ToString("#,##0.00") + "\n";

            }
            if (totalimporteIEPS > 0)
            {
                etiquetas += "IEPS Desglosado:\n";
                totales += totalimporteIEPS.ToString("#,##0.00") + "\n";

            }
            if (totalimporteIsrRetenido > 0)
            {
                etiquetas += "ISR Retenido: \n";
                totales += "-" + totalimporteIsrRetenido.ToString("#,##0.00") + "\n";
            }
            if (totalimporteIvaRetenido > 0)
            {
                etiquetas += "IVA Retenido: \n";
                totales += "-" + totalimporteIvaRetenido.ToString("#,##0.00") + "\n";
            }
            if (totalimporteImpLoc > 0)
            {
                etiquetas += "Impuesto Local Trasladado:\n";
                totales += totalimporteImpLoc.ToString("#,##0.00") + "\n";

            }

            if (!string.IsNullOrEmpty(totales))
            {
                this.txtTotalesOtrosUsuario.Visible = true;
                // Removes the final newline from the amounts only; the label text keeps its
                // trailing newline.
                totales = totales.Substring(0, totales.Length - 1);
                this.txtusuariootrosetiqueta.Text = etiquetas;
                this.txtusuariootrosetiqueta.Visible = true;
                this.txtTotalesOtrosUsuario.Text = totales;
            }
            else
            {
                // With no extra totals, both textboxes are emptied and hidden so the footer shows
                // no blank lines.
                this.txtTotalesOtrosUsuario.Text = "";
                this.txtTotalesOtrosUsuario.Visible = false;
                this.txtusuariootrosetiqueta.Visible = false;
                this.txtusuariootrosetiqueta.Text = "";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout: column positions, the DataField bindings (some are expressions such
        /// as "= Serie + Folio"), grand-total summaries over groupEtiquetas, and the two Format
        /// handlers. Sections are added in print order, from page header through to page footer.
        /// </summary>
        private void InitializeComponent()
        {
           System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDescargaSAT));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txt1 = new DataDynamics.ActiveReports.TextBox();
			this.txt3 = new DataDynamics.ActiveReports.TextBox();
			this.txt2 = new DataDynamics.ActiveReports.TextBox();
			this.txt4 = new DataDynamics.ActiveReports.TextBox();
			this.txt5 = new DataDynamics.ActiveReports.TextBox();
			this.txt9 = new DataDynamics.ActiveReports.TextBox();
			this.txt7 = new DataDynamics.ActiveReports.TextBox();
			this.txt10 = new DataDynamics.ActiveReports.TextBox();
			this.txt6 = new DataDynamics.ActiveReports.TextBox();
			this.txt8 = new DataDynamics.ActiveReports.TextBox();
			this.subRptDetalle = new DataDynamics.ActiveReports.SubReport();
			this.txtDesglose = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.txtusuariootrosetiqueta = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalesOtrosUsuario = new DataDynamics.ActiveReports.TextBox();
			this.txtPorcentajeIvaConcepto = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			((System.ComponentModel.ISupportInitialize)(this.txt1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDesglose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtusuariootrosetiqueta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalesOtrosUsuario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeIvaConcepto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Height = 0F;
			this.pageHeader.Name = "pageHeader";
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txt1,
            this.txt3,
            this.txt2,
            this.txt4,
            this.txt5,
            this.txt9,
            this.txt7,
            this.txt10,
            this.txt6,
            this.txt8,
            this.subRptDetalle,
            this.txtDesglose});
			this.detail.Height = 0.9584167F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// txt1
			// 
			this.txt1.DataField = "Emisor.Rfc";
			this.txt1.Height = 0.13F;
			this.txt1.Left = 0F;
			this.txt1.Name = "txt1";
			this.txt1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txt1.Text = "AAA010101AAA";
			this.txt1.Top = 0F;
			this.txt1.Width = 1.093F;
			// 
			// txt3
			// 
			this.txt3.DataField = "= Serie + Folio";
			this.txt3.Height = 0.13F;
			this.txt3.Left = 2.356F;
			this.txt3.Name = "txt3";
			this.txt3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; whi" +
    "te-space: nowrap; ddo-char-set: 1";
			this.txt3.Text = null;
			this.txt3.Top = 0F;
			this.txt3.Width = 0.841F;
			// 
			// txt2
			// 
			this.txt2.DataField = "Receptor.Rfc";
			this.txt2.Height = 0.13F;
			this.txt2.Left = 1.133F;
			this.txt2.Name = "txt2";
			this.txt2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txt2.Text = null;
			this.txt2.Top = 0F;
			this.txt2.Width = 1.193F;
			// 
			// txt4
			// 
			this.txt4.DataField = "Fecha";
			this.txt4.Height = 0.13F;
			this.txt4.Left = 3.217F;
			this.txt4.Name = "txt4";
			this.txt4.OutputFormat = resources.GetString("txt4.OutputFormat");
			this.txt4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.txt4.Text = null;
			this.txt4.Top = 0F;
			this.txt4.Width = 1.138F;
			// 
			// txt5
			// 
			this.txt5.DataField = "TipoDeComprobante";
			this.txt5.Height = 0.13F;
			this.txt5.Left = 4.385F;
			this.txt5.Name = "txt5";
			this.txt5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txt5.Text = null;
			this.txt5.Top = 0F;
			this.txt5.Width = 0.5599999F;
			// 
			// txt9
			// 
			this.txt9.DataField = "Total";
			this.txt9.Height = 0.13F;
			this.txt9.Left = 7.587F;
			this.txt9.Name = "txt9";
			this.txt9.OutputFormat = resources.GetString("txt9.OutputFormat");
			this.txt9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txt9.Text = null;
			this.txt9.Top = 0F;
			this.txt9.Width = 0.848F;
			// 
			// txt7
			// 
			this.txt7.DataField = "= TotalImporteIva + IvaTerceros";
			this.txt7.Height = 0.13F;
			this.txt7.Left = 5.915999F;
			this.txt7.Name = "txt7";
			this.txt7.OutputFormat = resources.GetString("txt7.OutputFormat");
			this.txt7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txt7.Text = null;
			this.txt7.Top = 1.862645E-09F;
			this.txt7.Width = 0.6300011F;
			// 
			// txt10
			// 
			this.txt10.DataField = "UUID";
			this.txt10.Height = 0.13F;
			this.txt10.Left = 8.475F;
			this.txt10.Name = "txt10";
			this.txt10.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txt10.Text = null;
			this.txt10.Top = 0F;
			this.txt10.Width = 3.011F;
			// 
			// txt6
			// 
			this.txt6.DataField = "SubTotalQueGravaIVA";
			this.txt6.Height = 0.13F;
			this.txt6.Left = 4.974999F;
			this.txt6.Name = "txt6";
			this.txt6.OutputFormat = resources.GetString("txt6.OutputFormat");
			this.txt6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txt6.Text = null;
			this.txt6.Top = 0F;
			this.txt6.Width = 0.9109998F;
			// 
			// txt8
			// 
			this.txt8.DataField = "TotalOtrosImpuestos";
			this.txt8.Height = 0.13F;
			this.txt8.Left = 6.586F;
			this.txt8.Name = "txt8";
			this.txt8.OutputFormat = resources.GetString("txt8.OutputFormat");
			this.txt8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txt8.Text = null;
			this.txt8.Top = 1.862645E-09F;
			this.txt8.Width = 0.9810004F;
			// 
			// subRptDetalle
			// 
			this.subRptDetalle.CloseBorder = false;
			this.subRptDetalle.Height = 0.02299999F;
			this.subRptDetalle.Left = 1.133F;
			this.subRptDetalle.Name = "subRptDetalle";
			this.subRptDetalle.Report = null;
			this.subRptDetalle.ReportName = "subRptDetalle";
			this.subRptDetalle.Top = 0.31F;
			this.subRptDetalle.Width = 8.435F;
			// 
			// txtDesglose
			// 
			this.txtDesglose.DataField = "DesgloseOtrosImpuestos";
			this.txtDesglose.Height = 0.14F;
			this.txtDesglose.Left = 4.736F;
			this.txtDesglose.Name = "txtDesglose";
			this.txtDesglose.OutputFormat = resources.GetString("txtDesglose.OutputFormat");
			this.txtDesglose.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtDesglose.Text = null;
			this.txtDesglose.Top = 0.15F;
			this.txtDesglose.Width = 2.831F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupEtiquetas
			// 
			this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox1,
            this.textBox3,
            this.textBox5,
            this.textBox7,
            this.textBox2,
            this.textBox6,
            this.textBox21,
            this.textBox24,
            this.textBox4,
            this.textBox9,
            this.textBox10,
            this.textBox11,
            this.textBox12,
            this.textBox13});
			this.groupEtiquetas.Height = 0.4791667F;
			this.groupEtiquetas.Name = "groupEtiquetas";
			this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			// 
			// textBox8
			// 
			this.textBox8.Height = 0.13F;
			this.textBox8.Left = 0F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.textBox8.Text = "R.F.C. Emisor";
			this.textBox8.Top = 0F;
			this.textBox8.Width = 1.093F;
			// 
			// textBox1
			// 
			this.textBox1.Height = 0.13F;
			this.textBox1.Left = 2.356F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox1.Text = "Serie y Folio";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.841F;
			// 
			// textBox3
			// 
			this.textBox3.Height = 0.13F;
			this.textBox3.Left = 3.217F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.textBox3.Text = "Fecha y Hora";
			this.textBox3.Top = 0F;
			this.textBox3.Width = 1.138F;
			// 
			// textBox5
			// 
			this.textBox5.Height = 0.13F;
			this.textBox5.Left = 5.916F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.textBox5.Text = "IVA";
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.6300003F;
			// 
			// textBox7
			// 
			this.textBox7.Height = 0.13F;
			this.textBox7.Left = 4.385F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.textBox7.Text = "Efecto";
			this.textBox7.Top = 0F;
			this.textBox7.Width = 0.5599999F;
			// 
			// textBox2
			// 
			this.textBox2.Height = 0.13F;
			this.textBox2.Left = 1.133F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.textBox2.Text = "R.F.C. Receptor";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 1.193F;
			// 
			// textBox6
			// 
			this.textBox6.Height = 0.13F;
			this.textBox6.Left = 8.475002F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.textBox6.Text = "UUID";
			this.textBox6.Top = 0F;
			this.textBox6.Width = 3.011F;
			// 
			// textBox21
			// 
			this.textBox21.Height = 0.13F;
			this.textBox21.Left = 4.975F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox21.Text = "Subtotal";
			this.textBox21.Top = 0F;
			this.textBox21.Width = 0.9109998F;
			// 
			// textBox24
			// 
			this.textBox24.Height = 0.13F;
			this.textBox24.Left = 7.587001F;
			this.textBox24.Name = "textBox24";
			this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox24.Text = "Total";
			this.textBox24.Top = 0F;
			this.textBox24.Width = 0.848F;
			// 
			// textBox4
			// 
			this.textBox4.Height = 0.13F;
			this.textBox4.Left = 6.586F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox4.Text = "Otros";
			this.textBox4.Top = 0F;
			this.textBox4.Width = 0.9810004F;
			// 
			// textBox9
			// 
			this.textBox9.Height = 0.13F;
			this.textBox9.Left = 1.403F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.textBox9.Text = "Descripción";
			this.textBox9.Top = 0.15F;
			this.textBox9.Width = 1.974F;
			// 
			// textBox10
			// 
			this.textBox10.Height = 0.13F;
			this.textBox10.Left = 3.407F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox10.Text = "Cantidad";
			this.textBox10.Top = 0.15F;
			this.textBox10.Width = 0.609F;
			// 
			// textBox11
			// 
			this.textBox11.Height = 0.13F;
			this.textBox11.Left = 4.066001F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.textBox11.Text = "Unidad";
			this.textBox11.Top = 0.15F;
			this.textBox11.Width = 0.917F;
			// 
			// textBox12
			// 
			this.textBox12.Height = 0.13F;
			this.textBox12.Left = 5.13F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox12.Text = "Valor Unitario";
			this.textBox12.Top = 0.15F;
			this.textBox12.Width = 0.756F;
			// 
			// textBox13
			// 
			this.textBox13.Height = 0.13F;
			this.textBox13.Left = 7.587F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox13.Text = "Importe";
			this.textBox13.Top = 0.15F;
			this.textBox13.Width = 0.848F;
			// 
			// groupFooterEtiquetas
			// 
			this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox17,
            this.textBox18,
            this.textBox19,
            this.textBox20,
            this.textBox23,
            this.textBox26,
            this.txtusuariootrosetiqueta,
            this.txtTotalesOtrosUsuario,
            this.txtPorcentajeIvaConcepto});
			this.groupFooterEtiquetas.Height = 0.4583334F;
			this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
			this.groupFooterEtiquetas.Format += new System.EventHandler(this.groupFooterEtiquetas_Format);
			// 
			// textBox17
			// 
			this.textBox17.DataField = "Total";
			this.textBox17.Height = 0.13F;
			this.textBox17.Left = 7.587F;
			this.textBox17.Name = "textBox17";
			this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
			this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox17.SummaryGroup = "groupEtiquetas";
			this.textBox17.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox17.Text = null;
			this.textBox17.Top = 0F;
			this.textBox17.Width = 0.8479991F;
			// 
			// textBox18
			// 
			this.textBox18.DataField = "TotalImporteIva";
			this.textBox18.Height = 0.13F;
			this.textBox18.Left = 5.915999F;
			this.textBox18.Name = "textBox18";
			this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
			this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox18.SummaryGroup = "groupEtiquetas";
			this.textBox18.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox18.Text = null;
			this.textBox18.Top = 0F;
			this.textBox18.Width = 0.6300009F;
			// 
			// textBox19
			// 
			this.textBox19.Height = 0.13F;
			this.textBox19.Left = 3.207F;
			this.textBox19.Name = "textBox19";
			this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox19.Text = "Registros:     ";
			this.textBox19.Top = 0F;
			this.textBox19.Width = 1.138F;
			// 
			// textBox20
			// 
			this.textBox20.DataField = "UUID";
			this.textBox20.DistinctField = "UUID";
			this.textBox20.Height = 0.13F;
			this.textBox20.Left = 4.385F;
			this.textBox20.Name = "textBox20";
			this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
			this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox20.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox20.SummaryGroup = "groupEtiquetas";
			this.textBox20.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox20.Text = null;
			this.textBox20.Top = 0F;
			this.textBox20.Width = 0.5599998F;
			// 
			// textBox23
			// 
			this.textBox23.DataField = "SubTotalQueGravaIVA";
			this.textBox23.Height = 0.13F;
			this.textBox23.Left = 4.975F;
			this.textBox23.Name = "textBox23";
			this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
			this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox23.SummaryGroup = "groupEtiquetas";
			this.textBox23.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
			this.textBox23.Text = null;
			this.textBox23.Top = 0F;
			this.textBox23.Width = 0.9109998F;
			// 
			// textBox26
			// 
			this.textBox26.DataField = "TotalOtrosImpuestos";
			this.textBox26.Height = 0.13F;
			this.textBox26.Left = 6.586F;
			this.textBox26.Name = "textBox26";
			this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
			this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox26.SummaryGroup = "groupEtiquetas";
			this.textBox26.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox26.Text = null;
			this.textBox26.Top = 0F;
			this.textBox26.Width = 0.9810004F;
			// 
			// txtusuariootrosetiqueta
			// 
			this.txtusuariootrosetiqueta.Height = 0.14F;
			this.txtusuariootrosetiqueta.Left = 3.197F;
			this.txtusuariootrosetiqueta.Name = "txtusuariootrosetiqueta";
			this.txtusuariootrosetiqueta.OutputFormat = resources.GetString("txtusuariootrosetiqueta.OutputFormat");
			this.txtusuariootrosetiqueta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtusuariootrosetiqueta.Text = null;
			this.txtusuariootrosetiqueta.Top = 0.3F;
			this.txtusuariootrosetiqueta.Width = 3.339F;
			// 
			// txtTotalesOtrosUsuario
			// 
			this.txtTotalesOtrosUsuario.Height = 0.14F;
			this.txtTotalesOtrosUsuario.Left = 6.576F;
			this.txtTotalesOtrosUsuario.Name = "txtTotalesOtrosUsuario";
			this.txtTotalesOtrosUsuario.OutputFormat = resources.GetString("txtTotalesOtrosUsuario.OutputFormat");
			this.txtTotalesOtrosUsuario.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtTotalesOtrosUsuario.Text = null;
			this.txtTotalesOtrosUsuario.Top = 0.3F;
			this.txtTotalesOtrosUsuario.Width = 0.9809995F;
			// 
			// txtPorcentajeIvaConcepto
			// 
			this.txtPorcentajeIvaConcepto.Height = 0.14F;
			this.txtPorcentajeIvaConcepto.Left = 5.916F;
			this.txtPorcentajeIvaConcepto.MultiLine = false;
			this.txtPorcentajeIvaConcepto.Name = "txtPorcentajeIvaConcepto";
			this.txtPorcentajeIvaConcepto.OutputFormat = resources.GetString("txtPorcentajeIvaConcepto.OutputFormat");
			this.txtPorcentajeIvaConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtPorcentajeIvaConcepto.Text = "0.00";
			this.txtPorcentajeIvaConcepto.Top = 0.15F;
			this.txtPorcentajeIvaConcepto.Width = 0.6299999F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Height = 0F;
			this.groupHeader1.Name = "groupHeader1";
			// 
			// groupFooter1
			// 
			this.groupFooter1.Height = 0F;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// rptDescargaSAT
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 11.57292F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.groupEtiquetas);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterEtiquetas);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: nor" +
            "mal; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: itali" +
            "c", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.txt1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDesglose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtusuariootrosetiqueta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalesOtrosUsuario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeIvaConcepto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        /// <summary>
        /// Controls and sections created by InitializeComponent. The constructor and the Format
        /// handlers change the txt*, subRptDetalle and footer textbox fields at run time.
        /// </summary>
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox txt1;
        private DataDynamics.ActiveReports.TextBox txt3;
        private DataDynamics.ActiveReports.TextBox txt2;
        private DataDynamics.ActiveReports.TextBox txt4;
        private DataDynamics.ActiveReports.TextBox txt5;
        private DataDynamics.ActiveReports.TextBox txt9;
        private DataDynamics.ActiveReports.TextBox txt7;
        private DataDynamics.ActiveReports.TextBox txt10;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox txt6;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox txt8;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.SubReport subRptDetalle;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox txtDesglose;
        private DataDynamics.ActiveReports.TextBox txtusuariootrosetiqueta;
        private DataDynamics.ActiveReports.TextBox txtTotalesOtrosUsuario;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox txtPorcentajeIvaConcepto;
    }
}
