/*
 * Lays out an ActiveReports yearly treasury statement grouped by client and account. The FetchData
 * handler takes the Auxiliar and Mensuales lists from the first EstadodeCuentaTes in the data
 * source. The client group footer's Format handler then builds the monthly-totals and auxiliary
 * subreports from those lists. The parameterized constructor keeps the second '|' field of
 * extraParams and passes it on to the auxiliary subreport.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using SuperADMINISTRADOR.Core;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class rptEstadodeCuentaAnualizadoTes : ActiveReport
    {
        private string _extraParams = string.Empty;
        private string _tipo;
        private Detail detalle;
        private GroupHeader groupCliente;
        private GroupHeader groupCuenta;
        private GroupHeader groupEtiquetas;
        private GroupFooter groupFooterCliente;
        private GroupFooter groupFooterCuenta;
        private GroupFooter groupFooterEtiquetas;
        private TextBox lblTotalGeneral;
        /// <summary>
        /// Both lists start empty and are replaced on each FetchData, so the footer sees whatever
        /// the latest fetch loaded.
        /// </summary>
        private IList<AcumuladoMensualTesoreria> listAcumMensual = new List<AcumuladoMensualTesoreria>();
        private IList<Auxiliar> ListaAuxiliar = new List<Auxiliar>();
        private PageFooter pageFooter;
        private PageHeader pageHeader;
        private SubReport subRptAuxiliares;
        private SubReport subRptMensuales;
        private TextBox textBox1;
        private TextBox textBox12;
        private TextBox textBox14;
        private TextBox textBox16;
        private TextBox textBox18;
        private TextBox textBox23;
        private TextBox textBox24;
        private TextBox textBox25;
        private TextBox textBox26;
        private TextBox textBox27;
        private TextBox txtAbonosCuenta;
        private TextBox txtAbonosGeneral;
        private TextBox txtCargosCuenta;
        private TextBox txtCargosGeneral;
        private TextBox txtCta;
        private TextBox txtSaldoActualCuenta;
        private TextBox txtSaldoActualGeneral;
        private TextBox txtSaldoAnteriorCuenta;
        private TextBox txtSaldoAnteriorGeneral;
        
        public rptEstadodeCuentaAnualizadoTes()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// extraParams must contain at least one '|', or strArray[1] throws; for "a|b|c" the stored
        /// _tipo is "b".
        /// </summary>
        public rptEstadodeCuentaAnualizadoTes(string extraParams, int tipo)
        {
            this._extraParams = extraParams;
            string[] strArray = this._extraParams.Split(new char[] { '|' });
            this._tipo = strArray[1];
            this.InitializeComponent();
        }

        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
            if (base.DataSource != null)
            {
                subRptImportesMensuales subreport = new subRptImportesMensuales();
                subreport.DataSource = this.listAcumMensual;
                this.subRptMensuales.Report = subreport;
                // With no auxiliary rows, subRptAuxiliares keeps a null Report.
                if (this.ListaAuxiliar.Count != 0)
                {
                    // Mes is 1-based, so Mes 3 reads listAcumMensual[2] for the opening balance;
                    // listAcumMensual must hold at least Mes entries or this throws.
                    subRptAuxiliaresTes tes = new subRptAuxiliaresTes("True", this.listAcumMensual[this.ListaAuxiliar[0].Mes - 1].SaldoAnterior.ToString(), "", this._tipo, true, this.listAcumMensual, this.ListaAuxiliar[0].Mes - 1);
                    tes.DataSource = this.ListaAuxiliar;
                    this.subRptAuxiliares.Report = tes;
                }
            }
        }

        /// <summary>
        /// Sections are added headers first (etiquetas, cuenta, cliente), then detail, then footers
        /// in reverse, so the client group nests innermost.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptEstadodeCuentaAnualizadoTes));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detalle = new DataDynamics.ActiveReports.Detail();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualGeneral = new DataDynamics.ActiveReports.TextBox();
            this.groupCuenta = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualCuenta = new DataDynamics.ActiveReports.TextBox();
            this.groupCliente = new DataDynamics.ActiveReports.GroupHeader();
            this.txtCta = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.subRptMensuales = new DataDynamics.ActiveReports.SubReport();
            this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
            this.subRptAuxiliares = new DataDynamics.ActiveReports.SubReport();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.pageHeader.Height = 0f;
            this.pageHeader.Name = "pageHeader";
            this.detalle.CanGrow = false;
            this.detalle.ColumnSpacing = 0f;
            this.detalle.Height = 0f;
            this.detalle.Name = "detalle";
            this.pageFooter.Height = 0.01791665f;
            this.pageFooter.Name = "pageFooter";
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.16f;
            this.textBox18.Left = 0.197f;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox18.Text = "Formulado por ";
            this.textBox18.Top = 1.207f;
            this.textBox18.Width = 1.02f;
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.16f;
            this.textBox23.Left = 2.124f;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox23.Text = "Revisado por";
            this.textBox23.Top = 1.207f;
            this.textBox23.Width = 1.02f;
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.16f;
            this.textBox24.Left = 4.125f;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox24.Text = "Autorizado por";
            this.textBox24.Top = 1.207f;
            this.textBox24.Width = 1.02f;
            this.textBox25.CanShrink = true;
            this.textBox25.Height = 0.16f;
            this.textBox25.Left = 1.490116E-08f;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox25.Text = "___________________";
            this.textBox25.Top = 1.047f;
            this.textBox25.Width = 1.437f;
            this.textBox26.CanShrink = true;
            this.textBox26.Height = 0.16f;
            this.textBox26.Left = 1.917f;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox26.Text = "___________________";
            this.textBox26.Top = 1.047f;
            this.textBox26.Width = 1.437f;
            this.textBox27.CanShrink = true;
            this.textBox27.Height = 0.16f;
            this.textBox27.Left = 3.92f;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox27.Text = "___________________";
            this.textBox27.Top = 1.047f;
            this.textBox27.Width = 1.437f;
            this.groupEtiquetas.Height = 0f;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.14f;
            this.textBox14.Left = 0f;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox14.Text = "Cuenta:";
            this.textBox14.Top = 0.11f;
            this.textBox14.Width = 0.64f;
            this.groupFooterEtiquetas.CanGrow = false;
            this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalGeneral,
            this.txtSaldoAnteriorGeneral,
            this.txtCargosGeneral,
            this.txtAbonosGeneral,
            this.txtSaldoActualGeneral,
            this.textBox18,
            this.textBox23,
            this.textBox24,
            this.textBox25,
            this.textBox26,
            this.textBox27});
            this.groupFooterEtiquetas.Height = 1.416583f;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            this.groupFooterEtiquetas.Visible = false;
            this.lblTotalGeneral.CanShrink = true;
            this.lblTotalGeneral.Height = 0.177f;
            this.lblTotalGeneral.Left = 0.89f;
            this.lblTotalGeneral.Name = "lblTotalGeneral";
            this.lblTotalGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.lblTotalGeneral.Text = "Total General ";
            this.lblTotalGeneral.Top = 0f;
            this.lblTotalGeneral.Width = 3.336f;
            this.txtSaldoAnteriorGeneral.CanShrink = true;
            this.txtSaldoAnteriorGeneral.DataField = "SaldoAnterior";
            this.txtSaldoAnteriorGeneral.DistinctField = "ClienteClave";
            this.txtSaldoAnteriorGeneral.Height = 0.177f;
            this.txtSaldoAnteriorGeneral.Left = 4.246f;
            this.txtSaldoAnteriorGeneral.Name = "txtSaldoAnteriorGeneral";
            this.txtSaldoAnteriorGeneral.OutputFormat = resources.GetString("txtSaldoAnteriorGeneral.OutputFormat");
            this.txtSaldoAnteriorGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtSaldoAnteriorGeneral.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DSum;
            this.txtSaldoAnteriorGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtSaldoAnteriorGeneral.Text = null;
            this.txtSaldoAnteriorGeneral.Top = 0f;
            this.txtSaldoAnteriorGeneral.Width = 1.02f;
            this.txtCargosGeneral.CanShrink = true;
            this.txtCargosGeneral.DataField = "ImporteCargo";
            this.txtCargosGeneral.Height = 0.177f;
            this.txtCargosGeneral.Left = 5.296f;
            this.txtCargosGeneral.Name = "txtCargosGeneral";
            this.txtCargosGeneral.OutputFormat = resources.GetString("txtCargosGeneral.OutputFormat");
            this.txtCargosGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtCargosGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtCargosGeneral.Text = null;
            this.txtCargosGeneral.Top = 0f;
            this.txtCargosGeneral.Width = 1.02f;
            this.txtAbonosGeneral.CanShrink = true;
            this.txtAbonosGeneral.DataField = "ImporteAbono";
            this.txtAbonosGeneral.Height = 0.177f;
            this.txtAbonosGeneral.Left = 6.336f;
            this.txtAbonosGeneral.Name = "txtAbonosGeneral";
            this.txtAbonosGeneral.OutputFormat = resources.GetString("txtAbonosGeneral.OutputFormat");
            this.txtAbonosGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtAbonosGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAbonosGeneral.Text = null;
            this.txtAbonosGeneral.Top = 0f;
            this.txtAbonosGeneral.Width = 1.02f;
            this.txtSaldoActualGeneral.CanShrink = true;
            this.txtSaldoActualGeneral.Height = 0.177f;
            this.txtSaldoActualGeneral.Left = 7.376f;
            this.txtSaldoActualGeneral.Name = "txtSaldoActualGeneral";
            this.txtSaldoActualGeneral.OutputFormat = resources.GetString("txtSaldoActualGeneral.OutputFormat");
            this.txtSaldoActualGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtSaldoActualGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtSaldoActualGeneral.Text = null;
            this.txtSaldoActualGeneral.Top = 0f;
            this.txtSaldoActualGeneral.Width = 0.9200006f;
            this.groupCuenta.CanGrow = false;
            this.groupCuenta.DataField = "CuentaClave";
            this.groupCuenta.Height = 0f;
            this.groupCuenta.Name = "groupCuenta";
            this.groupFooterCuenta.CanGrow = false;
            this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.txtSaldoAnteriorCuenta,
            this.txtCargosCuenta,
            this.txtAbonosCuenta,
            this.txtSaldoActualCuenta});
            this.groupFooterCuenta.Height = 0.135f;
            this.groupFooterCuenta.Name = "groupFooterCuenta";
            this.groupFooterCuenta.Visible = false;
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.177f;
            this.textBox12.Left = 0.89f;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox12.Text = "Total Cuenta";
            this.textBox12.Top = 0f;
            this.textBox12.Width = 3.336f;
            this.txtSaldoAnteriorCuenta.CanShrink = true;
            this.txtSaldoAnteriorCuenta.Height = 0.177f;
            this.txtSaldoAnteriorCuenta.Left = 4.246f;
            this.txtSaldoAnteriorCuenta.Name = "txtSaldoAnteriorCuenta";
            this.txtSaldoAnteriorCuenta.OutputFormat = resources.GetString("txtSaldoAnteriorCuenta.OutputFormat");
            this.txtSaldoAnteriorCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtSaldoAnteriorCuenta.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DSum;
            this.txtSaldoAnteriorCuenta.Text = null;
            this.txtSaldoAnteriorCuenta.Top = 0f;
            this.txtSaldoAnteriorCuenta.Width = 1.02f;
            this.txtCargosCuenta.CanShrink = true;
            this.txtCargosCuenta.DataField = "ImporteCargo";
            this.txtCargosCuenta.Height = 0.177f;
            this.txtCargosCuenta.Left = 5.296f;
            this.txtCargosCuenta.Name = "txtCargosCuenta";
            this.txtCargosCuenta.OutputFormat = resources.GetString("txtCargosCuenta.OutputFormat");
            this.txtCargosCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtCargosCuenta.Text = null;
            this.txtCargosCuenta.Top = 0f;
            this.txtCargosCuenta.Width = 1.02f;
            this.txtAbonosCuenta.CanShrink = true;
            this.txtAbonosCuenta.DataField = "ImporteAbono";
            this.txtAbonosCuenta.Height = 0.177f;
            this.txtAbonosCuenta.Left = 6.336f;
            this.txtAbonosCuenta.Name = "txtAbonosCuenta";
            this.txtAbonosCuenta.OutputFormat = resources.GetString("txtAbonosCuenta.OutputFormat");
            this.txtAbonosCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtAbonosCuenta.Text = null;
            this.txtAbonosCuenta.Top = 0f;
            this.txtAbonosCuenta.Width = 1.02f;
            this.txtSaldoActualCuenta.CanShrink = true;
            this.txtSaldoActualCuenta.Height = 0.177f;
            this.txtSaldoActualCuenta.Left = 7.376f;
            this.txtSaldoActualCuenta.Name = "txtSaldoActualCuenta";
            this.txtSaldoActualCuenta.OutputFormat = resources.GetString("txtSaldoActualCuenta.OutputFormat");
            this.txtSaldoActualCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtSaldoActualCuenta.Text = null;
            this.txtSaldoActualCuenta.Top = 0f;
            this.txtSaldoActualCuenta.Width = 0.9200006f;
            this.groupCliente.CanGrow = false;
            this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCta,
            this.textBox14,
            this.textBox16});
            this.groupCliente.DataField = "ClienteClave";
            this.groupCliente.Height = 0.3265833f;
            this.groupCliente.Name = "groupCliente";
            this.txtCta.DataField = "CuentaClave";
            this.txtCta.Height = 0.14f;
            this.txtCta.Left = 0.66f;
            this.txtCta.Name = "txtCta";
            this.txtCta.OutputFormat = resources.GetString("txtCta.OutputFormat");
            this.txtCta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtCta.Text = null;
            this.txtCta.Top = 0.11f;
            this.txtCta.Width = 0.5960001f;
            this.textBox16.CanGrow = false;
            this.textBox16.DataField = "CuentaNombre";
            this.textBox16.Height = 0.14f;
            this.textBox16.Left = 1.266f;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0.11f;
            this.textBox16.Width = 5.467f;
            this.subRptMensuales.CloseBorder = false;
            this.subRptMensuales.Height = 0.5f;
            this.subRptMensuales.Left = 0f;
            this.subRptMensuales.Name = "subRptMensuales";
            this.subRptMensuales.Report = null;
            this.subRptMensuales.ReportName = "Reporte Totales Periodo";
            this.subRptMensuales.Top = 0f;
            this.subRptMensuales.Width = 8.42f;
            this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subRptAuxiliares,
            this.subRptMensuales,
            this.textBox1});
            this.groupFooterCliente.Height = 1.208333f;
            this.groupFooterCliente.Name = "groupFooterCliente";
            this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterCliente_Format);
            this.subRptAuxiliares.CloseBorder = false;
            this.subRptAuxiliares.Height = 0.5f;
            this.subRptAuxiliares.Left = 0f;
            this.subRptAuxiliares.Name = "subRptAuxiliares";
            this.subRptAuxiliares.Report = null;
            this.subRptAuxiliares.ReportName = "Reporte Totales Periodo";
            this.subRptAuxiliares.Top = 0.673f;
            this.subRptAuxiliares.Width = 8.42f;
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.14f;
            this.textBox1.Left = 0f;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox1.Text = "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -  M o v i m i e n t o s  d e l  E j e r c i c i o  - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - ";
            this.textBox1.Top = 0.522f;
            this.textBox1.Width = 8.42f;
            base.MasterReport = false;
            base.PageSettings.PaperHeight = 11f;
            base.PageSettings.PaperWidth = 8.5f;
            base.PrintWidth = 8.535417f;
            base.Sections.Add(this.pageHeader);
            base.Sections.Add(this.groupEtiquetas);
            base.Sections.Add(this.groupCuenta);
            base.Sections.Add(this.groupCliente);
            base.Sections.Add(this.detalle);
            base.Sections.Add(this.groupFooterCliente);
            base.Sections.Add(this.groupFooterCuenta);
            base.Sections.Add(this.groupFooterEtiquetas);
            base.Sections.Add(this.pageFooter);
            base.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; f" +
                        "ont-size: 10pt; color: Black", "Normal"));
            base.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            base.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-st" +
                        "yle: italic", "Heading2", "Normal"));
            base.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            base.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptEstadodeCuenta_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        /// <summary>
        /// Always reads element 0 of the data source, so every group footer shows the first
        /// statement's lists.
        /// </summary>
        private void rptEstadodeCuenta_FetchData(object sender, FetchEventArgs eArgs)
        {
            this.ListaAuxiliar = ((EstadodeCuentaTes)((IList)((ActiveReport)sender).DataSource)[0]).Auxiliar;
            this.listAcumMensual = ((EstadodeCuentaTes)((IList)((ActiveReport)sender).DataSource)[0]).Mensuales;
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
