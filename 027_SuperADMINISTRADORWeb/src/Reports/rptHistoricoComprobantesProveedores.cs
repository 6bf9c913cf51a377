/*
 * Lays out and fills a report of supplier payment history from a list of HistoricoPagoCXP rows
 * grouped by ProveedorClave, with a subtotal footer per supplier and a grand-total footer. The
 * list is cast from DataSource on the first group-header or detail format and kept in shared
 * fields. detail_Format walks the list with a counter that must stay in step with the rows being
 * formatted. The footers use LINQ over the whole list, filtered by the supplier key read back from
 * a bound text box. The soloPagos flag hides "C" rows and suppresses suppliers that have no "A"
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptHistoricoComprobantesProveedores.
    /// </summary>
    public class rptHistoricoComprobantesProveedores : ActiveReport
    {
        /// <summary>
        /// The flag is stored after InitializeComponent, so it is set before any format event can
        /// run.
        /// </summary>
        public rptHistoricoComprobantesProveedores(bool soloPagos)
        {
            InitializeComponent();
            this._soloPagos = soloPagos;
        }

        #region ActiveReports Designer generated code

        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        /// <summary>
        /// When true, detail rows with CargoAbono "C" are hidden, and the header and footer of any
        /// supplier without "A" rows are hidden.
        /// </summary>
        private bool _soloPagos = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }

            base.Dispose(disposing);
        }

        #region Campos y Etiquetas (a nivel global)
        private GroupHeader groupEtiquetas;
        private GroupFooter groupFooterEtiquetas;
        private TextBox textBox62;
        private TextBox textBox63;
        private TextBox textBox1; 
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox11;
        private Line line4;
        private Line line6;
        private Line line5;
        private Line line1;
        private TextBox textBox6;
        private Line line2;
        private Line line3;
        private Line line7;
        private Line line8;
        #endregion

        #region Datos del Proveedor
        private GroupHeader groupProveedor;
        private GroupFooter groupFooterProveedor;
        private TextBox textBox43;
        private TextBox textBox42;
        private TextBox txt1;
        private TextBox txt2;
        private TextBox txt3;
        private TextBox txt4;
        private TextBox txt5;
        private TextBox txt6;
        private TextBox txt7;
        private TextBox txtDias;
        private TextBox textBox10;
        private TextBox txtPromedioDias;
        private Line line9;
        private TextBox txtSaldoCliente;
        private TextBox txtClaveProveedor;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox9;
        private TextBox textBox12;
        private TextBox txtTotalPromedioDias;
        private TextBox txtTotalRecuperado;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox17;
        private TextBox txtTotalAtrasadosCliente;
        private TextBox textBox18;
        private TextBox txtTotalAtrasadosGeneral;
        private Line line10;
        private TextBox textBox19;
        private TextBox textBox20;
        private TextBox txtCargosCliente;
        private TextBox txtAbonosCliente;
        private Line line11;
        private TextBox txtTotalSaldoCliente;
        private TextBox textBox22;
        private TextBox textBox21;
        #endregion
        
        /// <summary>
        /// The section order sets the nesting: label header, supplier group header (grouped on
        /// ProveedorClave), detail, supplier footer, then label footer. The format handlers are
        /// attached here.
        /// </summary>
        private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptHistoricoComprobantesProveedores));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txt1 = new DataDynamics.ActiveReports.TextBox();
            this.txt2 = new DataDynamics.ActiveReports.TextBox();
            this.txt3 = new DataDynamics.ActiveReports.TextBox();
            this.txt4 = new DataDynamics.ActiveReports.TextBox();
            this.txt5 = new DataDynamics.ActiveReports.TextBox();
            this.txt6 = new DataDynamics.ActiveReports.TextBox();
            this.txt7 = new DataDynamics.ActiveReports.TextBox();
            this.txtDias = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox62 = new DataDynamics.ActiveReports.TextBox();
            this.textBox63 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.line8 = new DataDynamics.ActiveReports.Line();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalPromedioDias = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalRecuperado = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalAtrasadosGeneral = new DataDynamics.ActiveReports.TextBox();
            this.groupProveedor = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterProveedor = new DataDynamics.ActiveReports.GroupFooter();
            this.txtPromedioDias = new DataDynamics.ActiveReports.TextBox();
            this.line9 = new DataDynamics.ActiveReports.Line();
            this.txtSaldoCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveProveedor = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalAtrasadosCliente = new DataDynamics.ActiveReports.TextBox();
            this.line10 = new DataDynamics.ActiveReports.Line();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosCliente = new DataDynamics.ActiveReports.TextBox();
            this.line11 = new DataDynamics.ActiveReports.Line();
            this.txtTotalSaldoCliente = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txt1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPromedioDias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRecuperado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAtrasadosGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPromedioDias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAtrasadosCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSaldoCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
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
            this.txt2,
            this.txt3,
            this.txt4,
            this.txt5,
            this.txt6,
            this.txt7,
            this.txtDias,
            this.textBox9,
            this.textBox14,
            this.textBox22});
            this.detail.Height = 0.15625F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txt1
            // 
            this.txt1.DataField = "=CargoAbono ==\"C\"  ?  \" \" :  (Cancelacion == null ? Serie + Folio : Serie + Folio + \"C\")";
            this.txt1.Height = 0.14F;
            this.txt1.Left = 0.216F;
            this.txt1.MultiLine = false;
            this.txt1.Name = "txt1";
            this.txt1.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txt1.Text = null;
            this.txt1.Top = 0F;
            this.txt1.Width = 0.803F;
            // 
            // txt2
            // 
            this.txt2.DataField = "= CargoAbono ==\"C\" ? \"\" :Emision";
            this.txt2.Height = 0.14F;
            this.txt2.Left = 1.769F;
            this.txt2.MultiLine = false;
            this.txt2.Name = "txt2";
            this.txt2.OutputFormat = resources.GetString("txt2.OutputFormat");
            this.txt2.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txt2.Text = null;
            this.txt2.Top = 1.490116E-08F;
            this.txt2.Width = 0.573F;
            // 
            // txt3
            // 
            this.txt3.DataField = "= CargoAbono ==\"C\" ? \"\":Vencimiento";
            this.txt3.Height = 0.14F;
            this.txt3.Left = 2.362F;
            this.txt3.MultiLine = false;
            this.txt3.Name = "txt3";
            this.txt3.OutputFormat = resources.GetString("txt3.OutputFormat");
            this.txt3.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txt3.Text = null;
            this.txt3.Top = 0F;
            this.txt3.Width = 0.59F;
            // 
            // txt4
            // 
            this.txt4.DataField = "FechaMovimiento";
            this.txt4.Height = 0.14F;
            this.txt4.Left = 2.982F;
            this.txt4.MultiLine = false;
            this.txt4.Name = "txt4";
            this.txt4.OutputFormat = resources.GetString("txt4.OutputFormat");
            this.txt4.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txt4.Top = 0F;
            this.txt4.Width = 0.59F;
            // 
            // txt5
            // 
            this.txt5.DataField = "Concepto";
            this.txt5.Height = 0.14F;
            this.txt5.Left = 3.592F;
            this.txt5.MultiLine = false;
            this.txt5.Name = "txt5";
            this.txt5.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            this.txt5.Text = null;
            this.txt5.Top = 0F;
            this.txt5.Width = 2.192F;
            // 
            // txt6
            // 
            this.txt6.DataField = "ImporteMovimiento";
            this.txt6.Height = 0.14F;
            this.txt6.Left = 5.804F;
            this.txt6.MultiLine = false;
            this.txt6.Name = "txt6";
            this.txt6.OutputFormat = resources.GetString("txt6.OutputFormat");
            this.txt6.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt6.Text = null;
            this.txt6.Top = 0F;
            this.txt6.Width = 0.7139995F;
            // 
            // txt7
            // 
            this.txt7.DataField = "Saldo";
            this.txt7.Height = 0.14F;
            this.txt7.Left = 6.546F;
            this.txt7.MultiLine = false;
            this.txt7.Name = "txt7";
            this.txt7.OutputFormat = resources.GetString("txt7.OutputFormat");
            this.txt7.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt7.Text = null;
            this.txt7.Top = 0F;
            this.txt7.Width = 0.682F;
            // 
            // txtDias
            // 
            this.txtDias.DataField = "= CargoAbono ==\"C\" ? \"\": (Saldo == 0 ? (DiasDiferencia == 0 ? \"\" : DiasDiferencia)  :\"\")";
            this.txtDias.Height = 0.14F;
            this.txtDias.Left = 7.235F;
            this.txtDias.MultiLine = false;
            this.txtDias.Name = "txtDias";
            this.txtDias.OutputFormat = resources.GetString("txtDias.OutputFormat");
            this.txtDias.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtDias.Text = null;
            this.txtDias.Top = 3.72529E-09F;
            this.txtDias.Width = 0.5010004F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "= CargoAbono ==\"C\" ? \"\": (DiasTotales == 0 ? \"\" : DiasTotales)";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 7.756001F;
            this.textBox9.MultiLine = false;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 3.72529E-09F;
            this.textBox9.Width = 0.5010004F;
            // 
            // textBox14
            // 
            this.textBox14.DataField = "= Atrasado ? \"*\" : \"\"";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 0F;
            this.textBox14.MultiLine = false;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
                "decoration: none; white-space: nowrap; ddo-char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.197F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.textBox62,
            this.textBox63,
            this.textBox1,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox11,
            this.line4,
            this.line6,
            this.line5,
            this.line1,
            this.line2,
            this.line3,
            this.line7,
            this.line8,
            this.textBox10,
            this.textBox8,
            this.textBox21});
            this.groupEtiquetas.Height = 0.3958333F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.CharacterSpacing = 5F;
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 2.989F;
            this.textBox6.MultiLine = false;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: none; ddo-char-set: 1";
            this.textBox6.Text = "MOVIMIENTO";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 1.973F;

            // 
            // textBox62
            // 
            this.textBox62.CanShrink = true;
            this.textBox62.Height = 0.14F;
            this.textBox62.Left = 0.226F;
            this.textBox62.Name = "textBox62";
            this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox62.Text = "SerieFolio";
            this.textBox62.Top = 0.235F;
            this.textBox62.Width = 0.803F;
            // 
            // textBox63
            // 
            this.textBox63.CanShrink = true;
            this.textBox63.Height = 0.14F;
            this.textBox63.Left = 1.769F;
            this.textBox63.Name = "textBox63";
            this.textBox63.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox63.Text = "Emisión";
            this.textBox63.Top = 0.235F;
            this.textBox63.Width = 0.5730001F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 2.362F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Vencto";
            this.textBox1.Top = 0.235F;
            this.textBox1.Width = 0.59F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 3.592F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Concepto";
            this.textBox3.Top = 0.235F;
            this.textBox3.Width = 2.192F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 5.804F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox4.Text = "Importe";
            this.textBox4.Top = 0.235F;
            this.textBox4.Width = 0.7139995F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 6.546F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = "Saldo";
            this.textBox5.Top = 0.235F;
            this.textBox5.Width = 0.682F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.CharacterSpacing = 5F;
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 0.726F;
            this.textBox11.MultiLine = false;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: none; ddo-char-set: 1";
            this.textBox11.Text = "COMPROBANTE";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 1.973F;
            // 
            // line4
            // 
            this.line4.Height = 0.175F;
            this.line4.Left = 2.989F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0.06000003F;
            this.line4.Width = 0.003001213F;
            this.line4.X1 = 2.989F;
            this.line4.X2 = 2.992001F;
            this.line4.Y1 = 0.235F;
            this.line4.Y2 = 0.06000003F;
            // 
            // line6
            // 
            this.line6.Height = 0.1749999F;
            this.line6.Left = 0.4680002F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0.06000006F;
            this.line6.Width = 0.003000408F;
            this.line6.X1 = 0.4680002F;
            this.line6.X2 = 0.4710006F;
            this.line6.Y1 = 0.235F;
            this.line6.Y2 = 0.06000006F;
            // 
            // line5
            // 
            this.line5.Height = 0F;
            this.line5.Left = 0.4680001F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0.06F;
            this.line5.Width = 0.2100001F;
            this.line5.X1 = 0.6780002F;
            this.line5.X2 = 0.4680001F;
            this.line5.Y1 = 0.06F;
            this.line5.Y2 = 0.06F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 2.782F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.06F;
            this.line1.Width = 0.21F;
            this.line1.X1 = 2.992F;
            this.line1.X2 = 2.782F;
            this.line1.Y1 = 0.06F;
            this.line1.Y2 = 0.06F;
            // 
            // line2
            // 
            this.line2.Height = 0.175F;
            this.line2.Left = 4.962011F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.06F;
            this.line2.Width = 0.003000259F;
            this.line2.X1 = 4.962011F;
            this.line2.X2 = 4.965012F;
            this.line2.Y1 = 0.235F;
            this.line2.Y2 = 0.06F;
            // 
            // line3
            // 
            this.line3.Height = 0.1749999F;
            this.line3.Left = 3.021F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.0600001F;
            this.line3.Width = 0.003000021F;
            this.line3.X1 = 3.021F;
            this.line3.X2 = 3.024F;
            this.line3.Y1 = 0.235F;
            this.line3.Y2 = 0.0600001F;
            // 
            // line7
            // 
            this.line7.Height = 0F;
            this.line7.Left = 3.031F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0.06F;
            this.line7.Width = 0.21F;
            this.line7.X1 = 3.241F;
            this.line7.X2 = 3.031F;
            this.line7.Y1 = 0.06F;
            this.line7.Y2 = 0.06F;
            // 
            // line8
            // 
            this.line8.Height = 0F;
            this.line8.Left = 4.765011F;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 0.06F;
            this.line8.Width = 0.21F;
            this.line8.X1 = 4.975011F;
            this.line8.X2 = 4.765011F;
            this.line8.Y1 = 0.06F;
            this.line8.Y2 = 0.06F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.315F;
            this.textBox10.Left = 7.235F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox10.Text = "Días Vencidos";
            this.textBox10.Top = 0.06F;
            this.textBox10.Width = 0.5010004F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.315F;
            this.textBox8.Left = 7.756F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox8.Text = "Días Totales";
            this.textBox8.Top = 0.06F;
            this.textBox8.Width = 0.5010004F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 5.923F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Recuperado en pagos:";
            this.textBox2.Top = 0.044F;
            this.textBox2.Width = 1.407001F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.txtTotalPromedioDias,
            this.txtTotalRecuperado,
            this.textBox15,
            this.textBox16,
            this.textBox18,
            this.txtTotalAtrasadosGeneral});
            this.groupFooterEtiquetas.Height = 0.5104167F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            this.groupFooterEtiquetas.Format += new System.EventHandler(this.groupFooterEtiquetas_Format);
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 5.943F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox12.Text = "Recuperado en pagos:";
            this.textBox12.Top = 0.04F;
            this.textBox12.Width = 1.407001F;
            // 
            // txtTotalPromedioDias
            // 
            this.txtTotalPromedioDias.Height = 0.14F;
            this.txtTotalPromedioDias.Left = 7.37F;
            this.txtTotalPromedioDias.MultiLine = false;
            this.txtTotalPromedioDias.Name = "txtTotalPromedioDias";
            this.txtTotalPromedioDias.OutputFormat = resources.GetString("txtTotalPromedioDias.OutputFormat");
            this.txtTotalPromedioDias.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtTotalPromedioDias.Text = null;
            this.txtTotalPromedioDias.Top = 0.35F;
            this.txtTotalPromedioDias.Width = 0.9069993F;
            // 
            // txtTotalRecuperado
            // 
            this.txtTotalRecuperado.Height = 0.14F;
            this.txtTotalRecuperado.Left = 7.37F;
            this.txtTotalRecuperado.MultiLine = false;
            this.txtTotalRecuperado.Name = "txtTotalRecuperado";
            this.txtTotalRecuperado.OutputFormat = resources.GetString("txtTotalRecuperado.OutputFormat");
            this.txtTotalRecuperado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtTotalRecuperado.Text = null;
            this.txtTotalRecuperado.Top = 0.04F;
            this.txtTotalRecuperado.Width = 0.9069999F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 5.943F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox15.Text = "Días promedio de pago:";
            this.textBox15.Top = 0.35F;
            this.textBox15.Width = 1.407001F;
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 4.456F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox16.Text = "Total General";
            this.textBox16.Top = 0.04F;
            this.textBox16.Width = 1.407001F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 4.476F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = "Comprobantes ATRASADOS";
            this.textBox18.Top = 0.2F;
            this.textBox18.Width = 2.874001F;
            // 
            // txtTotalAtrasadosGeneral
            // 
            this.txtTotalAtrasadosGeneral.Height = 0.14F;
            this.txtTotalAtrasadosGeneral.Left = 7.37F;
            this.txtTotalAtrasadosGeneral.MultiLine = false;
            this.txtTotalAtrasadosGeneral.Name = "txtTotalAtrasadosGeneral";
            this.txtTotalAtrasadosGeneral.OutputFormat = resources.GetString("txtTotalAtrasadosGeneral.OutputFormat");
            this.txtTotalAtrasadosGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtTotalAtrasadosGeneral.Text = null;
            this.txtTotalAtrasadosGeneral.Top = 0.2F;
            this.txtTotalAtrasadosGeneral.Width = 0.9069993F;
            // 
            // groupProveedor
            // 
            this.groupProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox43,
            this.textBox42});
            this.groupProveedor.DataField = "ProveedorClave";
            this.groupProveedor.Height = 0.1666666F;
            this.groupProveedor.Name = "groupProveedor";
            this.groupProveedor.Format += new System.EventHandler(this.groupCliente_Format);
            // 
            // textBox43
            // 
            this.textBox43.DataField = "ProveedorClave";
            this.textBox43.Height = 0.14F;
            this.textBox43.Left = 0.307F;
            this.textBox43.MultiLine = false;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox43.Text = null;
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.546F;
            // 
            // textBox42
            // 
            this.textBox42.CanGrow = false;
            this.textBox42.DataField = "NombreProveedor";
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 0.873F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: none; w" +
                "hite-space: nowrap; ddo-char-set: 1";
            this.textBox42.Text = null;
            this.textBox42.Top = 0F;
            this.textBox42.Width = 7.384F;
            // 
            // groupFooterProveedor
            // 
            this.groupFooterProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtPromedioDias,
            this.line9,
            this.txtSaldoCliente,
            this.txtClaveProveedor,
            this.textBox2,
            this.textBox7,
            this.textBox13,
            this.textBox17,
            this.txtTotalAtrasadosCliente,
            this.line10,
            this.textBox19,
            this.textBox20,
            this.txtCargosCliente,
            this.txtAbonosCliente,
            this.line11,
            this.txtTotalSaldoCliente});
            this.groupFooterProveedor.Height = 1.177083F;
            this.groupFooterProveedor.Name = "groupFooterProveedor";
            this.groupFooterProveedor.Format += new System.EventHandler(this.groupFooterCliente_Format);
            // 
            // txtPromedioDias
            // 
            this.txtPromedioDias.Height = 0.14F;
            this.txtPromedioDias.Left = 7.35F;
            this.txtPromedioDias.MultiLine = false;
            this.txtPromedioDias.Name = "txtPromedioDias";
            this.txtPromedioDias.OutputFormat = resources.GetString("txtPromedioDias.OutputFormat");
            this.txtPromedioDias.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtPromedioDias.Text = null;
            this.txtPromedioDias.Top = 0.374F;
            this.txtPromedioDias.Width = 0.9069996F;
            // 
            // line9
            // 
            this.line9.Height = 0F;
            this.line9.Left = 7.350001F;
            this.line9.LineStyle = DataDynamics.ActiveReports.LineStyle.Dot;
            this.line9.LineWeight = 1F;
            this.line9.Name = "line9";
            this.line9.Top = 0.024F;
            this.line9.Width = 0.9069991F;
            this.line9.X1 = 8.257F;
            this.line9.X2 = 7.350001F;
            this.line9.Y1 = 0.024F;
            this.line9.Y2 = 0.024F;
            // 
            // txtSaldoCliente
            // 
            this.txtSaldoCliente.Height = 0.14F;
            this.txtSaldoCliente.Left = 7.35F;
            this.txtSaldoCliente.MultiLine = false;
            this.txtSaldoCliente.Name = "txtSaldoCliente";
            this.txtSaldoCliente.OutputFormat = resources.GetString("txtSaldoCliente.OutputFormat");
            this.txtSaldoCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtSaldoCliente.Text = null;
            this.txtSaldoCliente.Top = 0.044F;
            this.txtSaldoCliente.Width = 0.9069999F;
            // 
            // txtClaveProveedor
            // 
            this.txtClaveProveedor.DataField = "ProveedorClave";
            this.txtClaveProveedor.Height = 0.14F;
            this.txtClaveProveedor.Left = 2.838F;
            this.txtClaveProveedor.MultiLine = false;
            this.txtClaveProveedor.Name = "txtClaveProveedor";
            this.txtClaveProveedor.OutputFormat = resources.GetString("txtClaveProveedor.OutputFormat");
            this.txtClaveProveedor.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-alig" +
                "n: center; text-decoration: none; ddo-char-set: 1";
            this.txtClaveProveedor.Text = null;
            this.txtClaveProveedor.Top = 0.024F;
            this.txtClaveProveedor.Width = 0.546F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 5.923F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox7.Text = "Días promedio de pago:";
            this.textBox7.Top = 0.374F;
            this.textBox7.Width = 1.407001F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 4.456F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = "Total Proveedor";
            this.textBox13.Top = 0.044F;
            this.textBox13.Width = 1.407001F;
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 4.456F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox17.Text = "Comprobantes ATRASADOS";
            this.textBox17.Top = 0.204F;
            this.textBox17.Width = 2.874001F;
            // 
            // txtTotalAtrasadosCliente
            // 
            this.txtTotalAtrasadosCliente.Height = 0.14F;
            this.txtTotalAtrasadosCliente.Left = 7.35F;
            this.txtTotalAtrasadosCliente.MultiLine = false;
            this.txtTotalAtrasadosCliente.Name = "txtTotalAtrasadosCliente";
            this.txtTotalAtrasadosCliente.OutputFormat = resources.GetString("txtTotalAtrasadosCliente.OutputFormat");
            this.txtTotalAtrasadosCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtTotalAtrasadosCliente.Text = null;
            this.txtTotalAtrasadosCliente.Top = 0.204F;
            this.txtTotalAtrasadosCliente.Width = 0.9069993F;
            // 
            // line10
            // 
            this.line10.Height = 0F;
            this.line10.Left = 7.35F;
            this.line10.LineStyle = DataDynamics.ActiveReports.LineStyle.Dot;
            this.line10.LineWeight = 2F;
            this.line10.Name = "line10";
            this.line10.Top = 0.595F;
            this.line10.Width = 0.9070001F;
            this.line10.X1 = 7.35F;
            this.line10.X2 = 8.257F;
            this.line10.Y1 = 0.595F;
            this.line10.Y2 = 0.595F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 6.498F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = "Cargos:";
            this.textBox19.Top = 0.6350001F;
            this.textBox19.Width = 0.7720013F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 6.498F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = "Abonos:";
            this.textBox20.Top = 0.795F;
            this.textBox20.Width = 0.7720014F;
            // 
            // txtCargosCliente
            // 
            this.txtCargosCliente.DataField = "ImporteCargo";
            this.txtCargosCliente.Height = 0.14F;
            this.txtCargosCliente.Left = 7.35F;
            this.txtCargosCliente.MultiLine = false;
            this.txtCargosCliente.Name = "txtCargosCliente";
            this.txtCargosCliente.OutputFormat = resources.GetString("txtCargosCliente.OutputFormat");
            this.txtCargosCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtCargosCliente.SummaryGroup = "groupProveedor";
            this.txtCargosCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargosCliente.Text = null;
            this.txtCargosCliente.Top = 0.6350001F;
            this.txtCargosCliente.Width = 0.9069998F;
            // 
            // txtAbonosCliente
            // 
            this.txtAbonosCliente.DataField = "ImporteAbono";
            this.txtAbonosCliente.Height = 0.14F;
            this.txtAbonosCliente.Left = 7.35F;
            this.txtAbonosCliente.MultiLine = false;
            this.txtAbonosCliente.Name = "txtAbonosCliente";
            this.txtAbonosCliente.OutputFormat = resources.GetString("txtAbonosCliente.OutputFormat");
            this.txtAbonosCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtAbonosCliente.SummaryGroup = "groupProveedor";
            this.txtAbonosCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonosCliente.Text = null;
            this.txtAbonosCliente.Top = 0.795F;
            this.txtAbonosCliente.Width = 0.9069996F;
            // 
            // line11
            // 
            this.line11.Height = 0F;
            this.line11.Left = 7.35F;
            this.line11.LineStyle = DataDynamics.ActiveReports.LineStyle.Dot;
            this.line11.LineWeight = 2F;
            this.line11.Name = "line11";
            this.line11.Top = 0.9720001F;
            this.line11.Width = 0.9070001F;
            this.line11.X1 = 7.35F;
            this.line11.X2 = 8.257F;
            this.line11.Y1 = 0.9720001F;
            this.line11.Y2 = 0.9720001F;
            // 
            // txtTotalSaldoCliente
            // 
            this.txtTotalSaldoCliente.Height = 0.14F;
            this.txtTotalSaldoCliente.Left = 7.35F;
            this.txtTotalSaldoCliente.MultiLine = false;
            this.txtTotalSaldoCliente.Name = "txtTotalSaldoCliente";
            this.txtTotalSaldoCliente.OutputFormat = resources.GetString("txtTotalSaldoCliente.OutputFormat");
            this.txtTotalSaldoCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtTotalSaldoCliente.SummaryGroup = "groupProveedor";
            this.txtTotalSaldoCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalSaldoCliente.Text = null;
            this.txtTotalSaldoCliente.Top = 1.002F;
            this.txtTotalSaldoCliente.Width = 0.9069993F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 1.049F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
                "xt-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = "FactProv";
            this.textBox21.Top = 0.235F;
            this.textBox21.Width = 0.6930001F;
            // 
            // textBox22
            // 
            this.textBox22.DataField = "FacturaProveedor";
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 1.049F;
            this.textBox22.MultiLine = false;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox22.Text = null;
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.6930001F;
            // 
            // rptHistoricoComprobantesProveedores
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.3125F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupProveedor);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterProveedor);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txt1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPromedioDias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRecuperado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAtrasadosGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPromedioDias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAtrasadosCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSaldoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
        /// <summary>
        /// This stays empty until a format handler casts DataSource into it. If DataSource is not
        /// an IList&lt;HistoricoPagoCXP&gt;, the cast throws.
        /// </summary>
        IList<HistoricoPagoCXP> lista = new List<HistoricoPagoCXP>();
        /// <summary>
        /// Index of the list row matching the detail row now being formatted. It advances once per
        /// detail format, even for hidden rows.
        /// </summary>
        int i = 0;
        int total = 0;
        private void detail_Format(object sender, EventArgs e)
        {
            if (lista.Count == 0)
            {
                // The list is loaded here as well as in groupCliente_Format, so whichever handler
                // fires first loads it.
                lista = (IList<HistoricoPagoCXP>)base.DataSource;
                total = lista.Count;
            }
            if (lista.Count > 0)
            {
                // The bound is the count captured at load time.
                if (i < total)
                {
                    this.PintarRojo(lista[i].PintarRojo);
                }
                // The expression bound to txtDias yields empty text for "C" rows, for rows with a
                // nonzero Saldo and for zero days. Any remaining negative value, such as "-3",
                // turns red.
                if (!string.IsNullOrEmpty(txtDias.Text))
                {
                    int valor = 0;
                    if (int.TryParse(txtDias.Text, out valor))
                    {
                        txtDias.ForeColor = int.Parse(txtDias.Text) < 0 ? System.Drawing.Color.Red : System.Drawing.Color.Black;
                    }
                }

                // Hiding the row does not skip the increment below, so later rows still line up
                // with lista[i].
                if (_soloPagos)
                {
                    detail.Visible = lista[i].CargoAbono == "C" ? false : true;
                }
            }
            i++;
        }
        /// <summary>
        /// Only the seven txt columns are recoloured. The day, marker and supplier-invoice boxes
        /// keep their own colours.
        /// </summary>
        private void PintarRojo(Boolean pintar)
        {
            txt7.ForeColor = txt6.ForeColor = txt5.ForeColor = txt4.ForeColor = txt3.ForeColor = txt2.ForeColor = txt1.ForeColor = pintar ? System.Drawing.Color.Red : System.Drawing.Color.Black;
        }
        /// <summary>
        /// The supplier key comes from txtClaveProveedor, a box bound to ProveedorClave and printed
        /// in white. Its text is parsed as an int for each row tested.
        /// </summary>
        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
            if (lista.Count > 0)
            {
                
                // The sum of ImporteAbono over this supplier's "A" rows fills the "Recuperado en
                // pagos" figure.
                decimal SaldoCliente = lista.Where(P => P.CargoAbono == "A" && P.ProveedorClave == int.Parse(txtClaveProveedor.Text)).Sum(P => P.ImporteAbono);
                int TotalAtrasados = lista.Where(P => P.CargoAbono == "C" && P.ProveedorClave == int.Parse(txtClaveProveedor.Text) && P.Atrasado == true).Count();
                // Only "A" rows with Saldo 0 count toward the divisor, while DiasTotales sums over
                // every "A" row. For example, days of 10, 20 and 30 with two zero-saldo rows give
                // 60 / 2 = 30.
                int Abonos = lista.Where(P => P.CargoAbono == "A" && P.ProveedorClave == int.Parse(txtClaveProveedor.Text) && P.Saldo == 0).Count();
                int DiasTotales = lista.Where(P => P.CargoAbono == "A" && P.ProveedorClave == int.Parse(txtClaveProveedor.Text)).Sum(P => P.DiasTotales);


                // These read back the SubTotal values ActiveReports placed in the boxes. Thousands
                // separators are removed before parsing, so "1,500.00" becomes 1500, and empty
                // text counts as 0.
                decimal tCargos = string.IsNullOrEmpty(txtCargosCliente.Text) ? 0 : decimal.Parse(txtCargosCliente.Text.Replace(",", ""));
                decimal tAbonos = string.IsNullOrEmpty(txtAbonosCliente.Text) ? 0 : decimal.Parse(txtAbonosCliente.Text.Replace(",", ""));
                // The balance is abonos minus cargos, and it overwrites that box's own subtotal
                // text.
                txtTotalSaldoCliente.Text = (tAbonos - tCargos).ToString("#,##0.00");

                if (Abonos > 0)
                {
                    decimal promedio = (decimal)DiasTotales / Abonos;
                    // Halves round away from zero: 12.5 becomes 13 and -12.5 becomes -13.
                    txtPromedioDias.Text = Math.Round(promedio, 0, MidpointRounding.AwayFromZero).ToString("0");
                    txtPromedioDias.ForeColor = int.Parse(txtPromedioDias.Text) < 0 ? System.Drawing.Color.Red : System.Drawing.Color.Black;
                }
                else
                {
                    txtPromedioDias.Text = "0";
                }
                
                txtSaldoCliente.Text = SaldoCliente.ToString("#,##0.00");
                txtTotalAtrasadosCliente.Text = TotalAtrasados == 0 ? "0" : TotalAtrasados.ToString();



                // This mirrors the header rule in groupCliente_Format, so a supplier hidden there
                // also loses its footer.
                int tCantAbonos = lista.Where(P => P.CargoAbono == "A" && P.ProveedorClave == int.Parse(txtClaveProveedor.Text)).Count();
                if (_soloPagos && tCantAbonos == 0)
                {
                    groupFooterProveedor.Visible = false;
                }
                else
                {
                    groupFooterProveedor.Visible = true;
                }
            }
        }
        /// <summary>
        /// Repeats the supplier-footer figures over the whole list, with no key filter.
        /// </summary>
        private void groupFooterEtiquetas_Format(object sender, EventArgs e)
        {
            if (lista.Count > 0)
            {
                decimal SaldoCliente = lista.Where(P => P.CargoAbono == "A").Sum(P => P.ImporteAbono);
                int Abonos = lista.Where(P => P.CargoAbono == "A" && P.Saldo == 0).Count();
                int DiasTotales = lista.Where(P => P.CargoAbono == "A").Sum(P => P.DiasTotales);
                int TotalAtrasados = lista.Where(P => P.CargoAbono == "C" &&  P.Atrasado == true).Count();

                txtTotalAtrasadosGeneral.Text = TotalAtrasados == 0 ? "0" : TotalAtrasados.ToString();

                if (Abonos > 0)
                {
                    decimal promedio = (decimal)DiasTotales / Abonos;
                    txtTotalPromedioDias.Text = Math.Round(promedio, 0, MidpointRounding.AwayFromZero).ToString("0");
                    txtTotalPromedioDias.ForeColor = int.Parse(txtTotalPromedioDias.Text) < 0 ? System.Drawing.Color.Red : System.Drawing.Color.Black;
                }
                else
                {
                    txtTotalPromedioDias.Text = "0";
                }
                

                txtTotalRecuperado.Text = SaldoCliente.ToString("#,##0.00");

                // The comparison uses whatever the last supplier footer left in its boxes. With a
                // single supplier both figures match, so the duplicate grand total is hidden.
                if (txtTotalRecuperado.Text == txtSaldoCliente.Text && txtTotalPromedioDias.Text == txtPromedioDias.Text)
                {
                    groupFooterEtiquetas.Visible = false;
                }
                else
                {
                    groupFooterEtiquetas.Visible = true;
                }
            }
        }
        /// <summary>
        /// The group header formats before its first detail row, so the list may be loaded here
        /// first.
        /// </summary>
        private void groupCliente_Format(object sender, EventArgs e)
        {
            if (lista.Count == 0)
            {
                lista = (IList<HistoricoPagoCXP>)base.DataSource;
                total = lista.Count;
            }
            int showProveedor = 0;
            if (lista.Count > 0)
            {
                // The key comes from textBox43, bound to ProveedorClave. A count of 0 means the
                // supplier has no "A" rows.
                showProveedor = lista.Where(P =>
                      P.CargoAbono == "A"
                      && P.ProveedorClave == int.Parse(textBox43.Text)
                      ).Count();
            }
            if (_soloPagos && showProveedor == 0)
            {
                groupProveedor.Visible = false;
            }
            else
            {
                groupProveedor.Visible = true;
            }
        }
    }
}
