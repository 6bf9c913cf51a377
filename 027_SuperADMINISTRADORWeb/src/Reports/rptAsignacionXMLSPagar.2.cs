/*
 * Builds an ActiveReports layout that lists invoice XML records under nested groups: receptor RFC,
 * then DatosPoliza, then Orden, with a column-label group around them all. Sections are added with
 * headers outermost first and footers in reverse order, so each footer closes its own group. Each
 * detail row shows the invoice amounts on its top line and the "Reponer" amounts on a lower line.
 * Every group footer uses SubTotal summaries over those same fields, scoped to its group through
 * SummaryGroup. InitializeComponent creates and places every control, then hooks the Format,
 * BeforePrint and ReportStart handlers.
 */
using System;
using System.Data;
using System.Text;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptAsignacionXMLSPagar : ActiveReport
	{
        #region ActiveReports Designer generated code
        /// <summary>
        /// Height 0, so it takes no space; column labels come from groupEtiquetas, which repeats on
        /// each page through RepeatStyle.OnPageIncludeNoDetail.
        /// </summary>
        private PageHeader pageHeader;
        /// <summary>
        /// Controls at Top 0 carry the invoice values, and controls at Top 0.31 carry the matching
        /// Reponer values in the same columns.
        /// </summary>
        private Detail detail;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox17;
        private TextBox textBox33;
        private TextBox txto1;
        private TextBox txto3;
        /// <summary>
        /// Shows TotalImporteIva plus IvaTerceros, for example 16.00 + 4.00 = 20.00. The group
        /// footers sum the same expression.
        /// </summary>
        private TextBox txto2;
        private TextBox txtr1;
        private TextBox txtr3;
        private TextBox txtr2;
        /// <summary>
        /// TotalNoCancelado and textBox68's TotalCancelado sit in separate columns, so a row's
        /// cancelled part is not added into the Total XML column.
        /// </summary>
        private TextBox txto4;
        private TextBox txtr4;
        private TextBox textBox12;
        private TextBox textBox3;
        private TextBox txtDesglose;
        private TextBox txtUnDesgloce;
        private TextBox textBox14;
        private TextBox textBox21;
        private TextBox textBox22;
        private TextBox textBox35;
        private TextBox textBox39;
        /// <summary>
        /// Starts with no Report assigned; only its ReportName is set here.
        /// </summary>
        private SubReport subRptDetalle;
        private TextBox textBox24;
        private TextBox textBox26;
        private TextBox textBox68;
        /// <summary>
        /// Hidden, and each of its controls is hidden too, so its grand totals never print.
        /// </summary>
        private PageFooter pageFooter;
        private TextBox textBox28;
        private TextBox textBox29;
        private TextBox textBox31;
        private TextBox textBox32;
        private TextBox textBox44;
        /// <summary>
        /// Has no DataField, so it never breaks between rows; its footer, holding subRptAcumulados,
        /// prints after the last group.
        /// </summary>
        private GroupHeader groupEtiquetas;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox8;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox textBox37;
        private TextBox textBox38;
        private TextBox textBox4;
        private TextBox textBox56;
        private TextBox textBox58;
        private TextBox textBox59;
        private TextBox textBox60;
        private TextBox textBox61;
        private TextBox textBox66;
        private TextBox textBox67;
        private GroupFooter groupFooterEtiquetas;
        private SubReport subRptAcumulados;
        private TextBox textBox54;
        private TextBox textBox43;
        /// <summary>
        /// Breaks on ReceptorRfc, while txtEmpresa displays Receptor.Rfc upper-cased.
        /// </summary>
        private GroupHeader groupEmpresa;
        private TextBox txtEmpresa;
        private TextBox textBox2;
        private GroupFooter groupFooterEmpresa;
        private TextBox textBox23;
        private TextBox txtSubtotalEmpresa;
        private TextBox txtIvaEmpresa;
        private TextBox textBox27;
        private TextBox txtTotalEmpresa;
        private TextBox textBox50;
        /// <summary>
        /// Counts distinct UUID values within groupEmpresa: rows with UUIDs A, A and B give 2, not
        /// 3.
        /// </summary>
        private TextBox textBox64;
        private TextBox textBox65;
        private TextBox txtPorcentajeIvaEmpresa;
        private TextBox txte3;
        private TextBox txte2;
        private TextBox txte1;
        private TextBox txte4;
        private TextBox txtPorcReponerEmpresa;
        private TextBox txtempresaotrosetiqueta;
        private TextBox txtTotalesOtrosEmpresa;
        /// <summary>
        /// Transparent text holding ReceptorRfc + "|" + EmisorRfc, for example "AAA|BBB".
        /// </summary>
        private TextBox txtAgrupadorEmpresa;
        private TextBox textBox75;
        private TextBox textBox77;
        private TextBox textBox78;
        private TextBox textBox79;
        private TextBox textBox80;
        private TextBox textBox70;
        private TextBox textBox72;
        /// <summary>
        /// Breaks on DatosPoliza. txtu1 to txtu4 and txtus3 are declared with this header but
        /// placed in groupFooterUsuarioCaja.
        /// </summary>
        private GroupHeader groupHeaderUsuarioCaja;
        private TextBox txtu3;
        private TextBox textBox18;
        private TextBox txtu1;
        private TextBox txtu2;
        private TextBox txtus3;
        private GroupFooter groupFooterUsuarioCaja;
        private TextBox textBox20;
        private TextBox txtu4;
        private TextBox textBox19;
        private TextBox txtIvaUsuario;
        private TextBox txtSubtotalUsuario;
        private TextBox textBox25;
        private TextBox txtTotalUsuario;
        private TextBox textBox36;
        private TextBox txtPorcReponerUsuario;
        private TextBox txtusuariootrosetiqueta;
        private TextBox txtTotalesOtrosUsuario;
        private TextBox txtAgrupadorUsuario;
        private TextBox textBox48;
        private TextBox textBox49;
        private TextBox textBox52;
        private TextBox txtPorcentajeIvaUsuario;
        private TextBox textBox57;
        private TextBox textBox62;
        private TextBox textBox63;
        private TextBox textBox69;
        private TextBox textBox71;
        /// <summary>
        /// Breaks on Orden. A group ends whenever the field value changes, so rows must arrive
        /// sorted by ReceptorRfc, DatosPoliza and Orden or groups will repeat.
        /// </summary>
        private GroupHeader groupHeaderConcepto;
        private TextBox textBox1;
        private TextBox textBox7;
        private TextBox textBox55;
        private Line line1;
        private GroupFooter groupFooterConcepto;
        private TextBox txttc2;
        private TextBox textBox13;
        private TextBox txttc1;
        private TextBox txttc3;
        private TextBox txttc4;
        private TextBox txtPorcReponerConcepto;
        private TextBox txtIvaConcepto;
        private TextBox txtSubtotalConcepto;
        private TextBox txtOTrosConcepto;
        /// <summary>
        /// Sums Total, while the receptor and póliza footers sum TotalNoCancelado in the same
        /// column.
        /// </summary>
        private TextBox txtTotalConcepto;
        private TextBox textBox34;
        private TextBox textBox30;
        /// <summary>
        /// Transparent key made of ConceptoGastoNombre, NombreUsuarioReposicion, ReceptorRfc and
        /// EmisorRfc joined with "|".
        /// </summary>
        private TextBox txtAgrupadorConcepto;
        private TextBox txtTotalesOtros;
        private TextBox txtconceptootrosetiqueta;
        private TextBox textBox40;
        private TextBox textBox41;
        private TextBox textBox42;
        private TextBox textBox45;
        private TextBox textBox46;
        private TextBox txtPorcentajeIvaConcepto;
        private TextBox textBox47;
        private TextBox textBox53;
        private TextBox textBox51;

        /// <summary>
        /// Section order in Sections.Add sets the nesting. BeginInit and EndInit enclose every
        /// property assignment, so controls settle only after all are set.
        /// </summary>
        private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptAsignacionXMLSPagar));
            this.pageHeader = new PageHeader();
            this.detail = new Detail();
            this.textBox15 = new TextBox();
            this.textBox16 = new TextBox();
            this.textBox17 = new TextBox();
            this.textBox33 = new TextBox();
            this.txto1 = new TextBox();
            this.txto3 = new TextBox();
            this.txto2 = new TextBox();
            this.txtr1 = new TextBox();
            this.txtr3 = new TextBox();
            this.txtr2 = new TextBox();
            this.txto4 = new TextBox();
            this.txtr4 = new TextBox();
            this.textBox12 = new TextBox();
            this.textBox3 = new TextBox();
            this.txtDesglose = new TextBox();
            this.txtUnDesgloce = new TextBox();
            this.textBox14 = new TextBox();
            this.textBox21 = new TextBox();
            this.textBox22 = new TextBox();
            this.textBox35 = new TextBox();
            this.textBox39 = new TextBox();
            this.subRptDetalle = new SubReport();
            this.textBox24 = new TextBox();
            this.textBox26 = new TextBox();
            this.textBox68 = new TextBox();
            this.pageFooter = new PageFooter();
            this.textBox28 = new TextBox();
            this.textBox29 = new TextBox();
            this.textBox31 = new TextBox();
            this.textBox32 = new TextBox();
            this.textBox44 = new TextBox();
            this.groupEtiquetas = new GroupHeader();
            this.textBox5 = new TextBox();
            this.textBox6 = new TextBox();
            this.textBox8 = new TextBox();
            this.textBox9 = new TextBox();
            this.textBox10 = new TextBox();
            this.textBox11 = new TextBox();
            this.textBox37 = new TextBox();
            this.textBox38 = new TextBox();
            this.textBox4 = new TextBox();
            this.textBox56 = new TextBox();
            this.textBox58 = new TextBox();
            this.textBox59 = new TextBox();
            this.textBox60 = new TextBox();
            this.textBox61 = new TextBox();
            this.textBox66 = new TextBox();
            this.textBox67 = new TextBox();
            this.groupFooterEtiquetas = new GroupFooter();
            this.subRptAcumulados = new SubReport();
            this.textBox54 = new TextBox();
            this.textBox43 = new TextBox();
            this.groupEmpresa = new GroupHeader();
            this.txtEmpresa = new TextBox();
            this.textBox2 = new TextBox();
            this.groupFooterEmpresa = new GroupFooter();
            this.textBox23 = new TextBox();
            this.txtSubtotalEmpresa = new TextBox();
            this.txtIvaEmpresa = new TextBox();
            this.textBox27 = new TextBox();
            this.txtTotalEmpresa = new TextBox();
            this.textBox50 = new TextBox();
            this.textBox64 = new TextBox();
            this.textBox65 = new TextBox();
            this.txtPorcentajeIvaEmpresa = new TextBox();
            this.txte3 = new TextBox();
            this.txte2 = new TextBox();
            this.txte1 = new TextBox();
            this.txte4 = new TextBox();
            this.txtPorcReponerEmpresa = new TextBox();
            this.txtempresaotrosetiqueta = new TextBox();
            this.txtTotalesOtrosEmpresa = new TextBox();
            this.txtAgrupadorEmpresa = new TextBox();
            this.textBox75 = new TextBox();
            this.textBox77 = new TextBox();
            this.textBox78 = new TextBox();
            this.textBox79 = new TextBox();
            this.textBox80 = new TextBox();
            this.textBox70 = new TextBox();
            this.textBox72 = new TextBox();
            this.groupHeaderUsuarioCaja = new GroupHeader();
            this.txtu3 = new TextBox();
            this.textBox18 = new TextBox();
            this.txtu1 = new TextBox();
            this.txtu2 = new TextBox();
            this.txtus3 = new TextBox();
            this.groupFooterUsuarioCaja = new GroupFooter();
            this.textBox20 = new TextBox();
            this.txtu4 = new TextBox();
            this.textBox19 = new TextBox();
            this.txtIvaUsuario = new TextBox();
            this.txtSubtotalUsuario = new TextBox();
            this.textBox25 = new TextBox();
            this.txtTotalUsuario = new TextBox();
            this.textBox36 = new TextBox();
            this.txtPorcReponerUsuario = new TextBox();
            this.txtusuariootrosetiqueta = new TextBox();
            this.txtTotalesOtrosUsuario = new TextBox();
            this.txtAgrupadorUsuario = new TextBox();
            this.textBox48 = new TextBox();
            this.textBox49 = new TextBox();
            this.textBox52 = new TextBox();
            this.txtPorcentajeIvaUsuario = new TextBox();
            this.textBox57 = new TextBox();
            this.textBox62 = new TextBox();
            this.textBox63 = new TextBox();
            this.textBox69 = new TextBox();
            this.textBox71 = new TextBox();
            this.groupHeaderConcepto = new GroupHeader();
            this.textBox1 = new TextBox();
            this.textBox7 = new TextBox();
            this.textBox55 = new TextBox();
            this.line1 = new Line();
            this.groupFooterConcepto = new GroupFooter();
            this.txttc2 = new TextBox();
            this.textBox13 = new TextBox();
            this.txttc1 = new TextBox();
            this.txttc3 = new TextBox();
            this.txttc4 = new TextBox();
            this.txtPorcReponerConcepto = new TextBox();
            this.txtIvaConcepto = new TextBox();
            this.txtSubtotalConcepto = new TextBox();
            this.txtOTrosConcepto = new TextBox();
            this.txtTotalConcepto = new TextBox();
            this.textBox34 = new TextBox();
            this.textBox30 = new TextBox();
            this.txtAgrupadorConcepto = new TextBox();
            this.txtTotalesOtros = new TextBox();
            this.txtconceptootrosetiqueta = new TextBox();
            this.textBox40 = new TextBox();
            this.textBox41 = new TextBox();
            this.textBox42 = new TextBox();
            this.textBox45 = new TextBox();
            this.textBox46 = new TextBox();
            this.txtPorcentajeIvaConcepto = new TextBox();
            this.textBox47 = new TextBox();
            this.textBox53 = new TextBox();
            this.textBox51 = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txto1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txto3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txto2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtr3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txto4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtr4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesglose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnDesgloce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIvaEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeIvaEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txte3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txte2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txte1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txte4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcReponerEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtempresaotrosetiqueta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalesOtrosEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupadorEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox75)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtu3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtu2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtus3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtu4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIvaUsuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalUsuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalUsuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcReponerUsuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtusuariootrosetiqueta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalesOtrosUsuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupadorUsuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeIvaUsuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttc2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttc1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttc3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttc4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcReponerConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIvaConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOTrosConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupadorConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalesOtros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtconceptootrosetiqueta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeIvaConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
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
            this.detail.Controls.AddRange(new ARControl[] {
            this.textBox15,
            this.textBox16,
            this.textBox17,
            this.textBox33,
            this.txto1,
            this.txto3,
            this.txto2,
            this.txtr1,
            this.txtr3,
            this.txtr2,
            this.txto4,
            this.txtr4,
            this.textBox12,
            this.textBox3,
            this.txtDesglose,
            this.txtUnDesgloce,
            this.textBox14,
            this.textBox21,
            this.textBox22,
            this.textBox35,
            this.textBox39,
            this.subRptDetalle,
            this.textBox24,
            this.textBox26,
            this.textBox68});
            this.detail.Height = 0.46F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox15
            // 
            this.textBox15.DataField = "= Serie + Folio";
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 2.693F;
            this.textBox15.MultiLine = false;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; white" +
                "-space: nowrap; ddo-char-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0F;
            this.textBox15.Width = 1.136F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "=Emisor.Rfc.ToUpper()";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 0.06100009F;
            this.textBox16.MultiLine = false;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Width = 1.02F;
            // 
            // textBox17
            // 
            this.textBox17.DataField = "=Emisor.Nombre.ToUpper()";
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 1.101F;
            this.textBox17.MultiLine = false;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; white-space: nowrap; dd" +
                "o-char-set: 1";
            this.textBox17.Text = null;
            this.textBox17.Top = 0F;
            this.textBox17.Width = 1.563F;
            // 
            // textBox33
            // 
            this.textBox33.DataField = "Fecha";
            this.textBox33.Height = 0.14F;
            this.textBox33.Left = 3.849001F;
            this.textBox33.Name = "textBox33";
            this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox33.Text = null;
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.5960006F;
            // 
            // txto1
            // 
            this.txto1.DataField = "SubTotalQueGravaIVA";
            this.txto1.Height = 0.14F;
            this.txto1.Left = 4.465F;
            this.txto1.Name = "txto1";
            this.txto1.OutputFormat = resources.GetString("txto1.OutputFormat");
            this.txto1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txto1.Text = "0.00";
            this.txto1.Top = 0F;
            this.txto1.Width = 0.835F;
            // 
            // txto3
            // 
            this.txto3.DataField = "TotalOtrosImpuestos";
            this.txto3.Height = 0.14F;
            this.txto3.Left = 6.77F;
            this.txto3.Name = "txto3";
            this.txto3.OutputFormat = resources.GetString("txto3.OutputFormat");
            this.txto3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txto3.Text = "0.00";
            this.txto3.Top = 0F;
            this.txto3.Width = 0.73F;
            // 
            // txto2
            // 
            this.txto2.DataField = "= TotalImporteIva + IvaTerceros";
            this.txto2.Height = 0.14F;
            this.txto2.Left = 5.32F;
            this.txto2.Name = "txto2";
            this.txto2.OutputFormat = resources.GetString("txto2.OutputFormat");
            this.txto2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txto2.Text = "0.00";
            this.txto2.Top = 0F;
            this.txto2.Width = 0.6430001F;
            // 
            // txtr1
            // 
            this.txtr1.DataField = "SubtotalReponer";
            this.txtr1.Height = 0.14F;
            this.txtr1.Left = 4.465F;
            this.txtr1.Name = "txtr1";
            this.txtr1.OutputFormat = resources.GetString("txtr1.OutputFormat");
            this.txtr1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtr1.Text = "0.00";
            this.txtr1.Top = 0.31F;
            this.txtr1.Width = 0.835F;
            // 
            // txtr3
            // 
            this.txtr3.DataField = "TotalOtrosImpuestosReponer";
            this.txtr3.Height = 0.14F;
            this.txtr3.Left = 6.77F;
            this.txtr3.Name = "txtr3";
            this.txtr3.OutputFormat = resources.GetString("txtr3.OutputFormat");
            this.txtr3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtr3.Text = "0.00";
            this.txtr3.Top = 0.31F;
            this.txtr3.Width = 0.73F;
            // 
            // txtr2
            // 
            this.txtr2.DataField = "IvaReponer";
            this.txtr2.Height = 0.14F;
            this.txtr2.Left = 5.32F;
            this.txtr2.Name = "txtr2";
            this.txtr2.OutputFormat = resources.GetString("txtr2.OutputFormat");
            this.txtr2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtr2.Text = "0.00";
            this.txtr2.Top = 0.31F;
            this.txtr2.Width = 0.6430002F;
            // 
            // txto4
            // 
            this.txto4.DataField = "TotalNoCancelado";
            this.txto4.Height = 0.14F;
            this.txto4.Left = 7.52F;
            this.txto4.Name = "txto4";
            this.txto4.OutputFormat = resources.GetString("txto4.OutputFormat");
            this.txto4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txto4.Text = "0.00";
            this.txto4.Top = 0F;
            this.txto4.Width = 0.7409997F;
            // 
            // txtr4
            // 
            this.txtr4.DataField = "TotalReponer";
            this.txtr4.Height = 0.14F;
            this.txtr4.Left = 7.52F;
            this.txtr4.Name = "txtr4";
            this.txtr4.OutputFormat = resources.GetString("txtr4.OutputFormat");
            this.txtr4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtr4.Text = "0.00";
            this.txtr4.Top = 0.31F;
            this.txtr4.Width = 0.7409997F;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.DataField = "UUID";
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 0.061F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none; ddo-char-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0.31F;
            this.textBox12.Width = 2.603F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 3.849F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox3.Text = "Reponer:";
            this.textBox3.Top = 0.31F;
            this.textBox3.Width = 0.5959997F;
            // 
            // txtDesglose
            // 
            this.txtDesglose.DataField = "DesgloseOtrosImpuestos";
            this.txtDesglose.Height = 0.14F;
            this.txtDesglose.Left = 0.061F;
            this.txtDesglose.Name = "txtDesglose";
            this.txtDesglose.OutputFormat = resources.GetString("txtDesglose.OutputFormat");
            this.txtDesglose.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtDesglose.Text = null;
            this.txtDesglose.Top = 0.16F;
            this.txtDesglose.Width = 7.439001F;
            // 
            // txtUnDesgloce
            // 
            this.txtUnDesgloce.Height = 0.14F;
            this.txtUnDesgloce.Left = 5.993001F;
            this.txtUnDesgloce.Name = "txtUnDesgloce";
            this.txtUnDesgloce.OutputFormat = resources.GetString("txtUnDesgloce.OutputFormat");
            this.txtUnDesgloce.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtUnDesgloce.Text = null;
            this.txtUnDesgloce.Top = 0F;
            this.txtUnDesgloce.Width = 0.7570002F;
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 7.52F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 0.16F;
            this.textBox14.Width = 0.7409997F;
            // 
            // textBox21
            // 
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 5.993001F;
            this.textBox21.Name = "textBox21";
            this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox21.Text = null;
            this.textBox21.Top = 0.31F;
            this.textBox21.Width = 0.757F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 9.041F;
            this.textBox22.Name = "textBox22";
            this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            this.textBox22.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-alig" +
                "n: right; ddo-char-set: 1";
            this.textBox22.Text = ".";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.04000044F;
            // 
            // textBox35
            // 
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 9.041F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox35.Text = null;
            this.textBox35.Top = 0.16F;
            this.textBox35.Width = 0.04000044F;
            // 
            // textBox39
            // 
            this.textBox39.Height = 0.14F;
            this.textBox39.Left = 9.041F;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox39.Text = null;
            this.textBox39.Top = 0.31F;
            this.textBox39.Width = 0.04000044F;
            // 
            // subRptDetalle
            // 
            this.subRptDetalle.CloseBorder = false;
            this.subRptDetalle.Height = 0.02299999F;
            this.subRptDetalle.Left = 1.101F;
            this.subRptDetalle.Name = "subRptDetalle";
            this.subRptDetalle.Report = null;
            this.subRptDetalle.ReportName = "subRptDetalle";
            this.subRptDetalle.Top = 0.47F;
            this.subRptDetalle.Width = 7.117001F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.DataField = "=NombreUsuarioReposicion.ToUpper()";
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 2.693F;
            this.textBox24.MultiLine = false;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: none; white-space: nowrap; ddo-char-set: 1";
            this.textBox24.Text = null;
            this.textBox24.Top = 0.31F;
            this.textBox24.Width = 1.136F;
            // 
            // textBox26
            // 
            this.textBox26.CanGrow = false;
            this.textBox26.Height = 0.02300002F;
            this.textBox26.Left = 0.061F;
            this.textBox26.MultiLine = false;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-alig" +
                "n: right; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            this.textBox26.Text = "...";
            this.textBox26.Top = 0.47F;
            this.textBox26.Width = 1.02F;
            // 
            // textBox68
            // 
            this.textBox68.DataField = "TotalCancelado";
            this.textBox68.Height = 0.16F;
            this.textBox68.Left = 8.281F;
            this.textBox68.Name = "textBox68";
            this.textBox68.OutputFormat = resources.GetString("textBox68.OutputFormat");
            this.textBox68.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox68.Text = "0.00";
            this.textBox68.Top = 0F;
            this.textBox68.Width = 0.7400007F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new ARControl[] {
            this.textBox28,
            this.textBox29,
            this.textBox31,
            this.textBox32,
            this.textBox44});
            this.pageFooter.Height = 0.4266667F;
            this.pageFooter.Name = "pageFooter";
            this.pageFooter.Visible = false;
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 0F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox28.Text = "Total General:";
            this.textBox28.Top = 0.21F;
            this.textBox28.Visible = false;
            this.textBox28.Width = 2.603F;
            // 
            // textBox29
            // 
            this.textBox29.DataField = "SubtotalReponer";
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 5.32F;
            this.textBox29.MultiLine = false;
            this.textBox29.Name = "textBox29";
            this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox29.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox29.Text = "0.00";
            this.textBox29.Top = 0.21F;
            this.textBox29.Visible = false;
            this.textBox29.Width = 0.6430001F;
            // 
            // textBox31
            // 
            this.textBox31.DataField = "IvaReponer";
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 5.993001F;
            this.textBox31.MultiLine = false;
            this.textBox31.Name = "textBox31";
            this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox31.Text = "0.00";
            this.textBox31.Top = 0.21F;
            this.textBox31.Visible = false;
            this.textBox31.Width = 0.757F;
            // 
            // textBox32
            // 
            this.textBox32.DataField = "TotalOtrosImpuestosReponer";
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 6.77F;
            this.textBox32.MultiLine = false;
            this.textBox32.Name = "textBox32";
            this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox32.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox32.Text = "0.00";
            this.textBox32.Top = 0.21F;
            this.textBox32.Visible = false;
            this.textBox32.Width = 0.73F;
            // 
            // textBox44
            // 
            this.textBox44.DataField = "TotalReponer";
            this.textBox44.Height = 0.14F;
            this.textBox44.Left = 7.52F;
            this.textBox44.MultiLine = false;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox44.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox44.Text = "0.00";
            this.textBox44.Top = 0.21F;
            this.textBox44.Visible = false;
            this.textBox44.Width = 0.7410016F;
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.Controls.AddRange(new ARControl[] {
            this.textBox5,
            this.textBox6,
            this.textBox8,
            this.textBox9,
            this.textBox10,
            this.textBox11,
            this.textBox37,
            this.textBox38,
            this.textBox4,
            this.textBox56,
            this.textBox58,
            this.textBox59,
            this.textBox60,
            this.textBox61,
            this.textBox66,
            this.textBox67});
            this.groupEtiquetas.Height = 0.3425F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 5.32F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = "IVA";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.6430001F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 6.77F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox6.Text = "Otros";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.7299995F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 2.693F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox8.Text = "SerieFolio";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 1.136F;
            // 
            // textBox9
            // 
            this.textBox9.CanShrink = true;
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 0.061F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox9.Text = "R.F.C. Emisor";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 1.02F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 1.101F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox10.Text = "Nombre Emisor";
            this.textBox10.Top = 0F;
            this.textBox10.Width = 1.563F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 3.849F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox11.Text = "Emisión";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.5959999F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 4.465F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox37.Text = "Subtotal";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.835F;
            // 
            // textBox38
            // 
            this.textBox38.CanShrink = true;
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 7.52F;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox38.Text = "Total XML";
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.7409997F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 5.993001F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox4.Text = "Conc";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.7570004F;
            // 
            // textBox56
            // 
            this.textBox56.Height = 0.14F;
            this.textBox56.Left = 9.041F;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox56.Text = null;
            this.textBox56.Top = 0F;
            this.textBox56.Width = 0.04000044F;
            // 
            // textBox58
            // 
            this.textBox58.Height = 0.13F;
            this.textBox58.Left = 5.894F;
            this.textBox58.Name = "textBox58";
            this.textBox58.OutputFormat = resources.GetString("textBox58.OutputFormat");
            this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox58.Text = "Importe";
            this.textBox58.Top = 0.16F;
            this.textBox58.Width = 1.016F;
            // 
            // textBox59
            // 
            this.textBox59.Height = 0.13F;
            this.textBox59.Left = 5.108001F;
            this.textBox59.Name = "textBox59";
            this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
            this.textBox59.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox59.Text = "Valor Unitario";
            this.textBox59.Top = 0.16F;
            this.textBox59.Width = 0.756F;
            // 
            // textBox60
            // 
            this.textBox60.Height = 0.13F;
            this.textBox60.Left = 3.849F;
            this.textBox60.Name = "textBox60";
            this.textBox60.OutputFormat = resources.GetString("textBox60.OutputFormat");
            this.textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox60.Text = "Cant/UM";
            this.textBox60.Top = 0.16F;
            this.textBox60.Width = 1.229F;
            // 
            // textBox61
            // 
            this.textBox61.Height = 0.13F;
            this.textBox61.Left = 1.101001F;
            this.textBox61.MultiLine = false;
            this.textBox61.Name = "textBox61";
            this.textBox61.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: underline; white-space: nowrap; ddo-char-set: 1";
            this.textBox61.Text = "Descripción";
            this.textBox61.Top = 0.16F;
            this.textBox61.Width = 2.727999F;
            // 
            // textBox66
            // 
            this.textBox66.Height = 0.13F;
            this.textBox66.Left = 0.061F;
            this.textBox66.MultiLine = false;
            this.textBox66.Name = "textBox66";
            this.textBox66.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align" +
                ": left; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            this.textBox66.Text = "...";
            this.textBox66.Top = 0.16F;
            this.textBox66.Width = 1.02F;
            // 
            // textBox67
            // 
            this.textBox67.CanShrink = true;
            this.textBox67.Height = 0.14F;
            this.textBox67.Left = 8.281F;
            this.textBox67.Name = "textBox67";
            this.textBox67.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox67.Text = "Cancelado";
            this.textBox67.Top = 0F;
            this.textBox67.Width = 0.7400012F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.CanShrink = true;
            this.groupFooterEtiquetas.Controls.AddRange(new ARControl[] {
            this.subRptAcumulados,
            this.textBox54,
            this.textBox43});
            this.groupFooterEtiquetas.Height = 0.3229166F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // subRptAcumulados
            // 
            this.subRptAcumulados.CloseBorder = false;
            this.subRptAcumulados.Height = 0.14F;
            this.subRptAcumulados.Left = 0F;
            this.subRptAcumulados.Name = "subRptAcumulados";
            this.subRptAcumulados.Report = null;
            this.subRptAcumulados.ReportName = "subRptAcumulados";
            this.subRptAcumulados.Top = 0.16F;
            this.subRptAcumulados.Width = 9.021001F;
            // 
            // textBox54
            // 
            this.textBox54.Height = 0.14F;
            this.textBox54.Left = 9.041F;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0.16F;
            this.textBox54.Visible = false;
            this.textBox54.Width = 0.04000044F;
            // 
            // textBox43
            // 
            this.textBox43.CanShrink = true;
            this.textBox43.Height = 0.14F;
            this.textBox43.Left = 1.731F;
            this.textBox43.Name = "textBox43";
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox43.Text = "ACUMULADOS POR PERSONA/CAJA:";
            this.textBox43.Top = 0F;
            this.textBox43.Width = 2.603F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new ARControl[] {
            this.txtEmpresa,
            this.textBox2});
            this.groupEmpresa.DataField = "ReceptorRfc";
            this.groupEmpresa.Height = 0.15625F;
            this.groupEmpresa.Name = "groupEmpresa";
            this.groupEmpresa.Format += new System.EventHandler(this.groupEmpresa_Format);
            this.groupEmpresa.BeforePrint += new System.EventHandler(this.groupEmpresa_BeforePrint);
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "=Receptor.Rfc.ToUpper()";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 1.101F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 7.920001F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 0.061F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox2.Text = "Receptor:";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 1.02F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new ARControl[] {
            this.textBox23,
            this.txtSubtotalEmpresa,
            this.txtIvaEmpresa,
            this.textBox27,
            this.txtTotalEmpresa,
            this.textBox50,
            this.textBox64,
            this.textBox65,
            this.txtPorcentajeIvaEmpresa,
            this.txte3,
            this.txte2,
            this.txte1,
            this.txte4,
            this.txtPorcReponerEmpresa,
            this.txtempresaotrosetiqueta,
            this.txtTotalesOtrosEmpresa,
            this.txtAgrupadorEmpresa,
            this.textBox75,
            this.textBox77,
            this.textBox78,
            this.textBox79,
            this.textBox80,
            this.textBox70,
            this.textBox72});
            this.groupFooterEmpresa.Height = 0.5103333F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 0.061F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox23.Text = "Total Receptor:";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 2.603F;
            // 
            // txtSubtotalEmpresa
            // 
            this.txtSubtotalEmpresa.DataField = "SubTotalQueGravaIVA";
            this.txtSubtotalEmpresa.Height = 0.14F;
            this.txtSubtotalEmpresa.Left = 4.465F;
            this.txtSubtotalEmpresa.MultiLine = false;
            this.txtSubtotalEmpresa.Name = "txtSubtotalEmpresa";
            this.txtSubtotalEmpresa.OutputFormat = resources.GetString("txtSubtotalEmpresa.OutputFormat");
            this.txtSubtotalEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtSubtotalEmpresa.SummaryGroup = "groupEmpresa";
            this.txtSubtotalEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubtotalEmpresa.Text = "0.00";
            this.txtSubtotalEmpresa.Top = 0F;
            this.txtSubtotalEmpresa.Width = 0.835F;
            // 
            // txtIvaEmpresa
            // 
            this.txtIvaEmpresa.DataField = "IvaReponer";
            this.txtIvaEmpresa.Height = 0.14F;
            this.txtIvaEmpresa.Left = 5.32F;
            this.txtIvaEmpresa.MultiLine = false;
            this.txtIvaEmpresa.Name = "txtIvaEmpresa";
            this.txtIvaEmpresa.OutputFormat = resources.GetString("txtIvaEmpresa.OutputFormat");
            this.txtIvaEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtIvaEmpresa.SummaryGroup = "groupEmpresa";
            this.txtIvaEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtIvaEmpresa.Text = "0.00";
            this.txtIvaEmpresa.Top = 0F;
            this.txtIvaEmpresa.Width = 0.6430005F;
            // 
            // textBox27
            // 
            this.textBox27.DataField = "TotalOtrosImpuestos";
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 6.77F;
            this.textBox27.MultiLine = false;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox27.SummaryGroup = "groupEmpresa";
            this.textBox27.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox27.Text = "0.00";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.73F;
            // 
            // txtTotalEmpresa
            // 
            this.txtTotalEmpresa.DataField = "TotalNoCancelado";
            this.txtTotalEmpresa.Height = 0.14F;
            this.txtTotalEmpresa.Left = 7.52F;
            this.txtTotalEmpresa.MultiLine = false;
            this.txtTotalEmpresa.Name = "txtTotalEmpresa";
            this.txtTotalEmpresa.OutputFormat = resources.GetString("txtTotalEmpresa.OutputFormat");
            this.txtTotalEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtTotalEmpresa.SummaryGroup = "groupEmpresa";
            this.txtTotalEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalEmpresa.Text = "0.00";
            this.txtTotalEmpresa.Top = 1.490116E-08F;
            this.txtTotalEmpresa.Width = 0.7409997F;
            // 
            // textBox50
            // 
            this.textBox50.Height = 0.14F;
            this.textBox50.Left = 9.041F;
            this.textBox50.Name = "textBox50";
            this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
            this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox50.Text = null;
            this.textBox50.Top = 0F;
            this.textBox50.Width = 0.04000044F;
            // 
            // textBox64
            // 
            this.textBox64.DataField = "UUID";
            this.textBox64.DistinctField = "UUID";
            this.textBox64.Height = 0.14F;
            this.textBox64.Left = 3.849F;
            this.textBox64.Name = "textBox64";
            this.textBox64.OutputFormat = resources.GetString("textBox64.OutputFormat");
            this.textBox64.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox64.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox64.SummaryGroup = "groupEmpresa";
            this.textBox64.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox64.Text = "0";
            this.textBox64.Top = 0F;
            this.textBox64.Width = 0.5959998F;
            // 
            // textBox65
            // 
            this.textBox65.CanShrink = true;
            this.textBox65.Height = 0.14F;
            this.textBox65.Left = 3.095F;
            this.textBox65.Name = "textBox65";
            this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text" +
                "-decoration: none; ddo-char-set: 1";
            this.textBox65.Text = "Registros";
            this.textBox65.Top = 0F;
            this.textBox65.Width = 0.7340002F;
            // 
            // txtPorcentajeIvaEmpresa
            // 
            this.txtPorcentajeIvaEmpresa.Height = 0.14F;
            this.txtPorcentajeIvaEmpresa.Left = 5.993001F;
            this.txtPorcentajeIvaEmpresa.Name = "txtPorcentajeIvaEmpresa";
            this.txtPorcentajeIvaEmpresa.OutputFormat = resources.GetString("txtPorcentajeIvaEmpresa.OutputFormat");
            this.txtPorcentajeIvaEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
                "char-set: 1";
            this.txtPorcentajeIvaEmpresa.Text = null;
            this.txtPorcentajeIvaEmpresa.Top = 0F;
            this.txtPorcentajeIvaEmpresa.Width = 0.757F;
            // 
            // txte3
            // 
            this.txte3.DataField = "TotalOtrosImpuestosReponer";
            this.txte3.Height = 0.14F;
            this.txte3.Left = 6.77F;
            this.txte3.Name = "txte3";
            this.txte3.OutputFormat = resources.GetString("txte3.OutputFormat");
            this.txte3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txte3.SummaryGroup = "groupEmpresa";
            this.txte3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txte3.Text = "0.00";
            this.txte3.Top = 0.31F;
            this.txte3.Width = 0.73F;
            // 
            // txte2
            // 
            this.txte2.DataField = "IvaReponer";
            this.txte2.Height = 0.14F;
            this.txte2.Left = 5.320001F;
            this.txte2.Name = "txte2";
            this.txte2.OutputFormat = resources.GetString("txte2.OutputFormat");
            this.txte2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txte2.SummaryGroup = "groupEmpresa";
            this.txte2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txte2.Text = "0.00";
            this.txte2.Top = 0.31F;
            this.txte2.Width = 0.6430002F;
            // 
            // txte1
            // 
            this.txte1.DataField = "SubtotalReponer";
            this.txte1.Height = 0.14F;
            this.txte1.Left = 4.465F;
            this.txte1.Name = "txte1";
            this.txte1.OutputFormat = resources.GetString("txte1.OutputFormat");
            this.txte1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txte1.SummaryGroup = "groupEmpresa";
            this.txte1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txte1.Text = "0.00";
            this.txte1.Top = 0.31F;
            this.txte1.Width = 0.835F;
            // 
            // txte4
            // 
            this.txte4.DataField = "TotalReponer";
            this.txte4.Height = 0.14F;
            this.txte4.Left = 7.52F;
            this.txte4.Name = "txte4";
            this.txte4.OutputFormat = resources.GetString("txte4.OutputFormat");
            this.txte4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txte4.SummaryGroup = "groupEmpresa";
            this.txte4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txte4.Text = "0.00";
            this.txte4.Top = 0.31F;
            this.txte4.Width = 0.7409997F;
            // 
            // txtPorcReponerEmpresa
            // 
            this.txtPorcReponerEmpresa.Height = 0.14F;
            this.txtPorcReponerEmpresa.Left = 3.095F;
            this.txtPorcReponerEmpresa.Name = "txtPorcReponerEmpresa";
            this.txtPorcReponerEmpresa.OutputFormat = resources.GetString("txtPorcReponerEmpresa.OutputFormat");
            this.txtPorcReponerEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
                "char-set: 1";
            this.txtPorcReponerEmpresa.SummaryGroup = "groupEmpresa";
            this.txtPorcReponerEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPorcReponerEmpresa.Text = "0.00";
            this.txtPorcReponerEmpresa.Top = 0.31F;
            this.txtPorcReponerEmpresa.Width = 1.35F;
            // 
            // txtempresaotrosetiqueta
            // 
            this.txtempresaotrosetiqueta.Height = 0.14F;
            this.txtempresaotrosetiqueta.Left = 5.13F;
            this.txtempresaotrosetiqueta.Name = "txtempresaotrosetiqueta";
            this.txtempresaotrosetiqueta.OutputFormat = resources.GetString("txtempresaotrosetiqueta.OutputFormat");
            this.txtempresaotrosetiqueta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; d" +
                "do-char-set: 1";
            this.txtempresaotrosetiqueta.SummaryGroup = "groupEmpresa";
            this.txtempresaotrosetiqueta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtempresaotrosetiqueta.Text = null;
            this.txtempresaotrosetiqueta.Top = 0.16F;
            this.txtempresaotrosetiqueta.Width = 1.62F;
            // 
            // txtTotalesOtrosEmpresa
            // 
            this.txtTotalesOtrosEmpresa.Height = 0.14F;
            this.txtTotalesOtrosEmpresa.Left = 6.77F;
            this.txtTotalesOtrosEmpresa.Name = "txtTotalesOtrosEmpresa";
            this.txtTotalesOtrosEmpresa.OutputFormat = resources.GetString("txtTotalesOtrosEmpresa.OutputFormat");
            this.txtTotalesOtrosEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; d" +
                "do-char-set: 1";
            this.txtTotalesOtrosEmpresa.SummaryGroup = "groupHeaderConcepto";
            this.txtTotalesOtrosEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalesOtrosEmpresa.Text = "0.00";
            this.txtTotalesOtrosEmpresa.Top = 0.16F;
            this.txtTotalesOtrosEmpresa.Width = 0.73F;
            // 
            // txtAgrupadorEmpresa
            // 
            this.txtAgrupadorEmpresa.CanShrink = true;
            this.txtAgrupadorEmpresa.DataField = "= ReceptorRfc + \"|\" + EmisorRfc";
            this.txtAgrupadorEmpresa.Height = 0.14F;
            this.txtAgrupadorEmpresa.Left = 0.06099997F;
            this.txtAgrupadorEmpresa.Name = "txtAgrupadorEmpresa";
            this.txtAgrupadorEmpresa.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; te" +
                "xt-align: right; ddo-char-set: 1";
            this.txtAgrupadorEmpresa.Text = null;
            this.txtAgrupadorEmpresa.Top = 0.31F;
            this.txtAgrupadorEmpresa.Width = 2.603F;
            // 
            // textBox75
            // 
            this.textBox75.Height = 0.14F;
            this.textBox75.Left = 9.041001F;
            this.textBox75.Name = "textBox75";
            this.textBox75.OutputFormat = resources.GetString("textBox75.OutputFormat");
            this.textBox75.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox75.Text = null;
            this.textBox75.Top = 0.16F;
            this.textBox75.Width = 0.04000044F;
            // 
            // textBox77
            // 
            this.textBox77.Height = 0.14F;
            this.textBox77.Left = 5.993001F;
            this.textBox77.Name = "textBox77";
            this.textBox77.OutputFormat = resources.GetString("textBox77.OutputFormat");
            this.textBox77.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox77.Text = null;
            this.textBox77.Top = 0.31F;
            this.textBox77.Width = 0.757F;
            // 
            // textBox78
            // 
            this.textBox78.Height = 0.14F;
            this.textBox78.Left = 9.041001F;
            this.textBox78.Name = "textBox78";
            this.textBox78.OutputFormat = resources.GetString("textBox78.OutputFormat");
            this.textBox78.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox78.Text = null;
            this.textBox78.Top = 0.3F;
            this.textBox78.Width = 0.04000044F;
            // 
            // textBox79
            // 
            this.textBox79.Height = 0.14F;
            this.textBox79.Left = 0.06099987F;
            this.textBox79.Name = "textBox79";
            this.textBox79.OutputFormat = resources.GetString("textBox79.OutputFormat");
            this.textBox79.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: right; ddo-char-set: 1";
            this.textBox79.Text = ".";
            this.textBox79.Top = 0.16F;
            this.textBox79.Visible = false;
            this.textBox79.Width = 2.603F;
            // 
            // textBox80
            // 
            this.textBox80.Height = 0.14F;
            this.textBox80.Left = 3.095F;
            this.textBox80.Name = "textBox80";
            this.textBox80.OutputFormat = resources.GetString("textBox80.OutputFormat");
            this.textBox80.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: right; ddo-char-set: 1";
            this.textBox80.Text = ".";
            this.textBox80.Top = 0.16F;
            this.textBox80.Visible = false;
            this.textBox80.Width = 1.995F;
            // 
            // textBox70
            // 
            this.textBox70.DataField = "TotalCancelado";
            this.textBox70.Height = 0.14F;
            this.textBox70.Left = 7.52F;
            this.textBox70.MultiLine = false;
            this.textBox70.Name = "textBox70";
            this.textBox70.OutputFormat = resources.GetString("textBox70.OutputFormat");
            this.textBox70.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox70.SummaryGroup = "groupEmpresa";
            this.textBox70.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox70.Text = "0.00";
            this.textBox70.Top = 0.16F;
            this.textBox70.Width = 0.7410002F;
            // 
            // textBox72
            // 
            this.textBox72.DataField = "TotalCancelado";
            this.textBox72.Height = 0.16F;
            this.textBox72.Left = 8.281F;
            this.textBox72.Name = "textBox72";
            this.textBox72.OutputFormat = resources.GetString("textBox72.OutputFormat");
            this.textBox72.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: right; dd" +
                "o-char-set: 0";
            this.textBox72.SummaryGroup = "groupEmpresa";
            this.textBox72.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox72.Text = "0.00";
            this.textBox72.Top = 0F;
            this.textBox72.Width = 0.7400007F;
            // 
            // groupHeaderUsuarioCaja
            // 
            this.groupHeaderUsuarioCaja.Controls.AddRange(new ARControl[] {
            this.txtu3,
            this.textBox18});
            this.groupHeaderUsuarioCaja.DataField = "DatosPoliza";
            this.groupHeaderUsuarioCaja.Height = 0.18F;
            this.groupHeaderUsuarioCaja.Name = "groupHeaderUsuarioCaja";
            // 
            // txtu3
            // 
            this.txtu3.DataField = "DatosPoliza";
            this.txtu3.Height = 0.14F;
            this.txtu3.Left = 1.101F;
            this.txtu3.Name = "txtu3";
            this.txtu3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtu3.Text = null;
            this.txtu3.Top = 0.04000001F;
            this.txtu3.Width = 7.920001F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 0.061F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox18.Text = "Póliza:";
            this.textBox18.Top = 0.04F;
            this.textBox18.Width = 1.02F;
            // 
            // txtu1
            // 
            this.txtu1.DataField = "SubtotalReponer";
            this.txtu1.Height = 0.14F;
            this.txtu1.Left = 4.465F;
            this.txtu1.Name = "txtu1";
            this.txtu1.OutputFormat = resources.GetString("txtu1.OutputFormat");
            this.txtu1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtu1.SummaryGroup = "groupHeaderUsuarioCaja";
            this.txtu1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtu1.Text = "0.00";
            this.txtu1.Top = 0.31F;
            this.txtu1.Width = 0.835F;
            // 
            // txtu2
            // 
            this.txtu2.DataField = "IvaReponer";
            this.txtu2.Height = 0.14F;
            this.txtu2.Left = 5.320001F;
            this.txtu2.Name = "txtu2";
            this.txtu2.OutputFormat = resources.GetString("txtu2.OutputFormat");
            this.txtu2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtu2.SummaryGroup = "groupHeaderUsuarioCaja";
            this.txtu2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtu2.Text = "0.00";
            this.txtu2.Top = 0.31F;
            this.txtu2.Width = 0.6430005F;
            // 
            // txtus3
            // 
            this.txtus3.DataField = "TotalOtrosImpuestosReponer";
            this.txtus3.Height = 0.14F;
            this.txtus3.Left = 6.77F;
            this.txtus3.Name = "txtus3";
            this.txtus3.OutputFormat = resources.GetString("txtus3.OutputFormat");
            this.txtus3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtus3.SummaryGroup = "groupHeaderUsuarioCaja";
            this.txtus3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtus3.Text = "0.00";
            this.txtus3.Top = 0.31F;
            this.txtus3.Width = 0.73F;
            // 
            // groupFooterUsuarioCaja
            // 
            this.groupFooterUsuarioCaja.Controls.AddRange(new ARControl[] {
            this.txtus3,
            this.txtu2,
            this.txtu1,
            this.textBox20,
            this.txtu4,
            this.textBox19,
            this.txtIvaUsuario,
            this.txtSubtotalUsuario,
            this.textBox25,
            this.txtTotalUsuario,
            this.textBox36,
            this.txtPorcReponerUsuario,
            this.txtusuariootrosetiqueta,
            this.txtTotalesOtrosUsuario,
            this.txtAgrupadorUsuario,
            this.textBox48,
            this.textBox49,
            this.textBox52,
            this.txtPorcentajeIvaUsuario,
            this.textBox57,
            this.textBox62,
            this.textBox63,
            this.textBox69,
            this.textBox71});
            this.groupFooterUsuarioCaja.Height = 0.5F;
            this.groupFooterUsuarioCaja.Name = "groupFooterUsuarioCaja";
            this.groupFooterUsuarioCaja.Format += new System.EventHandler(this.groupFooterUsuarioCaja_Format);
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 0.061F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox20.Text = "Total Persona/Caja:";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 2.603F;
            // 
            // txtu4
            // 
            this.txtu4.DataField = "TotalReponer";
            this.txtu4.Height = 0.14F;
            this.txtu4.Left = 7.52F;
            this.txtu4.Name = "txtu4";
            this.txtu4.OutputFormat = resources.GetString("txtu4.OutputFormat");
            this.txtu4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtu4.SummaryGroup = "groupHeaderUsuarioCaja";
            this.txtu4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtu4.Text = "0.00";
            this.txtu4.Top = 0.31F;
            this.txtu4.Width = 0.7409997F;
            // 
            // textBox19
            // 
            this.textBox19.DataField = "UUID";
            this.textBox19.DistinctField = "UUID";
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 3.849F;
            this.textBox19.Name = "textBox19";
            this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox19.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox19.SummaryGroup = "groupHeaderUsuarioCaja";
            this.textBox19.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox19.Text = "0";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.5959998F;
            // 
            // txtIvaUsuario
            // 
            this.txtIvaUsuario.DataField = "= TotalImporteIva + IvaTerceros";
            this.txtIvaUsuario.Height = 0.14F;
            this.txtIvaUsuario.Left = 5.319998F;
            this.txtIvaUsuario.MultiLine = false;
            this.txtIvaUsuario.Name = "txtIvaUsuario";
            this.txtIvaUsuario.OutputFormat = resources.GetString("txtIvaUsuario.OutputFormat");
            this.txtIvaUsuario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtIvaUsuario.SummaryGroup = "groupHeaderUsuarioCaja";
            this.txtIvaUsuario.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtIvaUsuario.Text = "0.00";
            this.txtIvaUsuario.Top = 0F;
            this.txtIvaUsuario.Width = 0.6430002F;
            // 
            // txtSubtotalUsuario
            // 
            this.txtSubtotalUsuario.DataField = "SubTotalQueGravaIVA";
            this.txtSubtotalUsuario.Height = 0.14F;
            this.txtSubtotalUsuario.Left = 4.465F;
            this.txtSubtotalUsuario.MultiLine = false;
            this.txtSubtotalUsuario.Name = "txtSubtotalUsuario";
            this.txtSubtotalUsuario.OutputFormat = resources.GetString("txtSubtotalUsuario.OutputFormat");
            this.txtSubtotalUsuario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSubtotalUsuario.SummaryGroup = "groupHeaderUsuarioCaja";
            this.txtSubtotalUsuario.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubtotalUsuario.Text = "0.00";
            this.txtSubtotalUsuario.Top = 0F;
            this.txtSubtotalUsuario.Width = 0.835F;
            // 
            // textBox25
            // 
            this.textBox25.DataField = "TotalOtrosImpuestos";
            this.textBox25.Height = 0.14F;
            this.textBox25.Left = 6.77F;
            this.textBox25.MultiLine = false;
            this.textBox25.Name = "textBox25";
            this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox25.SummaryGroup = "groupHeaderUsuarioCaja";
            this.textBox25.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox25.Text = "0.00";
            this.textBox25.Top = 0F;
            this.textBox25.Width = 0.73F;
            // 
            // txtTotalUsuario
            // 
            this.txtTotalUsuario.DataField = "TotalNoCancelado";
            this.txtTotalUsuario.Height = 0.14F;
            this.txtTotalUsuario.Left = 7.52F;
            this.txtTotalUsuario.MultiLine = false;
            this.txtTotalUsuario.Name = "txtTotalUsuario";
            this.txtTotalUsuario.OutputFormat = resources.GetString("txtTotalUsuario.OutputFormat");
            this.txtTotalUsuario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTotalUsuario.SummaryGroup = "groupHeaderUsuarioCaja";
            this.txtTotalUsuario.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalUsuario.Text = "0.00";
            this.txtTotalUsuario.Top = 0F;
            this.txtTotalUsuario.Width = 0.7409997F;
            // 
            // textBox36
            // 
            this.textBox36.CanShrink = true;
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 3.095F;
            this.textBox36.Name = "textBox36";
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text" +
                "-decoration: none; ddo-char-set: 1";
            this.textBox36.Text = "Registros";
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.7340002F;
            // 
            // txtPorcReponerUsuario
            // 
            this.txtPorcReponerUsuario.Height = 0.14F;
            this.txtPorcReponerUsuario.Left = 3.095F;
            this.txtPorcReponerUsuario.Name = "txtPorcReponerUsuario";
            this.txtPorcReponerUsuario.OutputFormat = resources.GetString("txtPorcReponerUsuario.OutputFormat");
            this.txtPorcReponerUsuario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
                "char-set: 1";
            this.txtPorcReponerUsuario.SummaryGroup = "groupHeaderUsuarioCaja";
            this.txtPorcReponerUsuario.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPorcReponerUsuario.Text = "0.00";
            this.txtPorcReponerUsuario.Top = 0.31F;
            this.txtPorcReponerUsuario.Width = 1.35F;
            // 
            // txtusuariootrosetiqueta
            // 
            this.txtusuariootrosetiqueta.Height = 0.14F;
            this.txtusuariootrosetiqueta.Left = 5.13F;
            this.txtusuariootrosetiqueta.Name = "txtusuariootrosetiqueta";
            this.txtusuariootrosetiqueta.OutputFormat = resources.GetString("txtusuariootrosetiqueta.OutputFormat");
            this.txtusuariootrosetiqueta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; d" +
                "do-char-set: 1";
            this.txtusuariootrosetiqueta.SummaryGroup = "groupHeaderConcepto";
            this.txtusuariootrosetiqueta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtusuariootrosetiqueta.Text = null;
            this.txtusuariootrosetiqueta.Top = 0.16F;
            this.txtusuariootrosetiqueta.Width = 1.62F;
            // 
            // txtTotalesOtrosUsuario
            // 
            this.txtTotalesOtrosUsuario.Height = 0.14F;
            this.txtTotalesOtrosUsuario.Left = 6.77F;
            this.txtTotalesOtrosUsuario.Name = "txtTotalesOtrosUsuario";
            this.txtTotalesOtrosUsuario.OutputFormat = resources.GetString("txtTotalesOtrosUsuario.OutputFormat");
            this.txtTotalesOtrosUsuario.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; d" +
                "do-char-set: 1";
            this.txtTotalesOtrosUsuario.SummaryGroup = "groupHeaderConcepto";
            this.txtTotalesOtrosUsuario.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalesOtrosUsuario.Text = "0.00";
            this.txtTotalesOtrosUsuario.Top = 0.16F;
            this.txtTotalesOtrosUsuario.Width = 0.73F;
            // 
            // txtAgrupadorUsuario
            // 
            this.txtAgrupadorUsuario.CanShrink = true;
            this.txtAgrupadorUsuario.DataField = "= NombreUsuarioReposicion + \"|\" + ReceptorRfc + \"|\" + EmisorRfc + \"|\" + Conce" +
    "ptoGastoNombre.ToUpper()";
            this.txtAgrupadorUsuario.Height = 0.14F;
            this.txtAgrupadorUsuario.Left = 0.06100009F;
            this.txtAgrupadorUsuario.Name = "txtAgrupadorUsuario";
            this.txtAgrupadorUsuario.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; te" +
                "xt-align: right; ddo-char-set: 1";
            this.txtAgrupadorUsuario.Text = null;
            this.txtAgrupadorUsuario.Top = 0.31F;
            this.txtAgrupadorUsuario.Width = 2.603F;
            // 
            // textBox48
            // 
            this.textBox48.Height = 0.14F;
            this.textBox48.Left = 9.041F;
            this.textBox48.Name = "textBox48";
            this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
            this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox48.Text = null;
            this.textBox48.Top = 0F;
            this.textBox48.Width = 0.04000044F;
            // 
            // textBox49
            // 
            this.textBox49.Height = 0.14F;
            this.textBox49.Left = 9.041F;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox49.Text = null;
            this.textBox49.Top = 0.16F;
            this.textBox49.Width = 0.04000044F;
            // 
            // textBox52
            // 
            this.textBox52.Height = 0.14F;
            this.textBox52.Left = 5.993001F;
            this.textBox52.Name = "textBox52";
            this.textBox52.OutputFormat = resources.GetString("textBox52.OutputFormat");
            this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox52.Text = null;
            this.textBox52.Top = 0.31F;
            this.textBox52.Width = 0.757F;
            // 
            // txtPorcentajeIvaUsuario
            // 
            this.txtPorcentajeIvaUsuario.Height = 0.14F;
            this.txtPorcentajeIvaUsuario.Left = 5.993001F;
            this.txtPorcentajeIvaUsuario.Name = "txtPorcentajeIvaUsuario";
            this.txtPorcentajeIvaUsuario.OutputFormat = resources.GetString("txtPorcentajeIvaUsuario.OutputFormat");
            this.txtPorcentajeIvaUsuario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-" +
                "char-set: 1";
            this.txtPorcentajeIvaUsuario.Text = null;
            this.txtPorcentajeIvaUsuario.Top = 0F;
            this.txtPorcentajeIvaUsuario.Width = 0.757F;
            // 
            // textBox57
            // 
            this.textBox57.Height = 0.14F;
            this.textBox57.Left = 9.041F;
            this.textBox57.Name = "textBox57";
            this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
            this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox57.Text = null;
            this.textBox57.Top = 0.31F;
            this.textBox57.Width = 0.04000044F;
            // 
            // textBox62
            // 
            this.textBox62.Height = 0.14F;
            this.textBox62.Left = 0.061F;
            this.textBox62.Name = "textBox62";
            this.textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
            this.textBox62.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: right; ddo-char-set: 1";
            this.textBox62.Text = ".";
            this.textBox62.Top = 0.16F;
            this.textBox62.Visible = false;
            this.textBox62.Width = 2.603F;
            // 
            // textBox63
            // 
            this.textBox63.Height = 0.14F;
            this.textBox63.Left = 3.095F;
            this.textBox63.Name = "textBox63";
            this.textBox63.OutputFormat = resources.GetString("textBox63.OutputFormat");
            this.textBox63.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: right; ddo-char-set: 1";
            this.textBox63.Text = ".";
            this.textBox63.Top = 0.16F;
            this.textBox63.Visible = false;
            this.textBox63.Width = 1.995F;
            // 
            // textBox69
            // 
            this.textBox69.DataField = "TotalCancelado";
            this.textBox69.Height = 0.14F;
            this.textBox69.Left = 7.52F;
            this.textBox69.MultiLine = false;
            this.textBox69.Name = "textBox69";
            this.textBox69.OutputFormat = resources.GetString("textBox69.OutputFormat");
            this.textBox69.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox69.SummaryGroup = "groupHeaderUsuarioCaja";
            this.textBox69.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox69.Text = "0.00";
            this.textBox69.Top = 0.16F;
            this.textBox69.Width = 0.7410002F;
            // 
            // textBox71
            // 
            this.textBox71.DataField = "TotalCancelado";
            this.textBox71.Height = 0.16F;
            this.textBox71.Left = 8.281F;
            this.textBox71.Name = "textBox71";
            this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
            this.textBox71.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: right; dd" +
                "o-char-set: 0";
            this.textBox71.SummaryGroup = "groupHeaderUsuarioCaja";
            this.textBox71.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox71.Text = "0.00";
            this.textBox71.Top = 0F;
            this.textBox71.Width = 0.7400007F;
            // 
            // groupHeaderConcepto
            // 
            this.groupHeaderConcepto.Controls.AddRange(new ARControl[] {
            this.textBox1,
            this.textBox7,
            this.textBox55,
            this.line1});
            this.groupHeaderConcepto.DataField = "Orden";
            this.groupHeaderConcepto.Height = 0.18F;
            this.groupHeaderConcepto.Name = "groupHeaderConcepto";
            // 
            // textBox1
            // 
            this.textBox1.DataField = "=ConceptoGastoNombre.ToUpper()";
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 1.101F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: nowrap; ddo" +
                "-char-set: 1";
            this.textBox1.Text = null;
            this.textBox1.Top = 0.04000001F;
            this.textBox1.Width = 3.344F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "CargoContable";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 4.465F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: nowrap; dd" +
                "o-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0.04000001F;
            this.textBox7.Width = 4.556F;
            // 
            // textBox55
            // 
            this.textBox55.Height = 0.14F;
            this.textBox55.Left = 0.061F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox55.Text = null;
            this.textBox55.Top = 0.04F;
            this.textBox55.Width = 1.02F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 0.06100011F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.18F;
            this.line1.Width = 8.960001F;
            this.line1.X1 = 0.06100011F;
            this.line1.X2 = 9.021001F;
            this.line1.Y1 = 0.18F;
            this.line1.Y2 = 0.18F;
            // 
            // groupFooterConcepto
            // 
            this.groupFooterConcepto.CanShrink = true;
            this.groupFooterConcepto.Controls.AddRange(new ARControl[] {
            this.txttc2,
            this.textBox13,
            this.txttc1,
            this.txttc3,
            this.txttc4,
            this.txtPorcReponerConcepto,
            this.txtIvaConcepto,
            this.txtSubtotalConcepto,
            this.txtOTrosConcepto,
            this.txtTotalConcepto,
            this.textBox34,
            this.textBox30,
            this.txtAgrupadorConcepto,
            this.txtTotalesOtros,
            this.txtconceptootrosetiqueta,
            this.textBox40,
            this.textBox41,
            this.textBox42,
            this.textBox45,
            this.textBox46,
            this.txtPorcentajeIvaConcepto,
            this.textBox47,
            this.textBox53,
            this.textBox51});
            this.groupFooterConcepto.Height = 0.50025F;
            this.groupFooterConcepto.Name = "groupFooterConcepto";
            this.groupFooterConcepto.Format += new System.EventHandler(this.groupFooterConcepto_Format);
            // 
            // txttc2
            // 
            this.txttc2.DataField = "IvaReponer";
            this.txttc2.Height = 0.14F;
            this.txttc2.Left = 5.32F;
            this.txttc2.MultiLine = false;
            this.txttc2.Name = "txttc2";
            this.txttc2.OutputFormat = resources.GetString("txttc2.OutputFormat");
            this.txttc2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txttc2.SummaryGroup = "groupHeaderConcepto";
            this.txttc2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txttc2.Text = "0.00";
            this.txttc2.Top = 0.31F;
            this.txttc2.Width = 0.6430005F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 0.06099986F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox13.Text = "Total Concepto:";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 2.603F;
            // 
            // txttc1
            // 
            this.txttc1.DataField = "SubtotalReponer";
            this.txttc1.Height = 0.14F;
            this.txttc1.Left = 4.465001F;
            this.txttc1.MultiLine = false;
            this.txttc1.Name = "txttc1";
            this.txttc1.OutputFormat = resources.GetString("txttc1.OutputFormat");
            this.txttc1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txttc1.SummaryGroup = "groupHeaderConcepto";
            this.txttc1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txttc1.Text = "0.00";
            this.txttc1.Top = 0.31F;
            this.txttc1.Width = 0.835F;
            // 
            // txttc3
            // 
            this.txttc3.DataField = "TotalOtrosImpuestosReponer";
            this.txttc3.Height = 0.14F;
            this.txttc3.Left = 6.770001F;
            this.txttc3.MultiLine = false;
            this.txttc3.Name = "txttc3";
            this.txttc3.OutputFormat = resources.GetString("txttc3.OutputFormat");
            this.txttc3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txttc3.SummaryGroup = "groupHeaderConcepto";
            this.txttc3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txttc3.Text = "0.00";
            this.txttc3.Top = 0.31F;
            this.txttc3.Width = 0.73F;
            // 
            // txttc4
            // 
            this.txttc4.DataField = "TotalReponer";
            this.txttc4.Height = 0.14F;
            this.txttc4.Left = 7.52F;
            this.txttc4.MultiLine = false;
            this.txttc4.Name = "txttc4";
            this.txttc4.OutputFormat = resources.GetString("txttc4.OutputFormat");
            this.txttc4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txttc4.SummaryGroup = "groupHeaderConcepto";
            this.txttc4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txttc4.Text = "0.00";
            this.txttc4.Top = 0.31F;
            this.txttc4.Width = 0.7409997F;
            // 
            // txtPorcReponerConcepto
            // 
            this.txtPorcReponerConcepto.Height = 0.14F;
            this.txtPorcReponerConcepto.Left = 3.095F;
            this.txtPorcReponerConcepto.Name = "txtPorcReponerConcepto";
            this.txtPorcReponerConcepto.OutputFormat = resources.GetString("txtPorcReponerConcepto.OutputFormat");
            this.txtPorcReponerConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
                "char-set: 1";
            this.txtPorcReponerConcepto.SummaryGroup = "groupHeaderConcepto";
            this.txtPorcReponerConcepto.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPorcReponerConcepto.Text = "0.00";
            this.txtPorcReponerConcepto.Top = 0.31F;
            this.txtPorcReponerConcepto.Width = 1.35F;
            // 
            // txtIvaConcepto
            // 
            this.txtIvaConcepto.DataField = "= TotalImporteIva + IvaTerceros";
            this.txtIvaConcepto.Height = 0.14F;
            this.txtIvaConcepto.Left = 5.32F;
            this.txtIvaConcepto.MultiLine = false;
            this.txtIvaConcepto.Name = "txtIvaConcepto";
            this.txtIvaConcepto.OutputFormat = resources.GetString("txtIvaConcepto.OutputFormat");
            this.txtIvaConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtIvaConcepto.SummaryGroup = "groupHeaderConcepto";
            this.txtIvaConcepto.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtIvaConcepto.Text = "0.00";
            this.txtIvaConcepto.Top = 0F;
            this.txtIvaConcepto.Width = 0.6430002F;
            // 
            // txtSubtotalConcepto
            // 
            this.txtSubtotalConcepto.DataField = "SubTotalQueGravaIVA";
            this.txtSubtotalConcepto.Height = 0.14F;
            this.txtSubtotalConcepto.Left = 4.465F;
            this.txtSubtotalConcepto.MultiLine = false;
            this.txtSubtotalConcepto.Name = "txtSubtotalConcepto";
            this.txtSubtotalConcepto.OutputFormat = resources.GetString("txtSubtotalConcepto.OutputFormat");
            this.txtSubtotalConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSubtotalConcepto.SummaryGroup = "groupHeaderConcepto";
            this.txtSubtotalConcepto.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubtotalConcepto.Text = "0.00";
            this.txtSubtotalConcepto.Top = 0F;
            this.txtSubtotalConcepto.Width = 0.835F;
            // 
            // txtOTrosConcepto
            // 
            this.txtOTrosConcepto.DataField = "TotalOtrosImpuestos";
            this.txtOTrosConcepto.Height = 0.14F;
            this.txtOTrosConcepto.Left = 6.77F;
            this.txtOTrosConcepto.MultiLine = false;
            this.txtOTrosConcepto.Name = "txtOTrosConcepto";
            this.txtOTrosConcepto.OutputFormat = resources.GetString("txtOTrosConcepto.OutputFormat");
            this.txtOTrosConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
                "char-set: 1";
            this.txtOTrosConcepto.SummaryGroup = "groupHeaderConcepto";
            this.txtOTrosConcepto.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtOTrosConcepto.Text = "0.00";
            this.txtOTrosConcepto.Top = 0F;
            this.txtOTrosConcepto.Width = 0.73F;
            // 
            // txtTotalConcepto
            // 
            this.txtTotalConcepto.DataField = "Total";
            this.txtTotalConcepto.Height = 0.14F;
            this.txtTotalConcepto.Left = 7.52F;
            this.txtTotalConcepto.MultiLine = false;
            this.txtTotalConcepto.Name = "txtTotalConcepto";
            this.txtTotalConcepto.OutputFormat = resources.GetString("txtTotalConcepto.OutputFormat");
            this.txtTotalConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTotalConcepto.SummaryGroup = "groupHeaderConcepto";
            this.txtTotalConcepto.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalConcepto.Text = "0.00";
            this.txtTotalConcepto.Top = 0F;
            this.txtTotalConcepto.Width = 0.7409997F;
            // 
            // textBox34
            // 
            this.textBox34.CanShrink = true;
            this.textBox34.Height = 0.14F;
            this.textBox34.Left = 3.095F;
            this.textBox34.Name = "textBox34";
            this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text" +
                "-decoration: none; ddo-char-set: 1";
            this.textBox34.Text = "Registros";
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.7340002F;
            // 
            // textBox30
            // 
            this.textBox30.DataField = "UUID";
            this.textBox30.DistinctField = "UUID";
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 3.849F;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox30.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox30.SummaryGroup = "groupHeaderConcepto";
            this.textBox30.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox30.Text = "0";
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.5960002F;
            // 
            // txtAgrupadorConcepto
            // 
            this.txtAgrupadorConcepto.CanShrink = true;
            this.txtAgrupadorConcepto.DataField = "=ConceptoGastoNombre + \"|\" + NombreUsuarioReposicion + \"|\" + ReceptorRfc +  \"|" +
    "\" + EmisorRfc";
            this.txtAgrupadorConcepto.Height = 0.14F;
            this.txtAgrupadorConcepto.Left = 0.06099994F;
            this.txtAgrupadorConcepto.Name = "txtAgrupadorConcepto";
            this.txtAgrupadorConcepto.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; te" +
                "xt-align: right; ddo-char-set: 1";
            this.txtAgrupadorConcepto.Text = null;
            this.txtAgrupadorConcepto.Top = 0.31F;
            this.txtAgrupadorConcepto.Width = 2.603F;
            // 
            // txtTotalesOtros
            // 
            this.txtTotalesOtros.Height = 0.14F;
            this.txtTotalesOtros.Left = 6.770001F;
            this.txtTotalesOtros.Name = "txtTotalesOtros";
            this.txtTotalesOtros.OutputFormat = resources.GetString("txtTotalesOtros.OutputFormat");
            this.txtTotalesOtros.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTotalesOtros.SummaryGroup = "groupHeaderConcepto";
            this.txtTotalesOtros.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalesOtros.Text = "0.00";
            this.txtTotalesOtros.Top = 0.16F;
            this.txtTotalesOtros.Width = 0.73F;
            // 
            // txtconceptootrosetiqueta
            // 
            this.txtconceptootrosetiqueta.Height = 0.14F;
            this.txtconceptootrosetiqueta.Left = 5.13F;
            this.txtconceptootrosetiqueta.Name = "txtconceptootrosetiqueta";
            this.txtconceptootrosetiqueta.OutputFormat = resources.GetString("txtconceptootrosetiqueta.OutputFormat");
            this.txtconceptootrosetiqueta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; d" +
                "do-char-set: 1";
            this.txtconceptootrosetiqueta.SummaryGroup = "groupHeaderConcepto";
            this.txtconceptootrosetiqueta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtconceptootrosetiqueta.Text = null;
            this.txtconceptootrosetiqueta.Top = 0.16F;
            this.txtconceptootrosetiqueta.Width = 1.62F;
            // 
            // textBox40
            // 
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 9.041F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-alig" +
                "n: left; ddo-char-set: 1";
            this.textBox40.Text = ".";
            this.textBox40.Top = 0F;
            this.textBox40.Width = 0.04000044F;
            // 
            // textBox41
            // 
            this.textBox41.Height = 0.14F;
            this.textBox41.Left = 9.041F;
            this.textBox41.Name = "textBox41";
            this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox41.Text = null;
            this.textBox41.Top = 0.16F;
            this.textBox41.Width = 0.04000044F;
            // 
            // textBox42
            // 
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 9.041F;
            this.textBox42.Name = "textBox42";
            this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox42.Text = null;
            this.textBox42.Top = 0.31F;
            this.textBox42.Width = 0.04000044F;
            // 
            // textBox45
            // 
            this.textBox45.Height = 0.14F;
            this.textBox45.Left = 7.52F;
            this.textBox45.Name = "textBox45";
            this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
            this.textBox45.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: right; ddo-char-set: 1";
            this.textBox45.Text = ".";
            this.textBox45.Top = 0.16F;
            this.textBox45.Visible = false;
            this.textBox45.Width = 0.7409997F;
            // 
            // textBox46
            // 
            this.textBox46.Height = 0.14F;
            this.textBox46.Left = 5.993001F;
            this.textBox46.Name = "textBox46";
            this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox46.Text = null;
            this.textBox46.Top = 0.31F;
            this.textBox46.Width = 0.757F;
            // 
            // txtPorcentajeIvaConcepto
            // 
            this.txtPorcentajeIvaConcepto.Height = 0.14F;
            this.txtPorcentajeIvaConcepto.Left = 5.993001F;
            this.txtPorcentajeIvaConcepto.Name = "txtPorcentajeIvaConcepto";
            this.txtPorcentajeIvaConcepto.OutputFormat = resources.GetString("txtPorcentajeIvaConcepto.OutputFormat");
            this.txtPorcentajeIvaConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-" +
                "char-set: 1";
            this.txtPorcentajeIvaConcepto.Text = null;
            this.txtPorcentajeIvaConcepto.Top = 0F;
            this.txtPorcentajeIvaConcepto.Width = 0.757F;
            // 
            // textBox47
            // 
            this.textBox47.Height = 0.14F;
            this.textBox47.Left = 3.095F;
            this.textBox47.Name = "textBox47";
            this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
            this.textBox47.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: right; ddo-char-set: 1";
            this.textBox47.Text = ".";
            this.textBox47.Top = 0.16F;
            this.textBox47.Visible = false;
            this.textBox47.Width = 1.995F;
            // 
            // textBox53
            // 
            this.textBox53.Height = 0.14F;
            this.textBox53.Left = 0.061F;
            this.textBox53.Name = "textBox53";
            this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
            this.textBox53.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: right; ddo-char-set: 1";
            this.textBox53.Text = ".";
            this.textBox53.Top = 0.16F;
            this.textBox53.Visible = false;
            this.textBox53.Width = 2.603F;
            // 
            // textBox51
            // 
            this.textBox51.DataField = "TotalCancelado";
            this.textBox51.Height = 0.16F;
            this.textBox51.Left = 8.281F;
            this.textBox51.Name = "textBox51";
            this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
            this.textBox51.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: right; dd" +
                "o-char-set: 0";
            this.textBox51.SummaryGroup = "groupHeaderConcepto";
            this.textBox51.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox51.Text = "0.00";
            this.textBox51.Top = 0F;
            this.textBox51.Width = 0.7400007F;
            // 
            // rptAsignacionXMLSPagar
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 9.101418F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupHeaderUsuarioCaja);
            this.Sections.Add(this.groupHeaderConcepto);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterConcepto);
            this.Sections.Add(this.groupFooterUsuarioCaja);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
                        "size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: " +
                        "italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.rptAsignacionXMLSPagar_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txto1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txto3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txto2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtr3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txto4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtr4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesglose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnDesgloce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIvaEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeIvaEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txte3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txte2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txte1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txte4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcReponerEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtempresaotrosetiqueta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalesOtrosEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupadorEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox75)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtu3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtu2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtus3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtu4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIvaUsuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalUsuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalUsuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcReponerUsuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtusuariootrosetiqueta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalesOtrosUsuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupadorUsuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeIvaUsuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttc2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttc1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttc3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttc4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcReponerConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIvaConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOTrosConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgrupadorConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalesOtros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtconceptootrosetiqueta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeIvaConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
