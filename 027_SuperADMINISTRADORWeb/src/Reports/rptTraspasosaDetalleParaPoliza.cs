/*
 * Builds an ActiveReports page layout that lists transfers nested by company, category and
 * destination branch, with subtotals of quantity, amount and row count at each level. The
 * constructor runs InitializeComponent first, then changes the sections it built based on the
 * parameters object: a content flag switches between detail rows and footer-only output, and two
 * flags set page breaks. Every field and binding comes from the data rows, through DataField
 * names.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// A subreport, since MasterReport is false, printed on 8.5 by 11 inch paper with a print width
	/// of about 8.41 inches.
	/// </summary>
	public class rptTraspasosaDetalleParaPoliza : DataDynamics.ActiveReports.ActiveReport
	{
        private string _nombreEmpresa;
          SuperADMINISTRADOR.Core.rptListadoTraspasosUT _parametros;
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.ReportHeader reportHeader1;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderEtiquetas;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox labelSucursal;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox labelSucursalTraspaso;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox8;
		/// <summary>
		/// Breaks on SucursalClaveTraspaso, the innermost group; its footer holds the Cantidad and
		/// Importe subtotals and a row count.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursalOrigenDestino;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSucursalOrigenDestino;
		private DataDynamics.ActiveReports.TextBox txtCategoriaNombre;
		private DataDynamics.ActiveReports.TextBox txtCategoriaClave;
		private DataDynamics.ActiveReports.TextBox txtSucursalNombre;
		private DataDynamics.ActiveReports.TextBox txtSucursalClave;
		private DataDynamics.ActiveReports.TextBox txtSucursalNombreTraspaso;
		private DataDynamics.ActiveReports.TextBox txtSucursalClaveTraspaso;
		private DataDynamics.ActiveReports.TextBox txtImporte;
		private DataDynamics.ActiveReports.TextBox txtCantidad;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox txtlblRegistrosCategoria;
		private DataDynamics.ActiveReports.TextBox txtImporteCategoria;
		private DataDynamics.ActiveReports.TextBox txtCantidadCategoria;
		private DataDynamics.ActiveReports.TextBox txtCountCategoria;
		private DataDynamics.ActiveReports.TextBox txtCategoriaNombreFooter;
		private DataDynamics.ActiveReports.TextBox txtCategoriaClaveFooter;
		/// <summary>
		/// Breaks on CategoriaClave with zero height, so it prints nothing itself and only bounds
		/// the category subtotals in groupFooterCategoria.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeaderCategoria;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCategoria;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox textBox17;
        /// <summary>
        /// Breaks on EmpresaClave with zero height, giving the outer group whose footer totals a
        /// whole company.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox22;
    


        public rptTraspasosaDetalleParaPoliza(SuperADMINISTRADOR.Core.rptListadoTraspasosUT parametros, string nombreEmpresa)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            _nombreEmpresa = nombreEmpresa;
            _parametros = parametros;

            // When Contenido is 1 the detail rows are hidden and only subtotals print. The branch
            // footer then shows the destination branch key and name, because those boxes are bound
            // to SucursalClaveTraspaso and SucursalNombreTraspaso.
            if (parametros.Contenido == 1)
            {
                this.detail.Visible = false;
                this.txtCategoriaClaveFooter.Visible = true;
                this.txtCategoriaNombreFooter.Visible = true;
            }
            else 
            {
                // When detail rows print, the footer key and name are hidden, since the group
                // header above them already shows that branch.
                this.detail.Visible = true;
                this.txtCategoriaClaveFooter.Visible = false;
                this.txtCategoriaNombreFooter.Visible = false;
            }

            if (parametros.OrdenadoPor == 2)
            {
                this.groupHeaderSucursalOrigenDestino.DataField = "SucursalClaveTraspaso";
                this.txtSucursalClave.DataField = "SucursalClaveTraspaso";
                this.txtSucursalNombre.DataField = "SucursalNombreTraspaso";
                this.txtSucursalClave.DataField = "SucursalClave";
                this.txtSucursalNombre.DataField = "SucursalNombre";
            }

            /* salto por empresa*/
            if (parametros.SaltoEmpresa)
            {
                // The break is set on the company footer, so each company's totals start on a new
                // page.
                this.groupFooterEmpresa.NewPage = NewPage.Before;
            }
            else
            {
                this.groupFooterEmpresa.NewPage = NewPage.None;
            }

            /* salto por sucursal*/
            if (parametros.SaltoSucursal)
            {
                // Each branch group ends its page after its subtotals. For example, three branch
                // groups give at least three pages.
                this.groupFooterSucursalOrigenDestino.NewPage = NewPage.After;
            }
            else
            {
                this.groupFooterSucursalOrigenDestino.NewPage = NewPage.None;
            }
           
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Nothing beyond the base report needs releasing here.
			if (disposing)
			{
				// no ha q borrarlo po tomar se encargara el garbage collector.
			}
			base.Dispose(disposing);
		}

		#region ActiveReport Designer generated code
		/// <summary>
		/// Section order sets the nesting: labels, company, category, branch, then detail. Groups
		/// break each time the key value changes, so rows must arrive sorted by those keys. For
		/// example, CategoriaClave values A, A, B give two category footers with counts 2 and 1.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptTraspasosaDetalleParaPoliza));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidad = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.groupHeaderEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.labelSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.labelSucursalTraspaso = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderSucursalOrigenDestino = new DataDynamics.ActiveReports.GroupHeader();
            this.txtCategoriaNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtCategoriaClave = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalClave = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalNombreTraspaso = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalClaveTraspaso = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursalOrigenDestino = new DataDynamics.ActiveReports.GroupFooter();
            this.txtlblRegistrosCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtCountCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtCategoriaNombreFooter = new DataDynamics.ActiveReports.TextBox();
            this.txtCategoriaClaveFooter = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderCategoria = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterCategoria = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelSucursalTraspaso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombreTraspaso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalClaveTraspaso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlblRegistrosCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaNombreFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaClaveFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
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
            this.txtImporte,
            this.txtCantidad,
            this.textBox13,
            this.textBox14});
            this.detail.Height = 0.15F;
            this.detail.Name = "detail";
            // 
            // txtImporte
            // 
            this.txtImporte.CanShrink = true;
            this.txtImporte.DataField = "Importe";
            this.txtImporte.Height = 0.15F;
            this.txtImporte.Left = 6.931F;
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
            this.txtImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-d" +
                "ecoration: none; ddo-char-set: 1";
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
            this.txtCantidad.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
                "decoration: none; ddo-char-set: 1";
            this.txtCantidad.Text = null;
            this.txtCantidad.Top = 0F;
            this.txtCantidad.Width = 1.205001F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.DataField = "VentaFolio";
            this.textBox13.Height = 0.15F;
            this.textBox13.Left = 3.116F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 2.61F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.DataField = "VentaSerie";
            this.textBox14.Height = 0.15F;
            this.textBox14.Left = 1.902F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 0F;
            this.textBox14.Width = 1.152F;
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
            this.textBox25,
            this.textBox3,
            this.labelSucursal,
            this.textBox2,
            this.labelSucursalTraspaso,
            this.textBox5,
            this.textBox1,
            this.textBox4,
            this.textBox6,
            this.textBox7,
            this.textBox8});
            this.groupHeaderEtiquetas.Height = 0.3333333F;
            this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.15F;
            this.textBox15.Left = 0F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox15.Text = "Clave";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.3539999F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.Height = 0.15F;
            this.textBox25.Left = 0.3539999F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: underline; ddo-char-set: 1";
            this.textBox25.Text = "Categoria Nombre";
            this.textBox25.Top = 0F;
            this.textBox25.Width = 1.548F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.15F;
            this.textBox3.Left = 8.216F;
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
            this.labelSucursalTraspaso.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.labelSucursalTraspaso.Text = "Sucursal Destino";
            this.labelSucursalTraspaso.Top = 0F;
            this.labelSucursalTraspaso.Width = 2.753F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.15F;
            this.textBox5.Left = 3.804002F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = "Clave";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.3739991F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.15F;
            this.textBox1.Left = 3.116F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Folio del Traspaso";
            this.textBox1.Top = 0.15F;
            this.textBox1.Width = 2.61F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.15F;
            this.textBox4.Left = 6.931F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox4.Text = "Importe";
            this.textBox4.Top = 0.15F;
            this.textBox4.Width = 1.205F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.Height = 0.15F;
            this.textBox6.Left = 5.726F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox6.Text = "Cantidad";
            this.textBox6.Top = 0.15F;
            this.textBox6.Width = 1.205F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.Height = 0.15F;
            this.textBox7.Left = 8.216F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox7.Text = ".";
            this.textBox7.Top = 0.15F;
            this.textBox7.Width = 0.0439992F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.15F;
            this.textBox8.Left = 1.902F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox8.Text = "Serie";
            this.textBox8.Top = 0.15F;
            this.textBox8.Width = 1.152F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0.25F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // groupHeaderSucursalOrigenDestino
            // 
            this.groupHeaderSucursalOrigenDestino.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCategoriaNombre,
            this.txtCategoriaClave,
            this.txtSucursalNombre,
            this.txtSucursalClave,
            this.txtSucursalNombreTraspaso,
            this.txtSucursalClaveTraspaso});
            this.groupHeaderSucursalOrigenDestino.DataField = "SucursalClaveTraspaso";
            this.groupHeaderSucursalOrigenDestino.Height = 0.15F;
            this.groupHeaderSucursalOrigenDestino.Name = "groupHeaderSucursalOrigenDestino";
            // 
            // txtCategoriaNombre
            // 
            this.txtCategoriaNombre.CanShrink = true;
            this.txtCategoriaNombre.DataField = "CategoriaNombre";
            this.txtCategoriaNombre.Height = 0.15F;
            this.txtCategoriaNombre.Left = 0.302F;
            this.txtCategoriaNombre.Name = "txtCategoriaNombre";
            this.txtCategoriaNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: none; ddo-char-set: 1";
            this.txtCategoriaNombre.Text = null;
            this.txtCategoriaNombre.Top = 0F;
            this.txtCategoriaNombre.Width = 1.6F;
            // 
            // txtCategoriaClave
            // 
            this.txtCategoriaClave.CanShrink = true;
            this.txtCategoriaClave.DataField = "CategoriaClave";
            this.txtCategoriaClave.Height = 0.15F;
            this.txtCategoriaClave.Left = 0F;
            this.txtCategoriaClave.Name = "txtCategoriaClave";
            this.txtCategoriaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
                "t-decoration: none; ddo-char-set: 1";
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
            this.txtSucursalNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: none; ddo-char-set: 1";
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
            this.txtSucursalClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
                "t-decoration: none; ddo-char-set: 1";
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
            this.txtSucursalNombreTraspaso.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: none; ddo-char-set: 1";
            this.txtSucursalNombreTraspaso.Text = null;
            this.txtSucursalNombreTraspaso.Top = 0F;
            this.txtSucursalNombreTraspaso.Width = 2.805F;
            // 
            // txtSucursalClaveTraspaso
            // 
            this.txtSucursalClaveTraspaso.CanShrink = true;
            this.txtSucursalClaveTraspaso.DataField = "SucursalClaveTraspaso";
            this.txtSucursalClaveTraspaso.Height = 0.15F;
            this.txtSucursalClaveTraspaso.Left = 3.804002F;
            this.txtSucursalClaveTraspaso.Name = "txtSucursalClaveTraspaso";
            this.txtSucursalClaveTraspaso.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
                "t-decoration: none; ddo-char-set: 1";
            this.txtSucursalClaveTraspaso.Text = null;
            this.txtSucursalClaveTraspaso.Top = 0F;
            this.txtSucursalClaveTraspaso.Width = 0.3020001F;
            // 
            // groupFooterSucursalOrigenDestino
            // 
            this.groupFooterSucursalOrigenDestino.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtlblRegistrosCategoria,
            this.txtImporteCategoria,
            this.txtCantidadCategoria,
            this.txtCountCategoria,
            this.txtCategoriaNombreFooter,
            this.txtCategoriaClaveFooter});
            this.groupFooterSucursalOrigenDestino.Height = 0.25F;
            this.groupFooterSucursalOrigenDestino.Name = "groupFooterSucursalOrigenDestino";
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
            this.txtlblRegistrosCategoria.Width = 0.5899996F;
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
            this.txtImporteCategoria.SummaryGroup = "groupHeaderSucursalOrigenDestino";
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
            this.txtCantidadCategoria.SummaryGroup = "groupHeaderSucursalOrigenDestino";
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
            this.txtCountCategoria.SummaryGroup = "groupHeaderSucursalOrigenDestino";
            this.txtCountCategoria.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountCategoria.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountCategoria.Text = null;
            this.txtCountCategoria.Top = 0F;
            this.txtCountCategoria.Width = 0.3020001F;
            // 
            // txtCategoriaNombreFooter
            // 
            this.txtCategoriaNombreFooter.CanShrink = true;
            this.txtCategoriaNombreFooter.DataField = "SucursalNombreTraspaso";
            this.txtCategoriaNombreFooter.Height = 0.15F;
            this.txtCategoriaNombreFooter.Left = 0.302F;
            this.txtCategoriaNombreFooter.Name = "txtCategoriaNombreFooter";
            this.txtCategoriaNombreFooter.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: none; ddo-char-set: 1";
            this.txtCategoriaNombreFooter.Text = null;
            this.txtCategoriaNombreFooter.Top = 0F;
            this.txtCategoriaNombreFooter.Width = 1.235F;
            // 
            // txtCategoriaClaveFooter
            // 
            this.txtCategoriaClaveFooter.CanShrink = true;
            this.txtCategoriaClaveFooter.DataField = "SucursalClaveTraspaso";
            this.txtCategoriaClaveFooter.Height = 0.15F;
            this.txtCategoriaClaveFooter.Left = 0F;
            this.txtCategoriaClaveFooter.Name = "txtCategoriaClaveFooter";
            this.txtCategoriaClaveFooter.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
                "t-decoration: none; ddo-char-set: 1";
            this.txtCategoriaClaveFooter.Text = null;
            this.txtCategoriaClaveFooter.Top = 0F;
            this.txtCategoriaClaveFooter.Width = 0.302F;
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
            this.textBox9,
            this.textBox10,
            this.textBox11,
            this.textBox12,
            this.textBox16,
            this.textBox17});
            this.groupFooterCategoria.Height = 0.25F;
            this.groupFooterCategoria.Name = "groupFooterCategoria";
            // 
            // textBox9
            // 
            this.textBox9.CanShrink = true;
            this.textBox9.Height = 0.15F;
            this.textBox9.Left = 3.214F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox9.SummaryGroup = "groupHeaderCategoria";
            this.textBox9.Text = "Registros:";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.5899996F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.DataField = "Importe";
            this.textBox10.Height = 0.15F;
            this.textBox10.Left = 6.931F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox10.SummaryGroup = "groupHeaderCategoria";
            this.textBox10.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 1.205F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.DataField = "Cantidad";
            this.textBox11.Height = 0.15F;
            this.textBox11.Left = 5.726F;
            this.textBox11.Name = "textBox11";
            this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox11.SummaryGroup = "groupHeaderCategoria";
            this.textBox11.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox11.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 1.205001F;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.DataField = "SucursalClave";
            this.textBox12.Height = 0.15F;
            this.textBox12.Left = 3.804F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox12.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox12.SummaryGroup = "groupHeaderCategoria";
            this.textBox12.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox12.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.3020001F;
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.DataField = "CategoriaNombre";
            this.textBox16.Height = 0.15F;
            this.textBox16.Left = 0.302F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: none; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Width = 1.235F;
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.DataField = "CategoriaClave";
            this.textBox17.Height = 0.15F;
            this.textBox17.Left = 0F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
                "t-decoration: none; ddo-char-set: 1";
            this.textBox17.Text = null;
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.302F;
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
            this.textBox19,
            this.textBox20,
            this.textBox21,
            this.textBox22});
            this.groupFooterEmpresa.Height = 0.25F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.15F;
            this.textBox19.Left = 3.214F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox19.SummaryGroup = "groupHeaderCategoria";
            this.textBox19.Text = "Registros:";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.5899996F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.DataField = "Importe";
            this.textBox20.Height = 0.15F;
            this.textBox20.Left = 6.931F;
            this.textBox20.Name = "textBox20";
            this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox20.SummaryGroup = "groupHeaderEmpresa";
            this.textBox20.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox20.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox20.Text = null;
            this.textBox20.Top = 0F;
            this.textBox20.Width = 1.205F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.DataField = "Cantidad";
            this.textBox21.Height = 0.15F;
            this.textBox21.Left = 5.726F;
            this.textBox21.Name = "textBox21";
            this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox21.SummaryGroup = "groupHeaderEmpresa";
            this.textBox21.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox21.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox21.Text = null;
            this.textBox21.Top = 0F;
            this.textBox21.Width = 1.205001F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.DataField = "SucursalClave";
            this.textBox22.Height = 0.15F;
            this.textBox22.Left = 3.804F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox22.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox22.SummaryGroup = "groupHeaderEmpresa";
            this.textBox22.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox22.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox22.Text = null;
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.3020001F;
            // 
            // rptTraspasosaDetalleParaPoliza
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.40625F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderEtiquetas);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupHeaderCategoria);
            this.Sections.Add(this.groupHeaderSucursalOrigenDestino);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterSucursalOrigenDestino);
            this.Sections.Add(this.groupFooterCategoria);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelSucursalTraspaso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombreTraspaso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalClaveTraspaso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlblRegistrosCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaNombreFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaClaveFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
    }
}
