/*
 * Lays out a printable ActiveReports listing of purchase folio series. Each data row fills one
 * fixed-height detail block whose text boxes pull values from the row by DataField name. The block
 * sits under a group header of column captions and over a group footer that prints a row count.
 * The constructor runs InitializeComponent, which builds every control, places the controls in
 * sections, adds the sections in page order and attaches the event handlers. No handler body
 * changes any value, so what prints depends only on the bound data source and the design-time
 * settings.
 */
using System;

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Sections print in the order they are added: an empty page header, the captions, the detail
	/// block, the count footer and an empty page footer, on 8.5 by 11 inch paper.
	/// </summary>
	public class rptSeriesFoliosCompraCompleto : DataDynamics.ActiveReports.ActiveReport
	{
        int i = 0;
        float recorer = 0;
        float recorerCSD1 = 0;
        float recorerCSD2 = 0;

		/// <summary>
		/// InitializeComponent must run before the report runs, because the controls, sections and
		/// event wiring exist only after it.
		/// </summary>
		public rptSeriesFoliosCompraCompleto()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Attached to FetchData in InitializeComponent. With an empty body, row values reach the
		/// text boxes only through their DataField bindings.
		/// </summary>
		private void rptSeriesFolio_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
		{

		}

		private void detail_Format(object sender, System.EventArgs e)
		{
            
		}

		private void rptSeriesFolioCompra_ReportStart(object sender, System.EventArgs e)
		{

		}

		#region ActiveReports Designer generated code
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox TextBox6;
        private DataDynamics.ActiveReports.TextBox TextBox11;
        private DataDynamics.ActiveReports.TextBox TextBox1;
        private DataDynamics.ActiveReports.TextBox txtTipoDocNormalNombre;
        private DataDynamics.ActiveReports.TextBox TextBox5;
        /// <summary>
        /// Counts the Id field over every row as a grand total, with nulls included, so the footer
        /// shows how many detail rows were printed.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtTotal;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.TextBox txtEmpresaClave;
        private DataDynamics.ActiveReports.TextBox txtEmpresaNombre;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox txtTipoDocNormalClave;
        private DataDynamics.ActiveReports.TextBox TextBox3;
        private DataDynamics.ActiveReports.TextBox txtNombre;
        private DataDynamics.ActiveReports.TextBox txtEsquema;
        private DataDynamics.ActiveReports.TextBox txtEsquemaClave;
        private DataDynamics.ActiveReports.TextBox txtEsquemaNombre;
        private DataDynamics.ActiveReports.TextBox txtUltimoFolioAsignado;
        private DataDynamics.ActiveReports.TextBox lblUltimoFolioAsignado;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox TextBox2;
        private DataDynamics.ActiveReports.TextBox lblSucursales;
        private DataDynamics.ActiveReports.TextBox txtSucursales;
        private DataDynamics.ActiveReports.TextBox lblTiposDocumentos;
        private DataDynamics.ActiveReports.TextBox txtTiposDocumentos;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox txtFormatoImpresionUtilizar;
        private DataDynamics.ActiveReports.TextBox lblFormatoImpesionUtilizar;
        /// <summary>
        /// Bound to an expression that prints "Si" when the Razonar field equals the text "True"
        /// and "No" otherwise. textBox72 does the same for ImprimirObservaciones.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox74;
        private DataDynamics.ActiveReports.TextBox textBox72;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox27;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each control is wrapped in BeginInit and EndInit so its property settings are applied as
        /// one batch. The detail section keeps CanGrow false at 3.58725 inches, so long values are
        /// cut off rather than pushing later fields down. CanShrink boxes may collapse when they
        /// are empty. OutputFormat for the two key boxes is read from the resources.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSeriesFoliosCompraCompleto));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtTipoDocNormalNombre = new DataDynamics.ActiveReports.TextBox();
            this.TextBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaClave = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtTipoDocNormalClave = new DataDynamics.ActiveReports.TextBox();
            this.txtNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtEsquema = new DataDynamics.ActiveReports.TextBox();
            this.txtEsquemaClave = new DataDynamics.ActiveReports.TextBox();
            this.txtEsquemaNombre = new DataDynamics.ActiveReports.TextBox();
            this.TextBox11 = new DataDynamics.ActiveReports.TextBox();
            this.TextBox1 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.TextBox3 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.TextBox5 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotal = new DataDynamics.ActiveReports.TextBox();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.txtUltimoFolioAsignado = new DataDynamics.ActiveReports.TextBox();
            this.lblUltimoFolioAsignado = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.TextBox2 = new DataDynamics.ActiveReports.TextBox();
            this.lblSucursales = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursales = new DataDynamics.ActiveReports.TextBox();
            this.lblTiposDocumentos = new DataDynamics.ActiveReports.TextBox();
            this.txtTiposDocumentos = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.txtFormatoImpresionUtilizar = new DataDynamics.ActiveReports.TextBox();
            this.lblFormatoImpesionUtilizar = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox74 = new DataDynamics.ActiveReports.TextBox();
            this.textBox72 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoDocNormalNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoDocNormalClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsquema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsquemaClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsquemaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUltimoFolioAsignado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUltimoFolioAsignado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTiposDocumentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTiposDocumentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormatoImpresionUtilizar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFormatoImpesionUtilizar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox74)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            this.detail.CanGrow = false;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTipoDocNormalNombre,
            this.TextBox6,
            this.textBox8,
            this.txtEmpresaClave,
            this.txtEmpresaNombre,
            this.txtSucursal,
            this.txtTipoDocNormalClave,
            this.txtNombre,
            this.txtEsquema,
            this.txtEsquemaClave,
            this.txtEsquemaNombre,
            this.txtUltimoFolioAsignado,
            this.lblUltimoFolioAsignado,
            this.textBox31,
            this.textBox20,
            this.textBox21,
            this.textBox22,
            this.textBox25,
            this.textBox26,
            this.TextBox2,
            this.lblSucursales,
            this.txtSucursales,
            this.lblTiposDocumentos,
            this.txtTiposDocumentos,
            this.textBox24,
            this.txtFormatoImpresionUtilizar,
            this.lblFormatoImpesionUtilizar,
            this.textBox37,
            this.textBox38,
            this.textBox45,
            this.textBox46,
            this.textBox4,
            this.textBox7,
            this.textBox9,
            this.textBox10,
            this.textBox42,
            this.textBox12,
            this.textBox49,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.textBox39,
            this.textBox40,
            this.textBox16,
            this.textBox74,
            this.textBox72,
            this.textBox17,
            this.textBox18,
            this.textBox19,
            this.textBox23,
            this.textBox27});
            this.detail.Height = 3.58725F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtTipoDocNormalNombre
            // 
            this.txtTipoDocNormalNombre.CanGrow = false;
            this.txtTipoDocNormalNombre.DataField = "ComprobanteNombre";
            this.txtTipoDocNormalNombre.Height = 0.14F;
            this.txtTipoDocNormalNombre.Left = 0.26F;
            this.txtTipoDocNormalNombre.MultiLine = false;
            this.txtTipoDocNormalNombre.Name = "txtTipoDocNormalNombre";
            this.txtTipoDocNormalNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtTipoDocNormalNombre.Text = null;
            this.txtTipoDocNormalNombre.Top = 0.16F;
            this.txtTipoDocNormalNombre.Width = 3.94F;
            // 
            // TextBox6
            // 
            this.TextBox6.Height = 0.14F;
            this.TextBox6.HyperLink = null;
            this.TextBox6.Left = 0.00400003F;
            this.TextBox6.Name = "TextBox6";
            this.TextBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.TextBox6.Text = "Serie de Folios:\r\n";
            this.TextBox6.Top = 0.308F;
            this.TextBox6.Width = 0.824F;
            // 
            // textBox8
            // 
            this.textBox8.CanGrow = false;
            this.textBox8.DataField = "SerieClave";
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 0.846F;
            this.textBox8.MultiLine = false;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0.308F;
            this.textBox8.Width = 1.062F;
            // 
            // txtEmpresaClave
            // 
            this.txtEmpresaClave.CanGrow = false;
            this.txtEmpresaClave.DataField = "EmpresaClave";
            this.txtEmpresaClave.Height = 0.14F;
            this.txtEmpresaClave.Left = 0F;
            this.txtEmpresaClave.Name = "txtEmpresaClave";
            this.txtEmpresaClave.OutputFormat = resources.GetString("txtEmpresaClave.OutputFormat");
            this.txtEmpresaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
            this.txtEmpresaClave.Text = "001";
            this.txtEmpresaClave.Top = 0F;
            this.txtEmpresaClave.Width = 0.234F;
            // 
            // txtEmpresaNombre
            // 
            this.txtEmpresaNombre.CanGrow = false;
            this.txtEmpresaNombre.DataField = "EmpresaNombre";
            this.txtEmpresaNombre.Height = 0.14F;
            this.txtEmpresaNombre.Left = 0.26F;
            this.txtEmpresaNombre.Name = "txtEmpresaNombre";
            this.txtEmpresaNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresaNombre.Text = "Compañía Ejemplo Uno";
            this.txtEmpresaNombre.Top = 0F;
            this.txtEmpresaNombre.Width = 3.94F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.CanGrow = false;
            this.txtSucursal.DataField = "SucursalNombre";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 4.304F;
            this.txtSucursal.MultiLine = false;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursal.Text = "Matriz\r\n";
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 3.691F;
            // 
            // txtTipoDocNormalClave
            // 
            this.txtTipoDocNormalClave.CanGrow = false;
            this.txtTipoDocNormalClave.DataField = "ComprobanteClave";
            this.txtTipoDocNormalClave.Height = 0.14F;
            this.txtTipoDocNormalClave.Left = 5.960464E-08F;
            this.txtTipoDocNormalClave.Name = "txtTipoDocNormalClave";
            this.txtTipoDocNormalClave.OutputFormat = resources.GetString("txtTipoDocNormalClave.OutputFormat");
            this.txtTipoDocNormalClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.txtTipoDocNormalClave.Text = "001";
            this.txtTipoDocNormalClave.Top = 0.16F;
            this.txtTipoDocNormalClave.Width = 0.234F;
            // 
            // txtNombre
            // 
            this.txtNombre.CanGrow = false;
            this.txtNombre.DataField = "SerieNombre";
            this.txtNombre.Height = 0.14F;
            this.txtNombre.Left = 1.928F;
            this.txtNombre.MultiLine = false;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtNombre.Text = null;
            this.txtNombre.Top = 0.308F;
            this.txtNombre.Width = 6.067F;
            // 
            // txtEsquema
            // 
            this.txtEsquema.Height = 0.14F;
            this.txtEsquema.Left = 0F;
            this.txtEsquema.Name = "txtEsquema";
            this.txtEsquema.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtEsquema.Text = "Esquema:\r\n";
            this.txtEsquema.Top = 0.47F;
            this.txtEsquema.Width = 0.56F;
            // 
            // txtEsquemaClave
            // 
            this.txtEsquemaClave.CanGrow = false;
            this.txtEsquemaClave.DataField = "EsquemaClave";
            this.txtEsquemaClave.Height = 0.14F;
            this.txtEsquemaClave.Left = 0.588F;
            this.txtEsquemaClave.Name = "txtEsquemaClave";
            this.txtEsquemaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEsquemaClave.Text = null;
            this.txtEsquemaClave.Top = 0.47F;
            this.txtEsquemaClave.Width = 0.3000001F;
            // 
            // txtEsquemaNombre
            // 
            this.txtEsquemaNombre.CanGrow = false;
            this.txtEsquemaNombre.DataField = "EsquemaNombre";
            this.txtEsquemaNombre.Height = 0.14F;
            this.txtEsquemaNombre.Left = 0.906F;
            this.txtEsquemaNombre.MultiLine = false;
            this.txtEsquemaNombre.Name = "txtEsquemaNombre";
            this.txtEsquemaNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEsquemaNombre.Text = null;
            this.txtEsquemaNombre.Top = 0.47F;
            this.txtEsquemaNombre.Width = 7.093F;
            // 
            // TextBox11
            // 
            this.TextBox11.Height = 0.14F;
            this.TextBox11.HyperLink = null;
            this.TextBox11.Left = 4.304F;
            this.TextBox11.Name = "TextBox11";
            this.TextBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
    "e; ddo-char-set: 1";
            this.TextBox11.Text = "Sucursal";
            this.TextBox11.Top = 0F;
            this.TextBox11.Width = 0.633F;
            // 
            // TextBox1
            // 
            this.TextBox1.Height = 0.14F;
            this.TextBox1.HyperLink = null;
            this.TextBox1.Left = 0.004F;
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
    "e; ddo-char-set: 1";
            this.TextBox1.Text = "Empresa";
            this.TextBox1.Top = 0F;
            this.TextBox1.Width = 0.584F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.TextBox1,
            this.TextBox11,
            this.TextBox3});
            this.groupHeader1.Height = 0.3016666F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // TextBox3
            // 
            this.TextBox3.Height = 0.14F;
            this.TextBox3.HyperLink = null;
            this.TextBox3.Left = 0.004F;
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
    "e; ddo-char-set: 1";
            this.TextBox3.Text = "Tipo Comprobante Normal";
            this.TextBox3.Top = 0.142F;
            this.TextBox3.Width = 2.174F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.TextBox5,
            this.txtTotal,
            this.line7});
            this.groupFooter1.Height = 0.1979167F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // TextBox5
            // 
            this.TextBox5.Height = 0.14F;
            this.TextBox5.Left = 0.004F;
            this.TextBox5.Name = "TextBox5";
            this.TextBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.TextBox5.Text = "No. Series Folios Compras:";
            this.TextBox5.Top = 0.031F;
            this.TextBox5.Width = 1.597F;
            // 
            // txtTotal
            // 
            this.txtTotal.CountNullValues = true;
            this.txtTotal.DataField = "Id";
            this.txtTotal.Height = 0.14F;
            this.txtTotal.Left = 1.625F;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtTotal.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotal.Text = "txtTotal";
            this.txtTotal.Top = 0.031F;
            this.txtTotal.Width = 0.854F;
            // 
            // line7
            // 
            this.line7.Height = 0F;
            this.line7.Left = 0F;
            this.line7.LineWeight = 2F;
            this.line7.Name = "line7";
            this.line7.Top = 0F;
            this.line7.Width = 10.802F;
            this.line7.X1 = 0F;
            this.line7.X2 = 10.802F;
            this.line7.Y1 = 0F;
            this.line7.Y2 = 0F;
            // 
            // txtUltimoFolioAsignado
            // 
            this.txtUltimoFolioAsignado.CanShrink = true;
            this.txtUltimoFolioAsignado.DataField = "UltimoFolio";
            this.txtUltimoFolioAsignado.Height = 0.14F;
            this.txtUltimoFolioAsignado.Left = 1.34F;
            this.txtUltimoFolioAsignado.MultiLine = false;
            this.txtUltimoFolioAsignado.Name = "txtUltimoFolioAsignado";
            this.txtUltimoFolioAsignado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtUltimoFolioAsignado.Text = null;
            this.txtUltimoFolioAsignado.Top = 0.622F;
            this.txtUltimoFolioAsignado.Width = 4.166F;
            // 
            // lblUltimoFolioAsignado
            // 
            this.lblUltimoFolioAsignado.CanShrink = true;
            this.lblUltimoFolioAsignado.Height = 0.14F;
            this.lblUltimoFolioAsignado.Left = 0F;
            this.lblUltimoFolioAsignado.Name = "lblUltimoFolioAsignado";
            this.lblUltimoFolioAsignado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.lblUltimoFolioAsignado.Text = "Último Folio Asignado:\r\n";
            this.lblUltimoFolioAsignado.Top = 0.622F;
            this.lblUltimoFolioAsignado.Width = 1.311F;
            // 
            // textBox31
            // 
            this.textBox31.CanShrink = true;
            this.textBox31.Height = 0.13F;
            this.textBox31.Left = 0F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo" +
    "-char-set: 1";
            this.textBox31.Text = "Logotipos";
            this.textBox31.Top = 0.802F;
            this.textBox31.Width = 1.311F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.13F;
            this.textBox20.Left = 0F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox20.Text = "Datos a imprimir en la factura:";
            this.textBox20.Top = 0.9440001F;
            this.textBox20.Width = 7.999F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.DataField = "NombreLogotipo";
            this.textBox21.Height = 0.13F;
            this.textBox21.Left = 1.34F;
            this.textBox21.MultiLine = false;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox21.Text = null;
            this.textBox21.Top = 1.098F;
            this.textBox21.Width = 6.655F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.Height = 0.13F;
            this.textBox22.Left = 0F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox22.Text = "Logotipo de la Empresa:";
            this.textBox22.Top = 1.098F;
            this.textBox22.Width = 1.311F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.Height = 0.13F;
            this.textBox25.Left = 0F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox25.Text = "Lema de la Empresa:";
            this.textBox25.Top = 1.238F;
            this.textBox25.Width = 1.311F;
            // 
            // textBox26
            // 
            this.textBox26.CanShrink = true;
            this.textBox26.DataField = "Lema";
            this.textBox26.Height = 0.13F;
            this.textBox26.Left = 1.34F;
            this.textBox26.MultiLine = false;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox26.Text = null;
            this.textBox26.Top = 1.238F;
            this.textBox26.Width = 6.655F;
            // 
            // TextBox2
            // 
            this.TextBox2.Height = 0.14F;
            this.TextBox2.Left = 0.008000016F;
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.TextBox2.Text = "Filtro de Sucursales y Tipos de Comprobantes";
            this.TextBox2.Top = 1.56F;
            this.TextBox2.Width = 2.7F;
            // 
            // lblSucursales
            // 
            this.lblSucursales.Height = 0.14F;
            this.lblSucursales.Left = 0F;
            this.lblSucursales.Name = "lblSucursales";
            this.lblSucursales.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.lblSucursales.Text = "Sucursales:";
            this.lblSucursales.Top = 1.72F;
            this.lblSucursales.Width = 1.311F;
            // 
            // txtSucursales
            // 
            this.txtSucursales.CanGrow = false;
            this.txtSucursales.DataField = "FiltroSucursales";
            this.txtSucursales.Height = 0.14F;
            this.txtSucursales.Left = 1.339998F;
            this.txtSucursales.MultiLine = false;
            this.txtSucursales.Name = "txtSucursales";
            this.txtSucursales.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursales.Text = null;
            this.txtSucursales.Top = 1.72F;
            this.txtSucursales.Width = 6.655F;
            // 
            // lblTiposDocumentos
            // 
            this.lblTiposDocumentos.Height = 0.14F;
            this.lblTiposDocumentos.Left = 0F;
            this.lblTiposDocumentos.Name = "lblTiposDocumentos";
            this.lblTiposDocumentos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.lblTiposDocumentos.Text = "Tipos de Comprobantes:";
            this.lblTiposDocumentos.Top = 1.89F;
            this.lblTiposDocumentos.Width = 1.311F;
            // 
            // txtTiposDocumentos
            // 
            this.txtTiposDocumentos.CanGrow = false;
            this.txtTiposDocumentos.DataField = "FiltroTipoDoctos";
            this.txtTiposDocumentos.Height = 0.14F;
            this.txtTiposDocumentos.Left = 1.34F;
            this.txtTiposDocumentos.MultiLine = false;
            this.txtTiposDocumentos.Name = "txtTiposDocumentos";
            this.txtTiposDocumentos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtTiposDocumentos.Text = null;
            this.txtTiposDocumentos.Top = 1.89F;
            this.txtTiposDocumentos.Width = 6.655F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.13F;
            this.textBox24.Left = 0F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo" +
    "-char-set: 1";
            this.textBox24.Text = "Diversos";
            this.textBox24.Top = 1.420001F;
            this.textBox24.Width = 3.133F;
            // 
            // txtFormatoImpresionUtilizar
            // 
            this.txtFormatoImpresionUtilizar.CanShrink = true;
            this.txtFormatoImpresionUtilizar.DataField = "FormatoImpresion";
            this.txtFormatoImpresionUtilizar.Height = 0.14F;
            this.txtFormatoImpresionUtilizar.Left = 1.34F;
            this.txtFormatoImpresionUtilizar.MultiLine = false;
            this.txtFormatoImpresionUtilizar.Name = "txtFormatoImpresionUtilizar";
            this.txtFormatoImpresionUtilizar.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtFormatoImpresionUtilizar.Text = null;
            this.txtFormatoImpresionUtilizar.Top = 2.042F;
            this.txtFormatoImpresionUtilizar.Width = 2.86F;
            // 
            // lblFormatoImpesionUtilizar
            // 
            this.lblFormatoImpesionUtilizar.CanShrink = true;
            this.lblFormatoImpesionUtilizar.Height = 0.14F;
            this.lblFormatoImpesionUtilizar.Left = 1.549721E-06F;
            this.lblFormatoImpesionUtilizar.Name = "lblFormatoImpesionUtilizar";
            this.lblFormatoImpesionUtilizar.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.lblFormatoImpesionUtilizar.Text = "Formato de Impresión:\r\n";
            this.lblFormatoImpesionUtilizar.Top = 2.042F;
            this.lblFormatoImpesionUtilizar.Width = 1.311F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.DataField = "=(Razonar =  \"True\"  ? \"Si\" : \"No\")";
            this.textBox37.Height = 0.13F;
            this.textBox37.Left = 1.34F;
            this.textBox37.MultiLine = false;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox37.Text = null;
            this.textBox37.Top = 2.352F;
            this.textBox37.Width = 0.263F;
            // 
            // textBox38
            // 
            this.textBox38.CanShrink = true;
            this.textBox38.Height = 0.13F;
            this.textBox38.Left = 0F;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox38.Text = "Razonar Comprobantes:\r\n";
            this.textBox38.Top = 2.352F;
            this.textBox38.Width = 1.311F;
            // 
            // textBox45
            // 
            this.textBox45.CanShrink = true;
            this.textBox45.Height = 0.13F;
            this.textBox45.Left = 1.911F;
            this.textBox45.Name = "textBox45";
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox45.Text = "Razones:\r\n";
            this.textBox45.Top = 2.352F;
            this.textBox45.Width = 0.5479999F;
            // 
            // textBox46
            // 
            this.textBox46.CanShrink = true;
            this.textBox46.DataField = "Razones";
            this.textBox46.Height = 0.13F;
            this.textBox46.Left = 2.479001F;
            this.textBox46.MultiLine = false;
            this.textBox46.Name = "textBox46";
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox46.Top = 2.352F;
            this.textBox46.Width = 5.516F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 4.304F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox4.Text = "Segundo Formato Imp.:\r\n";
            this.textBox4.Top = 2.042F;
            this.textBox4.Width = 1.311F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.DataField = "SegundoFormatoImpresion";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 5.645F;
            this.textBox7.MultiLine = false;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 2.042F;
            this.textBox7.Width = 2.354001F;
            // 
            // textBox9
            // 
            this.textBox9.CanShrink = true;
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 0F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox9.Text = "Formato Aviso de Pago:\r\n";
            this.textBox9.Top = 2.194F;
            this.textBox9.Width = 1.311F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.DataField = "FormatoAvisoPago";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 1.339998F;
            this.textBox10.MultiLine = false;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 2.194F;
            this.textBox10.Width = 2.86F;
            // 
            // textBox42
            // 
            this.textBox42.CanShrink = true;
            this.textBox42.Height = 0.13F;
            this.textBox42.Left = 0F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox42.Text = "Régimen Fiscal:\r\n";
            this.textBox42.Top = 2.504F;
            this.textBox42.Width = 1.311F;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.DataField = "RegimenFiscalClave";
            this.textBox12.Height = 0.13F;
            this.textBox12.Left = 1.34F;
            this.textBox12.MultiLine = false;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 2.504F;
            this.textBox12.Width = 0.261F;
            // 
            // textBox49
            // 
            this.textBox49.CanShrink = true;
            this.textBox49.DataField = "RegimenFiscalNombre";
            this.textBox49.Height = 0.13F;
            this.textBox49.Left = 1.625F;
            this.textBox49.MultiLine = false;
            this.textBox49.Name = "textBox49";
            this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox49.Text = null;
            this.textBox49.Top = 2.504F;
            this.textBox49.Width = 2.575F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.13F;
            this.textBox13.Left = 0F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox13.Text = "IVA Trasladado:";
            this.textBox13.Top = 2.644F;
            this.textBox13.Width = 1.311F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.DataField = "ImpuestoClave";
            this.textBox14.Height = 0.13F;
            this.textBox14.Left = 1.34F;
            this.textBox14.MultiLine = false;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 2.643999F;
            this.textBox14.Width = 0.2610002F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.DataField = "ImpuestoNombre";
            this.textBox15.Height = 0.13F;
            this.textBox15.Left = 1.625F;
            this.textBox15.MultiLine = false;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 2.644F;
            this.textBox15.Width = 2.575F;
            // 
            // textBox39
            // 
            this.textBox39.CanShrink = true;
            this.textBox39.DataField = "Fechas";
            this.textBox39.Height = 0.14F;
            this.textBox39.Left = 1.691F;
            this.textBox39.Name = "textBox39";
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox39.Text = null;
            this.textBox39.Top = 3.086F;
            this.textBox39.Width = 6.308001F;
            // 
            // textBox40
            // 
            this.textBox40.CanShrink = true;
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 1.192093E-07F;
            this.textBox40.Name = "textBox40";
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox40.Text = "Alta/Cambio/Baja:";
            this.textBox40.Top = 3.086F;
            this.textBox40.Width = 1.671F;
            // 
            // textBox16
            // 
            this.textBox16.CanGrow = false;
            this.textBox16.CanShrink = true;
            this.textBox16.Height = 0.1399999F;
            this.textBox16.Left = 0F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 3.306F;
            this.textBox16.Width = 8.005F;
            // 
            // textBox74
            // 
            this.textBox74.CanShrink = true;
            this.textBox74.Height = 0.13F;
            this.textBox74.Left = 4.304F;
            this.textBox74.Name = "textBox74";
            this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox74.Text = "Imprimir Observaciones:\r\n";
            this.textBox74.Top = 2.504F;
            this.textBox74.Width = 1.311F;
            // 
            // textBox72
            // 
            this.textBox72.CanShrink = true;
            this.textBox72.DataField = "=(ImprimirObservaciones = \"True\"  ? \"Si\" : \"No\")";
            this.textBox72.Height = 0.13F;
            this.textBox72.Left = 5.645F;
            this.textBox72.MultiLine = false;
            this.textBox72.Name = "textBox72";
            this.textBox72.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox72.Text = "No";
            this.textBox72.Top = 2.504F;
            this.textBox72.Width = 0.5700002F;
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.Height = 0.13F;
            this.textBox17.Left = 0F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo" +
    "-char-set: 1";
            this.textBox17.Text = "Contabilidad";
            this.textBox17.Top = 2.792F;
            this.textBox17.Width = 3.133F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 0F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox18.Text = "Poliza a Generar 1:";
            this.textBox18.Top = 2.934F;
            this.textBox18.Width = 1.311F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 4.304F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox19.Text = "Poliza a Generar 2:";
            this.textBox19.Top = 2.934F;
            this.textBox19.Width = 1.311F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.DataField = "PolizaAgenerar1";
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 1.34F;
            this.textBox23.MultiLine = false;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox23.Text = null;
            this.textBox23.Top = 2.934F;
            this.textBox23.Width = 2.86F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.DataField = "PolizaAgenerar2";
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 5.645F;
            this.textBox27.MultiLine = false;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox27.Text = null;
            this.textBox27.Top = 2.934F;
            this.textBox27.Width = 2.35F;
            // 
            // rptSeriesFoliosCompraCompleto
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.109001F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; f" +
                        "ont-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptSeriesFolio_FetchData);
            this.ReportStart += new System.EventHandler(this.rptSeriesFolioCompra_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoDocNormalNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoDocNormalClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsquema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsquemaClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsquemaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUltimoFolioAsignado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUltimoFolioAsignado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTiposDocumentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTiposDocumentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormatoImpresionUtilizar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFormatoImpesionUtilizar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox74)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
		#endregion
	}
}
