/*
 * Lays out the income report: detail rows nested in company, branch, day-type and voucher-type
 * groups, with footers counting records and summing amounts.
 */
using System;
using System.ComponentModel;
using System.Data;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptInformeIngresos : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Section order added near the end sets group nesting; each summary box resets on its
        /// SummaryGroup.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptInformeIngresos));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtD1 = new DataDynamics.ActiveReports.TextBox();
            this.txtD2 = new DataDynamics.ActiveReports.TextBox();
            this.txtD3 = new DataDynamics.ActiveReports.TextBox();
            this.txtD4 = new DataDynamics.ActiveReports.TextBox();
            this.txtD5 = new DataDynamics.ActiveReports.TextBox();
            this.txtD7 = new DataDynamics.ActiveReports.TextBox();
            this.txtD9 = new DataDynamics.ActiveReports.TextBox();
            this.txtD10 = new DataDynamics.ActiveReports.TextBox();
            this.txtD6 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotal = new DataDynamics.ActiveReports.TextBox();
            this.txtChequera = new DataDynamics.ActiveReports.TextBox();
            this.txtMetodo = new DataDynamics.ActiveReports.TextBox();
            this.txtD8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox68 = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtIdEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.label3 = new DataDynamics.ActiveReports.Label();
            this.txtNumReg4 = new DataDynamics.ActiveReports.TextBox();
            this.label4 = new DataDynamics.ActiveReports.Label();
            this.txtSubtotal4 = new DataDynamics.ActiveReports.TextBox();
            this.txtIva4 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotal4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox61 = new DataDynamics.ActiveReports.TextBox();
            this.textBox62 = new DataDynamics.ActiveReports.TextBox();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.txtNumReg3 = new DataDynamics.ActiveReports.TextBox();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.txtSubtotal3 = new DataDynamics.ActiveReports.TextBox();
            this.txtIva3 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotal3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox59 = new DataDynamics.ActiveReports.TextBox();
            this.textBox60 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox69 = new DataDynamics.ActiveReports.TextBox();
            this.textBox70 = new DataDynamics.ActiveReports.TextBox();
            this.textBox71 = new DataDynamics.ActiveReports.TextBox();
            this.textBox72 = new DataDynamics.ActiveReports.TextBox();
            this.textBox73 = new DataDynamics.ActiveReports.TextBox();
            this.label7 = new DataDynamics.ActiveReports.Label();
            this.textBox76 = new DataDynamics.ActiveReports.TextBox();
            this.label10 = new DataDynamics.ActiveReports.Label();
            this.textBox79 = new DataDynamics.ActiveReports.TextBox();
            this.label11 = new DataDynamics.ActiveReports.Label();
            this.textBox74 = new DataDynamics.ActiveReports.TextBox();
            this.textBox75 = new DataDynamics.ActiveReports.TextBox();
            this.textBox77 = new DataDynamics.ActiveReports.TextBox();
            this.textBox78 = new DataDynamics.ActiveReports.TextBox();
            this.textBox80 = new DataDynamics.ActiveReports.TextBox();
            this.textBox81 = new DataDynamics.ActiveReports.TextBox();
            this.textBox82 = new DataDynamics.ActiveReports.TextBox();
            this.groupTipoComprobante = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.txtSerie = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterTipoComprobante = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalDocumento = new DataDynamics.ActiveReports.Label();
            this.txtNumReg2 = new DataDynamics.ActiveReports.TextBox();
            this.label9 = new DataDynamics.ActiveReports.Label();
            this.txtSubtotal2 = new DataDynamics.ActiveReports.TextBox();
            this.txtIva2 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotal2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            this.textBox58 = new DataDynamics.ActiveReports.TextBox();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox67 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.groupGeneral = new DataDynamics.ActiveReports.GroupHeader();
            this.txtTitulo = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.groupFooterGeneral = new DataDynamics.ActiveReports.GroupFooter();
            this.label5 = new DataDynamics.ActiveReports.Label();
            this.txtNumReg5 = new DataDynamics.ActiveReports.TextBox();
            this.label6 = new DataDynamics.ActiveReports.Label();
            this.txtSubtotal5 = new DataDynamics.ActiveReports.TextBox();
            this.txtIva5 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotal5 = new DataDynamics.ActiveReports.TextBox();
            this.lblT1 = new DataDynamics.ActiveReports.Label();
            this.lblT2 = new DataDynamics.ActiveReports.Label();
            this.lblT3 = new DataDynamics.ActiveReports.TextBox();
            this.lblT4 = new DataDynamics.ActiveReports.TextBox();
            this.lblT5 = new DataDynamics.ActiveReports.TextBox();
            this.lblT6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.textBox63 = new DataDynamics.ActiveReports.TextBox();
            this.textBox64 = new DataDynamics.ActiveReports.TextBox();
            this.textBox65 = new DataDynamics.ActiveReports.TextBox();
            this.textBox66 = new DataDynamics.ActiveReports.TextBox();
            this.subRptOtrosIngresosCaja = new DataDynamics.ActiveReports.SubReport();
            this.subRptOtrosEgresosCaja = new DataDynamics.ActiveReports.SubReport();
            this.subRptConciliar = new DataDynamics.ActiveReports.SubReport();
            this.subRptPendientes = new DataDynamics.ActiveReports.SubReport();
            this.groupDia = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterDia = new DataDynamics.ActiveReports.GroupFooter();
            this.lblNombreDía = new DataDynamics.ActiveReports.Label();
            this.label8 = new DataDynamics.ActiveReports.Label();
            this.txtNumReg1 = new DataDynamics.ActiveReports.TextBox();
            this.txtSubtotal1 = new DataDynamics.ActiveReports.TextBox();
            this.txtIva1 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotal1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.textBox51 = new DataDynamics.ActiveReports.TextBox();
            this.textBox53 = new DataDynamics.ActiveReports.TextBox();
            this.groupSaltoHoja = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterSaltoHoja = new DataDynamics.ActiveReports.GroupFooter();
            this.txtFirma1 = new DataDynamics.ActiveReports.Label();
            this.txtFirma2 = new DataDynamics.ActiveReports.Label();
            this.linea1 = new DataDynamics.ActiveReports.Label();
            this.linea2 = new DataDynamics.ActiveReports.Label();
            this.txtFirma3 = new DataDynamics.ActiveReports.Label();
            this.linea3 = new DataDynamics.ActiveReports.Label();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            ((System.ComponentModel.ISupportInitialize)(this.txtD1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChequera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMetodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumReg4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotal4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIva4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumReg3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotal3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIva3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox76)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox74)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox75)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox82)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumReg2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIva2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumReg5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotal5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIva5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblT1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblT2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblT3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblT4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblT5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblT6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNombreDía)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumReg1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIva1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirma1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirma2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linea1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linea2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirma3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linea3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtD1,
            this.txtD2,
            this.txtD3,
            this.txtD4,
            this.txtD5,
            this.txtD7,
            this.txtD9,
            this.txtD10,
            this.txtD6,
            this.txtTotal,
            this.txtChequera,
            this.txtMetodo,
            this.txtD8,
            this.textBox9,
            this.textBox68});
            this.detail.Height = 0.145F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtD1
            // 
            this.txtD1.CanShrink = true;
            this.txtD1.DataField = "EmpresaClave";
            this.txtD1.Height = 0.13F;
            this.txtD1.Left = 0F;
            this.txtD1.Name = "txtD1";
            this.txtD1.OutputFormat = resources.GetString("txtD1.OutputFormat");
            this.txtD1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.txtD1.Text = null;
            this.txtD1.Top = 0.015F;
            this.txtD1.Width = 0.27F;
            // 
            // txtD2
            // 
            this.txtD2.CanShrink = true;
            this.txtD2.DataField = "SucursalClave";
            this.txtD2.Height = 0.13F;
            this.txtD2.Left = 0.29F;
            this.txtD2.Name = "txtD2";
            this.txtD2.OutputFormat = resources.GetString("txtD2.OutputFormat");
            this.txtD2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.txtD2.Text = null;
            this.txtD2.Top = 0.015F;
            this.txtD2.Width = 0.22F;
            // 
            // txtD3
            // 
            this.txtD3.CanShrink = true;
            this.txtD3.DataField = "TipoComprobanteClave";
            this.txtD3.Height = 0.13F;
            this.txtD3.Left = 0.5700001F;
            this.txtD3.Name = "txtD3";
            this.txtD3.OutputFormat = resources.GetString("txtD3.OutputFormat");
            this.txtD3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.txtD3.Text = null;
            this.txtD3.Top = 0.015F;
            this.txtD3.Width = 0.249F;
            // 
            // txtD4
            // 
            this.txtD4.CanShrink = true;
            this.txtD4.DataField = "SerieFolio";
            this.txtD4.Height = 0.13F;
            this.txtD4.Left = 0.854F;
            this.txtD4.Name = "txtD4";
            this.txtD4.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: center; d" +
                "do-char-set: 0";
            this.txtD4.Text = null;
            this.txtD4.Top = 0.015F;
            this.txtD4.Width = 0.7090001F;
            // 
            // txtD5
            // 
            this.txtD5.CanShrink = true;
            this.txtD5.DataField = "Fecha";
            this.txtD5.Height = 0.13F;
            this.txtD5.Left = 1.599F;
            this.txtD5.Name = "txtD5";
            this.txtD5.OutputFormat = resources.GetString("txtD5.OutputFormat");
            this.txtD5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtD5.Text = null;
            this.txtD5.Top = 0.015F;
            this.txtD5.Width = 0.4950002F;
            // 
            // txtD7
            // 
            this.txtD7.DataField = "ClienteNombre";
            this.txtD7.Height = 0.13F;
            this.txtD7.Left = 2.585F;
            this.txtD7.MultiLine = false;
            this.txtD7.Name = "txtD7";
            this.txtD7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtD7.Text = null;
            this.txtD7.Top = 0.015F;
            this.txtD7.Width = 1.824F;
            // 
            // txtD9
            // 
            this.txtD9.CanShrink = true;
            this.txtD9.DataField = "SubTotal";
            this.txtD9.Height = 0.13F;
            this.txtD9.Left = 4.738F;
            this.txtD9.Name = "txtD9";
            this.txtD9.OutputFormat = resources.GetString("txtD9.OutputFormat");
            this.txtD9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtD9.Text = null;
            this.txtD9.Top = 0.015F;
            this.txtD9.Width = 0.8540001F;
            // 
            // txtD10
            // 
            this.txtD10.DataField = "Iva";
            this.txtD10.Height = 0.13F;
            this.txtD10.Left = 5.624F;
            this.txtD10.Name = "txtD10";
            this.txtD10.OutputFormat = resources.GetString("txtD10.OutputFormat");
            this.txtD10.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtD10.Text = null;
            this.txtD10.Top = 0.015F;
            this.txtD10.Width = 0.8380002F;
            // 
            // txtD6
            // 
            this.txtD6.CanShrink = true;
            this.txtD6.DataField = "ClienteClave";
            this.txtD6.Height = 0.13F;
            this.txtD6.Left = 2.14F;
            this.txtD6.Name = "txtD6";
            this.txtD6.OutputFormat = resources.GetString("txtD6.OutputFormat");
            this.txtD6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtD6.Text = null;
            this.txtD6.Top = 0.015F;
            this.txtD6.Width = 0.425F;
            // 
            // txtTotal
            // 
            this.txtTotal.DataField = "= EsDiferencia ? Diferencia : ImporteAbono";
            this.txtTotal.Height = 0.13F;
            this.txtTotal.Left = 6.523F;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.OutputFormat = resources.GetString("txtTotal.OutputFormat");
            this.txtTotal.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtTotal.Text = null;
            this.txtTotal.Top = 0.015F;
            this.txtTotal.Width = 0.902F;
            // 
            // txtChequera
            // 
            this.txtChequera.DataField = "Chequera.Abreviacion";
            this.txtChequera.Height = 0.13F;
            this.txtChequera.Left = 7.487F;
            this.txtChequera.Name = "txtChequera";
            this.txtChequera.OutputFormat = resources.GetString("txtChequera.OutputFormat");
            this.txtChequera.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txtChequera.Text = null;
            this.txtChequera.Top = 0.015F;
            this.txtChequera.Width = 0.4029999F;
            // 
            // txtMetodo
            // 
            this.txtMetodo.DataField = "Metodo.Abreviacion";
            this.txtMetodo.Height = 0.13F;
            this.txtMetodo.Left = 7.920001F;
            this.txtMetodo.Name = "txtMetodo";
            this.txtMetodo.OutputFormat = resources.GetString("txtMetodo.OutputFormat");
            this.txtMetodo.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txtMetodo.Text = null;
            this.txtMetodo.Top = 0.015F;
            this.txtMetodo.Width = 0.4300002F;
            // 
            // txtD8
            // 
            this.txtD8.CanGrow = false;
            this.txtD8.DataField = "Tipo";
            this.txtD8.Height = 0.13F;
            this.txtD8.Left = 4.473F;
            this.txtD8.Name = "txtD8";
            this.txtD8.OutputFormat = resources.GetString("txtD8.OutputFormat");
            this.txtD8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; verti" +
                "cal-align: top; white-space: nowrap; ddo-char-set: 1";
            this.txtD8.Text = null;
            this.txtD8.Top = 0.015F;
            this.txtD8.Width = 0.2049999F;
            // 
            // textBox9
            // 
            this.textBox9.CanShrink = true;
            this.textBox9.Height = 0.13F;
            this.textBox9.Left = 8.38F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox9.Text = ".";
            this.textBox9.Top = 0.015F;
            this.textBox9.Width = 4.731119E-07F;
            // 
            // textBox68
            // 
            this.textBox68.CanShrink = true;
            this.textBox68.Height = 0.13F;
            this.textBox68.Left = 8.38F;
            this.textBox68.Name = "textBox68";
            this.textBox68.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox68.Text = ".";
            this.textBox68.Top = 0.015F;
            this.textBox68.Width = 0.04400015F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa,
            this.txtIdEmpresa,
            this.textBox6,
            this.textBox19});
            this.groupEmpresa.DataField = "EmpresaClave";
            this.groupEmpresa.Height = 0.1816667F;
            this.groupEmpresa.Name = "groupEmpresa";
            this.groupEmpresa.Format += new System.EventHandler(this.groupEmpresa_Format);
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.27F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "EmpresaNombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.854F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 7.496F;
            // 
            // txtIdEmpresa
            // 
            this.txtIdEmpresa.DataField = "IdEmpresa";
            this.txtIdEmpresa.Height = 0.14F;
            this.txtIdEmpresa.Left = 0.29F;
            this.txtIdEmpresa.Name = "txtIdEmpresa";
            this.txtIdEmpresa.OutputFormat = resources.GetString("txtIdEmpresa.OutputFormat");
            this.txtIdEmpresa.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text" +
                "-align: center; ddo-char-set: 1";
            this.txtIdEmpresa.Text = null;
            this.txtIdEmpresa.Top = 0F;
            this.txtIdEmpresa.Width = 0.22F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 8.38F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox6.Text = ".";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.04400015F;
            // 
            // textBox19
            // 
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 0.5700001F;
            this.textBox19.Name = "textBox19";
            this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox19.Text = null;
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.249F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label3,
            this.txtNumReg4,
            this.label4,
            this.txtSubtotal4,
            this.txtIva4,
            this.txtTotal4,
            this.textBox40,
            this.textBox13,
            this.textBox43,
            this.textBox44,
            this.textBox61,
            this.textBox62});
            this.groupFooterEmpresa.Height = 0.292F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Visible = false;
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            // 
            // label3
            // 
            this.label3.Height = 0.135F;
            this.label3.HyperLink = null;
            this.label3.Left = 0.854F;
            this.label3.Name = "label3";
            this.label3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; vertica" +
                "l-align: middle; ddo-char-set: 1";
            this.label3.Text = "Total Empresa";
            this.label3.Top = 0F;
            this.label3.Width = 1.711F;
            // 
            // txtNumReg4
            // 
            this.txtNumReg4.CanShrink = true;
            this.txtNumReg4.DataField = "DocuNumero";
            this.txtNumReg4.Height = 0.135F;
            this.txtNumReg4.Left = 3.272F;
            this.txtNumReg4.Name = "txtNumReg4";
            this.txtNumReg4.OutputFormat = resources.GetString("txtNumReg4.OutputFormat");
            this.txtNumReg4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; verti" +
                "cal-align: middle; ddo-char-set: 1";
            this.txtNumReg4.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtNumReg4.SummaryGroup = "groupEmpresa";
            this.txtNumReg4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtNumReg4.Text = null;
            this.txtNumReg4.Top = 0F;
            this.txtNumReg4.Width = 0.386F;
            // 
            // label4
            // 
            this.label4.Height = 0.135F;
            this.label4.HyperLink = null;
            this.label4.Left = 2.585F;
            this.label4.Name = "label4";
            this.label4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; vertica" +
                "l-align: top; ddo-char-set: 1";
            this.label4.Text = "Registros: ";
            this.label4.Top = 0F;
            this.label4.Width = 0.67F;
            // 
            // txtSubtotal4
            // 
            this.txtSubtotal4.CanShrink = true;
            this.txtSubtotal4.DataField = "SubTotalTotal";
            this.txtSubtotal4.Height = 0.135F;
            this.txtSubtotal4.Left = 4.738F;
            this.txtSubtotal4.Name = "txtSubtotal4";
            this.txtSubtotal4.OutputFormat = resources.GetString("txtSubtotal4.OutputFormat");
            this.txtSubtotal4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtSubtotal4.SummaryGroup = "groupEmpresa";
            this.txtSubtotal4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubtotal4.Text = null;
            this.txtSubtotal4.Top = 1.862645E-09F;
            this.txtSubtotal4.Width = 0.8540001F;
            // 
            // txtIva4
            // 
            this.txtIva4.DataField = "IvaTotal";
            this.txtIva4.Height = 0.135F;
            this.txtIva4.Left = 5.624002F;
            this.txtIva4.Name = "txtIva4";
            this.txtIva4.OutputFormat = resources.GetString("txtIva4.OutputFormat");
            this.txtIva4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtIva4.SummaryGroup = "groupEmpresa";
            this.txtIva4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtIva4.Text = null;
            this.txtIva4.Top = 0F;
            this.txtIva4.Width = 0.8380002F;
            // 
            // txtTotal4
            // 
            this.txtTotal4.DataField = "ImporteAbonoTotal";
            this.txtTotal4.Height = 0.135F;
            this.txtTotal4.Left = 6.523002F;
            this.txtTotal4.Name = "txtTotal4";
            this.txtTotal4.OutputFormat = resources.GetString("txtTotal4.OutputFormat");
            this.txtTotal4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtTotal4.SummaryGroup = "groupEmpresa";
            this.txtTotal4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotal4.Text = null;
            this.txtTotal4.Top = 0F;
            this.txtTotal4.Width = 0.902F;
            // 
            // textBox40
            // 
            this.textBox40.CanShrink = true;
            this.textBox40.DataField = "EmpresaClave";
            this.textBox40.Height = 0.135F;
            this.textBox40.Left = 0F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox40.Text = null;
            this.textBox40.Top = 0F;
            this.textBox40.Width = 0.27F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.135F;
            this.textBox13.Left = 8.38F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = ".";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.04400015F;
            // 
            // textBox43
            // 
            this.textBox43.CanShrink = true;
            this.textBox43.Height = 0.135F;
            this.textBox43.Left = 0.29F;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox43.Text = null;
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.22F;
            // 
            // textBox44
            // 
            this.textBox44.CanShrink = true;
            this.textBox44.Height = 0.135F;
            this.textBox44.Left = 0.5700001F;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox44.Text = null;
            this.textBox44.Top = 0F;
            this.textBox44.Width = 0.249F;
            // 
            // textBox61
            // 
            this.textBox61.Height = 0.135F;
            this.textBox61.Left = 7.487F;
            this.textBox61.Name = "textBox61";
            this.textBox61.OutputFormat = resources.GetString("textBox61.OutputFormat");
            this.textBox61.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox61.Text = ".";
            this.textBox61.Top = 0F;
            this.textBox61.Width = 0.4029999F;
            // 
            // textBox62
            // 
            this.textBox62.Height = 0.135F;
            this.textBox62.Left = 7.92F;
            this.textBox62.Name = "textBox62";
            this.textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
            this.textBox62.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox62.Text = ".";
            this.textBox62.Top = 0F;
            this.textBox62.Width = 0.4300002F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.txtHeaderSucursal,
            this.txtSucursal,
            this.textBox7,
            this.textBox21});
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0.1766667F;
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
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.27F;
            // 
            // txtHeaderSucursal
            // 
            this.txtHeaderSucursal.DataField = "SucursalClave";
            this.txtHeaderSucursal.Height = 0.14F;
            this.txtHeaderSucursal.Left = 0.29F;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.txtHeaderSucursal.Text = null;
            this.txtHeaderSucursal.Top = 0F;
            this.txtHeaderSucursal.Width = 0.22F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.DataField = "SucursalNombre";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 0.854F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursal.Text = null;
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 7.496F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 8.38F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox7.Text = ".";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.04400015F;
            // 
            // textBox21
            // 
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 0.5700001F;
            this.textBox21.Name = "textBox21";
            this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox21.Text = null;
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.249F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label1,
            this.txtNumReg3,
            this.label2,
            this.txtSubtotal3,
            this.txtIva3,
            this.txtTotal3,
            this.textBox37,
            this.textBox38,
            this.textBox12,
            this.textBox42,
            this.textBox59,
            this.textBox60,
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox16,
            this.textBox17,
            this.textBox69,
            this.textBox70,
            this.textBox71,
            this.textBox72,
            this.textBox73,
            this.label7,
            this.textBox76,
            this.label10,
            this.textBox79,
            this.label11,
            this.textBox74,
            this.textBox75,
            this.textBox77,
            this.textBox78,
            this.textBox80,
            this.textBox81,
            this.textBox82});
            this.groupFooterSucursal.Height = 0.8503333F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            // 
            // label1
            // 
            this.label1.Height = 0.145F;
            this.label1.HyperLink = null;
            this.label1.Left = 0.854F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; vertica" +
                "l-align: middle; ddo-char-set: 1";
            this.label1.Text = "Total Sucursal";
            this.label1.Top = 0F;
            this.label1.Width = 1.711F;
            // 
            // txtNumReg3
            // 
            this.txtNumReg3.CanShrink = true;
            this.txtNumReg3.DataField = "DocuNumero";
            this.txtNumReg3.Height = 0.145F;
            this.txtNumReg3.Left = 3.272F;
            this.txtNumReg3.Name = "txtNumReg3";
            this.txtNumReg3.OutputFormat = resources.GetString("txtNumReg3.OutputFormat");
            this.txtNumReg3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; verti" +
                "cal-align: middle; ddo-char-set: 1";
            this.txtNumReg3.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtNumReg3.SummaryGroup = "groupSucursal";
            this.txtNumReg3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtNumReg3.Text = null;
            this.txtNumReg3.Top = 0F;
            this.txtNumReg3.Width = 0.386F;
            // 
            // label2
            // 
            this.label2.Height = 0.145F;
            this.label2.HyperLink = null;
            this.label2.Left = 2.585F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; vertica" +
                "l-align: top; ddo-char-set: 1";
            this.label2.Text = "Registros: ";
            this.label2.Top = 0F;
            this.label2.Width = 0.67F;
            // 
            // txtSubtotal3
            // 
            this.txtSubtotal3.CanShrink = true;
            this.txtSubtotal3.DataField = "SubTotalTotal";
            this.txtSubtotal3.Height = 0.145F;
            this.txtSubtotal3.Left = 4.738F;
            this.txtSubtotal3.Name = "txtSubtotal3";
            this.txtSubtotal3.OutputFormat = resources.GetString("txtSubtotal3.OutputFormat");
            this.txtSubtotal3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtSubtotal3.SummaryGroup = "groupSucursal";
            this.txtSubtotal3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubtotal3.Text = null;
            this.txtSubtotal3.Top = 0.507F;
            this.txtSubtotal3.Width = 0.8540001F;
            // 
            // txtIva3
            // 
            this.txtIva3.DataField = "IvaTotal";
            this.txtIva3.Height = 0.145F;
            this.txtIva3.Left = 5.624002F;
            this.txtIva3.Name = "txtIva3";
            this.txtIva3.OutputFormat = resources.GetString("txtIva3.OutputFormat");
            this.txtIva3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtIva3.SummaryGroup = "groupSucursal";
            this.txtIva3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtIva3.Text = null;
            this.txtIva3.Top = 0.507F;
            this.txtIva3.Width = 0.8380002F;
            // 
            // txtTotal3
            // 
            this.txtTotal3.DataField = "ImporteAbonoTotal";
            this.txtTotal3.Height = 0.145F;
            this.txtTotal3.Left = 6.523003F;
            this.txtTotal3.Name = "txtTotal3";
            this.txtTotal3.OutputFormat = resources.GetString("txtTotal3.OutputFormat");
            this.txtTotal3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtTotal3.SummaryGroup = "groupSucursal";
            this.txtTotal3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotal3.Text = null;
            this.txtTotal3.Top = 0.507F;
            this.txtTotal3.Width = 0.902F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.DataField = "SucursalClave";
            this.textBox37.Height = 0.145F;
            this.textBox37.Left = 0.29F;
            this.textBox37.Name = "textBox37";
            this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox37.Text = null;
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.22F;
            // 
            // textBox38
            // 
            this.textBox38.CanShrink = true;
            this.textBox38.DataField = "EmpresaClave";
            this.textBox38.Height = 0.145F;
            this.textBox38.Left = -1.776357E-15F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox38.Text = null;
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.27F;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.145F;
            this.textBox12.Left = 8.380001F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox12.Text = ".";
            this.textBox12.Top = 0.507F;
            this.textBox12.Width = 0.04400015F;
            // 
            // textBox42
            // 
            this.textBox42.CanShrink = true;
            this.textBox42.Height = 0.145F;
            this.textBox42.Left = 0.5700001F;
            this.textBox42.Name = "textBox42";
            this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox42.Text = null;
            this.textBox42.Top = 0F;
            this.textBox42.Width = 0.249F;
            // 
            // textBox59
            // 
            this.textBox59.Height = 0.145F;
            this.textBox59.Left = 7.487F;
            this.textBox59.Name = "textBox59";
            this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
            this.textBox59.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox59.Text = ".";
            this.textBox59.Top = 0.507F;
            this.textBox59.Width = 0.4029999F;
            // 
            // textBox60
            // 
            this.textBox60.Height = 0.145F;
            this.textBox60.Left = 7.920002F;
            this.textBox60.Name = "textBox60";
            this.textBox60.OutputFormat = resources.GetString("textBox60.OutputFormat");
            this.textBox60.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox60.Text = ".";
            this.textBox60.Top = 0.507F;
            this.textBox60.Width = 0.4300002F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.DataField = "SubTotalTotalSinAnticipo";
            this.textBox1.Height = 0.145F;
            this.textBox1.Left = 4.738001F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox1.SummaryGroup = "groupSucursal";
            this.textBox1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox1.Text = null;
            this.textBox1.Top = -2.980232E-08F;
            this.textBox1.Width = 0.854F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "IvaTotalSinAnticipo";
            this.textBox2.Height = 0.145F;
            this.textBox2.Left = 5.624002F;
            this.textBox2.Name = "textBox2";
            this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox2.SummaryGroup = "groupSucursal";
            this.textBox2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox2.Text = null;
            this.textBox2.Top = -2.980232E-08F;
            this.textBox2.Width = 0.838F;
            // 
            // textBox3
            // 
            this.textBox3.DataField = "ImporteAbonoTotalSinAnticipo";
            this.textBox3.Height = 0.145F;
            this.textBox3.Left = 6.523003F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox3.SummaryGroup = "groupSucursal";
            this.textBox3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox3.Text = null;
            this.textBox3.Top = -2.980232E-08F;
            this.textBox3.Width = 0.902F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.145F;
            this.textBox4.Left = 8.38F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox4.Text = ".";
            this.textBox4.Top = -2.980232E-08F;
            this.textBox4.Width = 0.04400015F;
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.145F;
            this.textBox5.Left = 7.487F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox5.Text = ".";
            this.textBox5.Top = -2.980232E-08F;
            this.textBox5.Width = 0.4029999F;
            // 
            // textBox16
            // 
            this.textBox16.Height = 0.145F;
            this.textBox16.Left = 7.92F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox16.Text = ".";
            this.textBox16.Top = -2.980232E-08F;
            this.textBox16.Width = 0.4300002F;
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.DataField = "SubTotalTotalAnticipoFacturado";
            this.textBox17.Height = 0.145F;
            this.textBox17.Left = 4.738F;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox17.SummaryGroup = "groupSucursal";
            this.textBox17.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox17.Text = null;
            this.textBox17.Top = 0.177F;
            this.textBox17.Width = 0.854F;
            // 
            // textBox69
            // 
            this.textBox69.DataField = "IvaTotalAnticipoFacturado";
            this.textBox69.Height = 0.145F;
            this.textBox69.Left = 5.624002F;
            this.textBox69.Name = "textBox69";
            this.textBox69.OutputFormat = resources.GetString("textBox69.OutputFormat");
            this.textBox69.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox69.SummaryGroup = "groupSucursal";
            this.textBox69.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox69.Text = null;
            this.textBox69.Top = 0.177F;
            this.textBox69.Width = 0.838F;
            // 
            // textBox70
            // 
            this.textBox70.DataField = "ImporteAbonoTotalAnticipoFacturado";
            this.textBox70.Height = 0.145F;
            this.textBox70.Left = 6.523F;
            this.textBox70.Name = "textBox70";
            this.textBox70.OutputFormat = resources.GetString("textBox70.OutputFormat");
            this.textBox70.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox70.SummaryGroup = "groupSucursal";
            this.textBox70.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox70.Text = null;
            this.textBox70.Top = 0.177F;
            this.textBox70.Width = 0.902F;
            // 
            // textBox71
            // 
            this.textBox71.CanShrink = true;
            this.textBox71.Height = 0.145F;
            this.textBox71.Left = 8.379999F;
            this.textBox71.Name = "textBox71";
            this.textBox71.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox71.Text = ".";
            this.textBox71.Top = 0.177F;
            this.textBox71.Width = 0.04400015F;
            // 
            // textBox72
            // 
            this.textBox72.Height = 0.145F;
            this.textBox72.Left = 7.487F;
            this.textBox72.Name = "textBox72";
            this.textBox72.OutputFormat = resources.GetString("textBox72.OutputFormat");
            this.textBox72.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox72.Text = ".";
            this.textBox72.Top = 0.177F;
            this.textBox72.Width = 0.4029999F;
            // 
            // textBox73
            // 
            this.textBox73.Height = 0.145F;
            this.textBox73.Left = 7.92F;
            this.textBox73.Name = "textBox73";
            this.textBox73.OutputFormat = resources.GetString("textBox73.OutputFormat");
            this.textBox73.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox73.Text = ".";
            this.textBox73.Top = 0.177F;
            this.textBox73.Width = 0.4300002F;
            // 
            // label7
            // 
            this.label7.Height = 0.145F;
            this.label7.HyperLink = null;
            this.label7.Left = 0.8540001F;
            this.label7.Name = "label7";
            this.label7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; vertica" +
                "l-align: middle; ddo-char-set: 1";
            this.label7.Text = "(+) Anticipos Facturados";
            this.label7.Top = 0.177F;
            this.label7.Width = 1.711F;
            // 
            // textBox76
            // 
            this.textBox76.CanShrink = true;
            this.textBox76.Height = 0.145F;
            this.textBox76.Left = 0.5700002F;
            this.textBox76.Name = "textBox76";
            this.textBox76.OutputFormat = resources.GetString("textBox76.OutputFormat");
            this.textBox76.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox76.Text = null;
            this.textBox76.Top = 0.177F;
            this.textBox76.Width = 0.249F;
            // 
            // label10
            // 
            this.label10.Height = 0.145F;
            this.label10.HyperLink = null;
            this.label10.Left = 0.854F;
            this.label10.Name = "label10";
            this.label10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; vertica" +
                "l-align: middle; ddo-char-set: 1";
            this.label10.Text = "Igual a Total General";
            this.label10.Top = 0.507F;
            this.label10.Width = 1.711F;
            // 
            // textBox79
            // 
            this.textBox79.CanShrink = true;
            this.textBox79.Height = 0.145F;
            this.textBox79.Left = 0.5700001F;
            this.textBox79.Name = "textBox79";
            this.textBox79.OutputFormat = resources.GetString("textBox79.OutputFormat");
            this.textBox79.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox79.Text = null;
            this.textBox79.Top = 0.507F;
            this.textBox79.Width = 0.249F;
            // 
            // label11
            // 
            this.label11.Height = 0.145F;
            this.label11.HyperLink = null;
            this.label11.Left = 0.854F;
            this.label11.Name = "label11";
            this.label11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; vertica" +
                "l-align: middle; ddo-char-set: 1";
            this.label11.Text = "(-)  Anticipos Aplicados";
            this.label11.Top = 0.338F;
            this.label11.Width = 1.711F;
            // 
            // textBox74
            // 
            this.textBox74.CanShrink = true;
            this.textBox74.DataField = "SubTotalTotalAnticipoAplicado";
            this.textBox74.Height = 0.145F;
            this.textBox74.Left = 4.738001F;
            this.textBox74.Name = "textBox74";
            this.textBox74.OutputFormat = resources.GetString("textBox74.OutputFormat");
            this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox74.SummaryGroup = "groupSucursal";
            this.textBox74.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox74.Text = null;
            this.textBox74.Top = 0.338F;
            this.textBox74.Width = 0.854F;
            // 
            // textBox75
            // 
            this.textBox75.DataField = "IvaTotalAnticipoAplicado";
            this.textBox75.Height = 0.145F;
            this.textBox75.Left = 5.624002F;
            this.textBox75.Name = "textBox75";
            this.textBox75.OutputFormat = resources.GetString("textBox75.OutputFormat");
            this.textBox75.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox75.SummaryGroup = "groupSucursal";
            this.textBox75.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox75.Text = null;
            this.textBox75.Top = 0.338F;
            this.textBox75.Width = 0.838F;
            // 
            // textBox77
            // 
            this.textBox77.DataField = "ImporteAbonoTotalAnticipoAplicado";
            this.textBox77.Height = 0.145F;
            this.textBox77.Left = 6.523002F;
            this.textBox77.Name = "textBox77";
            this.textBox77.OutputFormat = resources.GetString("textBox77.OutputFormat");
            this.textBox77.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox77.SummaryGroup = "groupSucursal";
            this.textBox77.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox77.Text = null;
            this.textBox77.Top = 0.338F;
            this.textBox77.Width = 0.902F;
            // 
            // textBox78
            // 
            this.textBox78.CanShrink = true;
            this.textBox78.Height = 0.145F;
            this.textBox78.Left = 8.379999F;
            this.textBox78.Name = "textBox78";
            this.textBox78.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox78.Text = ".";
            this.textBox78.Top = 0.338F;
            this.textBox78.Width = 0.04400015F;
            // 
            // textBox80
            // 
            this.textBox80.Height = 0.145F;
            this.textBox80.Left = 7.487F;
            this.textBox80.Name = "textBox80";
            this.textBox80.OutputFormat = resources.GetString("textBox80.OutputFormat");
            this.textBox80.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox80.Text = ".";
            this.textBox80.Top = 0.338F;
            this.textBox80.Width = 0.4029999F;
            // 
            // textBox81
            // 
            this.textBox81.Height = 0.145F;
            this.textBox81.Left = 7.92F;
            this.textBox81.Name = "textBox81";
            this.textBox81.OutputFormat = resources.GetString("textBox81.OutputFormat");
            this.textBox81.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox81.Text = ".";
            this.textBox81.Top = 0.338F;
            this.textBox81.Width = 0.4300002F;
            // 
            // textBox82
            // 
            this.textBox82.CanShrink = true;
            this.textBox82.Height = 0.145F;
            this.textBox82.Left = 0.5700001F;
            this.textBox82.Name = "textBox82";
            this.textBox82.OutputFormat = resources.GetString("textBox82.OutputFormat");
            this.textBox82.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox82.Text = null;
            this.textBox82.Top = 0.338F;
            this.textBox82.Width = 0.249F;
            // 
            // groupTipoComprobante
            // 
            this.groupTipoComprobante.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox56,
            this.textBox55,
            this.txtSerie,
            this.textBox52,
            this.textBox8});
            this.groupTipoComprobante.DataField = "TipoComprobanteClave";
            this.groupTipoComprobante.Height = 0.1766667F;
            this.groupTipoComprobante.Name = "groupTipoComprobante";
            // 
            // textBox56
            // 
            this.textBox56.DataField = "EmpresaClave";
            this.textBox56.Height = 0.14F;
            this.textBox56.Left = 0F;
            this.textBox56.MultiLine = false;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox56.Text = null;
            this.textBox56.Top = 0F;
            this.textBox56.Width = 0.27F;
            // 
            // textBox55
            // 
            this.textBox55.DataField = "SucursalClave";
            this.textBox55.Height = 0.14F;
            this.textBox55.Left = 0.29F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox55.Text = null;
            this.textBox55.Top = 0F;
            this.textBox55.Width = 0.2200001F;
            // 
            // txtSerie
            // 
            this.txtSerie.DataField = "TipoComprobanteClave";
            this.txtSerie.Height = 0.14F;
            this.txtSerie.Left = 0.5700001F;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.OutputFormat = resources.GetString("txtSerie.OutputFormat");
            this.txtSerie.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.txtSerie.Text = null;
            this.txtSerie.Top = 0F;
            this.txtSerie.Width = 0.249F;
            // 
            // textBox52
            // 
            this.textBox52.DataField = "TipoComprobanteNombre";
            this.textBox52.Height = 0.14F;
            this.textBox52.Left = 0.854F;
            this.textBox52.Name = "textBox52";
            this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox52.Text = null;
            this.textBox52.Top = 0F;
            this.textBox52.Width = 7.496F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 8.38F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox8.Text = ".";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.04400015F;
            // 
            // groupFooterTipoComprobante
            // 
            this.groupFooterTipoComprobante.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalDocumento,
            this.txtNumReg2,
            this.label9,
            this.txtSubtotal2,
            this.txtIva2,
            this.txtTotal2,
            this.textBox34,
            this.textBox35,
            this.textBox36,
            this.textBox11,
            this.textBox57,
            this.textBox58});
            this.groupFooterTipoComprobante.Height = 0.292F;
            this.groupFooterTipoComprobante.Name = "groupFooterTipoComprobante";
            this.groupFooterTipoComprobante.Format += new System.EventHandler(this.groupFooterTipoComprobante_Format);
            // 
            // lblTotalDocumento
            // 
            this.lblTotalDocumento.Height = 0.135F;
            this.lblTotalDocumento.HyperLink = null;
            this.lblTotalDocumento.Left = 0.854F;
            this.lblTotalDocumento.Name = "lblTotalDocumento";
            this.lblTotalDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; vertic" +
                "al-align: middle; ddo-char-set: 1";
            this.lblTotalDocumento.Text = "Total Tipo Comprobante";
            this.lblTotalDocumento.Top = 0F;
            this.lblTotalDocumento.Width = 1.711F;
            // 
            // txtNumReg2
            // 
            this.txtNumReg2.CanShrink = true;
            this.txtNumReg2.DataField = "DocuNumero";
            this.txtNumReg2.Height = 0.135F;
            this.txtNumReg2.Left = 3.272F;
            this.txtNumReg2.Name = "txtNumReg2";
            this.txtNumReg2.OutputFormat = resources.GetString("txtNumReg2.OutputFormat");
            this.txtNumReg2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; verti" +
                "cal-align: middle; ddo-char-set: 1";
            this.txtNumReg2.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtNumReg2.SummaryGroup = "groupTipoComprobante";
            this.txtNumReg2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtNumReg2.Text = null;
            this.txtNumReg2.Top = 0F;
            this.txtNumReg2.Width = 0.386F;
            // 
            // label9
            // 
            this.label9.Height = 0.135F;
            this.label9.HyperLink = null;
            this.label9.Left = 2.585F;
            this.label9.Name = "label9";
            this.label9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; vertica" +
                "l-align: top; ddo-char-set: 1";
            this.label9.Text = "Registros: ";
            this.label9.Top = 0F;
            this.label9.Width = 0.67F;
            // 
            // txtSubtotal2
            // 
            this.txtSubtotal2.CanShrink = true;
            this.txtSubtotal2.DataField = "SubTotalTotal";
            this.txtSubtotal2.Height = 0.135F;
            this.txtSubtotal2.Left = 4.738F;
            this.txtSubtotal2.Name = "txtSubtotal2";
            this.txtSubtotal2.OutputFormat = resources.GetString("txtSubtotal2.OutputFormat");
            this.txtSubtotal2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtSubtotal2.SummaryGroup = "groupTipoComprobante";
            this.txtSubtotal2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubtotal2.Text = null;
            this.txtSubtotal2.Top = 1.862645E-09F;
            this.txtSubtotal2.Width = 0.8540001F;
            // 
            // txtIva2
            // 
            this.txtIva2.DataField = "IvaTotal";
            this.txtIva2.Height = 0.135F;
            this.txtIva2.Left = 5.624F;
            this.txtIva2.Name = "txtIva2";
            this.txtIva2.OutputFormat = resources.GetString("txtIva2.OutputFormat");
            this.txtIva2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtIva2.SummaryGroup = "groupTipoComprobante";
            this.txtIva2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtIva2.Text = null;
            this.txtIva2.Top = 0F;
            this.txtIva2.Width = 0.8380002F;
            // 
            // txtTotal2
            // 
            this.txtTotal2.DataField = "ImporteAbonoTotal";
            this.txtTotal2.Height = 0.135F;
            this.txtTotal2.Left = 6.523F;
            this.txtTotal2.Name = "txtTotal2";
            this.txtTotal2.OutputFormat = resources.GetString("txtTotal2.OutputFormat");
            this.txtTotal2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtTotal2.SummaryGroup = "groupTipoComprobante";
            this.txtTotal2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotal2.Text = null;
            this.txtTotal2.Top = 0F;
            this.txtTotal2.Width = 0.902F;
            // 
            // textBox34
            // 
            this.textBox34.CanShrink = true;
            this.textBox34.DataField = "SucursalClave";
            this.textBox34.Height = 0.135F;
            this.textBox34.Left = 0.29F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            this.textBox34.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox34.Text = ".";
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.22F;
            // 
            // textBox35
            // 
            this.textBox35.CanShrink = true;
            this.textBox35.DataField = "EmpresaClave";
            this.textBox35.Height = 0.135F;
            this.textBox35.Left = 0F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox35.Text = ".";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.27F;
            // 
            // textBox36
            // 
            this.textBox36.CanShrink = true;
            this.textBox36.DataField = "TipoComprobanteClave";
            this.textBox36.Height = 0.135F;
            this.textBox36.Left = 0.5700001F;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox36.Text = ".";
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.249F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.Height = 0.135F;
            this.textBox11.Left = 8.38F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox11.Text = ".";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.04400015F;
            // 
            // textBox57
            // 
            this.textBox57.Height = 0.135F;
            this.textBox57.Left = 7.487F;
            this.textBox57.Name = "textBox57";
            this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
            this.textBox57.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox57.Text = ".";
            this.textBox57.Top = 0F;
            this.textBox57.Width = 0.4029999F;
            // 
            // textBox58
            // 
            this.textBox58.Height = 0.135F;
            this.textBox58.Left = 7.920001F;
            this.textBox58.Name = "textBox58";
            this.textBox58.OutputFormat = resources.GetString("textBox58.OutputFormat");
            this.textBox58.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox58.Text = ".";
            this.textBox58.Top = 0F;
            this.textBox58.Width = 0.4300002F;
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.CanGrow = false;
            this.groupEtiquetas.CanShrink = true;
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox18,
            this.textBox23,
            this.textBox24,
            this.textBox25,
            this.textBox26,
            this.textBox27,
            this.textBox28,
            this.textBox29,
            this.textBox30,
            this.textBox31,
            this.textBox32,
            this.textBox33,
            this.textBox20,
            this.textBox67});
            this.groupEtiquetas.Height = 0.1558333F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            this.groupEtiquetas.Format += new System.EventHandler(this.groupEtiquetas_Format);
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 0.854F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
                "xt-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = "SerieFolio";
            this.textBox18.Top = 0.005F;
            this.textBox18.Width = 0.7090001F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 1.599F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
                "xt-decoration: underline; ddo-char-set: 1";
            this.textBox23.Text = "Fecha";
            this.textBox23.Top = 0.005F;
            this.textBox23.Width = 0.4950002F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 2.14F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
                "xt-decoration: underline; ddo-char-set: 1";
            this.textBox24.Text = "Cliente";
            this.textBox24.Top = 0.005F;
            this.textBox24.Width = 0.425F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.Height = 0.14F;
            this.textBox25.Left = 2.585F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox25.Text = "Nombre";
            this.textBox25.Top = 0.005F;
            this.textBox25.Width = 1.824001F;
            // 
            // textBox26
            // 
            this.textBox26.CanShrink = true;
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 4.738F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox26.Text = "Subtotal";
            this.textBox26.Top = 0.005000002F;
            this.textBox26.Width = 0.8540001F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 5.624F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox27.Text = "I.V.A.";
            this.textBox27.Top = 0.005F;
            this.textBox27.Width = 0.8379998F;
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 6.523F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox28.Text = "Total";
            this.textBox28.Top = 0.005F;
            this.textBox28.Width = 0.902F;
            // 
            // textBox29
            // 
            this.textBox29.CanShrink = true;
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 0F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
                "xt-decoration: underline; ddo-char-set: 1";
            this.textBox29.Text = "Emp";
            this.textBox29.Top = 0.005F;
            this.textBox29.Width = 0.27F;
            // 
            // textBox30
            // 
            this.textBox30.CanShrink = true;
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 0.29F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
                "xt-decoration: underline; ddo-char-set: 1";
            this.textBox30.Text = "Suc";
            this.textBox30.Top = 0.005F;
            this.textBox30.Width = 0.22F;
            // 
            // textBox31
            // 
            this.textBox31.CanShrink = true;
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 0.5700001F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
                "xt-decoration: underline; ddo-char-set: 1";
            this.textBox31.Text = "TCo";
            this.textBox31.Top = 0.005F;
            this.textBox31.Width = 0.2490001F;
            // 
            // textBox32
            // 
            this.textBox32.CanShrink = true;
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 7.487F;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
                "xt-decoration: underline; ddo-char-set: 1";
            this.textBox32.Text = "Chra";
            this.textBox32.Top = 0.005F;
            this.textBox32.Width = 0.4029999F;
            // 
            // textBox33
            // 
            this.textBox33.CanShrink = true;
            this.textBox33.Height = 0.14F;
            this.textBox33.Left = 7.920001F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
                "xt-decoration: underline; ddo-char-set: 1";
            this.textBox33.Text = "Pago";
            this.textBox33.Top = 0.005F;
            this.textBox33.Width = 0.4299999F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 8.38F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = ".";
            this.textBox20.Top = 0.005F;
            this.textBox20.Width = 0.04400015F;
            // 
            // textBox67
            // 
            this.textBox67.CanGrow = false;
            this.textBox67.Height = 0.13F;
            this.textBox67.Left = 4.473F;
            this.textBox67.Name = "textBox67";
            this.textBox67.OutputFormat = resources.GetString("textBox67.OutputFormat");
            this.textBox67.Style = "color: Black; font-family: Arial; font-size: 8pt; font-weight: normal; text-ali" +
                "gn: center; text-decoration: none; vertical-align: top; white-space: nowrap; d" +
                "do-char-set: 1";
            this.textBox67.Text = " ";
            this.textBox67.Top = 0.005F;
            this.textBox67.Width = 0.2049999F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Height = 0F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // groupGeneral
            // 
            this.groupGeneral.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTitulo,
            this.line1,
            this.line2});
            this.groupGeneral.Height = 0.24F;
            this.groupGeneral.Name = "groupGeneral";
            this.groupGeneral.Format += new System.EventHandler(this.groupGeneral_Format);
            // 
            // txtTitulo
            // 
            this.txtTitulo.CanShrink = true;
            this.txtTitulo.Height = 0.16F;
            this.txtTitulo.Left = 0F;
            this.txtTitulo.Name = "txtTitulo";
            this.txtTitulo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.txtTitulo.Text = null;
            this.txtTitulo.Top = 0.06F;
            this.txtTitulo.Width = 8.424001F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 0F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.02F;
            this.line1.Width = 8.424001F;
            this.line1.X1 = 0F;
            this.line1.X2 = 8.424001F;
            this.line1.Y1 = 0.02F;
            this.line1.Y2 = 0.02F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.053F;
            this.line2.Width = 8.424F;
            this.line2.X1 = 0F;
            this.line2.X2 = 8.424F;
            this.line2.Y1 = 0.053F;
            this.line2.Y2 = 0.053F;
            // 
            // groupFooterGeneral
            // 
            this.groupFooterGeneral.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label5,
            this.txtNumReg5,
            this.label6,
            this.txtSubtotal5,
            this.txtIva5,
            this.txtTotal5,
            this.lblT1,
            this.lblT2,
            this.lblT3,
            this.lblT4,
            this.lblT5,
            this.lblT6,
            this.textBox14,
            this.textBox15,
            this.textBox45,
            this.textBox46,
            this.textBox47,
            this.textBox48,
            this.textBox49,
            this.textBox50,
            this.textBox63,
            this.textBox64,
            this.textBox65,
            this.textBox66,
            this.subRptOtrosIngresosCaja,
            this.subRptOtrosEgresosCaja,
            this.subRptConciliar});
            this.groupFooterGeneral.Height = 1.341F;
            this.groupFooterGeneral.Name = "groupFooterGeneral";
            this.groupFooterGeneral.Format += new System.EventHandler(this.groupFooterGeneral_Format);
            this.groupFooterGeneral.BeforePrint += new System.EventHandler(this.groupFooterGeneral_BeforePrint);
            // 
            // label5
            // 
            this.label5.Height = 0.145F;
            this.label5.HyperLink = null;
            this.label5.Left = 0.854F;
            this.label5.Name = "label5";
            this.label5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; vertica" +
                "l-align: middle; ddo-char-set: 1";
            this.label5.Text = "Total  General";
            this.label5.Top = 0F;
            this.label5.Width = 1.711F;
            // 
            // txtNumReg5
            // 
            this.txtNumReg5.CanShrink = true;
            this.txtNumReg5.DataField = "DocuNumero";
            this.txtNumReg5.Height = 0.145F;
            this.txtNumReg5.Left = 3.272F;
            this.txtNumReg5.Name = "txtNumReg5";
            this.txtNumReg5.OutputFormat = resources.GetString("txtNumReg5.OutputFormat");
            this.txtNumReg5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; verti" +
                "cal-align: middle; ddo-char-set: 1";
            this.txtNumReg5.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtNumReg5.SummaryGroup = "groupGeneral";
            this.txtNumReg5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtNumReg5.Text = null;
            this.txtNumReg5.Top = 0F;
            this.txtNumReg5.Width = 0.3859999F;
            // 
            // label6
            // 
            this.label6.Height = 0.145F;
            this.label6.HyperLink = null;
            this.label6.Left = 2.585F;
            this.label6.Name = "label6";
            this.label6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; vertica" +
                "l-align: top; ddo-char-set: 1";
            this.label6.Text = "Registros: ";
            this.label6.Top = 0F;
            this.label6.Width = 0.67F;
            // 
            // txtSubtotal5
            // 
            this.txtSubtotal5.CanShrink = true;
            this.txtSubtotal5.DataField = "SubTotalTotal";
            this.txtSubtotal5.Height = 0.145F;
            this.txtSubtotal5.Left = 4.738F;
            this.txtSubtotal5.Name = "txtSubtotal5";
            this.txtSubtotal5.OutputFormat = resources.GetString("txtSubtotal5.OutputFormat");
            this.txtSubtotal5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtSubtotal5.SummaryGroup = "groupGeneral";
            this.txtSubtotal5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubtotal5.Text = null;
            this.txtSubtotal5.Top = 1.862645E-09F;
            this.txtSubtotal5.Width = 0.8540001F;
            // 
            // txtIva5
            // 
            this.txtIva5.DataField = "IvaTotal";
            this.txtIva5.Height = 0.145F;
            this.txtIva5.Left = 5.624002F;
            this.txtIva5.Name = "txtIva5";
            this.txtIva5.OutputFormat = resources.GetString("txtIva5.OutputFormat");
            this.txtIva5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtIva5.SummaryGroup = "groupGeneral";
            this.txtIva5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtIva5.Text = null;
            this.txtIva5.Top = 0F;
            this.txtIva5.Width = 0.8380003F;
            // 
            // txtTotal5
            // 
            this.txtTotal5.DataField = "ImporteAbonoTotal";
            this.txtTotal5.Height = 0.145F;
            this.txtTotal5.Left = 6.523002F;
            this.txtTotal5.Name = "txtTotal5";
            this.txtTotal5.OutputFormat = resources.GetString("txtTotal5.OutputFormat");
            this.txtTotal5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtTotal5.SummaryGroup = "groupGeneral";
            this.txtTotal5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotal5.Text = null;
            this.txtTotal5.Top = 0F;
            this.txtTotal5.Width = 0.902F;
            // 
            // lblT1
            // 
            this.lblT1.Height = 0.145F;
            this.lblT1.HyperLink = null;
            this.lblT1.Left = 0.854F;
            this.lblT1.Name = "lblT1";
            this.lblT1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; vertica" +
                "l-align: middle; ddo-char-set: 1";
            this.lblT1.Text = "Total DIARIO DE VENTAS";
            this.lblT1.Top = 0.334F;
            this.lblT1.Width = 1.711F;
            // 
            // lblT2
            // 
            this.lblT2.Height = 0.145F;
            this.lblT2.HyperLink = null;
            this.lblT2.Left = 2.585F;
            this.lblT2.Name = "lblT2";
            this.lblT2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; vertica" +
                "l-align: top; ddo-char-set: 1";
            this.lblT2.Text = "Registros: ";
            this.lblT2.Top = 0.334F;
            this.lblT2.Width = 0.67F;
            // 
            // lblT3
            // 
            this.lblT3.CanShrink = true;
            this.lblT3.Height = 0.145F;
            this.lblT3.Left = 3.272F;
            this.lblT3.Name = "lblT3";
            this.lblT3.OutputFormat = resources.GetString("lblT3.OutputFormat");
            this.lblT3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; verti" +
                "cal-align: middle; ddo-char-set: 1";
            this.lblT3.Text = null;
            this.lblT3.Top = 0.334F;
            this.lblT3.Width = 0.386F;
            // 
            // lblT4
            // 
            this.lblT4.CanShrink = true;
            this.lblT4.Height = 0.145F;
            this.lblT4.Left = 4.738F;
            this.lblT4.Name = "lblT4";
            this.lblT4.OutputFormat = resources.GetString("lblT4.OutputFormat");
            this.lblT4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblT4.Text = null;
            this.lblT4.Top = 0.334F;
            this.lblT4.Width = 0.8540001F;
            // 
            // lblT5
            // 
            this.lblT5.Height = 0.145F;
            this.lblT5.Left = 5.624002F;
            this.lblT5.Name = "lblT5";
            this.lblT5.OutputFormat = resources.GetString("lblT5.OutputFormat");
            this.lblT5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblT5.Text = null;
            this.lblT5.Top = 0.334F;
            this.lblT5.Width = 0.8380002F;
            // 
            // lblT6
            // 
            this.lblT6.Height = 0.145F;
            this.lblT6.Left = 6.523002F;
            this.lblT6.Name = "lblT6";
            this.lblT6.OutputFormat = resources.GetString("lblT6.OutputFormat");
            this.lblT6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblT6.Text = null;
            this.lblT6.Top = 0.334F;
            this.lblT6.Width = 0.902F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.145F;
            this.textBox14.Left = 8.38F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox14.Text = ".";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.04400015F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.145F;
            this.textBox15.Left = 8.38F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox15.Text = ".";
            this.textBox15.Top = 0.334F;
            this.textBox15.Width = 0.04400015F;
            // 
            // textBox45
            // 
            this.textBox45.CanShrink = true;
            this.textBox45.Height = 0.145F;
            this.textBox45.Left = 0F;
            this.textBox45.Name = "textBox45";
            this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox45.Text = null;
            this.textBox45.Top = 0F;
            this.textBox45.Width = 0.27F;
            // 
            // textBox46
            // 
            this.textBox46.CanShrink = true;
            this.textBox46.Height = 0.145F;
            this.textBox46.Left = 0.29F;
            this.textBox46.Name = "textBox46";
            this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox46.Text = null;
            this.textBox46.Top = 0F;
            this.textBox46.Width = 0.22F;
            // 
            // textBox47
            // 
            this.textBox47.CanShrink = true;
            this.textBox47.Height = 0.145F;
            this.textBox47.Left = 0.5700001F;
            this.textBox47.Name = "textBox47";
            this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
            this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox47.Text = null;
            this.textBox47.Top = 0F;
            this.textBox47.Width = 0.249F;
            // 
            // textBox48
            // 
            this.textBox48.CanShrink = true;
            this.textBox48.Height = 0.145F;
            this.textBox48.Left = 0F;
            this.textBox48.Name = "textBox48";
            this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
            this.textBox48.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox48.Text = ".";
            this.textBox48.Top = 0.334F;
            this.textBox48.Width = 0.27F;
            // 
            // textBox49
            // 
            this.textBox49.CanShrink = true;
            this.textBox49.Height = 0.145F;
            this.textBox49.Left = 0.29F;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox49.Text = ".";
            this.textBox49.Top = 0.334F;
            this.textBox49.Width = 0.22F;
            // 
            // textBox50
            // 
            this.textBox50.CanShrink = true;
            this.textBox50.Height = 0.145F;
            this.textBox50.Left = 0.5700001F;
            this.textBox50.Name = "textBox50";
            this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
            this.textBox50.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text" +
                "-align: center; ddo-char-set: 1";
            this.textBox50.Text = ".";
            this.textBox50.Top = 0.334F;
            this.textBox50.Width = 0.249F;
            // 
            // textBox63
            // 
            this.textBox63.Height = 0.145F;
            this.textBox63.Left = 7.487F;
            this.textBox63.Name = "textBox63";
            this.textBox63.OutputFormat = resources.GetString("textBox63.OutputFormat");
            this.textBox63.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox63.Text = ".";
            this.textBox63.Top = 0F;
            this.textBox63.Width = 0.4029999F;
            // 
            // textBox64
            // 
            this.textBox64.Height = 0.145F;
            this.textBox64.Left = 7.920001F;
            this.textBox64.Name = "textBox64";
            this.textBox64.OutputFormat = resources.GetString("textBox64.OutputFormat");
            this.textBox64.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox64.Text = ".";
            this.textBox64.Top = 0F;
            this.textBox64.Width = 0.4300002F;
            // 
            // textBox65
            // 
            this.textBox65.Height = 0.145F;
            this.textBox65.Left = 7.487F;
            this.textBox65.Name = "textBox65";
            this.textBox65.OutputFormat = resources.GetString("textBox65.OutputFormat");
            this.textBox65.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox65.Text = ".";
            this.textBox65.Top = 0.334F;
            this.textBox65.Width = 0.4029999F;
            // 
            // textBox66
            // 
            this.textBox66.Height = 0.145F;
            this.textBox66.Left = 7.920001F;
            this.textBox66.Name = "textBox66";
            this.textBox66.OutputFormat = resources.GetString("textBox66.OutputFormat");
            this.textBox66.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox66.Text = ".";
            this.textBox66.Top = 0.334F;
            this.textBox66.Width = 0.4300002F;
            // 
            // subRptOtrosIngresosCaja
            // 
            this.subRptOtrosIngresosCaja.CloseBorder = false;
            this.subRptOtrosIngresosCaja.Height = 0.147F;
            this.subRptOtrosIngresosCaja.Left = 0F;
            this.subRptOtrosIngresosCaja.Name = "subRptOtrosIngresosCaja";
            this.subRptOtrosIngresosCaja.Report = null;
            this.subRptOtrosIngresosCaja.ReportName = "subRptOtrosIngresosCaja";
            this.subRptOtrosIngresosCaja.Top = 0.609F;
            this.subRptOtrosIngresosCaja.Width = 8.5F;
            // 
            // subRptOtrosEgresosCaja
            // 
            this.subRptOtrosEgresosCaja.CloseBorder = false;
            this.subRptOtrosEgresosCaja.Height = 0.147F;
            this.subRptOtrosEgresosCaja.Left = 0F;
            this.subRptOtrosEgresosCaja.Name = "subRptOtrosEgresosCaja";
            this.subRptOtrosEgresosCaja.Report = null;
            this.subRptOtrosEgresosCaja.ReportName = "subRptOtrosEgresosCaja";
            this.subRptOtrosEgresosCaja.Top = 0.9169998F;
            this.subRptOtrosEgresosCaja.Width = 8.5F;
            // 
            // subRptConciliar
            // 
            this.subRptConciliar.CloseBorder = false;
            this.subRptConciliar.Height = 0.147F;
            this.subRptConciliar.Left = 0F;
            this.subRptConciliar.Name = "subRptConciliar";
            this.subRptConciliar.Report = null;
            this.subRptConciliar.ReportName = "subRptConciliar";
            this.subRptConciliar.Top = 1.146F;
            this.subRptConciliar.Width = 8.5F;
            // 
            // subRptPendientes
            // 
            this.subRptPendientes.CloseBorder = false;
            this.subRptPendientes.Height = 0.147F;
            this.subRptPendientes.Left = 0F;
            this.subRptPendientes.Name = "subRptPendientes";
            this.subRptPendientes.Report = null;
            this.subRptPendientes.ReportName = "subRptPendientes";
            this.subRptPendientes.Top = 0.655F;
            this.subRptPendientes.Width = 8.5F;
            // 
            // groupDia
            // 
            this.groupDia.DataField = "TipoDia";
            this.groupDia.Height = 0F;
            this.groupDia.Name = "groupDia";
            // 
            // groupFooterDia
            // 
            this.groupFooterDia.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblNombreDía,
            this.label8,
            this.txtNumReg1,
            this.txtSubtotal1,
            this.txtIva1,
            this.txtTotal1,
            this.textBox10,
            this.textBox22,
            this.textBox39,
            this.textBox41,
            this.textBox51,
            this.textBox53});
            this.groupFooterDia.Height = 0.2916666F;
            this.groupFooterDia.Name = "groupFooterDia";
            // 
            // lblNombreDía
            // 
            this.lblNombreDía.DataField = "NombreTipoDia";
            this.lblNombreDía.Height = 0.145F;
            this.lblNombreDía.HyperLink = null;
            this.lblNombreDía.Left = 0.854F;
            this.lblNombreDía.Name = "lblNombreDía";
            this.lblNombreDía.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; vertic" +
                "al-align: middle; ddo-char-set: 1";
            this.lblNombreDía.Text = "Subtotal del Día";
            this.lblNombreDía.Top = 0.02F;
            this.lblNombreDía.Width = 1.711F;
            // 
            // label8
            // 
            this.label8.Height = 0.145F;
            this.label8.HyperLink = null;
            this.label8.Left = 2.585F;
            this.label8.Name = "label8";
            this.label8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; vertica" +
                "l-align: top; ddo-char-set: 1";
            this.label8.Text = "Registros: ";
            this.label8.Top = 0.02F;
            this.label8.Width = 0.67F;
            // 
            // txtNumReg1
            // 
            this.txtNumReg1.CanShrink = true;
            this.txtNumReg1.DataField = "SubTotalTotal";
            this.txtNumReg1.Height = 0.145F;
            this.txtNumReg1.Left = 3.272F;
            this.txtNumReg1.Name = "txtNumReg1";
            this.txtNumReg1.OutputFormat = resources.GetString("txtNumReg1.OutputFormat");
            this.txtNumReg1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; verti" +
                "cal-align: middle; ddo-char-set: 1";
            this.txtNumReg1.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtNumReg1.SummaryGroup = "groupDia";
            this.txtNumReg1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtNumReg1.Text = null;
            this.txtNumReg1.Top = 0.02F;
            this.txtNumReg1.Width = 0.386F;
            // 
            // txtSubtotal1
            // 
            this.txtSubtotal1.CanShrink = true;
            this.txtSubtotal1.DataField = "SubTotalTotal";
            this.txtSubtotal1.Height = 0.145F;
            this.txtSubtotal1.Left = 4.738F;
            this.txtSubtotal1.Name = "txtSubtotal1";
            this.txtSubtotal1.OutputFormat = resources.GetString("txtSubtotal1.OutputFormat");
            this.txtSubtotal1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtSubtotal1.SummaryGroup = "groupDia";
            this.txtSubtotal1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubtotal1.Text = null;
            this.txtSubtotal1.Top = 0.02F;
            this.txtSubtotal1.Width = 0.8540001F;
            // 
            // txtIva1
            // 
            this.txtIva1.DataField = "IvaTotal";
            this.txtIva1.Height = 0.145F;
            this.txtIva1.Left = 5.624F;
            this.txtIva1.Name = "txtIva1";
            this.txtIva1.OutputFormat = resources.GetString("txtIva1.OutputFormat");
            this.txtIva1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtIva1.SummaryGroup = "groupDia";
            this.txtIva1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtIva1.Text = null;
            this.txtIva1.Top = 0.02F;
            this.txtIva1.Width = 0.8380002F;
            // 
            // txtTotal1
            // 
            this.txtTotal1.DataField = "ImporteAbonoTotal";
            this.txtTotal1.Height = 0.145F;
            this.txtTotal1.Left = 6.523F;
            this.txtTotal1.Name = "txtTotal1";
            this.txtTotal1.OutputFormat = resources.GetString("txtTotal1.OutputFormat");
            this.txtTotal1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtTotal1.SummaryGroup = "groupDia";
            this.txtTotal1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotal1.Text = null;
            this.txtTotal1.Top = 0.02F;
            this.txtTotal1.Width = 0.902F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.145F;
            this.textBox10.Left = 8.38F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox10.Text = ".";
            this.textBox10.Top = 0.02F;
            this.textBox10.Width = 0.04400015F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.Height = 0.145F;
            this.textBox22.Left = 0F;
            this.textBox22.Name = "textBox22";
            this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            this.textBox22.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; ddo-char-set: 1";
            this.textBox22.Text = ".";
            this.textBox22.Top = 0.02F;
            this.textBox22.Width = 0.27F;
            // 
            // textBox39
            // 
            this.textBox39.CanShrink = true;
            this.textBox39.Height = 0.145F;
            this.textBox39.Left = 0.5700001F;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; ddo-char-set: 1";
            this.textBox39.Text = ".";
            this.textBox39.Top = 0.02F;
            this.textBox39.Width = 0.249F;
            // 
            // textBox41
            // 
            this.textBox41.CanShrink = true;
            this.textBox41.Height = 0.145F;
            this.textBox41.Left = 0.29F;
            this.textBox41.Name = "textBox41";
            this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            this.textBox41.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; ddo-char-set: 1";
            this.textBox41.Text = ".";
            this.textBox41.Top = 0.02F;
            this.textBox41.Width = 0.22F;
            // 
            // textBox51
            // 
            this.textBox51.Height = 0.145F;
            this.textBox51.Left = 7.487F;
            this.textBox51.Name = "textBox51";
            this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
            this.textBox51.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox51.Text = ".";
            this.textBox51.Top = 0.02F;
            this.textBox51.Width = 0.4029999F;
            // 
            // textBox53
            // 
            this.textBox53.Height = 0.145F;
            this.textBox53.Left = 7.920001F;
            this.textBox53.Name = "textBox53";
            this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
            this.textBox53.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox53.Text = ".";
            this.textBox53.Top = 0.02F;
            this.textBox53.Width = 0.4300002F;
            // 
            // groupSaltoHoja
            // 
            this.groupSaltoHoja.CanGrow = false;
            this.groupSaltoHoja.CanShrink = true;
            this.groupSaltoHoja.Height = 0F;
            this.groupSaltoHoja.Name = "groupSaltoHoja";
            // 
            // groupFooterSaltoHoja
            // 
            this.groupFooterSaltoHoja.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subRptPendientes,
            this.txtFirma1,
            this.txtFirma2,
            this.linea1,
            this.linea2,
            this.txtFirma3,
            this.linea3});
            this.groupFooterSaltoHoja.Height = 1.14625F;
            this.groupFooterSaltoHoja.Name = "groupFooterSaltoHoja";
            // 
            // txtFirma1
            // 
            this.txtFirma1.Height = 0.15F;
            this.txtFirma1.HyperLink = null;
            this.txtFirma1.Left = 1.133F;
            this.txtFirma1.Name = "txtFirma1";
            this.txtFirma1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
                "o-char-set: 0";
            this.txtFirma1.Text = "Realizo";
            this.txtFirma1.Top = 0.96F;
            this.txtFirma1.Width = 0.9050007F;
            // 
            // txtFirma2
            // 
            this.txtFirma2.Height = 0.15F;
            this.txtFirma2.HyperLink = null;
            this.txtFirma2.Left = 3.305F;
            this.txtFirma2.Name = "txtFirma2";
            this.txtFirma2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
                "o-char-set: 0";
            this.txtFirma2.Text = "Reviso";
            this.txtFirma2.Top = 0.96F;
            this.txtFirma2.Width = 0.8929993F;
            // 
            // linea1
            // 
            this.linea1.Height = 0.1225001F;
            this.linea1.HyperLink = null;
            this.linea1.Left = 0.6350002F;
            this.linea1.Name = "linea1";
            this.linea1.Style = "font-family: Arial; font-size: 5pt; font-weight: normal; vertical-align: top; dd" +
                "o-char-set: 1";
            this.linea1.Text = "________________________________________________";
            this.linea1.Top = 0.8200001F;
            this.linea1.Width = 1.95F;
            // 
            // linea2
            // 
            this.linea2.Height = 0.1225001F;
            this.linea2.HyperLink = null;
            this.linea2.Left = 2.807F;
            this.linea2.Name = "linea2";
            this.linea2.Style = "font-family: Arial; font-size: 5pt; font-weight: normal; vertical-align: top; dd" +
                "o-char-set: 1";
            this.linea2.Text = "________________________________________________";
            this.linea2.Top = 0.8200001F;
            this.linea2.Width = 1.95F;
            // 
            // txtFirma3
            // 
            this.txtFirma3.Height = 0.15F;
            this.txtFirma3.HyperLink = null;
            this.txtFirma3.Left = 5.451F;
            this.txtFirma3.Name = "txtFirma3";
            this.txtFirma3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
                "o-char-set: 0";
            this.txtFirma3.Text = "Recibio";
            this.txtFirma3.Top = 0.9420002F;
            this.txtFirma3.Width = 0.8929993F;
            // 
            // linea3
            // 
            this.linea3.Height = 0.1225001F;
            this.linea3.HyperLink = null;
            this.linea3.Left = 4.952999F;
            this.linea3.Name = "linea3";
            this.linea3.Style = "font-family: Arial; font-size: 5pt; font-weight: normal; vertical-align: top; dd" +
                "o-char-set: 1";
            this.linea3.Text = "________________________________________________";
            this.linea3.Top = 0.802F;
            this.linea3.Width = 1.95F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Height = 0F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // rptInformeIngresos
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.5F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.groupSaltoHoja);
            this.Sections.Add(this.groupGeneral);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupDia);
            this.Sections.Add(this.groupTipoComprobante);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterTipoComprobante);
            this.Sections.Add(this.groupFooterDia);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.groupFooterGeneral);
            this.Sections.Add(this.groupFooterSaltoHoja);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-siz" +
                        "e: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptInformeIngresos_FetchData);
            this.ReportStart += new System.EventHandler(this.rptInformeIngresos_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.txtD1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChequera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMetodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumReg4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotal4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIva4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumReg3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotal3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIva3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox76)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox74)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox75)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox82)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumReg2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIva2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumReg5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotal5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIva5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblT1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblT2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblT3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblT4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblT5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblT6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNombreDía)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumReg1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIva1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirma1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirma2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linea1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linea2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirma3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linea3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
