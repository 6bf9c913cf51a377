/*
 * Prints a client balance statement with ActiveReports, grouping rows by ClienteClave inside
 * CuentaClave and showing the previous balance, charges, credits, current balance and
 * last-movement dates in the client header. The constructor that takes extraParams splits a
 * pipe-delimited string into fields that are stored for the subreport. FetchData copies the
 * Auxiliar list from the first data source item into ListaAuxiliar. Each client footer's Format
 * handler then builds a subRptAuxiliaresTes from tipoCat and the balances shown in the header, and
 * binds it to that list, so FetchData must run before any footer is formatted.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Collections;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptEstadodeCuentaTes : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Raw pipe-delimited string as passed to the parameterized constructor.
        /// </summary>
        string _extraParams = string.Empty;
        /// <summary>
        /// Field 1 of the parameter string, passed unchanged to every subreport instance.
        /// </summary>
        string tipoCat = "";
        int totalVencidoVencer;
        string col1 = "";
        string col2 = "";
        string col3 = "";




        /// <summary>
        /// Starts as an empty list, so a footer formatted without any fetched rows binds the
        /// subreport to no entries.
        /// </summary>
        IList<Auxiliar> ListaAuxiliar = new List<Auxiliar>();

        public rptEstadodeCuentaTes()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Needs at least six '|' fields, and field 0 is skipped; for example "x|A|30|c1|c2|c3"
        /// gives tipoCat "A", totalVencidoVencer 30 and col1 to col3 "c1", "c2", "c3". Fewer fields
        /// throw IndexOutOfRangeException, a non-integer field 2 throws FormatException, and a null
        /// string throws NullReferenceException.
        /// </summary>
        public rptEstadodeCuentaTes(string extraParams, int tipo)
        {
            _extraParams = extraParams;
            string[] inforParams = extraParams.Split('|');
            tipoCat = inforParams[1];
            totalVencidoVencer = int.Parse(inforParams[2]);
            col1 = inforParams[3];
            col2 = inforParams[4];
            col3 = inforParams[5];
           


            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }



        #region ActiveReports Designer generated code






        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detalle;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;

        private DataDynamics.ActiveReports.GroupHeader groupCuenta;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta;
        private DataDynamics.ActiveReports.GroupHeader groupCliente;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;


        private DataDynamics.ActiveReports.TextBox txtCta;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnterior;
        private DataDynamics.ActiveReports.TextBox txtCargos;
        private DataDynamics.ActiveReports.TextBox txtAbonos;
        private DataDynamics.ActiveReports.TextBox txtSaldoActual;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorCuenta;
        private DataDynamics.ActiveReports.TextBox txtCargosCuenta;
        private DataDynamics.ActiveReports.TextBox txtAbonosCuenta;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualCuenta;
        private DataDynamics.ActiveReports.TextBox lblTotalGeneral;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorGeneral;
        private DataDynamics.ActiveReports.TextBox txtCargosGeneral;
        private DataDynamics.ActiveReports.TextBox txtAbonosGeneral;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualGeneral;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.SubReport subRptAuxiliares;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox58;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox27;
         


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptEstadodeCuentaTes));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detalle = new DataDynamics.ActiveReports.Detail();
            this.subRptAuxiliares = new DataDynamics.ActiveReports.SubReport();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualGeneral = new DataDynamics.ActiveReports.TextBox();
            this.textBox53 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.groupCuenta = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualCuenta = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.groupCliente = new DataDynamics.ActiveReports.GroupHeader();
            this.txtCta = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtCargos = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonos = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            this.textBox58 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detalle
            // 
            this.detalle.CanGrow = false;
            this.detalle.ColumnSpacing = 0F;
            this.detalle.Height = 0F;
            this.detalle.Name = "detalle";
            // 
            // subRptAuxiliares
            // 
            this.subRptAuxiliares.CloseBorder = false;
            this.subRptAuxiliares.Height = 0.5F;
            this.subRptAuxiliares.Left = 0F;
            this.subRptAuxiliares.Name = "subRptAuxiliares";
            this.subRptAuxiliares.Report = null;
            this.subRptAuxiliares.ReportName = "Reporte Totales Periodo";
            this.subRptAuxiliares.Top = 0.15F;
            this.subRptAuxiliares.Width = 8.296F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0.1987499F;
            this.pageFooter.Name = "pageFooter";
            this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.Height = 0F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 0F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox14.Text = "Cuenta:";
            this.textBox14.Top = 0.13F;
            this.textBox14.Width = 0.6F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.CanGrow = false;
            this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalGeneral,
            this.txtSaldoAnteriorGeneral,
            this.txtCargosGeneral,
            this.txtAbonosGeneral,
            this.txtSaldoActualGeneral,
            this.textBox53,
            this.textBox18,
            this.textBox23,
            this.textBox24,
            this.textBox25,
            this.textBox26,
            this.textBox27});
            this.groupFooterEtiquetas.Height = 1.1875F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // lblTotalGeneral
            // 
            this.lblTotalGeneral.CanShrink = true;
            this.lblTotalGeneral.Height = 0.177F;
            this.lblTotalGeneral.Left = 0.89F;
            this.lblTotalGeneral.Name = "lblTotalGeneral";
            this.lblTotalGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.lblTotalGeneral.Text = "Total General";
            this.lblTotalGeneral.Top = 0F;
            this.lblTotalGeneral.Visible = false;
            this.lblTotalGeneral.Width = 3.336F;
            // 
            // txtSaldoAnteriorGeneral
            // 
            this.txtSaldoAnteriorGeneral.CanShrink = true;
            this.txtSaldoAnteriorGeneral.DataField = "SaldoAnterior";
            this.txtSaldoAnteriorGeneral.DistinctField = "ClienteClave";
            this.txtSaldoAnteriorGeneral.Height = 0.177F;
            this.txtSaldoAnteriorGeneral.Left = 4.246F;
            this.txtSaldoAnteriorGeneral.Name = "txtSaldoAnteriorGeneral";
            this.txtSaldoAnteriorGeneral.OutputFormat = resources.GetString("txtSaldoAnteriorGeneral.OutputFormat");
            this.txtSaldoAnteriorGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtSaldoAnteriorGeneral.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DSum;
            this.txtSaldoAnteriorGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtSaldoAnteriorGeneral.Text = null;
            this.txtSaldoAnteriorGeneral.Top = 0F;
            this.txtSaldoAnteriorGeneral.Visible = false;
            this.txtSaldoAnteriorGeneral.Width = 1.02F;
            // 
            // txtCargosGeneral
            // 
            this.txtCargosGeneral.CanShrink = true;
            this.txtCargosGeneral.DataField = "ImporteCargo";
            this.txtCargosGeneral.Height = 0.177F;
            this.txtCargosGeneral.Left = 5.296F;
            this.txtCargosGeneral.Name = "txtCargosGeneral";
            this.txtCargosGeneral.OutputFormat = resources.GetString("txtCargosGeneral.OutputFormat");
            this.txtCargosGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtCargosGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtCargosGeneral.Text = null;
            this.txtCargosGeneral.Top = 0F;
            this.txtCargosGeneral.Visible = false;
            this.txtCargosGeneral.Width = 1.02F;
            // 
            // txtAbonosGeneral
            // 
            this.txtAbonosGeneral.CanShrink = true;
            this.txtAbonosGeneral.DataField = "ImporteAbono";
            this.txtAbonosGeneral.Height = 0.177F;
            this.txtAbonosGeneral.Left = 6.336F;
            this.txtAbonosGeneral.Name = "txtAbonosGeneral";
            this.txtAbonosGeneral.OutputFormat = resources.GetString("txtAbonosGeneral.OutputFormat");
            this.txtAbonosGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtAbonosGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAbonosGeneral.Text = null;
            this.txtAbonosGeneral.Top = 0F;
            this.txtAbonosGeneral.Visible = false;
            this.txtAbonosGeneral.Width = 1.02F;
            // 
            // txtSaldoActualGeneral
            // 
            this.txtSaldoActualGeneral.CanShrink = true;
            this.txtSaldoActualGeneral.Height = 0.177F;
            this.txtSaldoActualGeneral.Left = 7.376F;
            this.txtSaldoActualGeneral.Name = "txtSaldoActualGeneral";
            this.txtSaldoActualGeneral.OutputFormat = resources.GetString("txtSaldoActualGeneral.OutputFormat");
            this.txtSaldoActualGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtSaldoActualGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtSaldoActualGeneral.Text = null;
            this.txtSaldoActualGeneral.Top = 0F;
            this.txtSaldoActualGeneral.Visible = false;
            this.txtSaldoActualGeneral.Width = 0.9200006F;
            // 
            // textBox53
            // 
            this.textBox53.DataField = ".";
            this.textBox53.Height = 0.177F;
            this.textBox53.Left = 8.307F;
            this.textBox53.Name = "textBox53";
            this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
            this.textBox53.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
                "t-align: left; ddo-char-set: 1";
            this.textBox53.Text = null;
            this.textBox53.Top = 0F;
            this.textBox53.Visible = false;
            this.textBox53.Width = 0.05300061F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.16F;
            this.textBox18.Left = 1.681F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none; ddo-char-set: 1";
            this.textBox18.Text = "Formulado por ";
            this.textBox18.Top = 1.027F;
            this.textBox18.Width = 1.02F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.16F;
            this.textBox23.Left = 3.628F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none; ddo-char-set: 1";
            this.textBox23.Text = "Revisado por";
            this.textBox23.Top = 1.027F;
            this.textBox23.Width = 1.02F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.16F;
            this.textBox24.Left = 5.609004F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none; ddo-char-set: 1";
            this.textBox24.Text = "Autorizado por";
            this.textBox24.Top = 1.027F;
            this.textBox24.Width = 1.02F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.Height = 0.16F;
            this.textBox25.Left = 1.484F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none; ddo-char-set: 1";
            this.textBox25.Text = "___________________";
            this.textBox25.Top = 0.867F;
            this.textBox25.Width = 1.437F;
            // 
            // textBox26
            // 
            this.textBox26.CanShrink = true;
            this.textBox26.Height = 0.16F;
            this.textBox26.Left = 3.421F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none; ddo-char-set: 1";
            this.textBox26.Text = "___________________";
            this.textBox26.Top = 0.867F;
            this.textBox26.Width = 1.437F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.Height = 0.16F;
            this.textBox27.Left = 5.404005F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none; ddo-char-set: 1";
            this.textBox27.Text = "___________________";
            this.textBox27.Top = 0.867F;
            this.textBox27.Width = 1.437F;
            // 
            // groupCuenta
            // 
            this.groupCuenta.CanGrow = false;
            this.groupCuenta.DataField = "CuentaClave";
            this.groupCuenta.Height = 0F;
            this.groupCuenta.Name = "groupCuenta";
            // 
            // groupFooterCuenta
            // 
            this.groupFooterCuenta.CanGrow = false;
            this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.txtSaldoAnteriorCuenta,
            this.txtCargosCuenta,
            this.txtAbonosCuenta,
            this.txtSaldoActualCuenta,
            this.textBox52});
            this.groupFooterCuenta.Height = 0.177F;
            this.groupFooterCuenta.Name = "groupFooterCuenta";
            this.groupFooterCuenta.Visible = false;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.177F;
            this.textBox12.Left = 0.8900005F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox12.Text = "Total Cuenta";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 3.336F;
            // 
            // txtSaldoAnteriorCuenta
            // 
            this.txtSaldoAnteriorCuenta.CanShrink = true;
            this.txtSaldoAnteriorCuenta.Height = 0.177F;
            this.txtSaldoAnteriorCuenta.Left = 4.246F;
            this.txtSaldoAnteriorCuenta.Name = "txtSaldoAnteriorCuenta";
            this.txtSaldoAnteriorCuenta.OutputFormat = resources.GetString("txtSaldoAnteriorCuenta.OutputFormat");
            this.txtSaldoAnteriorCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtSaldoAnteriorCuenta.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DSum;
            this.txtSaldoAnteriorCuenta.Text = null;
            this.txtSaldoAnteriorCuenta.Top = 0F;
            this.txtSaldoAnteriorCuenta.Width = 1.02F;
            // 
            // txtCargosCuenta
            // 
            this.txtCargosCuenta.CanShrink = true;
            this.txtCargosCuenta.DataField = "ImporteCargo";
            this.txtCargosCuenta.Height = 0.177F;
            this.txtCargosCuenta.Left = 5.296F;
            this.txtCargosCuenta.Name = "txtCargosCuenta";
            this.txtCargosCuenta.OutputFormat = resources.GetString("txtCargosCuenta.OutputFormat");
            this.txtCargosCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtCargosCuenta.Text = null;
            this.txtCargosCuenta.Top = 0F;
            this.txtCargosCuenta.Width = 1.02F;
            // 
            // txtAbonosCuenta
            // 
            this.txtAbonosCuenta.CanShrink = true;
            this.txtAbonosCuenta.DataField = "ImporteAbono";
            this.txtAbonosCuenta.Height = 0.177F;
            this.txtAbonosCuenta.Left = 6.336F;
            this.txtAbonosCuenta.Name = "txtAbonosCuenta";
            this.txtAbonosCuenta.OutputFormat = resources.GetString("txtAbonosCuenta.OutputFormat");
            this.txtAbonosCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtAbonosCuenta.Text = null;
            this.txtAbonosCuenta.Top = 0F;
            this.txtAbonosCuenta.Width = 1.02F;
            // 
            // txtSaldoActualCuenta
            // 
            this.txtSaldoActualCuenta.CanShrink = true;
            this.txtSaldoActualCuenta.Height = 0.177F;
            this.txtSaldoActualCuenta.Left = 7.376F;
            this.txtSaldoActualCuenta.Name = "txtSaldoActualCuenta";
            this.txtSaldoActualCuenta.OutputFormat = resources.GetString("txtSaldoActualCuenta.OutputFormat");
            this.txtSaldoActualCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtSaldoActualCuenta.Text = null;
            this.txtSaldoActualCuenta.Top = 0F;
            this.txtSaldoActualCuenta.Width = 0.9200006F;
            // 
            // textBox52
            // 
            this.textBox52.DataField = ".";
            this.textBox52.Height = 0.177F;
            this.textBox52.Left = 8.307F;
            this.textBox52.Name = "textBox52";
            this.textBox52.OutputFormat = resources.GetString("textBox52.OutputFormat");
            this.textBox52.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
                "t-align: left; ddo-char-set: 1";
            this.textBox52.Text = null;
            this.textBox52.Top = 0F;
            this.textBox52.Width = 0.05300061F;
            // 
            // groupCliente
            // 
            this.groupCliente.CanGrow = false;
            this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCta,
            this.txtSaldoAnterior,
            this.txtCargos,
            this.txtAbonos,
            this.txtSaldoActual,
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox8,
            this.textBox10,
            this.textBox11,
            this.textBox13,
            this.textBox17,
            this.textBox14,
            this.textBox16,
            this.textBox55,
            this.textBox56,
            this.textBox57,
            this.textBox58});
            this.groupCliente.DataField = "ClienteClave";
            this.groupCliente.Height = 1.241667F;
            this.groupCliente.Name = "groupCliente";
            // 
            // txtCta
            // 
            this.txtCta.DataField = "CuentaClave";
            this.txtCta.Height = 0.14F;
            this.txtCta.Left = 0.6300001F;
            this.txtCta.Name = "txtCta";
            this.txtCta.OutputFormat = resources.GetString("txtCta.OutputFormat");
            this.txtCta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtCta.Text = null;
            this.txtCta.Top = 0.13F;
            this.txtCta.Width = 0.626F;
            // 
            // txtSaldoAnterior
            // 
            this.txtSaldoAnterior.CanShrink = true;
            this.txtSaldoAnterior.DataField = "SaldoAnterior";
            this.txtSaldoAnterior.Height = 0.16F;
            this.txtSaldoAnterior.Left = 3.92F;
            this.txtSaldoAnterior.Name = "txtSaldoAnterior";
            this.txtSaldoAnterior.OutputFormat = resources.GetString("txtSaldoAnterior.OutputFormat");
            this.txtSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSaldoAnterior.Text = null;
            this.txtSaldoAnterior.Top = 0.525F;
            this.txtSaldoAnterior.Width = 1.02F;
            // 
            // txtCargos
            // 
            this.txtCargos.CanShrink = true;
            this.txtCargos.DataField = "Cargos";
            this.txtCargos.Height = 0.16F;
            this.txtCargos.Left = 3.92F;
            this.txtCargos.Name = "txtCargos";
            this.txtCargos.OutputFormat = resources.GetString("txtCargos.OutputFormat");
            this.txtCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtCargos.Text = null;
            this.txtCargos.Top = 0.6650001F;
            this.txtCargos.Width = 1.02F;
            // 
            // txtAbonos
            // 
            this.txtAbonos.CanShrink = true;
            this.txtAbonos.DataField = "Abonos";
            this.txtAbonos.Height = 0.16F;
            this.txtAbonos.Left = 3.921F;
            this.txtAbonos.Name = "txtAbonos";
            this.txtAbonos.OutputFormat = resources.GetString("txtAbonos.OutputFormat");
            this.txtAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtAbonos.Text = null;
            this.txtAbonos.Top = 0.8170004F;
            this.txtAbonos.Width = 1.02F;
            // 
            // txtSaldoActual
            // 
            this.txtSaldoActual.CanShrink = true;
            this.txtSaldoActual.DataField = "SaldoActual";
            this.txtSaldoActual.Height = 0.16F;
            this.txtSaldoActual.Left = 3.921F;
            this.txtSaldoActual.Name = "txtSaldoActual";
            this.txtSaldoActual.OutputFormat = resources.GetString("txtSaldoActual.OutputFormat");
            this.txtSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSaldoActual.Text = null;
            this.txtSaldoActual.Top = 0.9570004F;
            this.txtSaldoActual.Width = 1.019F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.16F;
            this.textBox1.Left = 1.766F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox1.Text = "Saldo ANTERIOR";
            this.textBox1.Top = 0.525F;
            this.textBox1.Width = 1.02F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.16F;
            this.textBox2.Left = 1.766F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox2.Text = "Ingresos del Mes";
            this.textBox2.Top = 0.6650001F;
            this.textBox2.Width = 1.02F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.16F;
            this.textBox3.Left = 1.766F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox3.Text = "Egresos del Mes";
            this.textBox3.Top = 0.8170004F;
            this.textBox3.Width = 1.02F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.16F;
            this.textBox8.Left = 1.766F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox8.Text = "Saldo ACTUAL";
            this.textBox8.Top = 0.9570004F;
            this.textBox8.Width = 1.02F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.16F;
            this.textBox10.Left = 2.816F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox10.Text = "Último Movimiento";
            this.textBox10.Top = 0.3690001F;
            this.textBox10.Width = 1.084F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.DataField = "=FechaUltimoCargo.ToShortDateString() =\"01/01/0001\"?\"\":FechaUltimoCargo";
            this.textBox11.Height = 0.16F;
            this.textBox11.Left = 2.816F;
            this.textBox11.Name = "textBox11";
            this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox11.Text = null;
            this.textBox11.Top = 0.6650001F;
            this.textBox11.Width = 1.084F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.DataField = "=FechaUltimoAbono.ToShortDateString() =\"01/01/0001\"?\"\":FechaUltimoAbono";
            this.textBox13.Height = 0.16F;
            this.textBox13.Left = 2.816F;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0.8170004F;
            this.textBox13.Width = 1.084F;
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.Height = 0.16F;
            this.textBox17.Left = 4.223005F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox17.Text = "I m p o r t e";
            this.textBox17.Top = 0.3690001F;
            this.textBox17.Width = 0.717F;
            // 
            // textBox16
            // 
            this.textBox16.CanGrow = false;
            this.textBox16.DataField = "CuentaNombre";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 1.266F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0.13F;
            this.textBox16.Width = 7.154F;
            // 
            // textBox55
            // 
            this.textBox55.DataField = ".";
            this.textBox55.Height = 0.16F;
            this.textBox55.Left = 4.953012F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
                "t-align: left; ddo-char-set: 1";
            this.textBox55.Text = null;
            this.textBox55.Top = 0.525F;
            this.textBox55.Width = 0.053F;
            // 
            // textBox56
            // 
            this.textBox56.DataField = ".";
            this.textBox56.Height = 0.16F;
            this.textBox56.Left = 4.953012F;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
                "t-align: left; ddo-char-set: 1";
            this.textBox56.Text = null;
            this.textBox56.Top = 0.6650001F;
            this.textBox56.Width = 0.053F;
            // 
            // textBox57
            // 
            this.textBox57.DataField = ".";
            this.textBox57.Height = 0.16F;
            this.textBox57.Left = 4.953012F;
            this.textBox57.Name = "textBox57";
            this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
            this.textBox57.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
                "t-align: left; ddo-char-set: 1";
            this.textBox57.Text = null;
            this.textBox57.Top = 0.8170004F;
            this.textBox57.Width = 0.053F;
            // 
            // textBox58
            // 
            this.textBox58.DataField = ".";
            this.textBox58.Height = 0.16F;
            this.textBox58.Left = 4.953012F;
            this.textBox58.Name = "textBox58";
            this.textBox58.OutputFormat = resources.GetString("textBox58.OutputFormat");
            this.textBox58.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
                "t-align: left; ddo-char-set: 1";
            this.textBox58.Text = null;
            this.textBox58.Top = 0.9570004F;
            this.textBox58.Width = 0.053F;
            // 
            // groupFooterCliente
            // 
            this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subRptAuxiliares,
            this.textBox54});
            this.groupFooterCliente.Height = 0.65625F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterCliente_Format);
            // 
            // textBox54
            // 
            this.textBox54.DataField = ".";
            this.textBox54.Height = 0.5F;
            this.textBox54.Left = 8.307F;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
                "t-align: left; ddo-char-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0.15F;
            this.textBox54.Width = 0.05300061F;
            // 
            // rptEstadodeCuentaTes
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.471667F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupCuenta);
            this.Sections.Add(this.groupCliente);
            this.Sections.Add(this.detalle);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.groupFooterCuenta);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weig" +
            "ht: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; fo" +
            "nt-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptEstadodeCuenta_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptEstadodeCuenta_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        /// <summary>
        /// Requires the DataSource to be an IList of EstadodeCuentaTes, otherwise the casts throw.
        /// The Count check avoids indexing an empty list, and only item 0 is read, so every client
        /// footer shares the same Auxiliar list.
        /// </summary>
        private void rptEstadodeCuenta_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            if (((IList)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource).Count > 0)
            {
                ListaAuxiliar = ((EstadodeCuentaTes)((IList)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource)[0]).Auxiliar;
            }
        }

        /// <summary>
        /// Reads the displayed Text of the header's SaldoAnterior and SaldoActual boxes, so it gets
        /// the current client's values in their OutputFormat rather than the raw numbers. A new
        /// subreport is created for each footer.
        /// </summary>
        private void groupFooterCliente_Format(object sender, System.EventArgs e)
        {
            subRptAuxiliaresTes objSectionReport = new subRptAuxiliaresTes(tipoCat, txtSaldoAnterior.Text, txtSaldoActual.Text,"",false,null,0);

            // The data source is set before the instance is attached to the SubReport control so
            // it renders with this list.
            objSectionReport.DataSource = ListaAuxiliar;
            this.subRptAuxiliares.Report = objSectionReport;

        }

        /// <summary>
        /// Empty, but subscribed in InitializeComponent, so removing it also means removing that
        /// subscription.
        /// </summary>
        private void pageFooter_Format(object sender, System.EventArgs e)
        {

        }

        private void rptEstadodeCuenta_DataInitialize(object sender, System.EventArgs e)
        {

        }
    }
}
