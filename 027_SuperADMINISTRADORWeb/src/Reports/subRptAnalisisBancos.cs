/*
 * Lays out a bank-by-bank analysis subreport: rows carry a concept and amounts for five banks plus
 * a total, grouped by the NombreSucursal field, with a per-group subtotal and a report-wide grand
 * total of the Total field. While each detail row is formatted, the visible amount boxes are
 * filled from hidden twins bound to the same fields, and zero amounts are shown blank. When the
 * outer footer is formatted, the whole DataSource list is split on whether Concepto contains
 * "tarjeta", and each bank column and the total are summed for both halves.
 */
using System;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Must be given a List&lt;Core.AnalisisBancosDetalle&gt; as DataSource, because the outer
	/// footer handler casts DataSource to that type.
	/// </summary>
	public class subRptAnalisisBancos : DataDynamics.ActiveReports.ActiveReport
	{
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.TextBox txtBanamex;
		private DataDynamics.ActiveReports.TextBox txtSantander;
		private DataDynamics.ActiveReports.TextBox txtBanorte;
		private DataDynamics.ActiveReports.TextBox txtBancomer;
		private DataDynamics.ActiveReports.TextBox txtHsbc;
		private DataDynamics.ActiveReports.TextBox txtTotal;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.Label label1;
		private DataDynamics.ActiveReports.Label label2;
		private DataDynamics.ActiveReports.Label label3;
		private DataDynamics.ActiveReports.Label label4;
		private DataDynamics.ActiveReports.Label label5;
		private DataDynamics.ActiveReports.Label label6;
		/// <summary>
		/// Hidden (Visible = false) copies of the bank columns, bound to the same data fields;
		/// detail_Format reads its numbers from these rather than from the visible boxes it
		/// rewrites.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtVBanamex;
		private DataDynamics.ActiveReports.TextBox txtVSantander;
		private DataDynamics.ActiveReports.TextBox txtVBanorte;
		private DataDynamics.ActiveReports.TextBox txtVBancomer;
		private DataDynamics.ActiveReports.TextBox txtVHsbc;
		private DataDynamics.ActiveReports.TextBox txtVTotal;
		private DataDynamics.ActiveReports.GroupHeader groupHeader2;
		private DataDynamics.ActiveReports.GroupFooter groupFooter2;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.Line line1;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.Line line2;
		private DataDynamics.ActiveReports.Line line3;
		private DataDynamics.ActiveReports.GroupHeader groupHeader3;
		private DataDynamics.ActiveReports.GroupFooter groupFooter3;
		private DataDynamics.ActiveReports.Line line4;
		private DataDynamics.ActiveReports.TextBox textBox11;
		/// <summary>
		/// Footer summary cells: txt1 to txt6 hold the non-"tarjeta" sums and txt11 to txt66 the
		/// "tarjeta" sums, placed under the same columns as the matching bank headers.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txt1;
		private DataDynamics.ActiveReports.TextBox txt11;
		private DataDynamics.ActiveReports.TextBox txt2;
		private DataDynamics.ActiveReports.TextBox txt22;
		private DataDynamics.ActiveReports.TextBox txt3;
		private DataDynamics.ActiveReports.TextBox txt33;
		private DataDynamics.ActiveReports.TextBox txt4;
		private DataDynamics.ActiveReports.TextBox txt44;
		private DataDynamics.ActiveReports.TextBox txt5;
		private DataDynamics.ActiveReports.TextBox txt55;
		private DataDynamics.ActiveReports.TextBox txt6;
		private DataDynamics.ActiveReports.TextBox txt66;
		private DataDynamics.ActiveReports.Line line5;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// Builds sections, binds fields and wires the two Format handlers; the order of
		/// Sections.Add sets the nesting, so groupHeader2/groupFooter2 (per NombreSucursal) sit
		/// inside groupHeader3/groupFooter3.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(subRptAnalisisBancos));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtBanamex = new DataDynamics.ActiveReports.TextBox();
			this.txtSantander = new DataDynamics.ActiveReports.TextBox();
			this.txtBanorte = new DataDynamics.ActiveReports.TextBox();
			this.txtBancomer = new DataDynamics.ActiveReports.TextBox();
			this.txtHsbc = new DataDynamics.ActiveReports.TextBox();
			this.txtTotal = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.txtVBanamex = new DataDynamics.ActiveReports.TextBox();
			this.txtVSantander = new DataDynamics.ActiveReports.TextBox();
			this.txtVBanorte = new DataDynamics.ActiveReports.TextBox();
			this.txtVBancomer = new DataDynamics.ActiveReports.TextBox();
			this.txtVHsbc = new DataDynamics.ActiveReports.TextBox();
			this.txtVTotal = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.label1 = new DataDynamics.ActiveReports.Label();
			this.label2 = new DataDynamics.ActiveReports.Label();
			this.label3 = new DataDynamics.ActiveReports.Label();
			this.label4 = new DataDynamics.ActiveReports.Label();
			this.label5 = new DataDynamics.ActiveReports.Label();
			this.label6 = new DataDynamics.ActiveReports.Label();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeader2 = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.line4 = new DataDynamics.ActiveReports.Line();
			this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.line5 = new DataDynamics.ActiveReports.Line();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.line2 = new DataDynamics.ActiveReports.Line();
			this.line3 = new DataDynamics.ActiveReports.Line();
			this.groupHeader3 = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooter3 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.txt1 = new DataDynamics.ActiveReports.TextBox();
			this.txt11 = new DataDynamics.ActiveReports.TextBox();
			this.txt2 = new DataDynamics.ActiveReports.TextBox();
			this.txt22 = new DataDynamics.ActiveReports.TextBox();
			this.txt3 = new DataDynamics.ActiveReports.TextBox();
			this.txt33 = new DataDynamics.ActiveReports.TextBox();
			this.txt4 = new DataDynamics.ActiveReports.TextBox();
			this.txt44 = new DataDynamics.ActiveReports.TextBox();
			this.txt5 = new DataDynamics.ActiveReports.TextBox();
			this.txt55 = new DataDynamics.ActiveReports.TextBox();
			this.txt6 = new DataDynamics.ActiveReports.TextBox();
			this.txt66 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtBanamex)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSantander)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBanorte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBancomer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHsbc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVBanamex)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVSantander)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVBanorte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVBancomer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVHsbc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt44)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt55)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt66)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.CanShrink = true;
			this.pageHeader.Height = 0F;
			this.pageHeader.Name = "pageHeader";
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtBanamex,
            this.txtSantander,
            this.txtBanorte,
            this.txtBancomer,
            this.txtHsbc,
            this.txtTotal,
            this.textBox12,
            this.txtVBanamex,
            this.txtVSantander,
            this.txtVBanorte,
            this.txtVBancomer,
            this.txtVHsbc,
            this.txtVTotal});
			this.detail.Height = 0.1391667F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// txtBanamex
			// 
			this.txtBanamex.DataField = "Banamex";
			this.txtBanamex.Height = 0.122F;
			this.txtBanamex.Left = 1.333F;
			this.txtBanamex.Name = "txtBanamex";
			this.txtBanamex.OutputFormat = resources.GetString("txtBanamex.OutputFormat");
			this.txtBanamex.Style = "font-size: 7pt; text-align: right; white-space: nowrap";
			this.txtBanamex.Text = null;
			this.txtBanamex.Top = 0F;
			this.txtBanamex.Width = 0.8950002F;
			// 
			// txtSantander
			// 
			this.txtSantander.DataField = "Santander";
			this.txtSantander.Height = 0.122F;
			this.txtSantander.Left = 2.248F;
			this.txtSantander.Name = "txtSantander";
			this.txtSantander.OutputFormat = resources.GetString("txtSantander.OutputFormat");
			this.txtSantander.Style = "font-size: 7pt; text-align: right; white-space: nowrap";
			this.txtSantander.Text = null;
			this.txtSantander.Top = 0F;
			this.txtSantander.Width = 0.9449999F;
			// 
			// txtBanorte
			// 
			this.txtBanorte.DataField = "Banorte";
			this.txtBanorte.Height = 0.122F;
			this.txtBanorte.Left = 3.213F;
			this.txtBanorte.Name = "txtBanorte";
			this.txtBanorte.OutputFormat = resources.GetString("txtBanorte.OutputFormat");
			this.txtBanorte.Style = "font-size: 7pt; text-align: right; white-space: nowrap";
			this.txtBanorte.Text = null;
			this.txtBanorte.Top = 0F;
			this.txtBanorte.Width = 0.945F;
			// 
			// txtBancomer
			// 
			this.txtBancomer.DataField = "v";
			this.txtBancomer.Height = 0.122F;
			this.txtBancomer.Left = 4.178F;
			this.txtBancomer.Name = "txtBancomer";
			this.txtBancomer.OutputFormat = resources.GetString("txtBancomer.OutputFormat");
			this.txtBancomer.Style = "font-size: 7pt; text-align: right; white-space: nowrap";
			this.txtBancomer.Text = null;
			this.txtBancomer.Top = 0F;
			this.txtBancomer.Width = 0.9450002F;
			// 
			// txtHsbc
			// 
			this.txtHsbc.DataField = "Hsbc";
			this.txtHsbc.Height = 0.122F;
			this.txtHsbc.Left = 5.133F;
			this.txtHsbc.Name = "txtHsbc";
			this.txtHsbc.OutputFormat = resources.GetString("txtHsbc.OutputFormat");
			this.txtHsbc.Style = "font-size: 7pt; text-align: right; white-space: nowrap";
			this.txtHsbc.Text = null;
			this.txtHsbc.Top = 0F;
			this.txtHsbc.Width = 0.9449998F;
			// 
			// txtTotal
			// 
			this.txtTotal.DataField = "Total";
			this.txtTotal.Height = 0.122F;
			this.txtTotal.Left = 6.108F;
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.OutputFormat = resources.GetString("txtTotal.OutputFormat");
			this.txtTotal.Style = "font-size: 7pt; text-align: right; white-space: nowrap";
			this.txtTotal.Text = null;
			this.txtTotal.Top = 0F;
			this.txtTotal.Width = 0.9450001F;
			// 
			// textBox12
			// 
			this.textBox12.DataField = "Concepto";
			this.textBox12.Height = 0.122F;
			this.textBox12.Left = 0F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-size: 7pt; font-weight: normal; white-space: nowrap";
			this.textBox12.Text = null;
			this.textBox12.Top = 0F;
			this.textBox12.Width = 1.303F;
			// 
			// txtVBanamex
			// 
			this.txtVBanamex.DataField = "Banamex";
			this.txtVBanamex.Height = 0.152F;
			this.txtVBanamex.Left = 1.784F;
			this.txtVBanamex.Name = "txtVBanamex";
			this.txtVBanamex.OutputFormat = resources.GetString("txtVBanamex.OutputFormat");
			this.txtVBanamex.Style = "font-size: 8pt; text-align: right; white-space: nowrap";
			this.txtVBanamex.Text = null;
			this.txtVBanamex.Top = 0.735F;
			this.txtVBanamex.Visible = false;
			this.txtVBanamex.Width = 1.125F;
			// 
			// txtVSantander
			// 
			this.txtVSantander.DataField = "Santander";
			this.txtVSantander.Height = 0.152F;
			this.txtVSantander.Left = 2.984F;
			this.txtVSantander.Name = "txtVSantander";
			this.txtVSantander.OutputFormat = resources.GetString("txtVSantander.OutputFormat");
			this.txtVSantander.Style = "font-size: 8pt; text-align: right; white-space: nowrap";
			this.txtVSantander.Text = null;
			this.txtVSantander.Top = 0.735F;
			this.txtVSantander.Visible = false;
			this.txtVSantander.Width = 1.142F;
			// 
			// txtVBanorte
			// 
			this.txtVBanorte.DataField = "Banorte";
			this.txtVBanorte.Height = 0.152F;
			this.txtVBanorte.Left = 4.126F;
			this.txtVBanorte.Name = "txtVBanorte";
			this.txtVBanorte.OutputFormat = resources.GetString("txtVBanorte.OutputFormat");
			this.txtVBanorte.Style = "font-size: 8pt; text-align: right; white-space: nowrap";
			this.txtVBanorte.Text = null;
			this.txtVBanorte.Top = 0.735F;
			this.txtVBanorte.Visible = false;
			this.txtVBanorte.Width = 1F;
			// 
			// txtVBancomer
			// 
			this.txtVBancomer.DataField = "Bancomer";
			this.txtVBancomer.Height = 0.152F;
			this.txtVBancomer.Left = 5.185F;
			this.txtVBancomer.Name = "txtVBancomer";
			this.txtVBancomer.OutputFormat = resources.GetString("txtVBancomer.OutputFormat");
			this.txtVBancomer.Style = "font-size: 8pt; text-align: right; white-space: nowrap";
			this.txtVBancomer.Text = null;
			this.txtVBancomer.Top = 0.735F;
			this.txtVBancomer.Visible = false;
			this.txtVBancomer.Width = 1.075F;
			// 
			// txtVHsbc
			// 
			this.txtVHsbc.DataField = "Hsbc";
			this.txtVHsbc.Height = 0.152F;
			this.txtVHsbc.Left = 6.335001F;
			this.txtVHsbc.Name = "txtVHsbc";
			this.txtVHsbc.OutputFormat = resources.GetString("txtVHsbc.OutputFormat");
			this.txtVHsbc.Style = "font-size: 8pt; text-align: right; white-space: nowrap";
			this.txtVHsbc.Text = null;
			this.txtVHsbc.Top = 0.735F;
			this.txtVHsbc.Visible = false;
			this.txtVHsbc.Width = 1.149999F;
			// 
			// txtVTotal
			// 
			this.txtVTotal.DataField = "Total";
			this.txtVTotal.Height = 0.152F;
			this.txtVTotal.Left = 7.535F;
			this.txtVTotal.Name = "txtVTotal";
			this.txtVTotal.OutputFormat = resources.GetString("txtVTotal.OutputFormat");
			this.txtVTotal.Style = "font-size: 8pt; text-align: right; white-space: nowrap";
			this.txtVTotal.Text = null;
			this.txtVTotal.Top = 0.735F;
			this.txtVTotal.Visible = false;
			this.txtVTotal.Width = 1.067F;
			// 
			// textBox2
			// 
			this.textBox2.Height = 0.122F;
			this.textBox2.Left = 0F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-size: 7pt; font-weight: normal; white-space: nowrap";
			this.textBox2.Text = "TOTAL EFECTIVO";
			this.textBox2.Top = 0.117F;
			this.textBox2.Width = 1.303F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupHeader1
			// 
			this.groupHeader1.BackColor = System.Drawing.Color.White;
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label1,
            this.label2,
            this.label3,
            this.label4,
            this.label5,
            this.label6});
			this.groupHeader1.Height = 0.14375F;
			this.groupHeader1.Name = "groupHeader1";
			this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			// 
			// label1
			// 
			this.label1.Height = 0.137F;
			this.label1.HyperLink = null;
			this.label1.Left = 1.333F;
			this.label1.Name = "label1";
			this.label1.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
			this.label1.Text = "BANAMEX";
			this.label1.Top = 0F;
			this.label1.Width = 0.895F;
			// 
			// label2
			// 
			this.label2.Height = 0.137F;
			this.label2.HyperLink = null;
			this.label2.Left = 2.248F;
			this.label2.Name = "label2";
			this.label2.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
			this.label2.Text = "SANTANDER";
			this.label2.Top = 0F;
			this.label2.Width = 0.9449999F;
			// 
			// label3
			// 
			this.label3.Height = 0.137F;
			this.label3.HyperLink = null;
			this.label3.Left = 3.213F;
			this.label3.Name = "label3";
			this.label3.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
			this.label3.Text = "BANORTE";
			this.label3.Top = 0F;
			this.label3.Width = 0.945F;
			// 
			// label4
			// 
			this.label4.Height = 0.137F;
			this.label4.HyperLink = null;
			this.label4.Left = 4.178F;
			this.label4.Name = "label4";
			this.label4.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
			this.label4.Text = "BANCOMER";
			this.label4.Top = 0F;
			this.label4.Width = 0.945F;
			// 
			// label5
			// 
			this.label5.Height = 0.137F;
			this.label5.HyperLink = null;
			this.label5.Left = 5.133F;
			this.label5.Name = "label5";
			this.label5.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
			this.label5.Text = "HSBC";
			this.label5.Top = 0F;
			this.label5.Width = 0.945F;
			// 
			// label6
			// 
			this.label6.Height = 0.137F;
			this.label6.HyperLink = null;
			this.label6.Left = 6.108F;
			this.label6.Name = "label6";
			this.label6.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
			this.label6.Text = "TOTAL";
			this.label6.Top = 0F;
			this.label6.Width = 0.945F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Height = 0F;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// groupHeader2
			// 
			this.groupHeader2.BackColor = System.Drawing.Color.White;
			this.groupHeader2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.line4});
			this.groupHeader2.DataField = "NombreSucursal";
			this.groupHeader2.Height = 0.1708334F;
			this.groupHeader2.Name = "groupHeader2";
			// 
			// textBox1
			// 
			this.textBox1.DataField = "NombreSucursal";
			this.textBox1.Height = 0.122F;
			this.textBox1.Left = 0F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-size: 7pt; font-weight: bold; white-space: nowrap";
			this.textBox1.Text = null;
			this.textBox1.Top = 0F;
			this.textBox1.Width = 8.602F;
			// 
			// line4
			// 
			this.line4.Height = 0F;
			this.line4.Left = 0F;
			this.line4.LineWeight = 2F;
			this.line4.Name = "line4";
			this.line4.Top = 0.142F;
			this.line4.Width = 8.602F;
			this.line4.X1 = 8.602F;
			this.line4.X2 = 0F;
			this.line4.Y1 = 0.142F;
			this.line4.Y2 = 0.142F;
			// 
			// groupFooter2
			// 
			this.groupFooter2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox9,
            this.line1,
            this.line5});
			this.groupFooter2.Height = 0.2336667F;
			this.groupFooter2.Name = "groupFooter2";
			// 
			// textBox9
			// 
			this.textBox9.DataField = "Total";
			this.textBox9.Height = 0.122F;
			this.textBox9.Left = 6.108F;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline; " +
    "white-space: nowrap";
			this.textBox9.SummaryGroup = "groupHeader2";
			this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox9.Text = null;
			this.textBox9.Top = 0.07F;
			this.textBox9.Width = 0.9450003F;
			// 
			// line1
			// 
			this.line1.Height = 0F;
			this.line1.Left = 6.108F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.024F;
			this.line1.Width = 0.9450006F;
			this.line1.X1 = 7.053F;
			this.line1.X2 = 6.108F;
			this.line1.Y1 = 0.024F;
			this.line1.Y2 = 0.024F;
			// 
			// line5
			// 
			this.line5.Height = 0F;
			this.line5.Left = 6.108001F;
			this.line5.LineWeight = 1F;
			this.line5.Name = "line5";
			this.line5.Top = 0.054F;
			this.line5.Width = 0.9449997F;
			this.line5.X1 = 7.053F;
			this.line5.X2 = 6.108001F;
			this.line5.Y1 = 0.054F;
			this.line5.Y2 = 0.054F;
			// 
			// textBox10
			// 
			this.textBox10.DataField = "Total";
			this.textBox10.Height = 0.122F;
			this.textBox10.Left = 6.108F;
			this.textBox10.Name = "textBox10";
			this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
			this.textBox10.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline; " +
    "white-space: nowrap";
			this.textBox10.SummaryGroup = "groupHeader2";
			this.textBox10.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox10.Text = null;
			this.textBox10.Top = 0.4430001F;
			this.textBox10.Width = 0.9450006F;
			// 
			// line2
			// 
			this.line2.Height = 1.192093E-07F;
			this.line2.Left = 6.108F;
			this.line2.LineWeight = 1F;
			this.line2.Name = "line2";
			this.line2.Top = 0.401F;
			this.line2.Width = 0.9450006F;
			this.line2.X1 = 7.053F;
			this.line2.X2 = 6.108F;
			this.line2.Y1 = 0.4010001F;
			this.line2.Y2 = 0.401F;
			// 
			// line3
			// 
			this.line3.Height = 1.192093E-07F;
			this.line3.Left = 6.108F;
			this.line3.LineWeight = 1F;
			this.line3.Name = "line3";
			this.line3.Top = 0.4229999F;
			this.line3.Width = 0.9450006F;
			this.line3.X1 = 7.053F;
			this.line3.X2 = 6.108F;
			this.line3.Y1 = 0.423F;
			this.line3.Y2 = 0.4229999F;
			// 
			// groupHeader3
			// 
			this.groupHeader3.Height = 0F;
			this.groupHeader3.Name = "groupHeader3";
			// 
			// groupFooter3
			// 
			this.groupFooter3.CanShrink = true;
			this.groupFooter3.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.line3,
            this.line2,
            this.textBox10,
            this.textBox2,
            this.textBox11,
            this.txt1,
            this.txt11,
            this.txt2,
            this.txt22,
            this.txt3,
            this.txt33,
            this.txt4,
            this.txt44,
            this.txt5,
            this.txt55,
            this.txt6,
            this.txt66});
			this.groupFooter3.Height = 0.595833F;
			this.groupFooter3.Name = "groupFooter3";
			this.groupFooter3.Format += new System.EventHandler(this.groupFooter3_Format);
			// 
			// textBox11
			// 
			this.textBox11.Height = 0.122F;
			this.textBox11.Left = 0F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "font-size: 7pt; font-weight: normal; white-space: nowrap";
			this.textBox11.Text = "TOTAL TARJETA CTO/DEB";
			this.textBox11.Top = 0.259F;
			this.textBox11.Width = 1.303F;
			// 
			// txt1
			// 
			this.txt1.Height = 0.122F;
			this.txt1.Left = 1.333F;
			this.txt1.Name = "txt1";
			this.txt1.OutputFormat = resources.GetString("txt1.OutputFormat");
			this.txt1.Style = "font-size: 7pt; font-weight: bold; text-align: right; white-space: nowrap";
			this.txt1.Text = null;
			this.txt1.Top = 0.117F;
			this.txt1.Width = 0.895F;
			// 
			// txt11
			// 
			this.txt11.Height = 0.122F;
			this.txt11.Left = 1.333F;
			this.txt11.Name = "txt11";
			this.txt11.OutputFormat = resources.GetString("txt11.OutputFormat");
			this.txt11.Style = "font-size: 7pt; font-weight: bold; text-align: right; white-space: nowrap";
			this.txt11.Text = null;
			this.txt11.Top = 0.259F;
			this.txt11.Width = 0.895F;
			// 
			// txt2
			// 
			this.txt2.Height = 0.122F;
			this.txt2.Left = 2.248F;
			this.txt2.Name = "txt2";
			this.txt2.OutputFormat = resources.GetString("txt2.OutputFormat");
			this.txt2.Style = "font-size: 7pt; font-weight: bold; text-align: right; white-space: nowrap";
			this.txt2.Text = null;
			this.txt2.Top = 0.117F;
			this.txt2.Width = 0.9449999F;
			// 
			// txt22
			// 
			this.txt22.Height = 0.122F;
			this.txt22.Left = 2.248F;
			this.txt22.Name = "txt22";
			this.txt22.OutputFormat = resources.GetString("txt22.OutputFormat");
			this.txt22.Style = "font-size: 7pt; font-weight: bold; text-align: right; white-space: nowrap";
			this.txt22.Text = null;
			this.txt22.Top = 0.259F;
			this.txt22.Width = 0.9449999F;
			// 
			// txt3
			// 
			this.txt3.Height = 0.122F;
			this.txt3.Left = 3.213F;
			this.txt3.Name = "txt3";
			this.txt3.OutputFormat = resources.GetString("txt3.OutputFormat");
			this.txt3.Style = "font-size: 7pt; font-weight: bold; text-align: right; white-space: nowrap";
			this.txt3.Text = null;
			this.txt3.Top = 0.117F;
			this.txt3.Width = 0.945F;
			// 
			// txt33
			// 
			this.txt33.Height = 0.122F;
			this.txt33.Left = 3.213F;
			this.txt33.Name = "txt33";
			this.txt33.OutputFormat = resources.GetString("txt33.OutputFormat");
			this.txt33.Style = "font-size: 7pt; font-weight: bold; text-align: right; white-space: nowrap";
			this.txt33.Text = null;
			this.txt33.Top = 0.259F;
			this.txt33.Width = 0.945F;
			// 
			// txt4
			// 
			this.txt4.Height = 0.122F;
			this.txt4.Left = 4.178F;
			this.txt4.Name = "txt4";
			this.txt4.OutputFormat = resources.GetString("txt4.OutputFormat");
			this.txt4.Style = "font-size: 7pt; font-weight: bold; text-align: right; white-space: nowrap";
			this.txt4.Text = null;
			this.txt4.Top = 0.117F;
			this.txt4.Width = 0.9449999F;
			// 
			// txt44
			// 
			this.txt44.Height = 0.122F;
			this.txt44.Left = 4.178F;
			this.txt44.Name = "txt44";
			this.txt44.OutputFormat = resources.GetString("txt44.OutputFormat");
			this.txt44.Style = "font-size: 7pt; font-weight: bold; text-align: right; white-space: nowrap";
			this.txt44.Text = null;
			this.txt44.Top = 0.259F;
			this.txt44.Width = 0.9449999F;
			// 
			// txt5
			// 
			this.txt5.Height = 0.122F;
			this.txt5.Left = 5.133F;
			this.txt5.Name = "txt5";
			this.txt5.OutputFormat = resources.GetString("txt5.OutputFormat");
			this.txt5.Style = "font-size: 7pt; font-weight: bold; text-align: right; white-space: nowrap";
			this.txt5.Text = null;
			this.txt5.Top = 0.117F;
			this.txt5.Width = 0.9449996F;
			// 
			// txt55
			// 
			this.txt55.Height = 0.122F;
			this.txt55.Left = 5.133F;
			this.txt55.Name = "txt55";
			this.txt55.OutputFormat = resources.GetString("txt55.OutputFormat");
			this.txt55.Style = "font-size: 7pt; font-weight: bold; text-align: right; white-space: nowrap";
			this.txt55.Text = null;
			this.txt55.Top = 0.259F;
			this.txt55.Width = 0.9449996F;
			// 
			// txt6
			// 
			this.txt6.Height = 0.122F;
			this.txt6.Left = 6.108F;
			this.txt6.Name = "txt6";
			this.txt6.OutputFormat = resources.GetString("txt6.OutputFormat");
			this.txt6.Style = "font-size: 7pt; font-weight: bold; text-align: right; white-space: nowrap";
			this.txt6.Text = null;
			this.txt6.Top = 0.117F;
			this.txt6.Width = 0.9450006F;
			// 
			// txt66
			// 
			this.txt66.Height = 0.122F;
			this.txt66.Left = 6.108F;
			this.txt66.Name = "txt66";
			this.txt66.OutputFormat = resources.GetString("txt66.OutputFormat");
			this.txt66.Style = "font-size: 7pt; font-weight: bold; text-align: right; white-space: nowrap";
			this.txt66.Text = null;
			this.txt66.Top = 0.259F;
			this.txt66.Width = 0.9450006F;
			// 
			// subRptAnalisisBancos
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.63708F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.groupHeader3);
			this.Sections.Add(this.groupHeader2);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter2);
			this.Sections.Add(this.groupFooter3);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
            "nt-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic"
            , "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.txtBanamex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSantander)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBanorte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBancomer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHsbc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVBanamex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVSantander)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVBanorte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVBancomer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVHsbc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt55)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt66)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

		public subRptAnalisisBancos()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Sums over the entire DataSource list, not only the current group, so the figures are
		/// report-wide whenever this footer prints.
		/// </summary>
		private void groupFooter3_Format(object sender, System.EventArgs e)
        {
            // The cast throws InvalidCastException if DataSource is any other type.
            var data = (System.Collections.Generic.List<Core.AnalisisBancosDetalle>)this.DataSource;
            // Matching is case-insensitive through ToLower and requires a non-null Concepto on
            // every row. Example: rows "Efectivo" (Banamex 100) and "TARJETA DEBITO" (Banamex 40)
            // give txt1 = 100 and txt11 = 40; every row lands in exactly one of the two sums.
            txt1.Value = data.Where(P => P.Concepto.ToLower().IndexOf("tarjeta") == -1).Sum(P => P.Banamex);
            txt11.Value = data.Where(P => P.Concepto.ToLower().IndexOf("tarjeta") != -1).Sum(P => P.Banamex);

            txt2.Value = data.Where(P => P.Concepto.ToLower().IndexOf("tarjeta") == -1).Sum(P => P.Santander);
            txt22.Value = data.Where(P => P.Concepto.ToLower().IndexOf("tarjeta") != -1).Sum(P => P.Santander);

            txt3.Value = data.Where(P => P.Concepto.ToLower().IndexOf("tarjeta") == -1).Sum(P => P.Banorte);
            txt33.Value = data.Where(P => P.Concepto.ToLower().IndexOf("tarjeta") != -1).Sum(P => P.Banorte);

            txt4.Value = data.Where(P => P.Concepto.ToLower().IndexOf("tarjeta") == -1).Sum(P => P.Bancomer);
            txt44.Value = data.Where(P => P.Concepto.ToLower().IndexOf("tarjeta") != -1).Sum(P => P.Bancomer);

            txt5.Value = data.Where(P => P.Concepto.ToLower().IndexOf("tarjeta") == -1).Sum(P => P.Hsbc);
            txt55.Value = data.Where(P => P.Concepto.ToLower().IndexOf("tarjeta") != -1).Sum(P => P.Hsbc);

            txt6.Value = data.Where(P => P.Concepto.ToLower().IndexOf("tarjeta") == -1).Sum(P => P.Total);
            txt66.Value = data.Where(P => P.Concepto.ToLower().IndexOf("tarjeta") != -1).Sum(P => P.Total);
        }

        /// <summary>
        /// Runs per detail row after binding, so the hidden boxes already hold this row's values.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            // Convert.ToDecimal turns a null value into 0, so a missing amount is treated like
            // zero below.
            var arreglo = new System.Collections.Generic.List<decimal>() {
                        Convert.ToDecimal(txtVBanamex.Value), Convert.ToDecimal(txtVSantander.Value),
                        Convert.ToDecimal(txtVBanorte.Value), Convert.ToDecimal(txtVBancomer.Value),
                        Convert.ToDecimal(txtVHsbc.Value)
                    };

            var collection = new System.Collections.Generic.List<DataDynamics.ActiveReports.TextBox>() {
                        txtBanamex, txtSantander, txtBanorte, txtBancomer, txtHsbc
                    };

            // Both lists share positions: index 0 is Banamex through index 4 Hsbc; the Total
            // column is not touched here.
            for (var idx = 0; idx < collection.Count; idx++)
            {
                // A zero amount is shown as an empty cell instead of a formatted zero.
                if (arreglo[idx] == 0)
                {
                    collection[idx].Value = "";
                    collection[idx].DataField = "";
                }
                else
                {
                    collection[idx].Value = arreglo[idx];
                    collection[idx].DataField = "#,##0.00";
                }
            }
        }
    }
}
