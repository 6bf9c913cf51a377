/*
 * Builds an ActiveReports layout that lists vehicle service rows (vehicle, service, due date and
 * four odometer values) grouped by company and then by branch, with a record count for each
 * branch, each company and the whole report. InitializeComponent creates the sections and binds
 * text boxes to data fields. The section order nests the branch group inside the company group,
 * which sits inside an outer header with column titles. The footer Format handlers compare these
 * counts and hide a total that would repeat the level below it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using Microsoft.CSharp;
using System.Data;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptServicioVehiculoTablero.
    /// </summary>
    public class rptServicioVehiculoTablero : DataDynamics.ActiveReports.ActiveReport
    {
        private Detail detail;
        private GroupHeader groupHeader1;
        private TextBox txtEntidad;
        private TextBox textBox12;
        private GroupFooter groupFooter1;
        private TextBox textBox24;
        /// <summary>
        /// The three txtNumReg boxes count the Id field for the whole report, the current company
        /// and the current branch. The Format handlers compare their displayed text.
        /// </summary>
        private TextBox txtNumRegGen;
        private TextBox textBox23;
        private GroupHeader groupHeaderEmpresa;
        private TextBox textBox6;
        private TextBox textBox8;
        private GroupFooter groupFooter2;
        private TextBox textBox19;
        private TextBox txtNumRegEmp;
        private TextBox textBox22;
        private GroupHeader groupHeaderSucursal;
        private TextBox textBox9;
        private TextBox textBox10;
        private GroupFooter groupFooter3;
        private TextBox textBox17;
        private TextBox txtNumRegSuc;
        private TextBox textBox21;
        private TextBox textBox16;
        private TextBox textBox11;
        private TextBox textBox15;
        private TextBox textBox25;
        private TextBox textBox26;
        private TextBox e4;
        private TextBox textBox3;
        private TextBox e5;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox18;
        private TextBox textBox20;
        private TextBox textBox27;



        public rptServicioVehiculoTablero(string nombreEmpresa, string nombreEntidad)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void groupFooter2_BeforePrint(object sender, EventArgs e)
        {

        }

        private void groupFooter1_BeforePrint(object sender, EventArgs e)
        {

        }

        private void groupFooter2_Format(object sender, EventArgs e)
        {
            // The comparison is on formatted text. For example, a company with one branch of 12
            // rows shows "12" in both boxes, so the company footer is hidden.
            if (txtNumRegSuc.Text == txtNumRegEmp.Text)
            {
                groupFooter2.Visible = false;
            }
            else
                groupFooter2.Visible = true;
        }

        private void groupFooter2_AfterPrint(object sender, EventArgs e)
        {

        }

        private void groupFooter1_Format(object sender, EventArgs e)
        {
            // If a single company holds all 40 rows, the grand total matches the company total and
            // is hidden.
            if (txtNumRegEmp.Text == txtNumRegGen.Text)
            {
                groupFooter1.Visible = false;
            }
            else
                groupFooter1.Visible = true;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// groupHeader1 has no DataField, so it wraps the whole report. Its RepeatStyle reprints
        /// the column titles on each page.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptServicioVehiculoTablero));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.txtEntidad = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.txtNumRegGen = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.txtNumRegEmp = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter3 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtNumRegSuc = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.e4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.e5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumRegGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumRegEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumRegSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.textBox11,
            this.textBox26,
            this.textBox14,
            this.textBox18,
            this.textBox20,
            this.textBox27});
            this.detail.Height = 0.1717502F;
            this.detail.Name = "detail";
            // 
            // textBox12
            // 
            this.textBox12.DataField = "PersonalVehiculoNombre";
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 0F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 2.09F;
            // 
            // textBox11
            // 
            this.textBox11.DataField = "ServicioNombre";
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 2.11F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 1.894F;
            // 
            // textBox26
            // 
            this.textBox26.DataField = "Fecha";
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 4.034F;
            this.textBox26.Name = "textBox26";
            this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox26.Text = null;
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.69F;
            // 
            // textBox25
            // 
            this.textBox25.Height = 0.17F;
            this.textBox25.Left = 4.034F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: underline; ddo-char-set: 1";
            this.textBox25.Text = "Vencimiento";
            this.textBox25.Top = 0F;
            this.textBox25.Width = 0.69F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEntidad,
            this.textBox15,
            this.textBox25,
            this.e4,
            this.textBox3,
            this.e5,
            this.textBox13});
            this.groupHeader1.Height = 0.2083333F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // txtEntidad
            // 
            this.txtEntidad.Height = 0.17F;
            this.txtEntidad.Left = 0F;
            this.txtEntidad.Name = "txtEntidad";
            this.txtEntidad.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.txtEntidad.Text = "Vehículo";
            this.txtEntidad.Top = 0F;
            this.txtEntidad.Width = 2.09F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.17F;
            this.textBox15.Left = 2.11F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.textBox15.Text = "Servicio";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 1.894F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox24,
            this.txtNumRegGen,
            this.textBox23});
            this.groupFooter1.Height = 0.25F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
            this.groupFooter1.BeforePrint += new System.EventHandler(this.groupFooter1_BeforePrint);
            // 
            // textBox24
            // 
            this.textBox24.Height = 0.17F;
            this.textBox24.Left = 1.613F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox24.Text = "Registros:";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.5839996F;
            // 
            // txtNumRegGen
            // 
            this.txtNumRegGen.DataField = "Id";
            this.txtNumRegGen.Height = 0.17F;
            this.txtNumRegGen.Left = 2.228F;
            this.txtNumRegGen.Name = "txtNumRegGen";
            this.txtNumRegGen.OutputFormat = resources.GetString("txtNumRegGen.OutputFormat");
            this.txtNumRegGen.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; ddo-char-set: 1";
            this.txtNumRegGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtNumRegGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtNumRegGen.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtNumRegGen.Text = null;
            this.txtNumRegGen.Top = 3.72529E-09F;
            this.txtNumRegGen.Width = 0.4490002F;
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.17F;
            this.textBox23.Left = 0F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox23.Text = "Total General:";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.834F;
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.textBox8});
            this.groupHeaderEmpresa.DataField = "EmpresaClave";
            this.groupHeaderEmpresa.Height = 0.2083333F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            // 
            // textBox6
            // 
            this.textBox6.DataField = "EmpresaClave";
            this.textBox6.Height = 0.17F;
            this.textBox6.Left = 0F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox6.Text = "008";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.23F;
            // 
            // textBox8
            // 
            this.textBox8.DataField = "EmpresaNombre";
            this.textBox8.Height = 0.17F;
            this.textBox8.Left = 0.25F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 4.798F;
            // 
            // groupFooter2
            // 
            this.groupFooter2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox19,
            this.txtNumRegEmp,
            this.textBox22});
            this.groupFooter2.Height = 0.25F;
            this.groupFooter2.Name = "groupFooter2";
            this.groupFooter2.Format += new System.EventHandler(this.groupFooter2_Format);
            this.groupFooter2.AfterPrint += new System.EventHandler(this.groupFooter2_AfterPrint);
            this.groupFooter2.BeforePrint += new System.EventHandler(this.groupFooter2_BeforePrint);
            // 
            // textBox19
            // 
            this.textBox19.Height = 0.17F;
            this.textBox19.Left = 0F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox19.Text = "Total Empresa:";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.8340001F;
            // 
            // txtNumRegEmp
            // 
            this.txtNumRegEmp.DataField = "Id";
            this.txtNumRegEmp.Height = 0.17F;
            this.txtNumRegEmp.Left = 2.228F;
            this.txtNumRegEmp.Name = "txtNumRegEmp";
            this.txtNumRegEmp.OutputFormat = resources.GetString("txtNumRegEmp.OutputFormat");
            this.txtNumRegEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; ddo-char-set: 1";
            this.txtNumRegEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtNumRegEmp.SummaryGroup = "groupHeaderEmpresa";
            this.txtNumRegEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtNumRegEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtNumRegEmp.Text = null;
            this.txtNumRegEmp.Top = 0F;
            this.txtNumRegEmp.Width = 0.4490002F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.17F;
            this.textBox22.Left = 1.613F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox22.Text = "Registros:";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.5839996F;
            // 
            // groupHeaderSucursal
            // 
            this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox9,
            this.textBox10,
            this.textBox16});
            this.groupHeaderSucursal.DataField = "SucursalClave";
            this.groupHeaderSucursal.Height = 0.21875F;
            this.groupHeaderSucursal.Name = "groupHeaderSucursal";
            // 
            // textBox9
            // 
            this.textBox9.DataField = "SucursalClave";
            this.textBox9.Height = 0.17F;
            this.textBox9.Left = 0.25F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.23F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "SucursalNombre";
            this.textBox10.Height = 0.17F;
            this.textBox10.Left = 0.5F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 4.798F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "EmpresaClave";
            this.textBox16.Height = 0.17F;
            this.textBox16.Left = 0F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.23F;
            // 
            // groupFooter3
            // 
            this.groupFooter3.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox17,
            this.txtNumRegSuc,
            this.textBox21});
            this.groupFooter3.Height = 0.24625F;
            this.groupFooter3.Name = "groupFooter3";
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.17F;
            this.textBox17.Left = 0F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox17.Text = "Total Sucursal:";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.8340001F;
            // 
            // txtNumRegSuc
            // 
            this.txtNumRegSuc.DataField = "Id";
            this.txtNumRegSuc.Height = 0.17F;
            this.txtNumRegSuc.Left = 2.228F;
            this.txtNumRegSuc.Name = "txtNumRegSuc";
            this.txtNumRegSuc.OutputFormat = resources.GetString("txtNumRegSuc.OutputFormat");
            this.txtNumRegSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; ddo-char-set: 1";
            this.txtNumRegSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtNumRegSuc.SummaryGroup = "groupHeaderSucursal";
            this.txtNumRegSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtNumRegSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtNumRegSuc.Text = null;
            this.txtNumRegSuc.Top = 0F;
            this.txtNumRegSuc.Width = 0.4490002F;
            // 
            // textBox21
            // 
            this.textBox21.Height = 0.17F;
            this.textBox21.Left = 1.613F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox21.Text = "Registros:";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.5839996F;
            // 
            // e4
            // 
            this.e4.CanShrink = true;
            this.e4.Height = 0.16F;
            this.e4.Left = 4.744F;
            this.e4.Name = "e4";
            this.e4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.e4.Text = "Odometro";
            this.e4.Top = 0F;
            this.e4.Width = 0.6670002F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.16F;
            this.textBox3.Left = 5.431F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Odometro Recordar";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 1.019F;
            // 
            // e5
            // 
            this.e5.CanShrink = true;
            this.e5.Height = 0.16F;
            this.e5.Left = 6.47F;
            this.e5.Name = "e5";
            this.e5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.e5.Text = "Odometro Alerta";
            this.e5.Top = 0F;
            this.e5.Width = 0.8379993F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.16F;
            this.textBox13.Left = 7.328001F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = "Odometro Servicio";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.8379993F;
            // 
            // textBox14
            // 
            this.textBox14.DataField = "Odometro";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 4.744F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.6670002F;
            // 
            // textBox18
            // 
            this.textBox18.DataField = "OdometroRecordar";
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 5.431F;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            this.textBox18.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; dd" +
                "o-char-set: 1";
            this.textBox18.Text = null;
            this.textBox18.Top = 0F;
            this.textBox18.Width = 1.019F;
            // 
            // textBox20
            // 
            this.textBox20.DataField = "OdometroAlerta";
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 6.47F;
            this.textBox20.Name = "textBox20";
            this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
            this.textBox20.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox20.Text = null;
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.8379993F;
            // 
            // textBox27
            // 
            this.textBox27.DataField = "OdometroServicio";
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 7.328001F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox27.Text = null;
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.8379993F;
            // 
            // rptServicioVehiculoTablero
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.195999F;
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupHeaderSucursal);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter3);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: norm" +
                        "al; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: i" +
                        "talic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumRegGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumRegEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumRegSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
