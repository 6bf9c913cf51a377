/*
 * Lays out a two-year purchase comparison as an ActiveReports report, grouped by month and then by
 * category, with grand totals at the end. Each group header shows running sums of ComprasAnio1,
 * ComprasAnio2 and DiferenciaPesos that reset at that group's break. The BeforePrint handlers then
 * read those summed values back from the text boxes to work out the percentage change. The
 * constructor takes the two years, used as column captions, and the filter description shown in
 * the closing footer.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;

    /// <summary>
    /// Summary description for rptComparativoComprasAnualesDetalle.
    /// </summary>
    public class rptComparativoComprasAnualesDetalle : DataDynamics.ActiveReports.ActiveReport
    {
        private int _anio1;
        private int _anio2;
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        private DataDynamics.ActiveReports.GroupHeader groupMes;
        private DataDynamics.ActiveReports.GroupHeader groupCategoria;
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox txtAnio1;
        private DataDynamics.ActiveReports.TextBox txtAnio2;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox txtMesAnio1;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox txtMesDiferencia;
        private DataDynamics.ActiveReports.TextBox txtInc1;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.GroupFooter groupFooterMes;
        private DataDynamics.ActiveReports.Label label4;
        private DataDynamics.ActiveReports.TextBox txtGenDiferencia;
        private DataDynamics.ActiveReports.TextBox txtGenVentasAnio1;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox txtPorcentajeDiferencia;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Line line4;
        private DataDynamics.ActiveReports.Line line5;
        private DataDynamics.ActiveReports.Line line6;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.Line line8;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox txtCatAnio1;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox txtCatDiferencia;
        private DataDynamics.ActiveReports.TextBox txtInc2;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox txtFiltros;
        private DataDynamics.ActiveReports.TextBox textBox14;

        /// <summary>
        /// InitializeComponent has to run first, because it creates the text boxes that the
        /// following lines write to.
        /// </summary>
        public rptComparativoComprasAnualesDetalle(int anio1, int anio2, string filtros)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.txtAnio1.Text = anio1.ToString();
            this.txtAnio2.Text = anio2.ToString();
            this._anio1 = anio1;
            this._anio2 = anio2;
            this.txtFiltros.Text = filtros;
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code

        /// <summary>
        /// The order of Sections.Add sets the nesting: groupEtiquetas wraps groupMes, which wraps
        /// groupCategoria, which wraps the empty detail band. Each footer is added in reverse order
        /// so it closes its matching header.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptComparativoComprasAnualesDetalle));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.txtAnio1 = new DataDynamics.ActiveReports.TextBox();
            this.txtAnio2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.label4 = new DataDynamics.ActiveReports.Label();
            this.txtGenDiferencia = new DataDynamics.ActiveReports.TextBox();
            this.txtGenVentasAnio1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.txtPorcentajeDiferencia = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.line8 = new DataDynamics.ActiveReports.Line();
            this.txtFiltros = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.groupMes = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.txtMesAnio1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.txtMesDiferencia = new DataDynamics.ActiveReports.TextBox();
            this.txtInc1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterMes = new DataDynamics.ActiveReports.GroupFooter();
            this.groupCategoria = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.txtCatAnio1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.txtCatDiferencia = new DataDynamics.ActiveReports.TextBox();
            this.txtInc2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnio1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnio2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenDiferencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenVentasAnio1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeDiferencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMesAnio1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMesDiferencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInc1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCatAnio1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCatDiferencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInc2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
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
            this.detail.Height = 0F;
            this.detail.Name = "detail";
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox3,
            this.txtAnio1,
            this.txtAnio2,
            this.textBox4,
            this.textBox5});
            this.groupEtiquetas.Height = 0.1770833F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.16F;
            this.textBox3.Left = 0.156F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Mes";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 2.824F;
            //  
            // txtAnio1
            // 
            this.txtAnio1.CanShrink = true;
            this.txtAnio1.Height = 0.16F;
            this.txtAnio1.Left = 3.114F;
            this.txtAnio1.Name = "txtAnio1";
            this.txtAnio1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.txtAnio1.Text = "Año 1";
            this.txtAnio1.Top = 0F;
            this.txtAnio1.Width = 1.355F;
            //  
            // txtAnio2
            // 
            this.txtAnio2.CanShrink = true;
            this.txtAnio2.Height = 0.16F;
            this.txtAnio2.Left = 4.541001F;
            this.txtAnio2.Name = "txtAnio2";
            this.txtAnio2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.txtAnio2.Text = "Año 2";
            this.txtAnio2.Top = 0F;
            this.txtAnio2.Width = 1.355F;
            //  
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.16F;
            this.textBox4.Left = 5.958F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox4.Text = "Diferencia";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 1.355F;
            //  
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.16F;
            this.textBox5.Left = 7.386003F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = "% INC/DEC";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.6570001F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label4,
            this.txtGenDiferencia,
            this.txtGenVentasAnio1,
            this.textBox18,
            this.txtPorcentajeDiferencia,
            this.textBox19,
            this.line1,
            this.line2,
            this.line3,
            this.line4,
            this.line5,
            this.line6,
            this.line7,
            this.line8,
            this.txtFiltros,
            this.textBox14});
            this.groupFooterEtiquetas.Height = 0.7604167F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            this.groupFooterEtiquetas.Format += new System.EventHandler(this.groupFooterEtiquetas_Format);
            this.groupFooterEtiquetas.BeforePrint += new System.EventHandler(this.groupFooterEtiquetas_BeforePrint);
            // 
            // label4
            // 
            this.label4.Height = 0.15F;
            this.label4.HyperLink = null;
            this.label4.Left = 1.634999F;
            this.label4.Name = "label4";
            this.label4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.label4.Text = "Total General";
            this.label4.Top = 0.059F;
            this.label4.Width = 1.355F;
            // 
            // txtGenDiferencia
            // 
            this.txtGenDiferencia.DataField = "DiferenciaPesos";
            this.txtGenDiferencia.Height = 0.14F;
            this.txtGenDiferencia.Left = 5.957998F;
            this.txtGenDiferencia.Name = "txtGenDiferencia";
            this.txtGenDiferencia.OutputFormat = resources.GetString("txtGenDiferencia.OutputFormat");
            this.txtGenDiferencia.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.txtGenDiferencia.SummaryGroup = "groupEtiquetas";
            this.txtGenDiferencia.SummaryType = DataDynamics.ActiveReports.SummaryType.RunningSum;
            this.txtGenDiferencia.Text = null;
            this.txtGenDiferencia.Top = 0.06900001F;
            this.txtGenDiferencia.Width = 1.355F;
            // 
            // txtGenVentasAnio1
            // 
            this.txtGenVentasAnio1.DataField = "ComprasAnio1";
            this.txtGenVentasAnio1.Height = 0.14F;
            this.txtGenVentasAnio1.Left = 3.113997F;
            this.txtGenVentasAnio1.Name = "txtGenVentasAnio1";
            this.txtGenVentasAnio1.OutputFormat = resources.GetString("txtGenVentasAnio1.OutputFormat");
            this.txtGenVentasAnio1.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.txtGenVentasAnio1.SummaryGroup = "groupEtiquetas";
            this.txtGenVentasAnio1.SummaryType = DataDynamics.ActiveReports.SummaryType.RunningSum;
            this.txtGenVentasAnio1.Text = null;
            this.txtGenVentasAnio1.Top = 0.06900001F;
            this.txtGenVentasAnio1.Width = 1.355F;
            // 
            // textBox18
            // 
            this.textBox18.DataField = "ComprasAnio2";
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 4.540998F;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            this.textBox18.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.textBox18.SummaryGroup = "groupEtiquetas";
            this.textBox18.SummaryType = DataDynamics.ActiveReports.SummaryType.RunningSum;
            this.textBox18.Text = null;
            this.textBox18.Top = 0.06900001F;
            this.textBox18.Width = 1.355F;
            // 
            // txtPorcentajeDiferencia
            // 
            this.txtPorcentajeDiferencia.Height = 0.14F;
            this.txtPorcentajeDiferencia.Left = 7.386F;
            this.txtPorcentajeDiferencia.Name = "txtPorcentajeDiferencia";
            this.txtPorcentajeDiferencia.OutputFormat = resources.GetString("txtPorcentajeDiferencia.OutputFormat");
            this.txtPorcentajeDiferencia.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.txtPorcentajeDiferencia.Text = null;
            this.txtPorcentajeDiferencia.Top = 0.06900001F;
            this.txtPorcentajeDiferencia.Width = 0.6569998F;
            // 
            // textBox19
            // 
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 8.062999F;
            this.textBox19.Name = "textBox19";
            this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            this.textBox19.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.textBox19.Text = "%";
            this.textBox19.Top = 0.06900001F;
            this.textBox19.Width = 0.1149998F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 3.113998F;
            this.line1.LineStyle = DataDynamics.ActiveReports.LineStyle.Solid;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0F;
            this.line1.Width = 1.355001F;
            this.line1.X1 = 4.468999F;
            this.line1.X2 = 3.113998F;
            this.line1.Y1 = 0F;
            this.line1.Y2 = 0F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 3.113998F;
            this.line2.LineStyle = DataDynamics.ActiveReports.LineStyle.Solid;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.03F;
            this.line2.Width = 1.355001F;
            this.line2.X1 = 4.468999F;
            this.line2.X2 = 3.113998F;
            this.line2.Y1 = 0.03F;
            this.line2.Y2 = 0.03F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 4.540998F;
            this.line3.LineStyle = DataDynamics.ActiveReports.LineStyle.Solid;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.03F;
            this.line3.Width = 1.355001F;
            this.line3.X1 = 5.895999F;
            this.line3.X2 = 4.540998F;
            this.line3.Y1 = 0.03F;
            this.line3.Y2 = 0.03F;
            // 
            // line4
            // 
            this.line4.Height = 0F;
            this.line4.Left = 4.540998F;
            this.line4.LineStyle = DataDynamics.ActiveReports.LineStyle.Solid;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0F;
            this.line4.Width = 1.355001F;
            this.line4.X1 = 5.895999F;
            this.line4.X2 = 4.540998F;
            this.line4.Y1 = 0F;
            this.line4.Y2 = 0F;
            // 
            // line5
            // 
            this.line5.Height = 0F;
            this.line5.Left = 5.957999F;
            this.line5.LineStyle = DataDynamics.ActiveReports.LineStyle.Solid;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0F;
            this.line5.Width = 1.355F;
            this.line5.X1 = 7.312999F;
            this.line5.X2 = 5.957999F;
            this.line5.Y1 = 0F;
            this.line5.Y2 = 0F;
            // 
            // line6
            // 
            this.line6.Height = 0F;
            this.line6.Left = 5.957999F;
            this.line6.LineStyle = DataDynamics.ActiveReports.LineStyle.Solid;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0.03F;
            this.line6.Width = 1.355F;
            this.line6.X1 = 7.312999F;
            this.line6.X2 = 5.957999F;
            this.line6.Y1 = 0.03F;
            this.line6.Y2 = 0.03F;
            // 
            // line7
            // 
            this.line7.Height = 0F;
            this.line7.Left = 7.386001F;
            this.line7.LineStyle = DataDynamics.ActiveReports.LineStyle.Solid;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0.03F;
            this.line7.Width = 0.6569982F;
            this.line7.X1 = 8.042999F;
            this.line7.X2 = 7.386001F;
            this.line7.Y1 = 0.03F;
            this.line7.Y2 = 0.03F;
            // 
            // line8
            // 
            this.line8.Height = 0F;
            this.line8.Left = 7.386001F;
            this.line8.LineStyle = DataDynamics.ActiveReports.LineStyle.Solid;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 0F;
            this.line8.Width = 0.6569982F;
            this.line8.X1 = 8.042999F;
            this.line8.X2 = 7.386001F;
            this.line8.Y1 = 0F;
            this.line8.Y2 = 0F;
            // 
            // txtFiltros
            // 
            this.txtFiltros.CanShrink = true;
            this.txtFiltros.Height = 0.1600004F;
            this.txtFiltros.Left = 1.635F;
            this.txtFiltros.Name = "txtFiltros";
            this.txtFiltros.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none; ddo-char-set: 1";
            this.txtFiltros.Text = null;
            this.txtFiltros.Top = 0.545F;
            this.txtFiltros.Width = 6.408F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.16F;
            this.textBox14.Left = 1.635F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox14.Text = "FILTROS:";
            this.textBox14.Top = 0.365F;
            this.textBox14.Width = 1.355F;
            // 
            // groupMes
            // 
            this.groupMes.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.txtMesAnio1,
            this.textBox6,
            this.txtMesDiferencia,
            this.txtInc1,
            this.textBox12});
            this.groupMes.DataField = "Mes";
            this.groupMes.Height = 0.1666667F;
            this.groupMes.Name = "groupMes";
            this.groupMes.BeforePrint += new System.EventHandler(this.groupMes_BeforePrint);
            // 
            // textBox1
            // 
            this.textBox1.DataField = "Mes";
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0.156F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; white-s" +
                "pace: nowrap; ddo-char-set: 1";
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 2.834001F;
            // 
            // txtMesAnio1
            // 
            this.txtMesAnio1.DataField = "ComprasAnio1";
            this.txtMesAnio1.Height = 0.14F;
            this.txtMesAnio1.Left = 3.114F;
            this.txtMesAnio1.Name = "txtMesAnio1";
            this.txtMesAnio1.OutputFormat = resources.GetString("txtMesAnio1.OutputFormat");
            this.txtMesAnio1.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.txtMesAnio1.SummaryGroup = "groupMes";
            this.txtMesAnio1.SummaryType = DataDynamics.ActiveReports.SummaryType.RunningSum;
            this.txtMesAnio1.Text = null;
            this.txtMesAnio1.Top = 0F;
            this.txtMesAnio1.Width = 1.355F;
            // 
            // textBox6
            // 
            this.textBox6.DataField = "ComprasAnio2";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 4.541001F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.textBox6.SummaryGroup = "groupMes";
            this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.RunningSum;
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 1.355F;
            // 
            // txtMesDiferencia
            // 
            this.txtMesDiferencia.DataField = "DiferenciaPesos";
            this.txtMesDiferencia.Height = 0.14F;
            this.txtMesDiferencia.Left = 5.958F;
            this.txtMesDiferencia.Name = "txtMesDiferencia";
            this.txtMesDiferencia.OutputFormat = resources.GetString("txtMesDiferencia.OutputFormat");
            this.txtMesDiferencia.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.txtMesDiferencia.SummaryGroup = "groupMes";
            this.txtMesDiferencia.SummaryType = DataDynamics.ActiveReports.SummaryType.RunningSum;
            this.txtMesDiferencia.Text = null;
            this.txtMesDiferencia.Top = 0F;
            this.txtMesDiferencia.Width = 1.355F;
            // 
            // txtInc1
            // 
            this.txtInc1.DataField = "DiferenciaPorcentaje";
            this.txtInc1.Height = 0.14F;
            this.txtInc1.Left = 7.386003F;
            this.txtInc1.Name = "txtInc1";
            this.txtInc1.OutputFormat = resources.GetString("txtInc1.OutputFormat");
            this.txtInc1.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.txtInc1.Text = null;
            this.txtInc1.Top = 0F;
            this.txtInc1.Width = 0.6569996F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 8.063001F;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.textBox12.Text = "%";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.1149998F;
            // 
            // groupFooterMes
            // 
            this.groupFooterMes.Height = 0.2395833F;
            this.groupFooterMes.Name = "groupFooterMes";
            // 
            // groupCategoria
            // 
            this.groupCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox9,
            this.txtCatAnio1,
            this.textBox11,
            this.txtCatDiferencia,
            this.txtInc2,
            this.textBox15});
            this.groupCategoria.DataField = "NombreCategoria";
            this.groupCategoria.Height = 0.1666667F;
            this.groupCategoria.Name = "groupCategoria";
            this.groupCategoria.BeforePrint += new System.EventHandler(this.groupCategoria_BeforePrint);
            // 
            // textBox9
            // 
            this.textBox9.DataField = "NombreCategoria";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 0.5730009F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; white" +
                "-space: nowrap; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 2.407001F;
            // 
            // txtCatAnio1
            // 
            this.txtCatAnio1.DataField = "ComprasAnio1";
            this.txtCatAnio1.Height = 0.14F;
            this.txtCatAnio1.Left = 3.114001F;
            this.txtCatAnio1.Name = "txtCatAnio1";
            this.txtCatAnio1.OutputFormat = resources.GetString("txtCatAnio1.OutputFormat");
            this.txtCatAnio1.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; whit" +
                "e-space: nowrap; ddo-char-set: 1";
            this.txtCatAnio1.SummaryGroup = "groupCategoria";
            this.txtCatAnio1.SummaryType = DataDynamics.ActiveReports.SummaryType.RunningSum;
            this.txtCatAnio1.Text = null;
            this.txtCatAnio1.Top = 0F;
            this.txtCatAnio1.Width = 1.355F;
            // 
            // textBox11
            // 
            this.textBox11.DataField = "ComprasAnio2";
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 4.541002F;
            this.textBox11.Name = "textBox11";
            this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
            this.textBox11.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; whit" +
                "e-space: nowrap; ddo-char-set: 1";
            this.textBox11.SummaryGroup = "groupCategoria";
            this.textBox11.SummaryType = DataDynamics.ActiveReports.SummaryType.RunningSum;
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 1.355F;
            // 
            // txtCatDiferencia
            // 
            this.txtCatDiferencia.DataField = "DiferenciaPesos";
            this.txtCatDiferencia.Height = 0.14F;
            this.txtCatDiferencia.Left = 5.958002F;
            this.txtCatDiferencia.Name = "txtCatDiferencia";
            this.txtCatDiferencia.OutputFormat = resources.GetString("txtCatDiferencia.OutputFormat");
            this.txtCatDiferencia.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; whi" +
                "te-space: nowrap; ddo-char-set: 1";
            this.txtCatDiferencia.SummaryGroup = "groupCategoria";
            this.txtCatDiferencia.SummaryType = DataDynamics.ActiveReports.SummaryType.RunningSum;
            this.txtCatDiferencia.Text = null;
            this.txtCatDiferencia.Top = 0F;
            this.txtCatDiferencia.Width = 1.355F;
            // 
            // txtInc2
            // 
            this.txtInc2.DataField = "DiferenciaPorcentaje";
            this.txtInc2.Height = 0.14F;
            this.txtInc2.Left = 7.386001F;
            this.txtInc2.Name = "txtInc2";
            this.txtInc2.OutputFormat = resources.GetString("txtInc2.OutputFormat");
            this.txtInc2.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; whit" +
                "e-space: nowrap; ddo-char-set: 1";
            this.txtInc2.Text = null;
            this.txtInc2.Top = 0F;
            this.txtInc2.Width = 0.6569996F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 8.063001F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; whit" +
                "e-space: nowrap; ddo-char-set: 1";
            this.textBox15.Text = "%";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.1149998F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // rptComparativoComprasAnualesDetalle
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.427083F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupMes);
            this.Sections.Add(this.groupCategoria);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.groupFooterMes);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
                        "font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnio1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnio2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenDiferencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenVentasAnio1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeDiferencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMesAnio1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMesDiferencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInc1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCatAnio1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCatDiferencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInc2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        private void groupFooterEtiquetas_Format(object sender, EventArgs e)
        {

        }

        private void groupMes_BeforePrint(object sender, EventArgs e)
        {
            // The summed text is shown with thousands separators, so commas are removed before
            // decimal.Parse. For example, "1,250.00" becomes 1250.00. Text that is not numeric
            // makes Parse throw.
            var diferencia = decimal.Parse(this.txtMesDiferencia.Text.Replace(",", ""));
            var anio1 = decimal.Parse(txtMesAnio1.Text.Replace(",", ""));

            if (anio1 > 0)
            {
                // The percentage is the difference divided by the year-one total, times 100,
                // rounded up with Math.Ceiling. For example, 250/1000 gives 25. For -125/1000,
                // -12.5 rounds toward positive infinity and gives -12.
                this.txtInc1.Text = Math.Ceiling((diferencia / anio1) * 100).ToString("#,##0");
            }
            else
            {
                // A zero or negative year-one total shows "0" instead of dividing.
                this.txtInc1.Text = "0";
            }
        }

        private void groupCategoria_BeforePrint(object sender, EventArgs e)
        {
            // The category row uses the same calculation as the month row. The variable anio2
            // holds the txtCatAnio1 sum, so the base is still year one.
            var diferencia = decimal.Parse(txtCatDiferencia.Text.Replace(",", ""));
            var anio2 = decimal.Parse(txtCatAnio1.Text.Replace(",", ""));

            if (anio2 > 0)
            {
                // For example, a category difference of 50 against a year-one sum of 400 gives
                // 12.5, which rounds up to 13.
                this.txtInc2.Text = Math.Ceiling((diferencia / anio2) * 100).ToString("#,##0");
            }
            else
            {
                this.txtInc2.Text = "0";
            }
        }

        private void groupFooterEtiquetas_BeforePrint(object sender, EventArgs e)
        {
            // The grand-total percentage uses running sums that reset on groupEtiquetas. Its base
            // is again the year-one total, read through txtGenVentasAnio1 into anio2.
            var diferencia = decimal.Parse(this.txtGenDiferencia.Text.Replace(",", ""));
            var anio2 = decimal.Parse(txtGenVentasAnio1.Text.Replace(",", ""));

            if (anio2 > 0)
            {
                this.txtPorcentajeDiferencia.Text = Math.Ceiling((diferencia / anio2) * 100).ToString("#,##0");
            }
            else
            {
                // Without a positive year-one grand total, the footer shows "0".
                this.txtPorcentajeDiferencia.Text = "0";
            }
        }
    }
}
