/*
 * Builds an ActiveReports layout that groups rows by salesperson and prints each row's line name,
 * subtotal and kilos, then a footer with totals and indicators. InitializeComponent creates the
 * sections and controls, binds text boxes to row fields, and adds the sections in the order that
 * nests the headers and footers. When the salesperson footer is formatted,
 * groupFooterVendedor_Format recomputes its figures from the whole DataSource. That DataSource
 * must be an IList<ResumenVentaVendedor>, or the casts in the handler throw.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using System;
    using System.ComponentModel;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using System.Collections.Generic;
    using System.Linq;
    using SuperADMINISTRADOR.Core;
    
    public class rptResumenVentasVendedor : ActiveReport
    {
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupVendedor;
        private DataDynamics.ActiveReports.GroupFooter groupFooterVendedor;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox txtClienteClave;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox119;
        private DataDynamics.ActiveReports.TextBox textBox120;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox txtVentas;
        private DataDynamics.ActiveReports.TextBox txtKilos;
        private DataDynamics.ActiveReports.Shape shape1;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox txtPesoPromedio;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.Line line4;
        private DataDynamics.ActiveReports.TextBox txtMargen;
        private DataDynamics.ActiveReports.TextBox txtPorcentajeCartera;
        private DataDynamics.ActiveReports.TextBox txtPorcentajeNotas;
        private DataDynamics.ActiveReports.TextBox txtClientesAsignados;
        private DataDynamics.ActiveReports.TextBox txtClientesActivos;
        private DataDynamics.ActiveReports.TextBox txtClientesNuevos;
        private DataDynamics.ActiveReports.TextBox txtImporteNotas;
        private DataDynamics.ActiveReports.TextBox txtImporteCartera;

        #region [ActiveReports Designer generated code]
        /// <summary>
        /// The disposing branch is empty, so the only cleanup is the base report's own Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each control is bracketed by BeginInit and EndInit, so properties apply as one batch.
        /// Sections are added in the order page header, salesperson header, column header, detail,
        /// inner footer, salesperson footer, page footer; that order sets how the report nests
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptResumenVentasVendedor));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtClienteClave = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupVendedor = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox119 = new DataDynamics.ActiveReports.TextBox();
			this.textBox120 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterVendedor = new DataDynamics.ActiveReports.GroupFooter();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.line2 = new DataDynamics.ActiveReports.Line();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.txtVentas = new DataDynamics.ActiveReports.TextBox();
			this.txtKilos = new DataDynamics.ActiveReports.TextBox();
			this.shape1 = new DataDynamics.ActiveReports.Shape();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.txtPesoPromedio = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.line4 = new DataDynamics.ActiveReports.Line();
			this.txtMargen = new DataDynamics.ActiveReports.TextBox();
			this.txtPorcentajeCartera = new DataDynamics.ActiveReports.TextBox();
			this.txtPorcentajeNotas = new DataDynamics.ActiveReports.TextBox();
			this.txtClientesAsignados = new DataDynamics.ActiveReports.TextBox();
			this.txtClientesActivos = new DataDynamics.ActiveReports.TextBox();
			this.txtClientesNuevos = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteNotas = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteCartera = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.line3 = new DataDynamics.ActiveReports.Line();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			((System.ComponentModel.ISupportInitialize)(this.txtClienteClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox119)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox120)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVentas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtKilos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPesoPromedio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMargen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeCartera)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeNotas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClientesAsignados)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClientesActivos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClientesNuevos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteNotas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteCartera)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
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
            this.txtClienteClave,
            this.textBox2,
            this.textBox3});
			this.detail.Height = 0.1458333F;
			this.detail.Name = "detail";
			// 
			// txtClienteClave
			// 
			this.txtClienteClave.CanShrink = true;
			this.txtClienteClave.DataField = "NombreLinea";
			this.txtClienteClave.Height = 0.125F;
			this.txtClienteClave.Left = 0F;
			this.txtClienteClave.Name = "txtClienteClave";
			this.txtClienteClave.OutputFormat = resources.GetString("txtClienteClave.OutputFormat");
			this.txtClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtClienteClave.Text = null;
			this.txtClienteClave.Top = 0F;
			this.txtClienteClave.Width = 2.056F;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.DataField = "Subtotal";
			this.textBox2.Height = 0.125F;
			this.textBox2.Left = 2.076F;
			this.textBox2.Name = "textBox2";
			this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.textBox2.Text = null;
			this.textBox2.Top = 0F;
			this.textBox2.Width = 1.14F;
			// 
			// textBox3
			// 
			this.textBox3.CanShrink = true;
			this.textBox3.DataField = "KilosRender";
			this.textBox3.Height = 0.125F;
			this.textBox3.Left = 3.275F;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.textBox3.Text = null;
			this.textBox3.Top = 0F;
			this.textBox3.Width = 1.228F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupVendedor
			// 
			this.groupVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox119,
            this.textBox120,
            this.textBox5});
			this.groupVendedor.Height = 0.1666667F;
			this.groupVendedor.Name = "groupVendedor";
			// 
			// textBox119
			// 
			this.textBox119.DataField = "ClaveVendedor";
			this.textBox119.Height = 0.16F;
			this.textBox119.Left = 0.998F;
			this.textBox119.Name = "textBox119";
			this.textBox119.OutputFormat = resources.GetString("textBox119.OutputFormat");
			this.textBox119.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox119.Text = null;
			this.textBox119.Top = 0F;
			this.textBox119.Width = 0.413F;
			// 
			// textBox120
			// 
			this.textBox120.DataField = "NombreVendedor";
			this.textBox120.Height = 0.16F;
			this.textBox120.Left = 1.441F;
			this.textBox120.Name = "textBox120";
			this.textBox120.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox120.Text = null;
			this.textBox120.Top = 0F;
			this.textBox120.Width = 7.101001F;
			// 
			// textBox5
			// 
			this.textBox5.CanShrink = true;
			this.textBox5.Height = 0.16F;
			this.textBox5.Left = 0F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
			this.textBox5.Text = "Vendedor:";
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.978F;
			// 
			// groupFooterVendedor
			// 
			this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.line1,
            this.line2,
            this.textBox4,
            this.textBox6,
            this.textBox7,
            this.textBox8,
            this.txtVentas,
            this.txtKilos,
            this.shape1,
            this.textBox9,
            this.txtPesoPromedio,
            this.textBox10,
            this.textBox11,
            this.textBox12,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.line4,
            this.txtMargen,
            this.txtPorcentajeCartera,
            this.txtPorcentajeNotas,
            this.txtClientesAsignados,
            this.txtClientesActivos,
            this.txtClientesNuevos,
            this.txtImporteNotas,
            this.txtImporteCartera});
			this.groupFooterVendedor.Height = 2.239583F;
			this.groupFooterVendedor.Name = "groupFooterVendedor";
			this.groupFooterVendedor.Format += new System.EventHandler(this.groupFooterVendedor_Format);
			// 
			// line1
			// 
			this.line1.Height = 0F;
			this.line1.Left = 2.384186E-07F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.02F;
			this.line1.Width = 3.216F;
			this.line1.X1 = 3.216F;
			this.line1.X2 = 2.384186E-07F;
			this.line1.Y1 = 0.02F;
			this.line1.Y2 = 0.02F;
			// 
			// line2
			// 
			this.line2.Height = 0F;
			this.line2.Left = 2.384186E-07F;
			this.line2.LineWeight = 1F;
			this.line2.Name = "line2";
			this.line2.Top = 0.04F;
			this.line2.Width = 3.216F;
			this.line2.X1 = 3.216F;
			this.line2.X2 = 2.384186E-07F;
			this.line2.Y1 = 0.04F;
			this.line2.Y2 = 0.04F;
			// 
			// textBox4
			// 
			this.textBox4.CanShrink = true;
			this.textBox4.DataField = "Subtotal";
			this.textBox4.Height = 0.125F;
			this.textBox4.Left = 2.076F;
			this.textBox4.Name = "textBox4";
			this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox4.SummaryGroup = "groupVendedor";
			this.textBox4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox4.Text = null;
			this.textBox4.Top = 0.07F;
			this.textBox4.Width = 1.14F;
			// 
			// textBox6
			// 
			this.textBox6.CanShrink = true;
			this.textBox6.Height = 0.125F;
			this.textBox6.Left = 0F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
			this.textBox6.Text = "Total:";
			this.textBox6.Top = 0.07F;
			this.textBox6.Width = 0.978F;
			// 
			// textBox7
			// 
			this.textBox7.CanShrink = true;
			this.textBox7.Height = 0.125F;
			this.textBox7.Left = 4.503F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
			this.textBox7.Text = "Ventas dadas en KG";
			this.textBox7.Top = 0.07F;
			this.textBox7.Width = 1.186F;
			// 
			// textBox8
			// 
			this.textBox8.CanShrink = true;
			this.textBox8.Height = 0.125F;
			this.textBox8.Left = 5.815F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
			this.textBox8.Text = "Cantidad en KG";
			this.textBox8.Top = 0.07F;
			this.textBox8.Width = 1.186F;
			// 
			// txtVentas
			// 
			this.txtVentas.CanShrink = true;
			this.txtVentas.Height = 0.125F;
			this.txtVentas.Left = 4.503F;
			this.txtVentas.Name = "txtVentas";
			this.txtVentas.OutputFormat = resources.GetString("txtVentas.OutputFormat");
			this.txtVentas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtVentas.Text = null;
			this.txtVentas.Top = 0.225F;
			this.txtVentas.Width = 1.186F;
			// 
			// txtKilos
			// 
			this.txtKilos.CanShrink = true;
			this.txtKilos.Height = 0.125F;
			this.txtKilos.Left = 5.815F;
			this.txtKilos.Name = "txtKilos";
			this.txtKilos.OutputFormat = resources.GetString("txtKilos.OutputFormat");
			this.txtKilos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtKilos.Text = null;
			this.txtKilos.Top = 0.225F;
			this.txtKilos.Width = 1.186F;
			// 
			// shape1
			// 
			this.shape1.Height = 0.3958333F;
			this.shape1.Left = 4.5F;
			this.shape1.Name = "shape1";
			this.shape1.RoundingRadius = 9.999999F;
			this.shape1.Top = 0.4583333F;
			this.shape1.Width = 2.625F;
			// 
			// textBox9
			// 
			this.textBox9.CanShrink = true;
			this.textBox9.Height = 0.125F;
			this.textBox9.Left = 4.597F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox9.Text = "P.P X KG:";
			this.textBox9.Top = 0.591F;
			this.textBox9.Width = 1.092F;
			// 
			// txtPesoPromedio
			// 
			this.txtPesoPromedio.CanShrink = true;
			this.txtPesoPromedio.Height = 0.125F;
			this.txtPesoPromedio.Left = 5.815F;
			this.txtPesoPromedio.Name = "txtPesoPromedio";
			this.txtPesoPromedio.OutputFormat = resources.GetString("txtPesoPromedio.OutputFormat");
			this.txtPesoPromedio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtPesoPromedio.Text = null;
			this.txtPesoPromedio.Top = 0.591F;
			this.txtPesoPromedio.Width = 1.186F;
			// 
			// textBox10
			// 
			this.textBox10.CanShrink = true;
			this.textBox10.Height = 0.125F;
			this.textBox10.Left = 0F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox10.Text = "% Margen de utilidad";
			this.textBox10.Top = 0.581F;
			this.textBox10.Width = 1.441F;
			// 
			// textBox11
			// 
			this.textBox11.CanShrink = true;
			this.textBox11.Height = 0.125F;
			this.textBox11.Left = 0F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox11.Text = "% Cartera CXC";
			this.textBox11.Top = 0.729F;
			this.textBox11.Width = 1.441F;
			// 
			// textBox12
			// 
			this.textBox12.CanShrink = true;
			this.textBox12.Height = 0.125F;
			this.textBox12.Left = 0F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox12.Text = "% Dev y Descuentos";
			this.textBox12.Top = 0.874F;
			this.textBox12.Width = 1.441F;
			// 
			// textBox13
			// 
			this.textBox13.CanShrink = true;
			this.textBox13.Height = 0.125F;
			this.textBox13.Left = 0F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox13.Text = "Cartera de Clientes";
			this.textBox13.Top = 1.019F;
			this.textBox13.Width = 1.441F;
			// 
			// textBox14
			// 
			this.textBox14.CanShrink = true;
			this.textBox14.Height = 0.125F;
			this.textBox14.Left = 0F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox14.Text = "Clientes activos";
			this.textBox14.Top = 1.164F;
			this.textBox14.Width = 1.441F;
			// 
			// textBox15
			// 
			this.textBox15.CanShrink = true;
			this.textBox15.Height = 0.125F;
			this.textBox15.Left = 0F;
			this.textBox15.Name = "textBox15";
			this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox15.Text = "Clientes nuevos";
			this.textBox15.Top = 1.309F;
			this.textBox15.Width = 1.441F;
			// 
			// line4
			// 
			this.line4.Height = 0F;
			this.line4.Left = 2.384186E-07F;
			this.line4.LineWeight = 1F;
			this.line4.Name = "line4";
			this.line4.Top = 1.454F;
			this.line4.Width = 3.216F;
			this.line4.X1 = 3.216F;
			this.line4.X2 = 2.384186E-07F;
			this.line4.Y1 = 1.454F;
			this.line4.Y2 = 1.454F;
			// 
			// txtMargen
			// 
			this.txtMargen.CanShrink = true;
			this.txtMargen.Height = 0.125F;
			this.txtMargen.Left = 1.461F;
			this.txtMargen.Name = "txtMargen";
			this.txtMargen.OutputFormat = resources.GetString("txtMargen.OutputFormat");
			this.txtMargen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtMargen.Text = null;
			this.txtMargen.Top = 0.581F;
			this.txtMargen.Width = 0.5949999F;
			// 
			// txtPorcentajeCartera
			// 
			this.txtPorcentajeCartera.CanShrink = true;
			this.txtPorcentajeCartera.Height = 0.125F;
			this.txtPorcentajeCartera.Left = 1.461F;
			this.txtPorcentajeCartera.Name = "txtPorcentajeCartera";
			this.txtPorcentajeCartera.OutputFormat = resources.GetString("txtPorcentajeCartera.OutputFormat");
			this.txtPorcentajeCartera.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtPorcentajeCartera.Text = null;
			this.txtPorcentajeCartera.Top = 0.729F;
			this.txtPorcentajeCartera.Width = 0.5949999F;
			// 
			// txtPorcentajeNotas
			// 
			this.txtPorcentajeNotas.CanShrink = true;
			this.txtPorcentajeNotas.Height = 0.125F;
			this.txtPorcentajeNotas.Left = 1.461F;
			this.txtPorcentajeNotas.Name = "txtPorcentajeNotas";
			this.txtPorcentajeNotas.OutputFormat = resources.GetString("txtPorcentajeNotas.OutputFormat");
			this.txtPorcentajeNotas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtPorcentajeNotas.Text = null;
			this.txtPorcentajeNotas.Top = 0.874F;
			this.txtPorcentajeNotas.Width = 0.5949999F;
			// 
			// txtClientesAsignados
			// 
			this.txtClientesAsignados.CanShrink = true;
			this.txtClientesAsignados.Height = 0.125F;
			this.txtClientesAsignados.Left = 1.461F;
			this.txtClientesAsignados.Name = "txtClientesAsignados";
			this.txtClientesAsignados.OutputFormat = resources.GetString("txtClientesAsignados.OutputFormat");
			this.txtClientesAsignados.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtClientesAsignados.Text = null;
			this.txtClientesAsignados.Top = 1.019F;
			this.txtClientesAsignados.Width = 0.5949999F;
			// 
			// txtClientesActivos
			// 
			this.txtClientesActivos.CanShrink = true;
			this.txtClientesActivos.Height = 0.125F;
			this.txtClientesActivos.Left = 1.461F;
			this.txtClientesActivos.Name = "txtClientesActivos";
			this.txtClientesActivos.OutputFormat = resources.GetString("txtClientesActivos.OutputFormat");
			this.txtClientesActivos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtClientesActivos.Text = null;
			this.txtClientesActivos.Top = 1.164F;
			this.txtClientesActivos.Width = 0.5949999F;
			// 
			// txtClientesNuevos
			// 
			this.txtClientesNuevos.CanShrink = true;
			this.txtClientesNuevos.Height = 0.125F;
			this.txtClientesNuevos.Left = 1.461F;
			this.txtClientesNuevos.Name = "txtClientesNuevos";
			this.txtClientesNuevos.OutputFormat = resources.GetString("txtClientesNuevos.OutputFormat");
			this.txtClientesNuevos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtClientesNuevos.Text = null;
			this.txtClientesNuevos.Top = 1.309F;
			this.txtClientesNuevos.Width = 0.5949999F;
			// 
			// txtImporteNotas
			// 
			this.txtImporteNotas.CanShrink = true;
			this.txtImporteNotas.Height = 0.125F;
			this.txtImporteNotas.Left = 2.076F;
			this.txtImporteNotas.Name = "txtImporteNotas";
			this.txtImporteNotas.OutputFormat = resources.GetString("txtImporteNotas.OutputFormat");
			this.txtImporteNotas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtImporteNotas.Text = null;
			this.txtImporteNotas.Top = 0.874F;
			this.txtImporteNotas.Width = 1.14F;
			// 
			// txtImporteCartera
			// 
			this.txtImporteCartera.CanShrink = true;
			this.txtImporteCartera.Height = 0.125F;
			this.txtImporteCartera.Left = 2.076F;
			this.txtImporteCartera.Name = "txtImporteCartera";
			this.txtImporteCartera.OutputFormat = resources.GetString("txtImporteCartera.OutputFormat");
			this.txtImporteCartera.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtImporteCartera.Text = null;
			this.txtImporteCartera.Top = 0.729F;
			this.txtImporteCartera.Width = 1.14F;
			// 
			// textBox19
			// 
			this.textBox19.CanShrink = true;
			this.textBox19.Height = 0.16F;
			this.textBox19.Left = 2.076F;
			this.textBox19.Name = "textBox19";
			this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox19.Text = "Ventas";
			this.textBox19.Top = 0F;
			this.textBox19.Width = 1.14F;
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.Height = 0.16F;
			this.textBox1.Left = 3.275F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox1.Text = "Kilos";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 1.228F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox19,
            this.line3});
			this.groupHeader1.Height = 0.1979167F;
			this.groupHeader1.Name = "groupHeader1";
			// 
			// line3
			// 
			this.line3.Height = 0F;
			this.line3.Left = 2.384186E-07F;
			this.line3.LineWeight = 3F;
			this.line3.Name = "line3";
			this.line3.Top = 0.19F;
			this.line3.Width = 8.542001F;
			this.line3.X1 = 8.542001F;
			this.line3.X2 = 2.384186E-07F;
			this.line3.Y1 = 0.19F;
			this.line3.Y2 = 0.19F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Height = 0F;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// rptResumenVentasVendedor
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.5625F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupVendedor);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.groupFooterVendedor);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fon" +
            "t-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: " +
            "italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.txtClienteClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox119)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox120)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVentas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtKilos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPesoPromedio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMargen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeCartera)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeNotas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClientesAsignados)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClientesActivos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClientesNuevos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteNotas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteCartera)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
        public rptResumenVentasVendedor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fires while the salesperson footer is being formatted. It writes footer text boxes
        /// directly instead of binding them to data fields. Every sum here runs over the full
        /// DataSource list, not only the current group's rows.
        /// </summary>
        private void groupFooterVendedor_Format(object sender, EventArgs e)
        {
            // Only rows with AcumulaTotales set feed the sales and kilos totals and supply the
            // portfolio and client figures below.
            IList<ResumenVentaVendedor> lstDevoluciones = ((IList<ResumenVentaVendedor>)this.DataSource).Where(P => P.AcumulaTotales == true).Cast<ResumenVentaVendedor>().ToList();
            IList<ResumenVentaVendedor> lstKilosVentas = ((IList<ResumenVentaVendedor>)this.DataSource).Where(P => P.Kilos != 0).Cast<ResumenVentaVendedor>().ToList();
            decimal TotalDevoluciones = 0;
            decimal TotalKilos = 0;
            decimal TotalPesoPromedioKilos = 0;
            decimal PorcentajeDev = 0;
            decimal PorcentajeMargen = 0;

            // The sum over every row, flagged or not, is kept separately because it is the
            // denominator of the notes percentage.
            decimal subtotal = ((IList<ResumenVentaVendedor>)this.DataSource).Sum(P => P.Subtotal);
            TotalDevoluciones = lstDevoluciones.Sum(P => P.Subtotal);
            TotalKilos = lstDevoluciones.Sum(P => P.Kilos);

            txtVentas.Text = TotalDevoluciones.ToString("#,##0.00");
            txtKilos.Text = TotalKilos.ToString("#,##0.00");

            decimal Utilidad = ((IList<ResumenVentaVendedor>)this.DataSource).Sum(P => P.Utilidad);
            decimal Costo = ((IList<ResumenVentaVendedor>)this.DataSource).Sum(P => P.Costo);

            // The margin is profit over cost, left at 0 unless profit is positive and cost is
            // nonzero. For example, 250 / 1000 * 100 gives 25.00.
            if (Utilidad > 0 && Costo != 0) {
                PorcentajeMargen = Math.Round((Utilidad/Costo)*100, 2);
            }

            // The average price per kilo is sales over kilos. For example, 12,500 / 500 gives
            // 25.00. When the flagged kilos total 0 or less, the text box keeps whatever it held.
            if (TotalKilos > 0)
            {
                TotalPesoPromedioKilos = Math.Round(TotalDevoluciones / TotalKilos, 2);
                txtPesoPromedio.Text = TotalPesoPromedioKilos.ToString("#,##0.00");
            }

            // The portfolio, client and notes figures come from the first flagged row only. With
            // no flagged rows, those boxes and the margin are not written at all.
            if (lstDevoluciones.Count > 0)
            {
                txtImporteCartera.Text = lstDevoluciones[0].ImporteCartera.ToString("#,##0.00");
                txtPorcentajeCartera.Text = lstDevoluciones[0].PorcentajeCartera.ToString("0.00") + "%";
                // The "#,##" format turns a zero count into an empty string, so a count of 0 shows
                // as a blank.
                txtClientesAsignados.Text = lstDevoluciones[0].ClientesAsignados.ToString("#,##");
                txtClientesActivos.Text = lstDevoluciones[0].ClientesActivos.ToString("#,##");
                txtClientesNuevos.Text = lstDevoluciones[0].ClientesNuevos.ToString("#,##");

                txtImporteNotas.Text = lstDevoluciones[0].ImporteNotas.ToString("#,##0.00");

                txtMargen.Text = PorcentajeMargen.ToString("0.00") + "%";

                // The notes percentage is notes over the all-rows subtotal. For example, 300 /
                // 6000 * 100 gives 5.00. Otherwise it stays 0 and prints as 0.00%.
                if (lstDevoluciones[0].ImporteNotas != 0 && subtotal != 0)
                {
                    PorcentajeDev = Math.Round((lstDevoluciones[0].ImporteNotas / subtotal) * 100, 2);
                }

                txtPorcentajeNotas.Text = PorcentajeDev.ToString("0.00") + "%";
            }

        }
    }
}
