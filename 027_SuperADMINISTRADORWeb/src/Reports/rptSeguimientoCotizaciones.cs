/*
 * Lays out an ActiveReports listing of quotes, one detail row per record, nested under company,
 * branch and seller group headers. Each group footer sums won, lost and in-process counts and
 * amounts plus the quoted total. The constructor hides either the seller or the branch grouping.
 * The company footer's Format handler hides that footer when its won/lost totals read the same as
 * the branch footer's.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptSeguimientoCotizaciones.
    /// </summary>
    public class rptSeguimientoCotizaciones : ActiveReport
    {
        public rptSeguimientoCotizaciones(string contenido)
		{
			// Must run first: the group fields stay null until InitializeComponent creates them.
			InitializeComponent();
            // Only the exact string "2" keeps the seller grouping hidden; any other value, null
            // included, hides the branch header and footer instead.
            if (contenido == "2")
            {
                this.groupVendedor.Visible = this.groupFooterVendedor.Visible = false;
            }
            else {
                this.groupSucursal.Visible =  this.groupFooterSucursal.Visible = false;
            }
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private GroupHeader groupEmpresa;
        private GroupFooter groupFooterEmpresa;
        private GroupHeader groupEtiquetas;
        private GroupFooter groupFooterEtiquetas;
        private GroupHeader groupSucursal;
        private GroupFooter groupFooterSucursal;
        private GroupHeader groupVendedor;
        private GroupFooter groupFooterVendedor;
        private TextBox textBox2;
        private TextBox textBox1;
        private TextBox textBox4;
        private TextBox textBox3;
        private TextBox textBox5;
        private TextBox txtNombre;
        private TextBox textBox11;
        private TextBox textBox9;
        private TextBox textBox12;
        private TextBox textBox21;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox10;
        private TextBox TextBox24;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox17;
        private TextBox txt1;
        private TextBox textBox18;
        private TextBox txt2;
        private TextBox textBox25;
        private TextBox txt5;
        private TextBox textBox27;
        private TextBox txt6;
        private TextBox textBox19;
        private TextBox txt3;
        private TextBox textBox22;
        private TextBox txt4;
        private TextBox textBox20;
        private TextBox textBox23;
        private TextBox textBox31;
        private TextBox textBox32;
        private TextBox textBox29;
        private TextBox textBox30;
        private TextBox textBox26;
        private TextBox textBox28;
        private TextBox textBox33;
        private TextBox txt22;
        private TextBox textBox35;
        private TextBox textBox36;
        private TextBox txt44;
        private TextBox textBox38;
        private TextBox textBox39;
        private TextBox textBox40;
        private TextBox textBox41;
        private Line line5;
        private Line line6;
        private Line line3;
        private Line line4;
        private Line line1;
        private Line line2;
        private TextBox textBox34;
        private TextBox textBox37;
        private TextBox textBox44;
        private TextBox textBox45;
        private TextBox textBox42;
        private TextBox textBox43;
        private TextBox textBox48;
        private TextBox textBox47;
        private TextBox textBox46;
        private TextBox textBox49;
        private TextBox textBox50;
        /// <summary>
        /// Builds every section and control, binds each text box to a data field by name, and adds
        /// sections in nesting order: labels, company, branch, seller, detail, then the footers in
        /// reverse. Footer totals use SubTotal over their own group, while the company footer uses
        /// GrandTotal with SummaryRunning.All.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSeguimientoCotizaciones));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.TextBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.txt5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.txt6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.txtNombre = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.txt3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.txt4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.txt44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.groupVendedor = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterVendedor = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txt1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.txt2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.txt22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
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
            this.TextBox24,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.textBox16,
            this.textBox20,
            this.textBox50});
            this.detail.Height = 0.175F;
            this.detail.Name = "detail";
            // 
            // TextBox24
            // 
            this.TextBox24.DataField = "ReceptorNombre";
            this.TextBox24.Height = 0.17F;
            this.TextBox24.Left = 0.473F;
            this.TextBox24.MultiLine = false;
            this.TextBox24.Name = "TextBox24";
            this.TextBox24.OutputFormat = resources.GetString("TextBox24.OutputFormat");
            this.TextBox24.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; white-space: nowrap; ddo-" +
    "char-set: 1";
            this.TextBox24.Text = "ABCD";
            this.TextBox24.Top = 0F;
            this.TextBox24.Width = 1.526F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "SerieFolio";
            this.textBox13.Height = 0.17F;
            this.textBox13.Left = 2.009F;
            this.textBox13.MultiLine = false;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.552F;
            // 
            // textBox14
            // 
            this.textBox14.DataField = "Emision";
            this.textBox14.Height = 0.17F;
            this.textBox14.Left = 2.581F;
            this.textBox14.MultiLine = false;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.5260001F;
            // 
            // textBox15
            // 
            this.textBox15.DataField = "EstadoRender";
            this.textBox15.Height = 0.17F;
            this.textBox15.Left = 3.127F;
            this.textBox15.MultiLine = false;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.5390015F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "Motivo";
            this.textBox16.Height = 0.17F;
            this.textBox16.Left = 3.686F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; white-space: inherit; dd" +
    "o-char-set: 1";
            this.textBox16.Top = 0F;
            this.textBox16.Width = 1.89F;
            // 
            // textBox20
            // 
            this.textBox20.DataField = "Total";
            this.textBox20.Height = 0.17F;
            this.textBox20.Left = 6.386F;
            this.textBox20.MultiLine = false;
            this.textBox20.Name = "textBox20";
            this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
            this.textBox20.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 1.109F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.textBox1,
            this.textBox4});
            this.groupEmpresa.DataField = "EmpresaNombre";
            this.groupEmpresa.Height = 0.175F;
            this.groupEmpresa.Name = "groupEmpresa";
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.17F;
            this.textBox2.Left = 0F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-de" +
    "coration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Emp:";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.453F;
            // 
            // textBox1
            // 
            this.textBox1.DataField = "Empresa.Clave";
            this.textBox1.Height = 0.17F;
            this.textBox1.Left = 0.473F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.434F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "Empresa.Nombre";
            this.textBox4.Height = 0.17F;
            this.textBox4.Left = 0.923F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 6.572F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox25,
            this.txt5,
            this.textBox27,
            this.txt6,
            this.textBox31,
            this.textBox32,
            this.textBox39,
            this.textBox40,
            this.textBox41,
            this.line5,
            this.line6,
            this.textBox44,
            this.textBox45,
            this.textBox48});
            this.groupFooterEmpresa.Height = 0.7468889F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            // 
            // textBox25
            // 
            this.textBox25.Height = 0.17F;
            this.textBox25.Left = 0.14F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox25.Text = "Total Empresa ganadas:";
            this.textBox25.Top = 0.07F;
            this.textBox25.Width = 1.849F;
            // 
            // txt5
            // 
            this.txt5.DataField = "GanadaInt";
            this.txt5.Height = 0.17F;
            this.txt5.Left = 2.009F;
            this.txt5.Name = "txt5";
            this.txt5.OutputFormat = resources.GetString("txt5.OutputFormat");
            this.txt5.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: bold; text-align: " +
    "right; ddo-char-set: 1";
            this.txt5.SummaryGroup = "groupEmpresa";
            this.txt5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txt5.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txt5.Text = null;
            this.txt5.Top = 0.07F;
            this.txt5.Width = 0.8560001F;
            // 
            // textBox27
            // 
            this.textBox27.Height = 0.17F;
            this.textBox27.Left = 0.14F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox27.Text = "Total Empresa perdidas:";
            this.textBox27.Top = 0.249F;
            this.textBox27.Width = 1.849F;
            // 
            // txt6
            // 
            this.txt6.DataField = "PerdidaInt";
            this.txt6.Height = 0.17F;
            this.txt6.Left = 2.009F;
            this.txt6.Name = "txt6";
            this.txt6.OutputFormat = resources.GetString("txt6.OutputFormat");
            this.txt6.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: bold; text-align: " +
    "right; ddo-char-set: 1";
            this.txt6.SummaryGroup = "groupEmpresa";
            this.txt6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txt6.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txt6.Text = null;
            this.txt6.Top = 0.249F;
            this.txt6.Width = 0.8560002F;
            // 
            // textBox31
            // 
            this.textBox31.DataField = "ImportePerdido";
            this.textBox31.Height = 0.17F;
            this.textBox31.Left = 2.901F;
            this.textBox31.Name = "textBox31";
            this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            this.textBox31.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: bold; text-align:" +
    " right; ddo-char-set: 1";
            this.textBox31.SummaryGroup = "groupEmpresa";
            this.textBox31.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox31.Text = null;
            this.textBox31.Top = 0.249F;
            this.textBox31.Width = 0.7650002F;
            // 
            // textBox32
            // 
            this.textBox32.DataField = "ImporteGanado";
            this.textBox32.Height = 0.17F;
            this.textBox32.Left = 2.901F;
            this.textBox32.Name = "textBox32";
            this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            this.textBox32.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: bold; text-align:" +
    " right; ddo-char-set: 1";
            this.textBox32.SummaryGroup = "groupEmpresa";
            this.textBox32.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox32.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox32.Text = null;
            this.textBox32.Top = 0.07F;
            this.textBox32.Width = 0.7650004F;
            // 
            // textBox39
            // 
            this.textBox39.Height = 0.17F;
            this.textBox39.Left = 0.14F;
            this.textBox39.Name = "textBox39";
            this.textBox39.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox39.Text = "Total Empresa proceso:";
            this.textBox39.Top = 0.433F;
            this.textBox39.Width = 1.849F;
            // 
            // textBox40
            // 
            this.textBox40.DataField = "ProcesoInt";
            this.textBox40.Height = 0.17F;
            this.textBox40.Left = 2.009F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: bold; text-align:" +
    " right; ddo-char-set: 1";
            this.textBox40.SummaryGroup = "groupEmpresa";
            this.textBox40.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox40.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox40.Text = null;
            this.textBox40.Top = 0.433F;
            this.textBox40.Width = 0.856F;
            // 
            // textBox41
            // 
            this.textBox41.DataField = "ImporteProceso";
            this.textBox41.Height = 0.17F;
            this.textBox41.Left = 2.901F;
            this.textBox41.Name = "textBox41";
            this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            this.textBox41.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: bold; text-align:" +
    " right; ddo-char-set: 1";
            this.textBox41.SummaryGroup = "groupEmpresa";
            this.textBox41.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox41.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox41.Text = null;
            this.textBox41.Top = 0.433F;
            this.textBox41.Width = 0.7650002F;
            // 
            // line5
            // 
            this.line5.Height = 1.862645E-09F;
            this.line5.Left = 0.473F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0.021F;
            this.line5.Width = 7.022F;
            this.line5.X1 = 7.495F;
            this.line5.X2 = 0.473F;
            this.line5.Y1 = 0.021F;
            this.line5.Y2 = 0.021F;
            // 
            // line6
            // 
            this.line6.Height = 3.72529E-09F;
            this.line6.Left = 0.473F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0.04200003F;
            this.line6.Width = 7.022F;
            this.line6.X1 = 7.495F;
            this.line6.X2 = 0.473F;
            this.line6.Y1 = 0.04200003F;
            this.line6.Y2 = 0.04200003F;
            // 
            // textBox44
            // 
            this.textBox44.DataField = "Total";
            this.textBox44.Height = 0.17F;
            this.textBox44.Left = 6.386F;
            this.textBox44.MultiLine = false;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 0";
            this.textBox44.SummaryGroup = "groupEmpresa";
            this.textBox44.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox44.Text = null;
            this.textBox44.Top = 0.07F;
            this.textBox44.Width = 1.109F;
            // 
            // textBox45
            // 
            this.textBox45.Height = 0.17F;
            this.textBox45.Left = 3.686F;
            this.textBox45.Name = "textBox45";
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox45.Text = "Total cotizado:";
            this.textBox45.Top = 0.07F;
            this.textBox45.Width = 2.67F;
            // 
            // textBox48
            // 
            this.textBox48.Height = 0.17F;
            this.textBox48.Left = 7.516002F;
            this.textBox48.MultiLine = false;
            this.textBox48.Name = "textBox48";
            this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
            this.textBox48.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text-" +
    "align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox48.SummaryGroup = "groupVendedor";
            this.textBox48.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox48.Text = ".";
            this.textBox48.Top = 0.07F;
            this.textBox48.Width = 0.05299949F;
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox21,
            this.textBox6,
            this.textBox7,
            this.textBox8,
            this.textBox10,
            this.textBox23,
            this.textBox49});
            this.groupEtiquetas.Height = 0.15F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            // 
            // textBox21
            // 
            this.textBox21.Height = 0.141F;
            this.textBox21.Left = 0.473F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
            this.textBox21.Text = "Cliente";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 1.526F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.141F;
            this.textBox6.Left = 2.009F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox6.Text = "Serie/Folio";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.552F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.141F;
            this.textBox7.Left = 2.581F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox7.Text = "Emisión";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.5260003F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.141F;
            this.textBox8.Left = 3.127F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox8.Text = "Estado";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.5390001F;
            // 
            // textBox10
            // 
            this.textBox10.Height = 0.141F;
            this.textBox10.Left = 3.686F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
            this.textBox10.Text = "Motivo Ganada/Perdida";
            this.textBox10.Top = 0F;
            this.textBox10.Width = 1.89F;
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.141F;
            this.textBox23.Left = 6.386F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: underline; ddo-char-set: 1";
            this.textBox23.Text = "Total";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 1.109F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Height = 0F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox3,
            this.textBox5,
            this.txtNombre});
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0.17F;
            this.groupSucursal.Name = "groupSucursal";
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.17F;
            this.textBox3.Left = 0F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Suc:";
            this.textBox3.Top = 1.776357E-15F;
            this.textBox3.Width = 0.453F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "Sucursal.Clave";
            this.textBox5.Height = 0.17F;
            this.textBox5.Left = 0.473F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.434F;
            // 
            // txtNombre
            // 
            this.txtNombre.DataField = "Sucursal.Nombre";
            this.txtNombre.Height = 0.17F;
            this.txtNombre.Left = 0.923F;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            this.txtNombre.Text = null;
            this.txtNombre.Top = 0F;
            this.txtNombre.Width = 6.572F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox19,
            this.txt3,
            this.textBox22,
            this.txt4,
            this.textBox29,
            this.textBox30,
            this.textBox36,
            this.txt44,
            this.textBox38,
            this.line3,
            this.line4,
            this.textBox42,
            this.textBox43,
            this.textBox47});
            this.groupFooterSucursal.Height = 0.7413334F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            // 
            // textBox19
            // 
            this.textBox19.Height = 0.17F;
            this.textBox19.Left = 0.15F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox19.Text = "Total Sucursal ganadas:";
            this.textBox19.Top = 0.056F;
            this.textBox19.Width = 1.849F;
            // 
            // txt3
            // 
            this.txt3.DataField = "GanadaInt";
            this.txt3.Height = 0.17F;
            this.txt3.Left = 2.009F;
            this.txt3.Name = "txt3";
            this.txt3.OutputFormat = resources.GetString("txt3.OutputFormat");
            this.txt3.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: bold; text-align: " +
    "right; ddo-char-set: 1";
            this.txt3.SummaryGroup = "groupSucursal";
            this.txt3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txt3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txt3.Text = null;
            this.txt3.Top = 0.056F;
            this.txt3.Width = 0.8560001F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.17F;
            this.textBox22.Left = 0.15F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox22.Text = "Total Sucursal perdidas:";
            this.textBox22.Top = 0.24F;
            this.textBox22.Width = 1.849F;
            // 
            // txt4
            // 
            this.txt4.DataField = "PerdidaInt";
            this.txt4.Height = 0.17F;
            this.txt4.Left = 2.009F;
            this.txt4.Name = "txt4";
            this.txt4.OutputFormat = resources.GetString("txt4.OutputFormat");
            this.txt4.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: bold; text-align: " +
    "right; ddo-char-set: 1";
            this.txt4.SummaryGroup = "groupSucursal";
            this.txt4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txt4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txt4.Text = null;
            this.txt4.Top = 0.24F;
            this.txt4.Width = 0.8560002F;
            // 
            // textBox29
            // 
            this.textBox29.DataField = "ImporteGanado";
            this.textBox29.Height = 0.17F;
            this.textBox29.Left = 2.901F;
            this.textBox29.Name = "textBox29";
            this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            this.textBox29.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: bold; text-align:" +
    " right; ddo-char-set: 1";
            this.textBox29.SummaryGroup = "groupSucursal";
            this.textBox29.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox29.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox29.Text = null;
            this.textBox29.Top = 0.056F;
            this.textBox29.Width = 0.7650002F;
            // 
            // textBox30
            // 
            this.textBox30.DataField = "ImportePerdido";
            this.textBox30.Height = 0.17F;
            this.textBox30.Left = 2.901F;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: bold; text-align:" +
    " right; ddo-char-set: 1";
            this.textBox30.SummaryGroup = "groupSucursal";
            this.textBox30.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox30.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox30.Text = null;
            this.textBox30.Top = 0.24F;
            this.textBox30.Width = 0.7649999F;
            // 
            // textBox36
            // 
            this.textBox36.Height = 0.17F;
            this.textBox36.Left = 0.15F;
            this.textBox36.Name = "textBox36";
            this.textBox36.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox36.Text = "Total Sucursal proceso:";
            this.textBox36.Top = 0.424F;
            this.textBox36.Width = 1.849F;
            // 
            // txt44
            // 
            this.txt44.DataField = "ProcesoInt";
            this.txt44.Height = 0.17F;
            this.txt44.Left = 2.009F;
            this.txt44.Name = "txt44";
            this.txt44.OutputFormat = resources.GetString("txt44.OutputFormat");
            this.txt44.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: bold; text-align: " +
    "right; ddo-char-set: 1";
            this.txt44.SummaryGroup = "groupSucursal";
            this.txt44.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txt44.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txt44.Text = null;
            this.txt44.Top = 0.424F;
            this.txt44.Width = 0.856F;
            // 
            // textBox38
            // 
            this.textBox38.DataField = "ImporteProceso";
            this.textBox38.Height = 0.17F;
            this.textBox38.Left = 2.901F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: bold; text-align:" +
    " right; ddo-char-set: 1";
            this.textBox38.SummaryGroup = "groupSucursal";
            this.textBox38.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox38.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox38.Text = null;
            this.textBox38.Top = 0.424F;
            this.textBox38.Width = 0.7649999F;
            // 
            // line3
            // 
            this.line3.Height = 1.117587E-08F;
            this.line3.Left = 0F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.02099999F;
            this.line3.Width = 7.495F;
            this.line3.X1 = 7.495F;
            this.line3.X2 = 0F;
            this.line3.Y1 = 0.021F;
            this.line3.Y2 = 0.02099999F;
            // 
            // line4
            // 
            this.line4.Height = 3.72529E-09F;
            this.line4.Left = 0F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0.042F;
            this.line4.Width = 7.495F;
            this.line4.X1 = 7.495F;
            this.line4.X2 = 0F;
            this.line4.Y1 = 0.042F;
            this.line4.Y2 = 0.042F;
            // 
            // textBox42
            // 
            this.textBox42.DataField = "Total";
            this.textBox42.Height = 0.17F;
            this.textBox42.Left = 6.386F;
            this.textBox42.MultiLine = false;
            this.textBox42.Name = "textBox42";
            this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            this.textBox42.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
            this.textBox42.SummaryGroup = "groupSucursal";
            this.textBox42.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox42.Text = null;
            this.textBox42.Top = 0.056F;
            this.textBox42.Width = 1.109F;
            // 
            // textBox43
            // 
            this.textBox43.Height = 0.17F;
            this.textBox43.Left = 3.686F;
            this.textBox43.Name = "textBox43";
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox43.Text = "Total cotizado:";
            this.textBox43.Top = 0.056F;
            this.textBox43.Width = 2.67F;
            // 
            // textBox47
            // 
            this.textBox47.Height = 0.17F;
            this.textBox47.Left = 7.516001F;
            this.textBox47.MultiLine = false;
            this.textBox47.Name = "textBox47";
            this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
            this.textBox47.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text-" +
    "align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox47.SummaryGroup = "groupVendedor";
            this.textBox47.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox47.Text = ".";
            this.textBox47.Top = 0.056F;
            this.textBox47.Width = 0.0529995F;
            // 
            // groupVendedor
            // 
            this.groupVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox11,
            this.textBox9,
            this.textBox12});
            this.groupVendedor.DataField = "VendedorNombre";
            this.groupVendedor.Height = 0.1833333F;
            this.groupVendedor.Name = "groupVendedor";
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.17F;
            this.textBox11.Left = 0F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: underline; ddo-char-set: 1";
            this.textBox11.Text = "Ven:";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.453F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "Vendedor.Clave";
            this.textBox9.Height = 0.17F;
            this.textBox9.Left = 0.473F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.434F;
            // 
            // textBox12
            // 
            this.textBox12.DataField = "Vendedor.Nombre";
            this.textBox12.Height = 0.17F;
            this.textBox12.Left = 0.923F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 6.572F;
            // 
            // groupFooterVendedor
            // 
            this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox17,
            this.txt1,
            this.textBox18,
            this.txt2,
            this.textBox26,
            this.textBox28,
            this.textBox33,
            this.txt22,
            this.textBox35,
            this.line1,
            this.line2,
            this.textBox34,
            this.textBox37,
            this.textBox46});
            this.groupFooterVendedor.Height = 0.7802224F;
            this.groupFooterVendedor.Name = "groupFooterVendedor";
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.17F;
            this.textBox17.Left = 0.15F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox17.Text = "Total Vendedor ganadas:";
            this.textBox17.Top = 0.049F;
            this.textBox17.Width = 1.849F;
            // 
            // txt1
            // 
            this.txt1.DataField = "GanadaInt";
            this.txt1.Height = 0.17F;
            this.txt1.Left = 2.009F;
            this.txt1.Name = "txt1";
            this.txt1.OutputFormat = resources.GetString("txt1.OutputFormat");
            this.txt1.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: bold; text-align: " +
    "right; ddo-char-set: 1";
            this.txt1.SummaryGroup = "groupVendedor";
            this.txt1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txt1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txt1.Text = null;
            this.txt1.Top = 0.063F;
            this.txt1.Width = 0.8560003F;
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.17F;
            this.textBox18.Left = 0.448F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox18.Text = "Total Vendedor perdidas:";
            this.textBox18.Top = 0.233F;
            this.textBox18.Width = 1.551F;
            // 
            // txt2
            // 
            this.txt2.DataField = "PerdidaInt";
            this.txt2.Height = 0.17F;
            this.txt2.Left = 2.009F;
            this.txt2.Name = "txt2";
            this.txt2.OutputFormat = resources.GetString("txt2.OutputFormat");
            this.txt2.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: bold; text-align: " +
    "right; ddo-char-set: 1";
            this.txt2.SummaryGroup = "groupVendedor";
            this.txt2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txt2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txt2.Text = null;
            this.txt2.Top = 0.247F;
            this.txt2.Width = 0.8560002F;
            // 
            // textBox26
            // 
            this.textBox26.DataField = "ImportePerdido";
            this.textBox26.Height = 0.17F;
            this.textBox26.Left = 2.901F;
            this.textBox26.Name = "textBox26";
            this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
            this.textBox26.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: bold; text-align:" +
    " right; ddo-char-set: 1";
            this.textBox26.SummaryGroup = "groupVendedor";
            this.textBox26.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox26.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox26.Text = null;
            this.textBox26.Top = 0.247F;
            this.textBox26.Width = 0.7650002F;
            // 
            // textBox28
            // 
            this.textBox28.DataField = "ImporteGanado";
            this.textBox28.Height = 0.17F;
            this.textBox28.Left = 2.901F;
            this.textBox28.Name = "textBox28";
            this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            this.textBox28.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: bold; text-align:" +
    " right; ddo-char-set: 1";
            this.textBox28.SummaryGroup = "groupVendedor";
            this.textBox28.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox28.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox28.Text = null;
            this.textBox28.Top = 0.063F;
            this.textBox28.Width = 0.7650004F;
            // 
            // textBox33
            // 
            this.textBox33.Height = 0.17F;
            this.textBox33.Left = 0.448F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox33.Text = "Total Vendedor proceso:";
            this.textBox33.Top = 0.417F;
            this.textBox33.Width = 1.551F;
            // 
            // txt22
            // 
            this.txt22.DataField = "ProcesoInt";
            this.txt22.Height = 0.17F;
            this.txt22.Left = 2.009F;
            this.txt22.Name = "txt22";
            this.txt22.OutputFormat = resources.GetString("txt22.OutputFormat");
            this.txt22.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: bold; text-align: " +
    "right; ddo-char-set: 1";
            this.txt22.SummaryGroup = "groupVendedor";
            this.txt22.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txt22.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txt22.Text = null;
            this.txt22.Top = 0.431F;
            this.txt22.Width = 0.856F;
            // 
            // textBox35
            // 
            this.textBox35.DataField = "ImporteProceso";
            this.textBox35.Height = 0.17F;
            this.textBox35.Left = 2.901F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "color: Black; font-family: Arial; font-size: 7pt; font-weight: bold; text-align:" +
    " right; ddo-char-set: 1";
            this.textBox35.SummaryGroup = "groupVendedor";
            this.textBox35.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox35.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox35.Text = null;
            this.textBox35.Top = 0.431F;
            this.textBox35.Width = 0.7650002F;
            // 
            // line1
            // 
            this.line1.Height = 1.024455E-08F;
            this.line1.Left = 0.4729998F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.01399999F;
            this.line1.Width = 7.022F;
            this.line1.X1 = 7.495F;
            this.line1.X2 = 0.4729998F;
            this.line1.Y1 = 0.014F;
            this.line1.Y2 = 0.01399999F;
            // 
            // line2
            // 
            this.line2.Height = 1.117587E-08F;
            this.line2.Left = 0.4729998F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.03499999F;
            this.line2.Width = 7.022F;
            this.line2.X1 = 7.495F;
            this.line2.X2 = 0.4729998F;
            this.line2.Y1 = 0.035F;
            this.line2.Y2 = 0.03499999F;
            // 
            // textBox34
            // 
            this.textBox34.Height = 0.17F;
            this.textBox34.Left = 3.686F;
            this.textBox34.Name = "textBox34";
            this.textBox34.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox34.Text = "Total cotizado:";
            this.textBox34.Top = 0.063F;
            this.textBox34.Width = 2.67F;
            // 
            // textBox37
            // 
            this.textBox37.DataField = "Total";
            this.textBox37.Height = 0.17F;
            this.textBox37.Left = 6.386F;
            this.textBox37.MultiLine = false;
            this.textBox37.Name = "textBox37";
            this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            this.textBox37.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
            this.textBox37.SummaryGroup = "groupVendedor";
            this.textBox37.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox37.Text = null;
            this.textBox37.Top = 0.063F;
            this.textBox37.Width = 1.109F;
            // 
            // textBox46
            // 
            this.textBox46.Height = 0.17F;
            this.textBox46.Left = 7.515F;
            this.textBox46.MultiLine = false;
            this.textBox46.Name = "textBox46";
            this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            this.textBox46.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text-" +
    "align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox46.SummaryGroup = "groupVendedor";
            this.textBox46.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox46.Text = ".";
            this.textBox46.Top = 0.063F;
            this.textBox46.Width = 0.0529995F;
            // 
            // textBox49
            // 
            this.textBox49.Height = 0.141F;
            this.textBox49.Left = 5.606F;
            this.textBox49.Name = "textBox49";
            this.textBox49.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-" +
    "decoration: underline; ddo-char-set: 1";
            this.textBox49.Text = "Facturada en";
            this.textBox49.Top = 0F;
            this.textBox49.Width = 0.7500001F;
            // 
            // textBox50
            // 
            this.textBox50.DataField = "SerieFolioFactura";
            this.textBox50.Height = 0.17F;
            this.textBox50.Left = 5.606F;
            this.textBox50.MultiLine = false;
            this.textBox50.Name = "textBox50";
            this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
            this.textBox50.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.textBox50.Top = 0F;
            this.textBox50.Width = 0.7500001F;
            // 
            // rptSeguimientoCotizaciones
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.593749F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupVendedor);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterVendedor);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-siz" +
                        "e: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.TextBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        private void groupFooterSucursal_Format(object sender, EventArgs e)
        { 
        }

        /// <summary>
        /// Runs while the company footer is formatted, after the branch footer's totals have been
        /// computed.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            // Joins the branch footer's won and lost counts as shown text, such as "3,1".
            string CadenaEncabezado = string.Format("{0},{1}",txt3.Text, txt4.Text);
            string CadenaDetalle = string.Format("{0},{1}", txt5.Text, txt6.Text);
            // Compares the formatted text, not numbers, and only the won/lost counts. If the
            // branch shows "3,1" and the company also shows "3,1", the company footer is hidden.
            if (CadenaEncabezado == CadenaDetalle)
            {
                groupFooterEmpresa.Visible = false;
            }
            else
            {
                // Set explicitly because the footer object is reused for each company, so a hide
                // from an earlier company would otherwise persist.
                groupFooterEmpresa.Visible = true;
            }
        }
        
	}
}
