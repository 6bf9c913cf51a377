/*
 * Lays out an ActiveReports listing of articles and services, grouped by company and then by
 * branch, with column titles repeated on each page. Record counts by Id print per branch, per
 * company and for the whole report. The Format handlers hide sections that would repeat what is
 * already shown, by comparing text the bound boxes already hold.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public class rptArticulos : ActiveReport
    {
		/// <summary>
		/// Company name given by the caller; a company header showing exactly this name is hidden.
		/// </summary>
		private string _nombreEmpresa;
        private Detail detail;
        private GroupHeader groupHeader1;
        private TextBox textBox18;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private GroupFooter groupFooter1;
        private GroupHeader groupHeader2;
        private GroupFooter groupFooter2;
        private GroupHeader groupHeader3;
        private GroupFooter groupFooter3;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox17;
        private TextBox txtgf3Registros;
        private TextBox textBox20;
        private TextBox textBox22;
        private TextBox txtgf2Registros;
        private TextBox textBox24;
        private TextBox txtgf1Registros;
        private TextBox textBox4;
        private TextBox txtNombreEmpresa;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox txtNombreSucursal;
        private TextBox textBox14;
        private TextBox textBox8;
        private TextBox textBox5;
        public rptArticulos(string nombreEmpresa)
        {
            _nombreEmpresa = nombreEmpresa;
            InitializeComponent();
        }

        private void groupHeader2_Format(object sender, EventArgs e)
        {
            // Compares the bound company name, so a company whose name matches the constructor
            // argument prints no header row.
            if (txtNombreEmpresa.Text == _nombreEmpresa)
            {
                groupHeader2.Visible = false;
            }
        }

        private void groupFooter1_Format(object sender, EventArgs e)
        {
            // Compares formatted count texts: one company with 30 records gives "30" and "30", so
            // the grand total line is dropped.
            if(txtgf1Registros.Text == txtgf2Registros.Text)
            {
                groupFooter1.Visible = false;
            }
            else
            {
                groupFooter1.Visible = true;
            }
        }

        private void groupFooter2_Format(object sender, EventArgs e)
        {
            // When a company's count equals its last branch's count, as with a single branch, the
            // company subtotal would repeat the branch line and is hidden.
            if (txtgf2Registros.Text == txtgf3Registros.Text)
            {
                groupFooter2.Visible = false;
            }
            else
            {
                groupFooter2.Visible = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        /// <summary>
		///Required method for Designer support - do not modify
		///the contents of this method with the code editor.
		///</summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptArticulos));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.txtgf1Registros = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader2 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.txtgf2Registros = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader3 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreSucursal = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter3 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtgf3Registros = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf1Registros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf2Registros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf3Registros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox9,
                        this.textBox10,
                        this.textBox11,
                        this.textBox12,
                        this.textBox13});
            this.detail.Height = 0.3437499F;
            this.detail.Name = "detail";
            // 
            // textBox9
            // 
            this.textBox9.DataField = "Empresa.Clave";
            this.textBox9.Height = 0.161F;
            this.textBox9.Left = 0.02F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.274F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "Sucursal.Clave";
            this.textBox10.Height = 0.161F;
            this.textBox10.Left = 0.314F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.274F;
            // 
            // textBox11
            // 
            this.textBox11.DataField = "Clave";
            this.textBox11.Height = 0.161F;
            this.textBox11.Left = 0.608F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.983F;
            // 
            // textBox12
            // 
            this.textBox12.DataField = "Nombre";
            this.textBox12.Height = 0.161F;
            this.textBox12.Left = 1.611F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 6.409F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "DetalleReporteCompleto";
            this.textBox13.Height = 0.161F;
            this.textBox13.Left = 0.02F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0.181F;
            this.textBox13.Width = 8F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox18,
                        this.textBox1,
                        this.textBox2,
                        this.textBox3});
            this.groupHeader1.Height = 0.1979166F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.161F;
            this.textBox18.Left = 0.02F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.textBox18.Text = "Emp";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.274F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.161F;
            this.textBox1.Left = 0.314F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.textBox1.Text = "Suc";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.274F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.161F;
            this.textBox2.Left = 0.608F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.textBox2.Text = "Artículo/Servicio";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.983F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.161F;
            this.textBox3.Left = 1.611F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.textBox3.Text = "Nombre";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 6.409F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox24,
                        this.txtgf1Registros,
                        this.textBox14});
            this.groupFooter1.Height = 0.2291667F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
            // 
            // textBox24
            // 
            this.textBox24.Height = 0.161F;
            this.textBox24.Left = 0.02F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox24.Text = "Total Registros:";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 1.465F;
            // 
            // txtgf1Registros
            // 
            this.txtgf1Registros.DataField = "Id";
            this.txtgf1Registros.Height = 0.161F;
            this.txtgf1Registros.Left = 1.515F;
            this.txtgf1Registros.Name = "txtgf1Registros";
            this.txtgf1Registros.OutputFormat = resources.GetString("txtgf1Registros.OutputFormat");
            this.txtgf1Registros.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
    "coration: none; ddo-char-set: 1";
            this.txtgf1Registros.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtgf1Registros.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtgf1Registros.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtgf1Registros.Text = null;
            this.txtgf1Registros.Top = 0F;
            this.txtgf1Registros.Width = 0.887F;
            // 
            // groupHeader2
            // 
            this.groupHeader2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox4,
                        this.txtNombreEmpresa});
            this.groupHeader2.Height = 0.1770833F;
            this.groupHeader2.Name = "groupHeader2";
            this.groupHeader2.Format += new System.EventHandler(this.groupHeader2_Format);
            // 
            // textBox4
            // 
            this.textBox4.DataField = "Empresa.Clave";
            this.textBox4.Height = 0.161F;
            this.textBox4.Left = 0.02F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: none; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.274F;
            // 
            // txtNombreEmpresa
            // 
            this.txtNombreEmpresa.DataField = "Empresa.Nombre";
            this.txtNombreEmpresa.Height = 0.161F;
            this.txtNombreEmpresa.Left = 0.314F;
            this.txtNombreEmpresa.Name = "txtNombreEmpresa";
            this.txtNombreEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.txtNombreEmpresa.Text = null;
            this.txtNombreEmpresa.Top = 0F;
            this.txtNombreEmpresa.Width = 7.706F;
            // 
            // groupFooter2
            // 
            this.groupFooter2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox20,
                        this.textBox22,
                        this.txtgf2Registros,
                        this.textBox8});
            this.groupFooter2.Height = 0.1770834F;
            this.groupFooter2.Name = "groupFooter2";
            this.groupFooter2.Format += new System.EventHandler(this.groupFooter2_Format);
            // 
            // textBox20
            // 
            this.textBox20.DataField = "Empresa.Clave";
            this.textBox20.Height = 0.161F;
            this.textBox20.Left = 0.02F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: none; ddo-char-set: 1";
            this.textBox20.Text = null;
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.274F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.161F;
            this.textBox22.Left = 0.314F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox22.Text = "Registros:";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 1.181F;
            // 
            // txtgf2Registros
            // 
            this.txtgf2Registros.DataField = "Id";
            this.txtgf2Registros.Height = 0.161F;
            this.txtgf2Registros.Left = 1.515F;
            this.txtgf2Registros.Name = "txtgf2Registros";
            this.txtgf2Registros.OutputFormat = resources.GetString("txtgf2Registros.OutputFormat");
            this.txtgf2Registros.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
    "coration: none; ddo-char-set: 1";
            this.txtgf2Registros.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtgf2Registros.SummaryGroup = "groupHeader2";
            this.txtgf2Registros.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtgf2Registros.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtgf2Registros.Text = null;
            this.txtgf2Registros.Top = 0F;
            this.txtgf2Registros.Width = 0.887F;
            // 
            // groupHeader3
            // 
            this.groupHeader3.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox6,
                        this.textBox7,
                        this.txtNombreSucursal});
            this.groupHeader3.Height = 0.1770833F;
            this.groupHeader3.Name = "groupHeader3";
            // 
            // textBox6
            // 
            this.textBox6.DataField = "Empresa.Clave";
            this.textBox6.Height = 0.161F;
            this.textBox6.Left = 0.02F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: none; ddo-char-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.274F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "Sucursal.Clave";
            this.textBox7.Height = 0.161F;
            this.textBox7.Left = 0.314F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: none; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.274F;
            // 
            // txtNombreSucursal
            // 
            this.txtNombreSucursal.DataField = "Sucursal.Nombre";
            this.txtNombreSucursal.Height = 0.161F;
            this.txtNombreSucursal.Left = 0.608F;
            this.txtNombreSucursal.Name = "txtNombreSucursal";
            this.txtNombreSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.txtNombreSucursal.Text = null;
            this.txtNombreSucursal.Top = 0F;
            this.txtNombreSucursal.Width = 7.412F;
            // 
            // groupFooter3
            // 
            this.groupFooter3.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox15,
                        this.textBox16,
                        this.textBox17,
                        this.txtgf3Registros,
                        this.textBox5});
            this.groupFooter3.Height = 0.1979166F;
            this.groupFooter3.Name = "groupFooter3";
            // 
            // textBox15
            // 
            this.textBox15.DataField = "Empresa.Clave";
            this.textBox15.Height = 0.161F;
            this.textBox15.Left = 0.02F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: none; ddo-char-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.274F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "Sucursal.Clave";
            this.textBox16.Height = 0.161F;
            this.textBox16.Left = 0.314F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: none; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.274F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.161F;
            this.textBox17.Left = 0.608F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox17.Text = "Registros:";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.887F;
            // 
            // txtgf3Registros
            // 
            this.txtgf3Registros.DataField = "Id";
            this.txtgf3Registros.Height = 0.161F;
            this.txtgf3Registros.Left = 1.515F;
            this.txtgf3Registros.Name = "txtgf3Registros";
            this.txtgf3Registros.OutputFormat = resources.GetString("txtgf3Registros.OutputFormat");
            this.txtgf3Registros.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
    "coration: none; ddo-char-set: 1";
            this.txtgf3Registros.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtgf3Registros.SummaryGroup = "groupHeader3";
            this.txtgf3Registros.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtgf3Registros.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtgf3Registros.Text = null;
            this.txtgf3Registros.Top = 0F;
            this.txtgf3Registros.Width = 0.887F;
            // 
            // textBox5
            // 
            this.textBox5.CanGrow = false;
            this.textBox5.DataField = ".";
            this.textBox5.Height = 0.161F;
            this.textBox5.Left = 2.44F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox5.Text = "\r\n.";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.09499992F;
            // 
            // textBox8
            // 
            this.textBox8.CanGrow = false;
            this.textBox8.DataField = ".";
            this.textBox8.Height = 0.161F;
            this.textBox8.Left = 2.44F;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox8.Text = "\r\n.";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.09499992F;
            // 
            // textBox14
            // 
            this.textBox14.CanGrow = false;
            this.textBox14.DataField = ".";
            this.textBox14.Height = 0.161F;
            this.textBox14.Left = 2.44F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox14.Text = "\r\n.";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.09499992F;
            // 
            // rptArticulos
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.104166F;
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupHeader2);
            this.Sections.Add(this.groupHeader3);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter3);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fon" +
                        "t-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-styl" +
                        "e: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf1Registros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf2Registros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf3Registros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
