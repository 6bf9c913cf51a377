namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorPagosNoAplicados
    {
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupBanco;
        private DataDynamics.ActiveReports.GroupFooter groupFooterBanco;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox lblEmpresa;
        private DataDynamics.ActiveReports.TextBox lblSucursal;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.GroupHeader groupFormaPago;
        private DataDynamics.ActiveReports.GroupFooter groupFooterFormaPago;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line line5;
        private DataDynamics.ActiveReports.Line line6;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.Line line8;
        private DataDynamics.ActiveReports.Line line9;
        private DataDynamics.ActiveReports.Line line10;
        private DataDynamics.ActiveReports.Line line11;
        private DataDynamics.ActiveReports.Line line12;
        private DataDynamics.ActiveReports.GroupHeader groupCliente;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox txtImportes;
        private DataDynamics.ActiveReports.TextBox txtConceptos;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.TextBox txtFinal;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox txtFaltantes;
        private DataDynamics.ActiveReports.TextBox lblFaltante;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox lblAnticiposDelDia;
        private DataDynamics.ActiveReports.TextBox txtAnticiposDelDia;
        private DataDynamics.ActiveReports.TextBox lblAnticiposOtrosDias;
        private DataDynamics.ActiveReports.TextBox txtAnticiposOtrosDias;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorPagosNoAplicados));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.lblEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.lblSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.txtImportes = new DataDynamics.ActiveReports.TextBox();
            this.txtConceptos = new DataDynamics.ActiveReports.TextBox();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.txtFinal = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.txtFaltantes = new DataDynamics.ActiveReports.TextBox();
            this.lblFaltante = new DataDynamics.ActiveReports.TextBox();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.lblAnticiposDelDia = new DataDynamics.ActiveReports.TextBox();
            this.txtAnticiposDelDia = new DataDynamics.ActiveReports.TextBox();
            this.lblAnticiposOtrosDias = new DataDynamics.ActiveReports.TextBox();
            this.txtAnticiposOtrosDias = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.line11 = new DataDynamics.ActiveReports.Line();
            this.line12 = new DataDynamics.ActiveReports.Line();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.line9 = new DataDynamics.ActiveReports.Line();
            this.line10 = new DataDynamics.ActiveReports.Line();
            this.groupBanco = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterBanco = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.line8 = new DataDynamics.ActiveReports.Line();
            this.groupFormaPago = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.groupFooterFormaPago = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.groupCliente = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImportes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFinal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFaltantes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFaltante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAnticiposDelDia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnticiposDelDia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAnticiposOtrosDias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnticiposOtrosDias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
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
            this.textBox30,
            this.textBox31,
            this.textBox4,
            this.textBox13,
            this.textBox16});
            this.detail.Height = 0.14F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox30
            // 
            this.textBox30.DataField = "= AplicaParaPagoAnticipado ? \"ANTICIPO\" : (AplicaDiferenciaFaltante ? \"FALTANTE\" : (Serie + Folio))";
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 4.39F;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox30.Text = null;
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.8579998F;
            // 
            // textBox31
            // 
            this.textBox31.DataField = "Abono";
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 5.285F;
            this.textBox31.Name = "textBox31";
            this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox31.Text = null;
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.9739999F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "= ClienteClave + \" - \" +ClienteNombre";
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 1.16F;
            this.textBox4.MultiLine = false;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; white-space: nowrap; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 3.2F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "Abono";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 7.177001F;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox13.SummaryGroup = "groupCliente";
            this.textBox13.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.839F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "Saldo";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 6.289001F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.8579999F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblEmpresa,
            this.lblSucursal,
            this.textBox5,
            this.textBox6,
            this.textBox24,
            this.textBox27,
            this.textBox15,
            this.textBox12,
            this.textBox14});
            this.groupEtiquetas.Height = 0.167F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.CanShrink = true;
            this.lblEmpresa.Height = 0.14F;
            this.lblEmpresa.Left = 0F;
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.lblEmpresa.Text = "Emp";
            this.lblEmpresa.Top = 0F;
            this.lblEmpresa.Width = 0.263F;
            // 
            // lblSucursal
            // 
            this.lblSucursal.CanShrink = true;
            this.lblSucursal.Height = 0.14F;
            this.lblSucursal.Left = 0.278F;
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.lblSucursal.Text = "Suc";
            this.lblSucursal.Top = 0F;
            this.lblSucursal.Width = 0.223F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 0F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = "Emp";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.263F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 0.278F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox6.Text = "Suc";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.223F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 1.16F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox24.Text = "Cliente";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 3.2F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 5.285F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox27.Text = "Abonado";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.9739999F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 7.177001F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox15.Text = "Total Cliente";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.8389998F;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 4.39F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox12.Text = "Serie y Folio";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.858F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 6.289001F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox14.Text = "Saldo";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.8580002F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.CanShrink = true;
            this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox47,
            this.txtImportes,
            this.txtConceptos,
            this.line2,
            this.txtFinal,
            this.textBox17,
            this.textBox18,
            this.txtFaltantes,
            this.lblFaltante,
            this.line3,
            this.textBox19,
            this.lblAnticiposDelDia,
            this.txtAnticiposDelDia,
            this.lblAnticiposOtrosDias,
            this.txtAnticiposOtrosDias});
            this.groupFooterEtiquetas.Height = 1.448F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            this.groupFooterEtiquetas.NewPage = DataDynamics.ActiveReports.NewPage.Before;
            this.groupFooterEtiquetas.Format += new System.EventHandler(this.groupFooterEtiquetas_Format);
            // 
            // textBox47
            // 
            this.textBox47.CanShrink = true;
            this.textBox47.Height = 0.14F;
            this.textBox47.Left = 2.345F;
            this.textBox47.Name = "textBox47";
            this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox47.Text = "Totales para conciliar con los BANCOS";
            this.textBox47.Top = 0.27F;
            this.textBox47.Width = 2.594F;
            // 
            // txtImportes
            // 
            this.txtImportes.CanShrink = true;
            this.txtImportes.Height = 0.14F;
            this.txtImportes.Left = 4.958999F;
            this.txtImportes.Name = "txtImportes";
            this.txtImportes.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtImportes.Text = null;
            this.txtImportes.Top = 0.4299999F;
            this.txtImportes.Width = 1.300001F;
            // 
            // txtConceptos
            // 
            this.txtConceptos.CanShrink = true;
            this.txtConceptos.Height = 0.14F;
            this.txtConceptos.Left = 2.345F;
            this.txtConceptos.Name = "txtConceptos";
            this.txtConceptos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtConceptos.Text = null;
            this.txtConceptos.Top = 0.4299999F;
            this.txtConceptos.Width = 2.594F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 4.959001F;
            this.line2.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.5949998F;
            this.line2.Width = 1.3F;
            this.line2.X1 = 6.259001F;
            this.line2.X2 = 4.959001F;
            this.line2.Y1 = 0.5949998F;
            this.line2.Y2 = 0.5949998F;
            // 
            // txtFinal
            // 
            this.txtFinal.CanShrink = true;
            this.txtFinal.Height = 0.14F;
            this.txtFinal.Left = 4.958999F;
            this.txtFinal.Name = "txtFinal";
            this.txtFinal.OutputFormat = resources.GetString("txtFinal.OutputFormat");
            this.txtFinal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtFinal.Text = null;
            this.txtFinal.Top = 0.6149998F;
            this.txtFinal.Width = 1.300001F;
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 2.345F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox17.Text = "Total aplicado en Cartera de CLIENTES:";
            this.textBox17.Top = 0.9349999F;
            this.textBox17.Width = 2.584F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.DataField = "AbonoCartera";
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 4.958999F;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox18.SummaryGroup = "groupEtiquetas";
            this.textBox18.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox18.Text = null;
            this.textBox18.Top = 0.9349999F;
            this.textBox18.Width = 1.3F;
            // 
            // txtFaltantes
            // 
            this.txtFaltantes.CanShrink = true;
            this.txtFaltantes.Height = 0.14F;
            this.txtFaltantes.Left = 4.959001F;
            this.txtFaltantes.Name = "txtFaltantes";
            this.txtFaltantes.OutputFormat = resources.GetString("txtFaltantes.OutputFormat");
            this.txtFaltantes.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtFaltantes.Text = null;
            this.txtFaltantes.Top = 0.775F;
            this.txtFaltantes.Width = 1.3F;
            // 
            // lblFaltante
            // 
            this.lblFaltante.CanShrink = true;
            this.lblFaltante.Height = 0.14F;
            this.lblFaltante.Left = 2.345001F;
            this.lblFaltante.Name = "lblFaltante";
            this.lblFaltante.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.lblFaltante.Text = "FALTANTE en pagos aplicados:";
            this.lblFaltante.Top = 0.775F;
            this.lblFaltante.Width = 2.584F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 2.344999F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.23F;
            this.line3.Width = 3.914002F;
            this.line3.X1 = 6.259001F;
            this.line3.X2 = 2.344999F;
            this.line3.Y1 = 0.23F;
            this.line3.Y2 = 0.23F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.CharacterSpacing = 15F;
            this.textBox19.Height = 0.16F;
            this.textBox19.Left = 2.345F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox19.Text = "TOTALES";
            this.textBox19.Top = 0.05000001F;
            this.textBox19.Width = 3.914001F;
            // 
            // lblAnticiposDelDia
            // 
            this.lblAnticiposDelDia.CanShrink = true;
            this.lblAnticiposDelDia.Height = 0.14F;
            this.lblAnticiposDelDia.Left = 2.345001F;
            this.lblAnticiposDelDia.Name = "lblAnticiposDelDia";
            this.lblAnticiposDelDia.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.lblAnticiposDelDia.Text = "ANTICIPOS del día:";
            this.lblAnticiposDelDia.Top = 1.095F;
            this.lblAnticiposDelDia.Width = 2.584F;
            // 
            // txtAnticiposDelDia
            // 
            this.txtAnticiposDelDia.CanShrink = true;
            this.txtAnticiposDelDia.DataField = "AbonoCartera";
            this.txtAnticiposDelDia.Height = 0.14F;
            this.txtAnticiposDelDia.Left = 4.959001F;
            this.txtAnticiposDelDia.Name = "txtAnticiposDelDia";
            this.txtAnticiposDelDia.OutputFormat = resources.GetString("txtAnticiposDelDia.OutputFormat");
            this.txtAnticiposDelDia.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtAnticiposDelDia.Text = null;
            this.txtAnticiposDelDia.Top = 1.095F;
            this.txtAnticiposDelDia.Width = 1.3F;
            // 
            // lblAnticiposOtrosDias
            // 
            this.lblAnticiposOtrosDias.CanShrink = true;
            this.lblAnticiposOtrosDias.Height = 0.14F;
            this.lblAnticiposOtrosDias.Left = 2.345F;
            this.lblAnticiposOtrosDias.Name = "lblAnticiposOtrosDias";
            this.lblAnticiposOtrosDias.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.lblAnticiposOtrosDias.Text = "ANTICIPOS de otros día:";
            this.lblAnticiposOtrosDias.Top = 1.245F;
            this.lblAnticiposOtrosDias.Width = 2.584F;
            // 
            // txtAnticiposOtrosDias
            // 
            this.txtAnticiposOtrosDias.CanShrink = true;
            this.txtAnticiposOtrosDias.DataField = "AbonoCartera";
            this.txtAnticiposOtrosDias.Height = 0.14F;
            this.txtAnticiposOtrosDias.Left = 4.958999F;
            this.txtAnticiposOtrosDias.Name = "txtAnticiposOtrosDias";
            this.txtAnticiposOtrosDias.OutputFormat = resources.GetString("txtAnticiposOtrosDias.OutputFormat");
            this.txtAnticiposOtrosDias.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtAnticiposOtrosDias.Text = null;
            this.txtAnticiposOtrosDias.Top = 1.245F;
            this.txtAnticiposOtrosDias.Width = 1.3F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.textBox40});
            this.groupEmpresa.DataField = "EmpresaClave";
            this.groupEmpresa.Height = 0.1354167F;
            this.groupEmpresa.Name = "groupEmpresa";
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.263F;
            // 
            // textBox40
            // 
            this.textBox40.DataField = "EmpresaNombre";
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 1.16F;
            this.textBox40.Name = "textBox40";
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox40.Text = null;
            this.textBox40.Top = 0F;
            this.textBox40.Width = 6.856001F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox43,
            this.textBox44,
            this.textBox45,
            this.textBox46,
            this.line11,
            this.line12});
            this.groupFooterEmpresa.Height = 0.25F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            // 
            // textBox43
            // 
            this.textBox43.CanShrink = true;
            this.textBox43.Height = 0.14F;
            this.textBox43.Left = 2.212F;
            this.textBox43.Name = "textBox43";
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox43.Text = "Total Empresa";
            this.textBox43.Top = 0.05F;
            this.textBox43.Width = 1.946F;
            // 
            // textBox44
            // 
            this.textBox44.CanShrink = true;
            this.textBox44.Height = 0.14F;
            this.textBox44.Left = 4.177998F;
            this.textBox44.Name = "textBox44";
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox44.Text = "Registros:";
            this.textBox44.Top = 0.05F;
            this.textBox44.Width = 0.628F;
            // 
            // textBox45
            // 
            this.textBox45.DataField = "AbonoSinFaltante";
            this.textBox45.Height = 0.14F;
            this.textBox45.Left = 5.285F;
            this.textBox45.Name = "textBox45";
            this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox45.SummaryGroup = "groupEmpresa";
            this.textBox45.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox45.Text = null;
            this.textBox45.Top = 0.05F;
            this.textBox45.Width = 0.9739999F;
            // 
            // textBox46
            // 
            this.textBox46.CanShrink = true;
            this.textBox46.DataField = "Folio";
            this.textBox46.DistinctField = "Folio";
            this.textBox46.Height = 0.14F;
            this.textBox46.Left = 4.826002F;
            this.textBox46.Name = "textBox46";
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox46.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox46.SummaryGroup = "groupEmpresa";
            this.textBox46.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox46.Text = null;
            this.textBox46.Top = 0.05F;
            this.textBox46.Width = 0.4290004F;
            // 
            // line11
            // 
            this.line11.Height = 0F;
            this.line11.Left = 5.285F;
            this.line11.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line11.LineWeight = 1F;
            this.line11.Name = "line11";
            this.line11.Top = 0F;
            this.line11.Width = 0.974F;
            this.line11.X1 = 6.259F;
            this.line11.X2 = 5.285F;
            this.line11.Y1 = 0F;
            this.line11.Y2 = 0F;
            // 
            // line12
            // 
            this.line12.Height = 0F;
            this.line12.Left = 5.285F;
            this.line12.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line12.LineWeight = 1F;
            this.line12.Name = "line12";
            this.line12.Top = 0.03F;
            this.line12.Width = 0.974F;
            this.line12.X1 = 6.259F;
            this.line12.X2 = 5.285F;
            this.line12.Y1 = 0.03F;
            this.line12.Y2 = 0.03F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.txtHeaderSucursal,
            this.textBox41});
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0.1458333F;
            this.groupSucursal.Name = "groupSucursal";
            // 
            // textBox54
            // 
            this.textBox54.DataField = "EmpresaClave";
            this.textBox54.Height = 0.14F;
            this.textBox54.Left = 0F;
            this.textBox54.MultiLine = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.263F;
            // 
            // txtHeaderSucursal
            // 
            this.txtHeaderSucursal.DataField = "SucursalClave";
            this.txtHeaderSucursal.Height = 0.14F;
            this.txtHeaderSucursal.Left = 0.278F;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtHeaderSucursal.Text = null;
            this.txtHeaderSucursal.Top = 0F;
            this.txtHeaderSucursal.Width = 0.223F;
            // 
            // textBox41
            // 
            this.textBox41.DataField = "SucursalNombre";
            this.textBox41.Height = 0.14F;
            this.textBox41.Left = 1.16F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox41.Text = null;
            this.textBox41.Top = 0F;
            this.textBox41.Width = 6.856001F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox22,
            this.textBox38,
            this.textBox39,
            this.textBox42,
            this.line9,
            this.line10});
            this.groupFooterSucursal.Height = 0.25F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 4.178F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox22.Text = "Registros:";
            this.textBox22.Top = 0.05F;
            this.textBox22.Width = 0.628F;
            // 
            // textBox38
            // 
            this.textBox38.DataField = "AbonoSinFaltante";
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 5.285001F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox38.SummaryGroup = "groupSucursal";
            this.textBox38.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox38.Text = null;
            this.textBox38.Top = 0.05F;
            this.textBox38.Width = 0.9739999F;
            // 
            // textBox39
            // 
            this.textBox39.CanShrink = true;
            this.textBox39.Height = 0.14F;
            this.textBox39.Left = 2.212F;
            this.textBox39.Name = "textBox39";
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox39.Text = "Total Sucursal";
            this.textBox39.Top = 0.05F;
            this.textBox39.Width = 1.946001F;
            // 
            // textBox42
            // 
            this.textBox42.CanShrink = true;
            this.textBox42.DataField = "Folio";
            this.textBox42.DistinctField = "Folio";
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 4.826002F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox42.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox42.SummaryGroup = "groupSucursal";
            this.textBox42.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox42.Text = null;
            this.textBox42.Top = 0.05F;
            this.textBox42.Width = 0.4290004F;
            // 
            // line9
            // 
            this.line9.Height = 0F;
            this.line9.Left = 5.285F;
            this.line9.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line9.LineWeight = 1F;
            this.line9.Name = "line9";
            this.line9.Top = 0F;
            this.line9.Width = 0.974F;
            this.line9.X1 = 6.259F;
            this.line9.X2 = 5.285F;
            this.line9.Y1 = 0F;
            this.line9.Y2 = 0F;
            // 
            // line10
            // 
            this.line10.Height = 0F;
            this.line10.Left = 5.285F;
            this.line10.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line10.LineWeight = 1F;
            this.line10.Name = "line10";
            this.line10.Top = 0.03F;
            this.line10.Width = 0.974F;
            this.line10.X1 = 6.259F;
            this.line10.X2 = 5.285F;
            this.line10.Y1 = 0.03F;
            this.line10.Y2 = 0.03F;
            // 
            // groupBanco
            // 
            this.groupBanco.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox2,
            this.textBox3});
            this.groupBanco.DataField = "ChequeraNombre";
            this.groupBanco.Height = 0.1458333F;
            this.groupBanco.Name = "groupBanco";
            // 
            // textBox1
            // 
            this.textBox1.DataField = "EmpresaClave";
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0F;
            this.textBox1.MultiLine = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.263F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "SucursalClave";
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 0.278F;
            this.textBox2.Name = "textBox2";
            this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox2.Text = null;
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.223F;
            // 
            // textBox3
            // 
            this.textBox3.DataField = "ChequeraNombre";
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 1.16F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 6.856001F;
            // 
            // groupFooterBanco
            // 
            this.groupFooterBanco.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox34,
            this.textBox35,
            this.textBox36,
            this.textBox37,
            this.line7,
            this.line8});
            this.groupFooterBanco.Height = 0.25F;
            this.groupFooterBanco.Name = "groupFooterBanco";
            this.groupFooterBanco.Format += new System.EventHandler(this.groupFooterBanco_Format);
            // 
            // textBox34
            // 
            this.textBox34.DataField = "AbonoSinFaltante";
            this.textBox34.Height = 0.14F;
            this.textBox34.Left = 5.285F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox34.SummaryGroup = "groupBanco";
            this.textBox34.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox34.Text = null;
            this.textBox34.Top = 0.04F;
            this.textBox34.Width = 0.9739999F;
            // 
            // textBox35
            // 
            this.textBox35.CanShrink = true;
            this.textBox35.DataField = "= \"Total \"  + ChequeraNombre";
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 2.212F;
            this.textBox35.Name = "textBox35";
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox35.Text = "Total";
            this.textBox35.Top = 0.04F;
            this.textBox35.Width = 1.946001F;
            // 
            // textBox36
            // 
            this.textBox36.CanShrink = true;
            this.textBox36.DataField = "Folio";
            this.textBox36.DistinctField = "Folio";
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 4.826001F;
            this.textBox36.Name = "textBox36";
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox36.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox36.SummaryGroup = "groupBanco";
            this.textBox36.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox36.Text = null;
            this.textBox36.Top = 0.04F;
            this.textBox36.Width = 0.4290004F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 4.178001F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox37.Text = "Registros:";
            this.textBox37.Top = 0.04F;
            this.textBox37.Width = 0.628F;
            // 
            // line7
            // 
            this.line7.Height = 0F;
            this.line7.Left = 5.285F;
            this.line7.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0F;
            this.line7.Width = 0.974F;
            this.line7.X1 = 6.259F;
            this.line7.X2 = 5.285F;
            this.line7.Y1 = 0F;
            this.line7.Y2 = 0F;
            // 
            // line8
            // 
            this.line8.Height = 0F;
            this.line8.Left = 5.285F;
            this.line8.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 0.03F;
            this.line8.Width = 0.974F;
            this.line8.X1 = 6.259F;
            this.line8.X2 = 5.285F;
            this.line8.Y1 = 0.03F;
            this.line8.Y2 = 0.03F;
            // 
            // groupFormaPago
            // 
            this.groupFormaPago.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.line1});
            this.groupFormaPago.DataField = "Observaciones";
            this.groupFormaPago.Height = 0.17F;
            this.groupFormaPago.Name = "groupFormaPago";
            // 
            // textBox8
            // 
            this.textBox8.DataField = "Observaciones";
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 1.16F;
            this.textBox8.MultiLine = false;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-space: nowrap; ddo-char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 6.856001F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 1.16F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.16F;
            this.line1.Width = 6.856001F;
            this.line1.X1 = 8.016001F;
            this.line1.X2 = 1.16F;
            this.line1.Y1 = 0.16F;
            this.line1.Y2 = 0.16F;
            // 
            // groupFooterFormaPago
            // 
            this.groupFooterFormaPago.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox7,
            this.textBox9,
            this.textBox10,
            this.textBox11,
            this.line5,
            this.line6});
            this.groupFooterFormaPago.Height = 0.25F;
            this.groupFooterFormaPago.Name = "groupFooterFormaPago";
            this.groupFooterFormaPago.Format += new System.EventHandler(this.groupFooterFormaPago_Format);
            this.groupFooterFormaPago.BeforePrint += new System.EventHandler(this.groupFooterFormaPago_BeforePrint);
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.DataField = "= \"Total \"  + Observaciones";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 2.212F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox7.Text = "Total";
            this.textBox7.Top = 0.05F;
            this.textBox7.Width = 1.946001F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "AbonoSinFaltante";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 5.285003F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox9.SummaryGroup = "groupFormaPago";
            this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox9.Text = null;
            this.textBox9.Top = 0.05F;
            this.textBox9.Width = 0.9739999F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.DataField = "Folio";
            this.textBox10.DistinctField = "Folio";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 4.826005F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox10.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox10.SummaryGroup = "groupFormaPago";
            this.textBox10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox10.Text = null;
            this.textBox10.Top = 0.05F;
            this.textBox10.Width = 0.4290004F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 4.178003F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox11.Text = "Registros:";
            this.textBox11.Top = 0.05F;
            this.textBox11.Width = 0.628F;
            // 
            // line5
            // 
            this.line5.Height = 0F;
            this.line5.Left = 5.285001F;
            this.line5.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0F;
            this.line5.Width = 0.974F;
            this.line5.X1 = 6.259001F;
            this.line5.X2 = 5.285001F;
            this.line5.Y1 = 0F;
            this.line5.Y2 = 0F;
            // 
            // line6
            // 
            this.line6.Height = 0F;
            this.line6.Left = 5.285001F;
            this.line6.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0.03F;
            this.line6.Width = 0.974F;
            this.line6.X1 = 6.259001F;
            this.line6.X2 = 5.285001F;
            this.line6.Y1 = 0.03F;
            this.line6.Y2 = 0.03F;
            // 
            // groupCliente
            // 
            this.groupCliente.DataField = "ClienteNombre";
            this.groupCliente.Height = 0F;
            this.groupCliente.Name = "groupCliente";
            // 
            // groupFooterCliente
            // 
            this.groupFooterCliente.Height = 0F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterCliente_Format);
            // 
            // rptVerificadorPagosNoAplicados
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.302083F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupBanco);
            this.Sections.Add(this.groupFormaPago);
            this.Sections.Add(this.groupCliente);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.groupFooterFormaPago);
            this.Sections.Add(this.groupFooterBanco);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.rptVerificadorPagosNoAplicados_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImportes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFinal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFaltantes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFaltante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAnticiposDelDia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnticiposDelDia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAnticiposOtrosDias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnticiposOtrosDias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
