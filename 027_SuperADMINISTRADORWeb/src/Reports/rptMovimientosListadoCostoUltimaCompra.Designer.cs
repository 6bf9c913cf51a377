#pragma warning disable 1591

using System;

namespace SuperADMINISTRADOR.Web.Reports
{
    public class rptMovimientosListadoCostoUltimaCompra : DataDynamics.ActiveReports.ActiveReport
    {
        #region ActiveReport Designer generated code
        private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.ReportHeader reportHeader1;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderEtiquetas;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderLineas;
		private DataDynamics.ActiveReports.GroupFooter groupFooterLineas;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderSubLinea;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSubLinea;
		private DataDynamics.ActiveReports.TextBox lblArticuloServicioClave;
		private DataDynamics.ActiveReports.TextBox lblArticuloServicioDescripcion;
		private DataDynamics.ActiveReports.TextBox textBox24;
		private DataDynamics.ActiveReports.TextBox lblCostoFinal;
		private DataDynamics.ActiveReports.TextBox lblImporteImporteInv;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox txtSerieFolio;
		private DataDynamics.ActiveReports.TextBox txtFechaUC;
		private DataDynamics.ActiveReports.TextBox txtCostoFinal;
		private DataDynamics.ActiveReports.TextBox txtExistencia;
		private DataDynamics.ActiveReports.TextBox txtImporteInventario;
		private DataDynamics.ActiveReports.TextBox txtArticuloServicio;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox txtClaveEmpresa;
		private DataDynamics.ActiveReports.TextBox txtClaveSucursal;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderCategoria;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCategoria;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox textBox15;
		protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
            }
            base.Dispose(disposing);
        }
        #region ActiveReport Designer generated code
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptMovimientosListadoCostoUltimaCompra));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtCostoFinal = new DataDynamics.ActiveReports.TextBox();
			this.txtExistencia = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteInventario = new DataDynamics.ActiveReports.TextBox();
			this.txtArticuloServicio = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.txtClaveEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtClaveSucursal = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.groupHeaderEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
			this.lblArticuloServicioClave = new DataDynamics.ActiveReports.TextBox();
			this.lblArticuloServicioDescripcion = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.lblCostoFinal = new DataDynamics.ActiveReports.TextBox();
			this.lblImporteImporteInv = new DataDynamics.ActiveReports.TextBox();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.txtSerieFolio = new DataDynamics.ActiveReports.TextBox();
			this.txtFechaUC = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderLineas = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterLineas = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderSubLinea = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterSubLinea = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderCategoria = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterCategoria = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtCostoFinal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExistencia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteInventario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArticuloServicio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCostoFinal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblImporteImporteInv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieFolio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFechaUC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.pageHeader.Height = 0F;
			this.pageHeader.Name = "pageHeader";
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCostoFinal,
            this.txtExistencia,
            this.txtImporteInventario,
            this.txtArticuloServicio,
            this.textBox4,
            this.textBox16,
            this.txtClaveEmpresa,
            this.txtClaveSucursal,
            this.textBox5,
            this.textBox6});
			this.detail.Height = 0.151F;
			this.detail.Name = "detail";
			this.txtCostoFinal.CanGrow = false;
			this.txtCostoFinal.DataField = "CostoUltimaCompra";
			this.txtCostoFinal.Height = 0.125F;
			this.txtCostoFinal.Left = 6.419F;
			this.txtCostoFinal.Name = "txtCostoFinal";
			this.txtCostoFinal.OutputFormat = resources.GetString("txtCostoFinal.OutputFormat");
			this.txtCostoFinal.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtCostoFinal.Text = "999,999.99";
			this.txtCostoFinal.Top = 1.862645E-08F;
			this.txtCostoFinal.Width = 0.735F;
			this.txtExistencia.CanGrow = false;
			this.txtExistencia.DataField = "Existencia";
			this.txtExistencia.Height = 0.125F;
			this.txtExistencia.Left = 5.599F;
			this.txtExistencia.Name = "txtExistencia";
			this.txtExistencia.OutputFormat = resources.GetString("txtExistencia.OutputFormat");
			this.txtExistencia.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtExistencia.Text = "999.999.99";
			this.txtExistencia.Top = 7.450583E-09F;
			this.txtExistencia.Width = 0.7590014F;
			this.txtImporteInventario.CanGrow = false;
			this.txtImporteInventario.DataField = "Importe";
			this.txtImporteInventario.Height = 0.125F;
			this.txtImporteInventario.Left = 7.19F;
			this.txtImporteInventario.Name = "txtImporteInventario";
			this.txtImporteInventario.OutputFormat = resources.GetString("txtImporteInventario.OutputFormat");
			this.txtImporteInventario.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtImporteInventario.Text = "99,999,999.99";
			this.txtImporteInventario.Top = 3.72529E-09F;
			this.txtImporteInventario.Width = 0.85F;
			this.txtArticuloServicio.CanGrow = false;
			this.txtArticuloServicio.CanShrink = true;
			this.txtArticuloServicio.DataField = "ArticuloClave";
			this.txtArticuloServicio.Height = 0.125F;
			this.txtArticuloServicio.Left = 0.61F;
			this.txtArticuloServicio.Name = "txtArticuloServicio";
			this.txtArticuloServicio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtArticuloServicio.Text = null;
			this.txtArticuloServicio.Top = 0F;
			this.txtArticuloServicio.Width = 1.062F;
			this.textBox4.CanGrow = false;
			this.textBox4.CanShrink = true;
			this.textBox4.DataField = "ArticuloNombre";
			this.textBox4.Height = 0.125F;
			this.textBox4.Left = 1.732F;
			this.textBox4.MultiLine = false;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox4.Text = null;
			this.textBox4.Top = 3.72529E-09F;
			this.textBox4.Width = 2.435F;
			this.textBox16.CanGrow = false;
			this.textBox16.CanShrink = true;
			this.textBox16.Height = 0.125F;
			this.textBox16.Left = 8.070004F;
			this.textBox16.Name = "textBox16";
			this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: none; ddo-char-set: 1";
			this.textBox16.Text = ".";
			this.textBox16.Top = 3.72529E-09F;
			this.textBox16.Width = 0.0439992F;
			this.txtClaveEmpresa.CanGrow = false;
			this.txtClaveEmpresa.CanShrink = true;
			this.txtClaveEmpresa.DataField = "IdEmpresaClave";
			this.txtClaveEmpresa.Height = 0.125F;
			this.txtClaveEmpresa.Left = 0F;
			this.txtClaveEmpresa.Name = "txtClaveEmpresa";
			this.txtClaveEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: none; ddo-char-set: 1";
			this.txtClaveEmpresa.Text = null;
			this.txtClaveEmpresa.Top = 0F;
			this.txtClaveEmpresa.Width = 0.272F;
			this.txtClaveSucursal.CanGrow = false;
			this.txtClaveSucursal.CanShrink = true;
			this.txtClaveSucursal.DataField = "IdSucursalClave";
			this.txtClaveSucursal.Height = 0.125F;
			this.txtClaveSucursal.Left = 0.31F;
			this.txtClaveSucursal.Name = "txtClaveSucursal";
			this.txtClaveSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: none; ddo-char-set: 1";
			this.txtClaveSucursal.Text = null;
			this.txtClaveSucursal.Top = 0F;
			this.txtClaveSucursal.Width = 0.234F;
			this.textBox5.CanGrow = false;
			this.textBox5.CanShrink = true;
			this.textBox5.DataField = "FechaOperacion";
			this.textBox5.Height = 0.125F;
			this.textBox5.Left = 4.187F;
			this.textBox5.Name = "textBox5";
			this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox5.Text = null;
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.6990007F;
			this.textBox6.CanGrow = false;
			this.textBox6.CanShrink = true;
			this.textBox6.DataField = "Serie";
			this.textBox6.Height = 0.125F;
			this.textBox6.Left = 4.91F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: none; ddo-char-set: 1";
			this.textBox6.Text = null;
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.6990007F;
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			this.reportHeader1.Height = 0F;
			this.reportHeader1.Name = "reportHeader1";
			this.reportFooter1.Height = 0F;
			this.reportFooter1.Name = "reportFooter1";
			this.groupHeaderEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblArticuloServicioClave,
            this.lblArticuloServicioDescripcion,
            this.textBox24,
            this.lblCostoFinal,
            this.lblImporteImporteInv,
            this.textBox20,
            this.textBox1,
            this.textBox18,
            this.txtSerieFolio,
            this.txtFechaUC});
			this.groupHeaderEtiquetas.Height = 0.151F;
			this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
			this.groupHeaderEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			this.lblArticuloServicioClave.CanShrink = true;
			this.lblArticuloServicioClave.Height = 0.151F;
			this.lblArticuloServicioClave.Left = 0.61F;
			this.lblArticuloServicioClave.Name = "lblArticuloServicioClave";
			this.lblArticuloServicioClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.lblArticuloServicioClave.Text = "Artículo";
			this.lblArticuloServicioClave.Top = 0F;
			this.lblArticuloServicioClave.Width = 1.062F;
			this.lblArticuloServicioDescripcion.CanShrink = true;
			this.lblArticuloServicioDescripcion.Height = 0.151F;
			this.lblArticuloServicioDescripcion.Left = 1.732F;
			this.lblArticuloServicioDescripcion.Name = "lblArticuloServicioDescripcion";
			this.lblArticuloServicioDescripcion.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.lblArticuloServicioDescripcion.Text = "Descripción";
			this.lblArticuloServicioDescripcion.Top = 0F;
			this.lblArticuloServicioDescripcion.Width = 2.435F;
			this.textBox24.CanShrink = true;
			this.textBox24.Height = 0.151F;
			this.textBox24.Left = 5.609F;
			this.textBox24.Name = "textBox24";
			this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox24.Text = "Cantidad";
			this.textBox24.Top = 0F;
			this.textBox24.Width = 0.6990007F;
			this.lblCostoFinal.CanShrink = true;
			this.lblCostoFinal.Height = 0.151F;
			this.lblCostoFinal.Left = 6.369001F;
			this.lblCostoFinal.Name = "lblCostoFinal";
			this.lblCostoFinal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.lblCostoFinal.Text = "Costo";
			this.lblCostoFinal.Top = 0F;
			this.lblCostoFinal.Width = 0.735F;
			this.lblImporteImporteInv.CanShrink = true;
			this.lblImporteImporteInv.Height = 0.151F;
			this.lblImporteImporteInv.Left = 7.14F;
			this.lblImporteImporteInv.Name = "lblImporteImporteInv";
			this.lblImporteImporteInv.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.lblImporteImporteInv.Text = "Importe";
			this.lblImporteImporteInv.Top = 0F;
			this.lblImporteImporteInv.Width = 0.9100007F;
			this.textBox20.CanShrink = true;
			this.textBox20.Height = 0.151F;
			this.textBox20.Left = 0.31F;
			this.textBox20.Name = "textBox20";
			this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox20.Text = "Suc";
			this.textBox20.Top = 0F;
			this.textBox20.Width = 0.234F;
			this.textBox1.CanShrink = true;
			this.textBox1.Height = 0.151F;
			this.textBox1.Left = 0F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox1.Text = "Emp";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.272F;
			this.textBox18.CanShrink = true;
			this.textBox18.Height = 0.151F;
			this.textBox18.Left = 8.080002F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text" +
    "-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox18.Text = ".";
			this.textBox18.Top = 0F;
			this.textBox18.Width = 0.0439992F;
			this.txtSerieFolio.CanShrink = true;
			this.txtSerieFolio.Height = 0.151F;
			this.txtSerieFolio.Left = 4.91F;
			this.txtSerieFolio.Name = "txtSerieFolio";
			this.txtSerieFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.txtSerieFolio.Text = "Serie/Folio";
			this.txtSerieFolio.Top = 0F;
			this.txtSerieFolio.Width = 0.6990007F;
			this.txtFechaUC.CanShrink = true;
			this.txtFechaUC.Height = 0.151F;
			this.txtFechaUC.Left = 4.187F;
			this.txtFechaUC.Name = "txtFechaUC";
			this.txtFechaUC.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.txtFechaUC.Text = "Fecha";
			this.txtFechaUC.Top = 0F;
			this.txtFechaUC.Width = 0.6990007F;
			this.groupFooterEtiquetas.Height = 0F;
			this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
			this.groupHeaderLineas.Height = 0F;
			this.groupHeaderLineas.Name = "groupHeaderLineas";
			this.groupFooterLineas.Height = 0.1875F;
			this.groupFooterLineas.Name = "groupFooterLineas";
			this.groupHeaderSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.textBox3,
            this.textBox7});
			this.groupHeaderSubLinea.DataField = "LineaImpresion";
			this.groupHeaderSubLinea.Height = 0.25F;
			this.groupHeaderSubLinea.Name = "groupHeaderSubLinea";
			this.textBox2.CanGrow = false;
			this.textBox2.CanShrink = true;
			this.textBox2.DataField = "LineaImpresionNombre";
			this.textBox2.Height = 0.125F;
			this.textBox2.Left = 1.433F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox2.Text = null;
			this.textBox2.Top = 0.09F;
			this.textBox2.Width = 2.734F;
			this.textBox3.CanGrow = false;
			this.textBox3.CanShrink = true;
			this.textBox3.Height = 0.125F;
			this.textBox3.Left = 0F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.textBox3.Text = "Sublinea :";
			this.textBox3.Top = 0.09F;
			this.textBox3.Width = 0.61F;
			this.textBox7.CanGrow = false;
			this.textBox7.CanShrink = true;
			this.textBox7.DataField = "LineaImpresion";
			this.textBox7.Height = 0.125F;
			this.textBox7.Left = 0.705F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox7.Text = null;
			this.textBox7.Top = 0.09F;
			this.textBox7.Width = 0.661F;
			this.groupFooterSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox9,
            this.textBox10,
            this.textBox11});
			this.groupFooterSubLinea.Height = 0.1770833F;
			this.groupFooterSubLinea.Name = "groupFooterSubLinea";
			this.textBox8.CanGrow = false;
			this.textBox8.CanShrink = true;
			this.textBox8.Height = 0.125F;
			this.textBox8.Left = 0F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.textBox8.Text = "Sublinea :";
			this.textBox8.Top = 0F;
			this.textBox8.Width = 0.61F;
			this.textBox9.CanGrow = false;
			this.textBox9.CanShrink = true;
			this.textBox9.DataField = "LineaImpresion";
			this.textBox9.Height = 0.125F;
			this.textBox9.Left = 0.705F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox9.Text = null;
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.661F;
			this.textBox10.CanGrow = false;
			this.textBox10.CanShrink = true;
			this.textBox10.Height = 0.13F;
			this.textBox10.Left = 2.236F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox10.Text = "Registros:";
			this.textBox10.Top = 0F;
			this.textBox10.Width = 1.036F;
			this.textBox11.CanGrow = false;
			this.textBox11.CanShrink = true;
			this.textBox11.DataField = "ArticuloClave";
			this.textBox11.Height = 0.125F;
			this.textBox11.Left = 3.351F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox11.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox11.SummaryGroup = "groupHeaderSubLinea";
			this.textBox11.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox11.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox11.Text = null;
			this.textBox11.Top = 0F;
			this.textBox11.Width = 0.4320002F;
			this.groupHeaderCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox17,
            this.textBox19,
            this.textBox21});
			this.groupHeaderCategoria.DataField = "CategoriaClave";
			this.groupHeaderCategoria.Height = 0.125F;
			this.groupHeaderCategoria.Name = "groupHeaderCategoria";
			this.textBox17.CanGrow = false;
			this.textBox17.CanShrink = true;
			this.textBox17.DataField = "CategoriaNombre";
			this.textBox17.Height = 0.125F;
			this.textBox17.Left = 1.433F;
			this.textBox17.Name = "textBox17";
			this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox17.Text = null;
			this.textBox17.Top = 0F;
			this.textBox17.Width = 2.734F;
			this.textBox19.CanGrow = false;
			this.textBox19.CanShrink = true;
			this.textBox19.Height = 0.125F;
			this.textBox19.Left = 1.192093E-07F;
			this.textBox19.Name = "textBox19";
			this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
			this.textBox19.Text = "Categoria :";
			this.textBox19.Top = 0F;
			this.textBox19.Width = 0.61F;
			this.textBox21.CanGrow = false;
			this.textBox21.CanShrink = true;
			this.textBox21.DataField = "CategoriaClave";
			this.textBox21.Height = 0.125F;
			this.textBox21.Left = 0.7050001F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox21.Text = null;
			this.textBox21.Top = 0F;
			this.textBox21.Width = 0.661F;
			this.groupFooterCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.textBox13,
            this.textBox14,
            this.textBox15});
			this.groupFooterCategoria.Height = 0.2083333F;
			this.groupFooterCategoria.Name = "groupFooterCategoria";
			this.textBox12.CanGrow = false;
			this.textBox12.CanShrink = true;
			this.textBox12.Height = 0.13F;
			this.textBox12.Left = 2.236F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox12.Text = "Registros:";
			this.textBox12.Top = 0F;
			this.textBox12.Width = 1.036F;
			this.textBox13.CanGrow = false;
			this.textBox13.CanShrink = true;
			this.textBox13.DataField = "CategoriaClave";
			this.textBox13.Height = 0.125F;
			this.textBox13.Left = 0.705F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox13.Text = null;
			this.textBox13.Top = 0F;
			this.textBox13.Width = 0.661F;
			this.textBox14.CanGrow = false;
			this.textBox14.CanShrink = true;
			this.textBox14.Height = 0.125F;
			this.textBox14.Left = 0F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
			this.textBox14.Text = "Categoria:";
			this.textBox14.Top = 0F;
			this.textBox14.Width = 0.61F;
			this.textBox15.CanGrow = false;
			this.textBox15.CanShrink = true;
			this.textBox15.DataField = "CategoriaClave";
			this.textBox15.Height = 0.125F;
			this.textBox15.Left = 3.351F;
			this.textBox15.Name = "textBox15";
			this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox15.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox15.SummaryGroup = "groupHeaderCategoria";
			this.textBox15.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox15.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox15.Text = null;
			this.textBox15.Top = 0F;
			this.textBox15.Width = 0.4320002F;
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.114584F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeaderEtiquetas);
			this.Sections.Add(this.groupHeaderLineas);
			this.Sections.Add(this.groupHeaderSubLinea);
			this.Sections.Add(this.groupHeaderCategoria);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterCategoria);
			this.Sections.Add(this.groupFooterSubLinea);
			this.Sections.Add(this.groupFooterLineas);
			this.Sections.Add(this.groupFooterEtiquetas);
			this.Sections.Add(this.pageFooter);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-" +
                        "style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.ReportStart += new System.EventHandler(this.rptMovimientosListadoCostoUltimaCompra_ReportStart);
			this.DataInitialize += new System.EventHandler(this.rptMovimientosListadoCostoUltimaCompra_DataInitialize);
			((System.ComponentModel.ISupportInitialize)(this.txtCostoFinal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExistencia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteInventario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArticuloServicio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCostoFinal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblImporteImporteInv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieFolio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFechaUC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
        #endregion

        private string saltoHojaEmpresa = string.Empty;
        private string saltoHojaSucursal = string.Empty;
        private string saltoHojaCuentaInventario = string.Empty;
        private string saltoHojaArticuloServicio = string.Empty;
        private string OcultarTotalesCuentaSucursalEmpresa = string.Empty;
        private string ImprimioFooter = "true";
        private int IdEmpresa = 0;
        private int y = 0;
        private int _ordenamiento = 1;

        private NHibernate.ISession db;

        public rptMovimientosListadoCostoUltimaCompra( string[] ParametrosExtras, NHibernate.ISession db, int IdEmpresa)
        {
            this.db = db;
            InitializeComponent();
            saltoHojaArticuloServicio = ParametrosExtras[0];
            saltoHojaCuentaInventario = ParametrosExtras[1];
            saltoHojaSucursal = ParametrosExtras[2];
            saltoHojaEmpresa = ParametrosExtras[3];
            OcultarTotalesCuentaSucursalEmpresa = ParametrosExtras[5];
            _ordenamiento = int.Parse(ParametrosExtras[11]);
            this.IdEmpresa = IdEmpresa;
        }

        private void rptMovimientosListadoCostoUltimaCompra_DataInitialize(object sender, EventArgs e) 
        {
            switch (_ordenamiento)
            {
                case 1:
                    groupHeaderCategoria.Visible = false;
                    groupFooterCategoria.Visible = false;
                    break;
                case 2:
                    groupHeaderCategoria.Visible = false;
                    groupFooterLineas.Visible = false;
                    break;
                case 3:
                    groupHeaderLineas.Visible = false;
                    groupHeaderSubLinea.Visible = false;
                    groupFooterLineas.Visible = false;
                    groupFooterSubLinea.Visible = false;
                    break;
            }
        }

        private void rptMovimientosListadoCostoUltimaCompra_ReportStart(object sender, EventArgs e)
        {
            switch (_ordenamiento)
            {
                case 1:
                    groupHeaderCategoria.DataField = "";
                    break;
                case 2:
                    groupHeaderCategoria.DataField = "";
                    break;
                case 3:
                    groupHeaderLineas.DataField = "";
                    groupHeaderSubLinea.DataField = "";
                    break;
            }
        }
    }
}

#pragma warning restore 1591
