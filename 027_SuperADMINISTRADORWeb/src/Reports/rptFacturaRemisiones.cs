/*
 * Builds a printable report that shows, for a client and branch, the delivered and pending lines
 * of one document, each with quantity, subtotal, tax and total rows. InitializeComponent lays out
 * fixed sections grouped by client key and then by series-folio. The constructor records the
 * document mode. Each time the client group formats, groupEncabezados_Format reads the first
 * record of the data source. It attaches the two subreports, writes the summed totals into the
 * text boxes, and hides the total captions and dashed lines for a list that is null or empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public class rptFacturaRemisiones : DataDynamics.ActiveReports.ActiveReport
    {
        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private GroupHeader groupEncabezados;
        private GroupFooter groupFooterEncabezados;
        private TextBox textBox62;
        private TextBox txt_direccion;
        private TextBox textBox1;
        private GroupHeader groupRemisiones;
        private GroupFooter groupFooterRemisiones;
        private Line line1;
        private TextBox textBox2;
        private Shape shape1;
        private TextBox textBox3;
        private SubReport subRptEntregado;
        private SubReport subRptPendiente;
        private TextBox txtEntregado;
        private string _nombrePadre;
        private string _nombreHijo;
        private TextBox txtCantidadEtregada;
        private TextBox txtSubtotalEnt;
        private TextBox txtIvaEnt;
        private TextBox txtTotalEnt;
        private Line line2;
        private Line line3;
        private TextBox textBox5;
        private TextBox txtCantidadPend;
        private TextBox txtSubtotalPend;
        private TextBox txtIvaPend;
        private TextBox txtTotalPend;
        private Line line4;
        private TextBox textBox9;
        private Line line5;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Places the section headers in the order client group, remission group, detail, so client
        /// data prints above the remission block. Detail and page sections have zero height, so
        /// each visible line comes from the group headers and the subreports attached to them.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptFacturaRemisiones));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEncabezados = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox62 = new DataDynamics.ActiveReports.TextBox();
            this.txt_direccion = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.shape1 = new DataDynamics.ActiveReports.Shape();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEncabezados = new DataDynamics.ActiveReports.GroupFooter();
            this.groupRemisiones = new DataDynamics.ActiveReports.GroupHeader();
            this.subRptEntregado = new DataDynamics.ActiveReports.SubReport();
            this.subRptPendiente = new DataDynamics.ActiveReports.SubReport();
            this.txtEntregado = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadEtregada = new DataDynamics.ActiveReports.TextBox();
            this.txtSubtotalEnt = new DataDynamics.ActiveReports.TextBox();
            this.txtIvaEnt = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalEnt = new DataDynamics.ActiveReports.TextBox();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadPend = new DataDynamics.ActiveReports.TextBox();
            this.txtSubtotalPend = new DataDynamics.ActiveReports.TextBox();
            this.txtIvaPend = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalPend = new DataDynamics.ActiveReports.TextBox();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterRemisiones = new DataDynamics.ActiveReports.GroupFooter();
            this.line5 = new DataDynamics.ActiveReports.Line();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_direccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntregado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEtregada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalEnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIvaEnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalPend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIvaPend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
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
            // groupEncabezados
            // 
            this.groupEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox62,
            this.txt_direccion,
            this.textBox1,
            this.shape1,
            this.textBox3});
            this.groupEncabezados.DataField = "ClienteClave";
            this.groupEncabezados.Height = 0.9483334F;
            this.groupEncabezados.Name = "groupEncabezados";
            this.groupEncabezados.Format += new System.EventHandler(this.groupEncabezados_Format);
            // 
            // textBox62
            // 
            this.textBox62.CanShrink = true;
            this.textBox62.CharacterSpacing = 2F;
            this.textBox62.Height = 0.14F;
            this.textBox62.Left = 0F;
            this.textBox62.Name = "textBox62";
            this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox62.Text = "Cliente";
            this.textBox62.Top = 0.183F;
            this.textBox62.Width = 8.197001F;
            // 
            // txt_direccion
            // 
            this.txt_direccion.CanGrow = false;
            this.txt_direccion.DataField = "Cliente.Direccion.DireccionFormatoReporte";
            this.txt_direccion.Height = 0.381F;
            this.txt_direccion.Left = 0F;
            this.txt_direccion.MultiLine = false;
            this.txt_direccion.Name = "txt_direccion";
            this.txt_direccion.OutputFormat = resources.GetString("txt_direccion.OutputFormat");
            this.txt_direccion.Style = "font-family: Arial; font-size: 8pt; white-space: nowrap; ddo-char-set: 1";
            this.txt_direccion.Text = null;
            this.txt_direccion.Top = 0.5460007F;
            this.txt_direccion.Width = 8.197001F;
            // 
            // textBox1
            // 
            this.textBox1.CanGrow = false;
            this.textBox1.DataField = "Cliente.Nombre";
            this.textBox1.Height = 0.183F;
            this.textBox1.Left = 0F;
            this.textBox1.MultiLine = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: nowrap; ddo-c" +
                "har-set: 1";
            this.textBox1.Text = "Empresa Ejemplo S.A.";
            this.textBox1.Top = 0.3430002F;
            this.textBox1.Width = 8.197F;
            // 
            // shape1
            // 
            this.shape1.Height = 0.16F;
            this.shape1.Left = 0F;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = 9.999999F;
            this.shape1.Top = 0.183F;
            this.shape1.Width = 8.195F;
            // 
            // textBox3
            // 
            this.textBox3.CanGrow = false;
            this.textBox3.DataField = "=\"Sucursal: \" + NombreSucursal";
            this.textBox3.Height = 0.183F;
            this.textBox3.Left = 0F;
            this.textBox3.MultiLine = false;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: nowrap; ddo-" +
                "char-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = -2.980232E-08F;
            this.textBox3.Width = 8.197F;
            // 
            // groupFooterEncabezados
            // 
            this.groupFooterEncabezados.Height = 0F;
            this.groupFooterEncabezados.Name = "groupFooterEncabezados";
            // 
            // groupRemisiones
            // 
            this.groupRemisiones.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subRptEntregado,
            this.subRptPendiente,
            this.txtEntregado,
            this.line1,
            this.textBox2,
            this.txtCantidadEtregada,
            this.txtSubtotalEnt,
            this.txtIvaEnt,
            this.txtTotalEnt,
            this.line2,
            this.line3,
            this.textBox5,
            this.txtCantidadPend,
            this.txtSubtotalPend,
            this.txtIvaPend,
            this.txtTotalPend,
            this.line4,
            this.textBox9,
            this.line5});
            this.groupRemisiones.DataField = "SerieFolio";
            this.groupRemisiones.Height = 1.521416F;
            this.groupRemisiones.Name = "groupRemisiones";
            // 
            // subRptEntregado
            // 
            this.subRptEntregado.CloseBorder = false;
            this.subRptEntregado.Height = 0.323F;
            this.subRptEntregado.Left = 0F;
            this.subRptEntregado.Name = "subRptEntregado";
            this.subRptEntregado.Report = null;
            this.subRptEntregado.ReportName = "subRptEntregado";
            this.subRptEntregado.Top = 0.1700001F;
            this.subRptEntregado.Width = 8.197F;
            // 
            // subRptPendiente
            // 
            this.subRptPendiente.CloseBorder = false;
            this.subRptPendiente.Height = 0.323F;
            this.subRptPendiente.Left = 0F;
            this.subRptPendiente.Name = "subRptPendiente";
            this.subRptPendiente.Report = null;
            this.subRptPendiente.ReportName = "subRptPendiente";
            this.subRptPendiente.Top = 0.753F;
            this.subRptPendiente.Visible = false;
            this.subRptPendiente.Width = 8.197F;
            // 
            // txtEntregado
            // 
            this.txtEntregado.CanShrink = true;
            this.txtEntregado.Height = 0.14F;
            this.txtEntregado.Left = 0F;
            this.txtEntregado.Name = "txtEntregado";
            this.txtEntregado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.txtEntregado.Text = "ENTREGADO";
            this.txtEntregado.Top = 0F;
            this.txtEntregado.Width = 8.197F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 0F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 1.318F;
            this.line1.Width = 2.541F;
            this.line1.X1 = 0F;
            this.line1.X2 = 2.541F;
            this.line1.Y1 = 1.318F;
            this.line1.Y2 = 1.318F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.DataField = "=\"Elaborado por: \" + UsuarioElabora";
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 0F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox2.Text = null;
            this.textBox2.Top = 1.338F;
            this.textBox2.Width = 2.541F;
            // 
            // txtCantidadEtregada
            // 
            this.txtCantidadEtregada.CanShrink = true;
            this.txtCantidadEtregada.Height = 0.14F;
            this.txtCantidadEtregada.Left = 4.288F;
            this.txtCantidadEtregada.Name = "txtCantidadEtregada";
            this.txtCantidadEtregada.OutputFormat = resources.GetString("txtCantidadEtregada.OutputFormat");
            this.txtCantidadEtregada.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: right; tex" +
                "t-decoration: none; ddo-char-set: 0";
            this.txtCantidadEtregada.Text = null;
            this.txtCantidadEtregada.Top = 0.613F;
            this.txtCantidadEtregada.Width = 1.03F;
            // 
            // txtSubtotalEnt
            // 
            this.txtSubtotalEnt.CanShrink = true;
            this.txtSubtotalEnt.Height = 0.14F;
            this.txtSubtotalEnt.Left = 5.348F;
            this.txtSubtotalEnt.Name = "txtSubtotalEnt";
            this.txtSubtotalEnt.OutputFormat = resources.GetString("txtSubtotalEnt.OutputFormat");
            this.txtSubtotalEnt.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: right; tex" +
                "t-decoration: none; ddo-char-set: 1";
            this.txtSubtotalEnt.Text = null;
            this.txtSubtotalEnt.Top = 0.613F;
            this.txtSubtotalEnt.Width = 0.9360006F;
            // 
            // txtIvaEnt
            // 
            this.txtIvaEnt.CanShrink = true;
            this.txtIvaEnt.Height = 0.14F;
            this.txtIvaEnt.Left = 6.304F;
            this.txtIvaEnt.Name = "txtIvaEnt";
            this.txtIvaEnt.OutputFormat = resources.GetString("txtIvaEnt.OutputFormat");
            this.txtIvaEnt.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: right; tex" +
                "t-decoration: none; ddo-char-set: 1";
            this.txtIvaEnt.Text = null;
            this.txtIvaEnt.Top = 0.613F;
            this.txtIvaEnt.Width = 0.9360006F;
            // 
            // txtTotalEnt
            // 
            this.txtTotalEnt.CanShrink = true;
            this.txtTotalEnt.Height = 0.14F;
            this.txtTotalEnt.Left = 7.25F;
            this.txtTotalEnt.Name = "txtTotalEnt";
            this.txtTotalEnt.OutputFormat = resources.GetString("txtTotalEnt.OutputFormat");
            this.txtTotalEnt.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: right; tex" +
                "t-decoration: none; ddo-char-set: 1";
            this.txtTotalEnt.Text = null;
            this.txtTotalEnt.Top = 0.613F;
            this.txtTotalEnt.Width = 0.9360006F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 4.29F;
            this.line2.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.576F;
            this.line2.Width = 3.908092F;
            this.line2.X1 = 4.29F;
            this.line2.X2 = 8.198092F;
            this.line2.Y1 = 0.576F;
            this.line2.Y2 = 0.576F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 4.29F;
            this.line3.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.6060001F;
            this.line3.Width = 3.908092F;
            this.line3.X1 = 4.29F;
            this.line3.X2 = 8.198092F;
            this.line3.Y1 = 0.6060001F;
            this.line3.Y2 = 0.6060001F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.15F;
            this.textBox5.Left = 2.765F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: right; tex" +
                "t-decoration: none; ddo-char-set: 1";
            this.textBox5.Text = "Total General Entregado:";
            this.textBox5.Top = 0.6060001F;
            this.textBox5.Width = 1.416F;
            // 
            // txtCantidadPend
            // 
            this.txtCantidadPend.CanShrink = true;
            this.txtCantidadPend.Height = 0.14F;
            this.txtCantidadPend.Left = 4.288F;
            this.txtCantidadPend.Name = "txtCantidadPend";
            this.txtCantidadPend.OutputFormat = resources.GetString("txtCantidadPend.OutputFormat");
            this.txtCantidadPend.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: right; tex" +
                "t-decoration: none; ddo-char-set: 0";
            this.txtCantidadPend.Text = null;
            this.txtCantidadPend.Top = 1.166F;
            this.txtCantidadPend.Width = 1.03F;
            // 
            // txtSubtotalPend
            // 
            this.txtSubtotalPend.CanShrink = true;
            this.txtSubtotalPend.Height = 0.14F;
            this.txtSubtotalPend.Left = 5.348F;
            this.txtSubtotalPend.Name = "txtSubtotalPend";
            this.txtSubtotalPend.OutputFormat = resources.GetString("txtSubtotalPend.OutputFormat");
            this.txtSubtotalPend.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: right; tex" +
                "t-decoration: none; ddo-char-set: 1";
            this.txtSubtotalPend.Text = null;
            this.txtSubtotalPend.Top = 1.166F;
            this.txtSubtotalPend.Width = 0.9360006F;
            // 
            // txtIvaPend
            // 
            this.txtIvaPend.CanShrink = true;
            this.txtIvaPend.Height = 0.14F;
            this.txtIvaPend.Left = 6.304015F;
            this.txtIvaPend.Name = "txtIvaPend";
            this.txtIvaPend.OutputFormat = resources.GetString("txtIvaPend.OutputFormat");
            this.txtIvaPend.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: right; tex" +
                "t-decoration: none; ddo-char-set: 1";
            this.txtIvaPend.Text = null;
            this.txtIvaPend.Top = 1.166F;
            this.txtIvaPend.Width = 0.9360006F;
            // 
            // txtTotalPend
            // 
            this.txtTotalPend.CanShrink = true;
            this.txtTotalPend.Height = 0.14F;
            this.txtTotalPend.Left = 7.250026F;
            this.txtTotalPend.Name = "txtTotalPend";
            this.txtTotalPend.OutputFormat = resources.GetString("txtTotalPend.OutputFormat");
            this.txtTotalPend.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: right; tex" +
                "t-decoration: none; ddo-char-set: 1";
            this.txtTotalPend.Text = null;
            this.txtTotalPend.Top = 1.166F;
            this.txtTotalPend.Width = 0.9360006F;
            // 
            // line4
            // 
            this.line4.Height = 0F;
            this.line4.Left = 4.290001F;
            this.line4.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 1.159F;
            this.line4.Width = 3.908115F;
            this.line4.X1 = 4.290001F;
            this.line4.X2 = 8.198116F;
            this.line4.Y1 = 1.159F;
            this.line4.Y2 = 1.159F;
            // 
            // textBox9
            // 
            this.textBox9.CanShrink = true;
            this.textBox9.Height = 0.15F;
            this.textBox9.Left = 2.765025F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: right; tex" +
                "t-decoration: none; ddo-char-set: 1";
            this.textBox9.Text = "Total General Pendiente:";
            this.textBox9.Top = 1.159F;
            this.textBox9.Width = 1.416F;
            // 
            // groupFooterRemisiones
            // 
            this.groupFooterRemisiones.Height = 0F;
            this.groupFooterRemisiones.Name = "groupFooterRemisiones";
            // 
            // line5
            // 
            this.line5.Height = 0F;
            this.line5.Left = 4.29F;
            this.line5.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 1.121F;
            this.line5.Width = 3.908115F;
            this.line5.X1 = 4.29F;
            this.line5.X2 = 8.198115F;
            this.line5.Y1 = 1.121F;
            this.line5.Y2 = 1.121F;
            // 
            // rptFacturaRemisiones
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.217F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEncabezados);
            this.Sections.Add(this.groupRemisiones);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterRemisiones);
            this.Sections.Add(this.groupFooterEncabezados);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptFacturaRemisiones_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_direccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntregado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEtregada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalEnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIvaEnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalPend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIvaPend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        /// <summary>
        /// Passed to the delivered subreport. True selects the "FACTURA"/"REMISIONES" wording and
        /// false selects "PEDIDO"/"FACTURAS".
        /// </summary>
        private bool _esFactura = true;

        public rptFacturaRemisiones(bool esFactura)
        {
            InitializeComponent();

            _esFactura = esFactura;
        }

        private void rptFacturaRemisiones_FetchData(object sender, ActiveReport.FetchEventArgs eArgs)
        {
        }

        private void groupEncabezados_Format(object sender, EventArgs e)
        {
            // The data source must be an IList<PendienteEntregar>, or this cast throws. With an
            // empty list nothing below runs, so every total box keeps its null text.
            IList<PendienteEntregar> sourceDet = (IList <PendienteEntregar>)this.DataSource;

            decimal cant = 0;
            decimal subtot = 0;
            decimal iva = 0;
            decimal tot = 0;
            // Only the first record feeds both subreports and all totals, whatever the group key.
            if (sourceDet.Count > 0)
            {
                subRptEntregadoFactura subRptFacturasInf = new subRptEntregadoFactura(_esFactura);

                subRptFacturasInf.DataSource = sourceDet[0].Entregado;

                if (sourceDet[0].Entregado != null)
                {
                    if (sourceDet[0].Entregado.Count() > 0)
                    {
                        // These casts need the collection to be a List<PendienteEntregarDetalle>.
                        // As an example, line totals of 1000.00 and 234.50 give 1234.5, which the
                        // format below prints as "1,234.50" with separators that follow the
                        // current culture.
                        cant = ((List<PendienteEntregarDetalle>)subRptFacturasInf.DataSource).Sum(pp => pp.Entregado);
                        subtot = ((List<PendienteEntregarDetalle>)subRptFacturasInf.DataSource).Sum(pp => pp.SubTotal);
                        iva = ((List<PendienteEntregarDetalle>)subRptFacturasInf.DataSource).Sum(pp => pp.Iva);
                        tot = ((List<PendienteEntregarDetalle>)subRptFacturasInf.DataSource).Sum(pp => pp.Total);

                        txtCantidadEtregada.Text = cant.ToString("#,##0.00");
                        txtSubtotalEnt.Text = subtot.ToString("#,##0.00");
                        txtIvaEnt.Text = iva.ToString("#,##0.00");
                        txtTotalEnt.Text = tot.ToString("#,##0.00");
                    }
                    else
                    {
                        // With no delivered lines, the caption and both dashed rules are hidden.
                        // The four amount boxes stay empty.
                        textBox5.Visible = false;
                        line2.Visible = false;
                        line3.Visible = false;
                    }
                }
                else
                {
                    textBox5.Visible = false;
                    line2.Visible = false;
                    line3.Visible = false;
                }

                // The subreport is attached even when its source is null or empty. The branches
                // below decide whether it shows.
                subRptEntregado.Report = subRptFacturasInf;

                if (sourceDet[0].Entregado != null)
                {
                    if (sourceDet[0].Entregado.Count == 0)
                    {
                        // An empty list replaces the heading with a not-found message and hides
                        // the subreport. A null list leaves the design-time "ENTREGADO" text.
                        txtEntregado.Text = string.Format("NO SE ENCONTRARON {0}", _esFactura ? "REMISIONES" : "FACTURAS");
                        subRptEntregado.Visible = false;
                    }
                    else
                    {
                        // The data's own document name, when present, overrides the mode default.
                        // For example, with mode true, no name and folio "A-12", the heading is
                        // "ENTREGADO FACTURA: A-12".
                        string ComprobanteNombre = _esFactura ? "FACTURA" : "PEDIDO";

                        if (sourceDet[0].ComprobanteNombre != null)
                        {
                            ComprobanteNombre = sourceDet[0].ComprobanteNombre;
                        }

                        txtEntregado.Text = string.Format("ENTREGADO {0}: {1}", ComprobanteNombre, sourceDet[0].SerieFolio);
                    }
                }


                cant = 0;
                subtot = 0;
                iva = 0;
                tot = 0;

                subRptPendienteFactura subRptFacturasInf2 = new subRptPendienteFactura();
                subRptFacturasInf2.DataSource = sourceDet[0].Pendiente;

                // The pending subreport control is hidden at design time, and nothing in this
                // method sets it visible.
                subRptPendiente.Report = subRptFacturasInf2;

                if (sourceDet[0].Pendiente != null)
                {
                    if (sourceDet[0].Pendiente.Count() > 0)
                    {
                        cant = ((List<PendienteEntregarDetalle>)subRptFacturasInf2.DataSource).Sum(pp => pp.Entregado);
                        subtot = ((List<PendienteEntregarDetalle>)subRptFacturasInf2.DataSource).Sum(pp => pp.SubTotal);
                        iva = ((List<PendienteEntregarDetalle>)subRptFacturasInf2.DataSource).Sum(pp => pp.Iva);
                        tot = ((List<PendienteEntregarDetalle>)subRptFacturasInf2.DataSource).Sum(pp => pp.Total);

                        txtCantidadPend.Text = cant.ToString("#,##0.00");
                        txtSubtotalPend.Text = subtot.ToString("#,##0.00");
                        txtIvaPend.Text = iva.ToString("#,##0.00");
                        txtTotalPend.Text = tot.ToString("#,##0.00");
                    }
                    else
                    {
                        // These hide the pending caption and its two dashed rules, the same way
                        // the delivered block does.
                        textBox9.Visible = false;
                        line5.Visible = false;
                        line4.Visible = false;
                    }
                }
                else
                {
                    textBox9.Visible = false;
                    line5.Visible = false;
                    line4.Visible = false;
                }
            }
        }
    }
}
