/*
 * Lays out an ActiveReports listing of transfer rows, each showing category, two branches,
 * quantity and amount, nested into groups by company, branch and category. Each group footer
 * prints subtotals of Cantidad and Importe, plus a row count taken by counting SucursalClave that
 * restarts for each group. The constructor runs after the designer setup and can change which
 * branch drives grouping and where page breaks fall. Groups break when the field value changes
 * between consecutive rows, so rows should arrive sorted by company, then the grouping branch,
 * then category.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptTrapasosConsolidadoyDetalleParaPoliza.
	/// </summary>
	public class rptTrapasosConsolidadoyDetalleParaPoliza : ActiveReport
	{
		#region ActiveReports Designer generated code
        private PageHeader pageHeader;private Detail detail;private PageFooter pageFooter;
        private ReportHeader reportHeader1;private ReportFooter reportFooter1;private GroupHeader groupHeaderEtiquetas;private GroupFooter groupFooterEtiquetas;private GroupHeader groupHeaderEmpresa;private GroupFooter groupFooterEmpresa;private GroupHeader groupHeaderSucursalOrigenDestino;private GroupFooter groupFooterSucursalOrigenDestino;private TextBox textBox25;private TextBox textBox23;private TextBox textBox24;private TextBox textBox15;private TextBox labelSucursal;private TextBox textBox2;private TextBox labelSucursalTraspaso;private TextBox textBox5;private TextBox textBox3;private TextBox txtCategoriaNombre;private TextBox txtImporte;private TextBox txtCantidad;
        private TextBox txtCategoriaClave;private TextBox txtSucursalNombre;private TextBox txtSucursalClave;private TextBox txtSucursalNombreTraspaso;private TextBox txtSucursalClaveTraspaso;private TextBox txtImporteEmpresa;private TextBox txtlblRegistrosEmpresa;private TextBox txtCantidadEmpresa;private TextBox txtImporteSucursal;private TextBox txtlblRegistrosSucursal;private TextBox txtCantidadSucursal;private GroupHeader groupHeaderCategoria;private GroupFooter groupFooterCategoria;
        private TextBox txtCountEmpresa;private TextBox txtCountSucursal;private TextBox txtlblRegistrosCategoria;private TextBox txtImporteCategoria;private TextBox txtCantidadCategoria;private TextBox txtCountCategoria;private TextBox txtCategoriaNombreFooter;private TextBox txtCategoriaClaveFooter;
        /// <summary>
        /// Company name and parameters passed to the constructor, kept for the life of the report.
        /// </summary>
        private string _nombreEmpresa;
        private rptListadoTraspasosUT _parametros;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}
        
		// NOTE: The following procedure is required by the ActiveReports Designer
		// It can be modified using the ActiveReports Designer.
		// Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SuperADMINISTRADOR.Web.Reports.rptTrapasosConsolidadoyDetalleParaPoliza));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtCategoriaNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad = new DataDynamics.ActiveReports.TextBox();
            this.txtCategoriaClave = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalClave = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalNombreTraspaso = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalClaveTraspaso = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.groupHeaderEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.labelSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.labelSucursalTraspaso = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.txtImporteEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtlblRegistrosEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtCountEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderSucursalOrigenDestino = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterSucursalOrigenDestino = new DataDynamics.ActiveReports.GroupFooter();
            this.txtImporteSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtlblRegistrosSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtCountSucursal = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderCategoria = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterCategoria = new DataDynamics.ActiveReports.GroupFooter();
            this.txtlblRegistrosCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtCountCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtCategoriaNombreFooter = new DataDynamics.ActiveReports.TextBox();
            this.txtCategoriaClaveFooter = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombreTraspaso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalClaveTraspaso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelSucursalTraspaso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlblRegistrosEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlblRegistrosSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlblRegistrosCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaNombreFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaClaveFooter)).BeginInit();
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
            this.txtCategoriaNombre,
            this.txtImporte,
            this.txtCantidad,
            this.txtCategoriaClave,
            this.txtSucursalNombre,
            this.txtSucursalClave,
            this.txtSucursalNombreTraspaso,
            this.txtSucursalClaveTraspaso});
            this.detail.Height = 0.15F;
            this.detail.Name = "detail";
            // 
            // txtCategoriaNombre
            // 
            this.txtCategoriaNombre.CanShrink = true;
            this.txtCategoriaNombre.DataField = "CategoriaNombre";
            this.txtCategoriaNombre.Height = 0.15F;
            this.txtCategoriaNombre.Left = 0.302F;
            this.txtCategoriaNombre.Name = "txtCategoriaNombre";
            this.txtCategoriaNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.txtCategoriaNombre.Text = null;
            this.txtCategoriaNombre.Top = 0F;
            this.txtCategoriaNombre.Width = 1.6F;
            // 
            // txtImporte
            // 
            this.txtImporte.CanShrink = true;
            this.txtImporte.DataField = "Importe";
            this.txtImporte.Height = 0.15F;
            this.txtImporte.Left = 6.931F;
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
            this.txtImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none; ddo-char-set: 1";
            this.txtImporte.Text = null;
            this.txtImporte.Top = 0F;
            this.txtImporte.Width = 1.205F;
            // 
            // txtCantidad
            // 
            this.txtCantidad.CanShrink = true;
            this.txtCantidad.DataField = "Cantidad";
            this.txtCantidad.Height = 0.15F;
            this.txtCantidad.Left = 5.726F;
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.OutputFormat = resources.GetString("txtCantidad.OutputFormat");
            this.txtCantidad.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none; ddo-char-set: 1";
            this.txtCantidad.Text = null;
            this.txtCantidad.Top = 0F;
            this.txtCantidad.Width = 1.205001F;
            // 
            // txtCategoriaClave
            // 
            this.txtCategoriaClave.CanShrink = true;
            this.txtCategoriaClave.DataField = "CategoriaClave";
            this.txtCategoriaClave.Height = 0.15F;
            this.txtCategoriaClave.Left = 0F;
            this.txtCategoriaClave.Name = "txtCategoriaClave";
            this.txtCategoriaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none; ddo-char-set: 1";
            this.txtCategoriaClave.Text = null;
            this.txtCategoriaClave.Top = 0F;
            this.txtCategoriaClave.Width = 0.302F;
            // 
            // txtSucursalNombre
            // 
            this.txtSucursalNombre.CanShrink = true;
            this.txtSucursalNombre.DataField = "SucursalNombre";
            this.txtSucursalNombre.Height = 0.15F;
            this.txtSucursalNombre.Left = 2.204F;
            this.txtSucursalNombre.Name = "txtSucursalNombre";
            this.txtSucursalNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none; ddo-char-set: 1";
            this.txtSucursalNombre.Text = null;
            this.txtSucursalNombre.Top = 0F;
            this.txtSucursalNombre.Width = 1.6F;
            // 
            // txtSucursalClave
            // 
            this.txtSucursalClave.CanShrink = true;
            this.txtSucursalClave.DataField = "SucursalClave";
            this.txtSucursalClave.Height = 0.15F;
            this.txtSucursalClave.Left = 1.902F;
            this.txtSucursalClave.Name = "txtSucursalClave";
            this.txtSucursalClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none; ddo-char-set: 1";
            this.txtSucursalClave.Text = null;
            this.txtSucursalClave.Top = 0F;
            this.txtSucursalClave.Width = 0.302F;
            // 
            // txtSucursalNombreTraspaso
            // 
            this.txtSucursalNombreTraspaso.CanShrink = true;
            this.txtSucursalNombreTraspaso.DataField = "SucursalNombreTraspaso";
            this.txtSucursalNombreTraspaso.Height = 0.15F;
            this.txtSucursalNombreTraspaso.Left = 4.126F;
            this.txtSucursalNombreTraspaso.Name = "txtSucursalNombreTraspaso";
            this.txtSucursalNombreTraspaso.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none; ddo-char-set: 1";
            this.txtSucursalNombreTraspaso.Text = null;
            this.txtSucursalNombreTraspaso.Top = 0F;
            this.txtSucursalNombreTraspaso.Width = 1.6F;
            // 
            // txtSucursalClaveTraspaso
            // 
            this.txtSucursalClaveTraspaso.CanShrink = true;
            this.txtSucursalClaveTraspaso.DataField = "SucursalClaveTraspaso";
            this.txtSucursalClaveTraspaso.Height = 0.15F;
            this.txtSucursalClaveTraspaso.Left = 3.804001F;
            this.txtSucursalClaveTraspaso.Name = "txtSucursalClaveTraspaso";
            this.txtSucursalClaveTraspaso.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none; ddo-char-set: 1";
            this.txtSucursalClaveTraspaso.Text = null;
            this.txtSucursalClaveTraspaso.Top = 0F;
            this.txtSucursalClaveTraspaso.Width = 0.3020001F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0.25F;
            this.pageFooter.Name = "pageFooter";
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Height = 0.25F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // groupHeaderEtiquetas
            // 
            this.groupHeaderEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox15,
            this.textBox23,
            this.textBox24,
            this.textBox25,
            this.textBox3,
            this.labelSucursal,
            this.textBox2,
            this.labelSucursalTraspaso,
            this.textBox5});
            this.groupHeaderEtiquetas.Height = 0.3479167F;
            this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
            this.groupHeaderEtiquetas.Format += new System.EventHandler(this.groupHeader1_Format);
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.15F;
            this.textBox15.Left = 5.960464E-08F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox15.Text = "Clave";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.3539999F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.15F;
            this.textBox23.Left = 6.931F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox23.Text = "Importe";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 1.205F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.15F;
            this.textBox24.Left = 5.726F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox24.Text = "Cantidad";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 1.205F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.Height = 0.15F;
            this.textBox25.Left = 0.354F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.textBox25.Text = "Categoria Nombre";
            this.textBox25.Top = 0F;
            this.textBox25.Width = 1.548F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.15F;
            this.textBox3.Left = 8.216001F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = ".";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.0439992F;
            // 
            // labelSucursal
            // 
            this.labelSucursal.CanShrink = true;
            this.labelSucursal.Height = 0.15F;
            this.labelSucursal.Left = 2.256F;
            this.labelSucursal.Name = "labelSucursal";
            this.labelSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.labelSucursal.Text = "Sucursal Origen";
            this.labelSucursal.Top = 0F;
            this.labelSucursal.Width = 1.548F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.15F;
            this.textBox2.Left = 1.902F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Clave";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.354F;
            // 
            // labelSucursalTraspaso
            // 
            this.labelSucursalTraspaso.CanShrink = true;
            this.labelSucursalTraspaso.Height = 0.15F;
            this.labelSucursalTraspaso.Left = 4.178F;
            this.labelSucursalTraspaso.Name = "labelSucursalTraspaso";
            this.labelSucursalTraspaso.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.labelSucursalTraspaso.Text = "Sucursal Destino";
            this.labelSucursalTraspaso.Top = 0F;
            this.labelSucursalTraspaso.Width = 1.548F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.15F;
            this.textBox5.Left = 3.804001F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox5.Text = "Clave";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.3739991F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Height = 0.25F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.DataField = "EmpresaClave";
            this.groupHeaderEmpresa.Height = 0F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtImporteEmpresa,
            this.txtlblRegistrosEmpresa,
            this.txtCantidadEmpresa,
            this.txtCountEmpresa});
            this.groupFooterEmpresa.Height = 0.25F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            // 
            // txtImporteEmpresa
            // 
            this.txtImporteEmpresa.CanShrink = true;
            this.txtImporteEmpresa.DataField = "Importe";
            this.txtImporteEmpresa.Height = 0.15F;
            this.txtImporteEmpresa.Left = 6.931F;
            this.txtImporteEmpresa.Name = "txtImporteEmpresa";
            this.txtImporteEmpresa.OutputFormat = resources.GetString("txtImporteEmpresa.OutputFormat");
            this.txtImporteEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; ddo-char-set: 1";
            this.txtImporteEmpresa.SummaryGroup = "groupHeaderEmpresa";
            this.txtImporteEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteEmpresa.Text = null;
            this.txtImporteEmpresa.Top = 0F;
            this.txtImporteEmpresa.Width = 1.205F;
            // 
            // txtlblRegistrosEmpresa
            // 
            this.txtlblRegistrosEmpresa.CanShrink = true;
            this.txtlblRegistrosEmpresa.Height = 0.15F;
            this.txtlblRegistrosEmpresa.Left = 2.204F;
            this.txtlblRegistrosEmpresa.Name = "txtlblRegistrosEmpresa";
            this.txtlblRegistrosEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.txtlblRegistrosEmpresa.SummaryGroup = "groupHeaderEmpresa";
            this.txtlblRegistrosEmpresa.Text = "Registros:";
            this.txtlblRegistrosEmpresa.Top = 0F;
            this.txtlblRegistrosEmpresa.Width = 1.6F;
            // 
            // txtCantidadEmpresa
            // 
            this.txtCantidadEmpresa.CanShrink = true;
            this.txtCantidadEmpresa.DataField = "Cantidad";
            this.txtCantidadEmpresa.Height = 0.15F;
            this.txtCantidadEmpresa.Left = 5.726F;
            this.txtCantidadEmpresa.Name = "txtCantidadEmpresa";
            this.txtCantidadEmpresa.OutputFormat = resources.GetString("txtCantidadEmpresa.OutputFormat");
            this.txtCantidadEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; ddo-char-set: 1";
            this.txtCantidadEmpresa.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidadEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadEmpresa.Text = null;
            this.txtCantidadEmpresa.Top = 0F;
            this.txtCantidadEmpresa.Width = 1.205001F;
            // 
            // txtCountEmpresa
            // 
            this.txtCountEmpresa.CanShrink = true;
            this.txtCountEmpresa.DataField = "SucursalClave";
            this.txtCountEmpresa.Height = 0.15F;
            this.txtCountEmpresa.Left = 3.804F;
            this.txtCountEmpresa.Name = "txtCountEmpresa";
            this.txtCountEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.txtCountEmpresa.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountEmpresa.SummaryGroup = "groupHeaderEmpresa";
            this.txtCountEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountEmpresa.Text = null;
            this.txtCountEmpresa.Top = 0F;
            this.txtCountEmpresa.Width = 0.3020001F;
            // 
            // groupHeaderSucursalOrigenDestino
            // 
            this.groupHeaderSucursalOrigenDestino.DataField = "SucursalClave";
            this.groupHeaderSucursalOrigenDestino.Height = 0F;
            this.groupHeaderSucursalOrigenDestino.Name = "groupHeaderSucursalOrigenDestino";
            // 
            // groupFooterSucursalOrigenDestino
            // 
            this.groupFooterSucursalOrigenDestino.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtImporteSucursal,
            this.txtlblRegistrosSucursal,
            this.txtCantidadSucursal,
            this.txtCountSucursal});
            this.groupFooterSucursalOrigenDestino.Height = 0.25F;
            this.groupFooterSucursalOrigenDestino.Name = "groupFooterSucursalOrigenDestino";
            // 
            // txtImporteSucursal
            // 
            this.txtImporteSucursal.CanShrink = true;
            this.txtImporteSucursal.DataField = "Importe";
            this.txtImporteSucursal.Height = 0.15F;
            this.txtImporteSucursal.Left = 6.931F;
            this.txtImporteSucursal.Name = "txtImporteSucursal";
            this.txtImporteSucursal.OutputFormat = resources.GetString("txtImporteSucursal.OutputFormat");
            this.txtImporteSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; ddo-char-set: 1";
            this.txtImporteSucursal.SummaryGroup = "groupHeaderSucursalOrigenDestino";
            this.txtImporteSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteSucursal.Text = null;
            this.txtImporteSucursal.Top = 0F;
            this.txtImporteSucursal.Width = 1.205F;
            // 
            // txtlblRegistrosSucursal
            // 
            this.txtlblRegistrosSucursal.CanShrink = true;
            this.txtlblRegistrosSucursal.Height = 0.15F;
            this.txtlblRegistrosSucursal.Left = 2.204F;
            this.txtlblRegistrosSucursal.Name = "txtlblRegistrosSucursal";
            this.txtlblRegistrosSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.txtlblRegistrosSucursal.SummaryGroup = "groupHeaderSucursalOrigenDestino";
            this.txtlblRegistrosSucursal.Text = "Registros:";
            this.txtlblRegistrosSucursal.Top = 0F;
            this.txtlblRegistrosSucursal.Width = 1.6F;
            // 
            // txtCantidadSucursal
            // 
            this.txtCantidadSucursal.CanShrink = true;
            this.txtCantidadSucursal.DataField = "Cantidad";
            this.txtCantidadSucursal.Height = 0.15F;
            this.txtCantidadSucursal.Left = 5.726F;
            this.txtCantidadSucursal.Name = "txtCantidadSucursal";
            this.txtCantidadSucursal.OutputFormat = resources.GetString("txtCantidadSucursal.OutputFormat");
            this.txtCantidadSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; ddo-char-set: 1";
            this.txtCantidadSucursal.SummaryGroup = "groupHeaderSucursalOrigenDestino";
            this.txtCantidadSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadSucursal.Text = null;
            this.txtCantidadSucursal.Top = 0F;
            this.txtCantidadSucursal.Width = 1.205001F;
            // 
            // txtCountSucursal
            // 
            this.txtCountSucursal.CanShrink = true;
            this.txtCountSucursal.DataField = "SucursalClave";
            this.txtCountSucursal.Height = 0.15F;
            this.txtCountSucursal.Left = 3.804F;
            this.txtCountSucursal.Name = "txtCountSucursal";
            this.txtCountSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.txtCountSucursal.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountSucursal.SummaryGroup = "groupHeaderSucursalOrigenDestino";
            this.txtCountSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountSucursal.Text = null;
            this.txtCountSucursal.Top = 0F;
            this.txtCountSucursal.Width = 0.3020001F;
            // 
            // groupHeaderCategoria
            // 
            this.groupHeaderCategoria.DataField = "CategoriaClave";
            this.groupHeaderCategoria.Height = 0F;
            this.groupHeaderCategoria.Name = "groupHeaderCategoria";
            // 
            // groupFooterCategoria
            // 
            this.groupFooterCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtlblRegistrosCategoria,
            this.txtImporteCategoria,
            this.txtCantidadCategoria,
            this.txtCountCategoria,
            this.txtCategoriaNombreFooter,
            this.txtCategoriaClaveFooter});
            this.groupFooterCategoria.Height = 0.25F;
            this.groupFooterCategoria.Name = "groupFooterCategoria";
            // 
            // txtlblRegistrosCategoria
            // 
            this.txtlblRegistrosCategoria.CanShrink = true;
            this.txtlblRegistrosCategoria.Height = 0.15F;
            this.txtlblRegistrosCategoria.Left = 3.214F;
            this.txtlblRegistrosCategoria.Name = "txtlblRegistrosCategoria";
            this.txtlblRegistrosCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; ddo-char-set: 1";
            this.txtlblRegistrosCategoria.SummaryGroup = "groupHeaderCategoria";
            this.txtlblRegistrosCategoria.Text = "Registros:";
            this.txtlblRegistrosCategoria.Top = 0F;
            this.txtlblRegistrosCategoria.Width = 0.5899997F;
            // 
            // txtImporteCategoria
            // 
            this.txtImporteCategoria.CanShrink = true;
            this.txtImporteCategoria.DataField = "Importe";
            this.txtImporteCategoria.Height = 0.15F;
            this.txtImporteCategoria.Left = 6.931F;
            this.txtImporteCategoria.Name = "txtImporteCategoria";
            this.txtImporteCategoria.OutputFormat = resources.GetString("txtImporteCategoria.OutputFormat");
            this.txtImporteCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; ddo-char-set: 1";
            this.txtImporteCategoria.SummaryGroup = "groupHeaderCategoria";
            this.txtImporteCategoria.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCategoria.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCategoria.Text = null;
            this.txtImporteCategoria.Top = 0F;
            this.txtImporteCategoria.Width = 1.205F;
            // 
            // txtCantidadCategoria
            // 
            this.txtCantidadCategoria.CanShrink = true;
            this.txtCantidadCategoria.DataField = "Cantidad";
            this.txtCantidadCategoria.Height = 0.15F;
            this.txtCantidadCategoria.Left = 5.726F;
            this.txtCantidadCategoria.Name = "txtCantidadCategoria";
            this.txtCantidadCategoria.OutputFormat = resources.GetString("txtCantidadCategoria.OutputFormat");
            this.txtCantidadCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; ddo-char-set: 1";
            this.txtCantidadCategoria.SummaryGroup = "groupHeaderCategoria";
            this.txtCantidadCategoria.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadCategoria.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadCategoria.Text = null;
            this.txtCantidadCategoria.Top = 0F;
            this.txtCantidadCategoria.Width = 1.205001F;
            // 
            // txtCountCategoria
            // 
            this.txtCountCategoria.CanShrink = true;
            this.txtCountCategoria.DataField = "SucursalClave";
            this.txtCountCategoria.Height = 0.15F;
            this.txtCountCategoria.Left = 3.804F;
            this.txtCountCategoria.Name = "txtCountCategoria";
            this.txtCountCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; ddo-char-set: 1";
            this.txtCountCategoria.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountCategoria.SummaryGroup = "groupHeaderCategoria";
            this.txtCountCategoria.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountCategoria.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountCategoria.Text = null;
            this.txtCountCategoria.Top = 0F;
            this.txtCountCategoria.Width = 0.3020001F;
            // 
            // txtCategoriaNombreFooter
            // 
            this.txtCategoriaNombreFooter.CanShrink = true;
            this.txtCategoriaNombreFooter.DataField = "CategoriaNombre";
            this.txtCategoriaNombreFooter.Height = 0.15F;
            this.txtCategoriaNombreFooter.Left = 0.302F;
            this.txtCategoriaNombreFooter.Name = "txtCategoriaNombreFooter";
            this.txtCategoriaNombreFooter.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none; ddo-char-set: 1";
            this.txtCategoriaNombreFooter.Text = null;
            this.txtCategoriaNombreFooter.Top = 0F;
            this.txtCategoriaNombreFooter.Width = 1.235F;
            // 
            // txtCategoriaClaveFooter
            // 
            this.txtCategoriaClaveFooter.CanShrink = true;
            this.txtCategoriaClaveFooter.DataField = "CategoriaClave";
            this.txtCategoriaClaveFooter.Height = 0.15F;
            this.txtCategoriaClaveFooter.Left = 0F;
            this.txtCategoriaClaveFooter.Name = "txtCategoriaClaveFooter";
            this.txtCategoriaClaveFooter.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none; ddo-char-set: 1";
            this.txtCategoriaClaveFooter.Text = null;
            this.txtCategoriaClaveFooter.Top = 0F;
            this.txtCategoriaClaveFooter.Width = 0.302F;
            // 
            // rptTrapasosConsolidadoyDetalleParaPoliza
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.5625F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderEtiquetas);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupHeaderSucursalOrigenDestino);
            this.Sections.Add(this.groupHeaderCategoria);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterCategoria);
            this.Sections.Add(this.groupFooterSucursalOrigenDestino);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-s" +
                    "ize: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-styl" +
                    "e: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.DataInitialize += new System.EventHandler(this.rptTrapasosConsolidadoyDetalleParaPoliza_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombreTraspaso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalClaveTraspaso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelSucursalTraspaso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlblRegistrosEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlblRegistrosSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlblRegistrosCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaNombreFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaClaveFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

		#endregion
        public rptTrapasosConsolidadoyDetalleParaPoliza(rptListadoTraspasosUT parametros,string nombreEmpresa)
        {
            // Must come first because the sections and text boxes are created here; the DataField
            // changes below would otherwise hit null fields.
            InitializeComponent();
            _nombreEmpresa = nombreEmpresa;
            _parametros = parametros;
            // parametros must not be null. OrdenadoPor 2 groups by destination branch instead. For
            // example, a row with SucursalClave 3 and SucursalClaveTraspaso 7 falls in group 7,
            // prints 7 in the first branch columns and prints 3 in the second.
            if (parametros.OrdenadoPor == 2)
            {
                this.groupHeaderSucursalOrigenDestino.DataField = "SucursalClaveTraspaso";
                this.txtSucursalClave.DataField = "SucursalClaveTraspaso";
                this.txtSucursalNombre.DataField = "SucursalNombreTraspaso";
                this.txtSucursalClaveTraspaso.DataField = "SucursalClave";
                this.txtSucursalNombreTraspaso.DataField = "SucursalNombre";
            }

            // When SaltoEmpresa is set, the company subtotal footer starts on a new page.
            if (parametros.SaltoEmpresa)
            {
                this.groupFooterEmpresa.NewPage = NewPage.Before;
            }
            else
            {
                this.groupFooterEmpresa.NewPage = NewPage.None;                
            }

            // When SaltoSucursal is set, a page break follows each branch subtotal.
            if (parametros.SaltoSucursal)
            {
                this.groupFooterSucursalOrigenDestino.NewPage = NewPage.After;
            }
            else
            {
                this.groupFooterSucursalOrigenDestino.NewPage = NewPage.None;
            }

           
        }

        /// <summary>
        /// Empty handler wired to the labels header's Format event in InitializeComponent.
        /// </summary>
        private void groupHeader1_Format(object sender, EventArgs e)
        {

        }

        private void rptTrapasosConsolidadoyDetalleParaPoliza_DataInitialize(object sender, EventArgs e)
        {

        }

       
	}
}
