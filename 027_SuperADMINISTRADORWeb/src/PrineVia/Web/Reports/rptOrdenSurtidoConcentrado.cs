/*
 * Lays out a printable fill order for one sale and fills its product rows by hand.
 * InitializeComponent builds the bands and binds header and footer fields by DataField to
 * properties of the data source. When the report runs, DataInitialize takes the first sale from
 * the data source list into objVtaRep. FetchData then walks that sale's Detalle list, copying one
 * line into the detail-row text boxes per call. The counter index is shared between those calls
 * and only grows.
 */
namespace PrineVia.Web.Reports
{
	public class rptOrdenSurtidoConcentrado : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Holds the sale whose lines are printed. It stays null until DataInitialize runs, and
		/// FetchData reads it without a null check, so DataInitialize must run first.
		/// </summary>
		public SuperADMINISTRADOR.Core.Venta objVtaRep = null;

		public rptOrdenSurtidoConcentrado()
		{	
			// Builds every band and control and hooks up DataInitialize and FetchData; without
			// this call the report has no layout and no handlers.
			InitializeComponent();
			
		}

		#region ActiveReports Designer generated code
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail details;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.Label Label15;
        private DataDynamics.ActiveReports.TextBox txt_domicilio_expedicion;
        private DataDynamics.ActiveReports.Shape Shape1;
        private DataDynamics.ActiveReports.Shape Shape2;
        private DataDynamics.ActiveReports.RichTextBox rtb_emisor;
        private DataDynamics.ActiveReports.RichTextBox txt_serie_folio;
        private DataDynamics.ActiveReports.TextBox txt_emisor_nombre;
        private DataDynamics.ActiveReports.Picture pic_logotipo;
        private DataDynamics.ActiveReports.TextBox txt_fecha;
        private DataDynamics.ActiveReports.Label lbl_leyenda_cfd;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.GroupHeader groupHeader2;
        private DataDynamics.ActiveReports.GroupFooter groupFooter2;
        private DataDynamics.ActiveReports.TextBox TextBox3;
        private DataDynamics.ActiveReports.Label Label54;
        private DataDynamics.ActiveReports.Label Label3;
        private DataDynamics.ActiveReports.Label Label4;
        private DataDynamics.ActiveReports.TextBox txtRegionCliente;
        private DataDynamics.ActiveReports.TextBox txt_nombre_receptor;
        private DataDynamics.ActiveReports.TextBox txt_otros_addenda;
        private DataDynamics.ActiveReports.RichTextBox rtb_receptor;
        private DataDynamics.ActiveReports.TextBox TextBox9;
        private DataDynamics.ActiveReports.GroupHeader groupHeader3;
        private DataDynamics.ActiveReports.GroupFooter groupFooter3;
        private DataDynamics.ActiveReports.GroupHeader groupHeader4;
        private DataDynamics.ActiveReports.TextBox lblProducto;
        private DataDynamics.ActiveReports.Label Label7;
        private DataDynamics.ActiveReports.Label Label16;
        private DataDynamics.ActiveReports.TextBox lblPiezas;
        private DataDynamics.ActiveReports.Label Label14;
        private DataDynamics.ActiveReports.TextBox lblCapacidad;
        private DataDynamics.ActiveReports.TextBox lblCodigo;
        private DataDynamics.ActiveReports.TextBox TextBox4;
        private DataDynamics.ActiveReports.GroupFooter groupFooter4;
        private DataDynamics.ActiveReports.Label Label31;
        private DataDynamics.ActiveReports.RichTextBox rtb_persona_embarcar;
        private DataDynamics.ActiveReports.TextBox txt_piezas_sueltas;
        private DataDynamics.ActiveReports.TextBox txt_concepto_piezas;
        private DataDynamics.ActiveReports.TextBox txt_cajas_cerradas;
        private DataDynamics.ActiveReports.TextBox txt_concepto_lote;
        private DataDynamics.ActiveReports.TextBox txt_concepto_capacidad;
        private DataDynamics.ActiveReports.TextBox txt_concepto_clave_articulo;
        private DataDynamics.ActiveReports.TextBox txt_otro_nombre;
        private DataDynamics.ActiveReports.Label Label13;
        private DataDynamics.ActiveReports.Label Label10;
        private DataDynamics.ActiveReports.TextBox txtTotalPiezas;
        private DataDynamics.ActiveReports.Label Label12;
        private DataDynamics.ActiveReports.Label Label11;
        private DataDynamics.ActiveReports.Label Label18;
        private DataDynamics.ActiveReports.Label Label17;
        private DataDynamics.ActiveReports.Label Label6;
        private DataDynamics.ActiveReports.Label Label9;
        private DataDynamics.ActiveReports.Label Label19;
        private DataDynamics.ActiveReports.Label Label20;
        private DataDynamics.ActiveReports.TextBox txtTotalTKL;
        private DataDynamics.ActiveReports.Line Line5;
        private DataDynamics.ActiveReports.Line Line2;
        private DataDynamics.ActiveReports.Line Line3;
        private DataDynamics.ActiveReports.Line Line1;
        private DataDynamics.ActiveReports.ReportInfo ReportInfo1;
        private DataDynamics.ActiveReports.TextBox txtRazon;
        private DataDynamics.ActiveReports.TextBox txt_nombre_consignado;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

        /// <summary>
        /// Creates the controls and places them in bands, which are added in nesting order: page
        /// header, group headers 1 to 4, detail, group footers 4 to 1, then page footer. Controls
        /// with a DataField get their values from the engine. The seven detail-row boxes have no
        /// DataField and get text only from FetchData.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptOrdenSurtidoConcentrado));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.details = new DataDynamics.ActiveReports.Detail();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.Label15 = new DataDynamics.ActiveReports.Label();
			this.txt_domicilio_expedicion = new DataDynamics.ActiveReports.TextBox();
			this.Shape1 = new DataDynamics.ActiveReports.Shape();
			this.Shape2 = new DataDynamics.ActiveReports.Shape();
			this.rtb_emisor = new DataDynamics.ActiveReports.RichTextBox();
			this.txt_serie_folio = new DataDynamics.ActiveReports.RichTextBox();
			this.txt_emisor_nombre = new DataDynamics.ActiveReports.TextBox();
			this.pic_logotipo = new DataDynamics.ActiveReports.Picture();
			this.txt_fecha = new DataDynamics.ActiveReports.TextBox();
			this.lbl_leyenda_cfd = new DataDynamics.ActiveReports.Label();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.Label11 = new DataDynamics.ActiveReports.Label();
			this.Label6 = new DataDynamics.ActiveReports.Label();
			this.Label13 = new DataDynamics.ActiveReports.Label();
			this.Label10 = new DataDynamics.ActiveReports.Label();
			this.txtTotalPiezas = new DataDynamics.ActiveReports.TextBox();
			this.Label12 = new DataDynamics.ActiveReports.Label();
			this.Label18 = new DataDynamics.ActiveReports.Label();
			this.Label17 = new DataDynamics.ActiveReports.Label();
			this.Label9 = new DataDynamics.ActiveReports.Label();
			this.Label19 = new DataDynamics.ActiveReports.Label();
			this.Label20 = new DataDynamics.ActiveReports.Label();
			this.txtTotalTKL = new DataDynamics.ActiveReports.TextBox();
			this.Line5 = new DataDynamics.ActiveReports.Line();
			this.Line2 = new DataDynamics.ActiveReports.Line();
			this.Line3 = new DataDynamics.ActiveReports.Line();
			this.Line1 = new DataDynamics.ActiveReports.Line();
			this.ReportInfo1 = new DataDynamics.ActiveReports.ReportInfo();
			this.txtRazon = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader2 = new DataDynamics.ActiveReports.GroupHeader();
			this.TextBox3 = new DataDynamics.ActiveReports.TextBox();
			this.Label54 = new DataDynamics.ActiveReports.Label();
			this.Label3 = new DataDynamics.ActiveReports.Label();
			this.Label4 = new DataDynamics.ActiveReports.Label();
			this.txtRegionCliente = new DataDynamics.ActiveReports.TextBox();
			this.txt_nombre_receptor = new DataDynamics.ActiveReports.TextBox();
			this.txt_otros_addenda = new DataDynamics.ActiveReports.TextBox();
			this.rtb_receptor = new DataDynamics.ActiveReports.RichTextBox();
			this.TextBox9 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeader3 = new DataDynamics.ActiveReports.GroupHeader();
			this.Label31 = new DataDynamics.ActiveReports.Label();
			this.rtb_persona_embarcar = new DataDynamics.ActiveReports.RichTextBox();
			this.txt_nombre_consignado = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter3 = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeader4 = new DataDynamics.ActiveReports.GroupHeader();
			this.lblProducto = new DataDynamics.ActiveReports.TextBox();
			this.Label7 = new DataDynamics.ActiveReports.Label();
			this.Label16 = new DataDynamics.ActiveReports.Label();
			this.lblPiezas = new DataDynamics.ActiveReports.TextBox();
			this.Label14 = new DataDynamics.ActiveReports.Label();
			this.lblCapacidad = new DataDynamics.ActiveReports.TextBox();
			this.lblCodigo = new DataDynamics.ActiveReports.TextBox();
			this.TextBox4 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter4 = new DataDynamics.ActiveReports.GroupFooter();
			this.txt_piezas_sueltas = new DataDynamics.ActiveReports.TextBox();
			this.txt_concepto_piezas = new DataDynamics.ActiveReports.TextBox();
			this.txt_cajas_cerradas = new DataDynamics.ActiveReports.TextBox();
			this.txt_concepto_lote = new DataDynamics.ActiveReports.TextBox();
			this.txt_concepto_capacidad = new DataDynamics.ActiveReports.TextBox();
			this.txt_concepto_clave_articulo = new DataDynamics.ActiveReports.TextBox();
			this.txt_otro_nombre = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.Label15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_domicilio_expedicion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_emisor_nombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_logotipo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_fecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbl_leyenda_cfd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Label11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Label13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Label10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPiezas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Label12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Label18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Label17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Label9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Label19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Label20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalTKL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ReportInfo1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRazon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Label54)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegionCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_nombre_receptor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_otros_addenda)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Label31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_nombre_consignado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblProducto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Label7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Label16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPiezas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Label14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCapacidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCodigo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_piezas_sueltas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_concepto_piezas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_cajas_cerradas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_concepto_lote)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_concepto_capacidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_concepto_clave_articulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_otro_nombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Height = 0F;
			this.pageHeader.Name = "pageHeader";
			// 
			// details
			// 
			this.details.ColumnSpacing = 0F;
			this.details.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txt_piezas_sueltas,
            this.txt_concepto_piezas,
            this.txt_cajas_cerradas,
            this.txt_concepto_lote,
            this.txt_concepto_capacidad,
            this.txt_concepto_clave_articulo,
            this.txt_otro_nombre});
			this.details.Height = 0.1145834F;
			this.details.Name = "details";
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.Label15,
            this.txt_domicilio_expedicion,
            this.Shape1,
            this.Shape2,
            this.rtb_emisor,
            this.txt_serie_folio,
            this.txt_emisor_nombre,
            this.pic_logotipo,
            this.txt_fecha,
            this.lbl_leyenda_cfd});
			this.groupHeader1.Height = 1.645833F;
			this.groupHeader1.Name = "groupHeader1";
			// 
			// Label15
			// 
			this.Label15.Height = 0.22F;
			this.Label15.HyperLink = null;
			this.Label15.Left = 6.021999F;
			this.Label15.Name = "Label15";
			this.Label15.Style = "background-color: Gainsboro; color: Black; font-family: Cambria; font-size: 12pt" +
    "; font-weight: bold; text-align: center; vertical-align: middle; ddo-font-vertic" +
    "al: none";
			this.Label15.Text = "F e c h a";
			this.Label15.Top = 0.85F;
			this.Label15.Width = 1.718001F;
			// 
			// txt_domicilio_expedicion
			// 
			this.txt_domicilio_expedicion.Height = 0.2F;
			this.txt_domicilio_expedicion.Left = 0F;
			this.txt_domicilio_expedicion.Name = "txt_domicilio_expedicion";
			this.txt_domicilio_expedicion.Style = "font-family: Cambria; font-size: 8pt; font-weight: normal; text-align: right; wh" +
    "ite-space: inherit; ddo-font-vertical: none";
			this.txt_domicilio_expedicion.Text = null;
			this.txt_domicilio_expedicion.Top = 1.422F;
			this.txt_domicilio_expedicion.Width = 7.74F;
			// 
			// Shape1
			// 
			this.Shape1.Height = 0.4790001F;
			this.Shape1.Left = 6.021999F;
			this.Shape1.Name = "Shape1";
			this.Shape1.RoundingRadius = 30F;
			this.Shape1.Style = DataDynamics.ActiveReports.ShapeType.RoundRect;
			this.Shape1.Top = 0.3300003F;
			this.Shape1.Width = 1.718001F;
			// 
			// Shape2
			// 
			this.Shape2.Height = 0.5189999F;
			this.Shape2.Left = 6.021999F;
			this.Shape2.Name = "Shape2";
			this.Shape2.RoundingRadius = 30F;
			this.Shape2.Style = DataDynamics.ActiveReports.ShapeType.RoundRect;
			this.Shape2.Top = 0.85F;
			this.Shape2.Width = 1.698001F;
			// 
			// rtb_emisor
			// 
			this.rtb_emisor.AutoReplaceFields = true;
			this.rtb_emisor.Font = new System.Drawing.Font("Cambria", 10F);
			this.rtb_emisor.Height = 0.2459999F;
			this.rtb_emisor.Left = 1.831F;
			this.rtb_emisor.Name = "rtb_emisor";
			this.rtb_emisor.RTF = resources.GetString("rtb_emisor.RTF");
			this.rtb_emisor.Top = 0.29F;
			this.rtb_emisor.Width = 4.117F;
			// 
			// txt_serie_folio
			// 
			this.txt_serie_folio.AutoReplaceFields = true;
			this.txt_serie_folio.DataField = "= Serie + \" \" + Folio";
			this.txt_serie_folio.Font = new System.Drawing.Font("Arial", 10F);
			this.txt_serie_folio.Height = 0.2000001F;
			this.txt_serie_folio.Left = 6.063F;
			this.txt_serie_folio.Name = "txt_serie_folio";
			this.txt_serie_folio.RTF = resources.GetString("txt_serie_folio.RTF");
			this.txt_serie_folio.Top = 0.54F;
			this.txt_serie_folio.Width = 1.637F;
			// 
			// txt_emisor_nombre
			// 
			this.txt_emisor_nombre.Height = 0.273F;
			this.txt_emisor_nombre.Left = 0F;
			this.txt_emisor_nombre.Name = "txt_emisor_nombre";
			this.txt_emisor_nombre.Style = "font-family: Cambria; font-size: 20pt; font-weight: bold; text-align: center; whi" +
    "te-space: inherit; ddo-char-set: 1; ddo-font-vertical: none";
			this.txt_emisor_nombre.Text = null;
			this.txt_emisor_nombre.Top = 0F;
			this.txt_emisor_nombre.Width = 7.74F;
			// 
			// pic_logotipo
			// 
			this.pic_logotipo.Description = "Logotipo";
			this.pic_logotipo.Height = 1.079F;
			this.pic_logotipo.HyperLink = null;
			this.pic_logotipo.ImageData = null;
			this.pic_logotipo.Left = 2.384186E-07F;
			this.pic_logotipo.Name = "pic_logotipo";
			this.pic_logotipo.Top = 0.29F;
			this.pic_logotipo.Width = 1.76F;
			// 
			// txt_fecha
			// 
			this.txt_fecha.DataField = "FechaEmision";
			this.txt_fecha.Height = 0.24F;
			this.txt_fecha.Left = 6.053F;
			this.txt_fecha.MultiLine = false;
			this.txt_fecha.Name = "txt_fecha";
			this.txt_fecha.Style = "color: Black; font-family: Cambria; font-size: 9pt; font-weight: bold; text-align" +
    ": center";
			this.txt_fecha.Text = null;
			this.txt_fecha.Top = 1.119F;
			this.txt_fecha.Width = 1.637F;
			// 
			// lbl_leyenda_cfd
			// 
			this.lbl_leyenda_cfd.Height = 0.22F;
			this.lbl_leyenda_cfd.HyperLink = null;
			this.lbl_leyenda_cfd.Left = 6.021999F;
			this.lbl_leyenda_cfd.Name = "lbl_leyenda_cfd";
			this.lbl_leyenda_cfd.Style = "background-color: Gainsboro; color: Black; font-family: Cambria; font-size: 12pt" +
    "; font-weight: bold; text-align: center; vertical-align: middle; ddo-font-vertic" +
    "al: none";
			this.lbl_leyenda_cfd.Text = "Orden de Surtido";
			this.lbl_leyenda_cfd.Top = 0.2900003F;
			this.lbl_leyenda_cfd.Width = 1.718001F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.Label11,
            this.Label6,
            this.Label13,
            this.Label10,
            this.txtTotalPiezas,
            this.Label12,
            this.Label18,
            this.Label17,
            this.Label9,
            this.Label19,
            this.Label20,
            this.txtTotalTKL,
            this.Line5,
            this.Line2,
            this.Line3,
            this.Line1,
            this.ReportInfo1,
            this.txtRazon});
			this.groupFooter1.Height = 1.275F;
			this.groupFooter1.Name = "groupFooter1";
			this.groupFooter1.PrintAtBottom = true;
			// 
			// Label11
			// 
			this.Label11.Height = 0.15F;
			this.Label11.HyperLink = null;
			this.Label11.Left = 0F;
			this.Label11.Name = "Label11";
			this.Label11.Style = "background-color: WhiteSmoke; color: White; font-family: Cambria; font-size: 10pt" +
    "; font-weight: bold; text-align: justify; vertical-align: middle; ddo-font-verti" +
    "cal: none";
			this.Label11.Text = "";
			this.Label11.Top = 0F;
			this.Label11.Width = 7.792F;
			// 
			// Label6
			// 
			this.Label6.Height = 0.15F;
			this.Label6.HyperLink = null;
			this.Label6.Left = 0F;
			this.Label6.Name = "Label6";
			this.Label6.Style = "background-color: RoyalBlue; color: White; font-family: Cambria; font-size: 10pt;" +
    " font-weight: bold; text-align: justify; vertical-align: middle; ddo-font-vertic" +
    "al: none";
			this.Label6.Text = "";
			this.Label6.Top = 0.338F;
			this.Label6.Width = 7.792F;
			// 
			// Label13
			// 
			this.Label13.Height = 0.127F;
			this.Label13.HyperLink = null;
			this.Label13.Left = 1.07F;
			this.Label13.Name = "Label13";
			this.Label13.Style = "color: White; font-family: Cambria; font-size: 8.25pt; font-weight: bold; text-al" +
    "ign: center; text-decoration: underline; vertical-align: middle; ddo-char-set: " +
    "0; ddo-font-vertical: none";
			this.Label13.Text = "TOTAL PIEZAS";
			this.Label13.Top = 0F;
			this.Label13.Width = 1.01F;
			// 
			// Label10
			// 
			this.Label10.Height = 0.1189999F;
			this.Label10.HyperLink = null;
			this.Label10.Left = 6.71F;
			this.Label10.Name = "Label10";
			this.Label10.Style = "color: White; font-size: 5pt; ddo-char-set: 1";
			this.Label10.Text = "www.proveedor.example";
			this.Label10.Top = 0.361F;
			this.Label10.Width = 1.07F;
			// 
			// txtTotalPiezas
			// 
			this.txtTotalPiezas.Height = 0.127F;
			this.txtTotalPiezas.Left = 1.07F;
			this.txtTotalPiezas.Name = "txtTotalPiezas";
			this.txtTotalPiezas.Style = "font-family: Cambria; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.txtTotalPiezas.Text = null;
			this.txtTotalPiezas.Top = 0.15F;
			this.txtTotalPiezas.Width = 1.01F;
			// 
			// Label12
			// 
			this.Label12.Height = 0.127F;
			this.Label12.HyperLink = null;
			this.Label12.Left = 0.06F;
			this.Label12.Name = "Label12";
			this.Label12.Style = "color: White; font-family: Cambria; font-size: 8.25pt; font-weight: bold; text-a" +
    "lign: center; text-decoration: underline; vertical-align: middle; ddo-char-set:" +
    " 0; ddo-font-vertical: none";
			this.Label12.Text = "T  K  L";
			this.Label12.Top = 0F;
			this.Label12.Width = 0.791F;
			// 
			// Label18
			// 
			this.Label18.Height = 0.127F;
			this.Label18.HyperLink = null;
			this.Label18.Left = 3.711F;
			this.Label18.Name = "Label18";
			this.Label18.Style = "color: White; font-family: Cambria; font-size: 8.25pt; font-weight: bold; text-a" +
    "lign: center; text-decoration: underline; vertical-align: middle; ddo-char-set:" +
    " 0; ddo-font-vertical: none";
			this.Label18.Text = "PROCESO";
			this.Label18.Top = 0.361F;
			this.Label18.Width = 1.401F;
			// 
			// Label17
			// 
			this.Label17.Height = 0.127F;
			this.Label17.HyperLink = null;
			this.Label17.Left = 1.872F;
			this.Label17.Name = "Label17";
			this.Label17.Style = "color: White; font-family: Cambria; font-size: 8.25pt; font-weight: bold; text-a" +
    "lign: center; text-decoration: underline; vertical-align: middle; ddo-char-set:" +
    " 0; ddo-font-vertical: none";
			this.Label17.Text = "SURTIO";
			this.Label17.Top = 0.361F;
			this.Label17.Width = 1.775F;
			// 
			// Label9
			// 
			this.Label9.Height = 0.127F;
			this.Label9.HyperLink = null;
			this.Label9.Left = 0.06F;
			this.Label9.Name = "Label9";
			this.Label9.Style = "color: White; font-family: Cambria; font-size: 8.25pt; font-weight: bold; text-a" +
    "lign: center; text-decoration: underline; vertical-align: middle; ddo-char-set:" +
    " 0; ddo-font-vertical: none";
			this.Label9.Text = "EMBARQUE";
			this.Label9.Top = 0.361F;
			this.Label9.Width = 1.775F;
			// 
			// Label19
			// 
			this.Label19.Height = 0.127F;
			this.Label19.HyperLink = null;
			this.Label19.Left = 5.282F;
			this.Label19.Name = "Label19";
			this.Label19.Style = "color: White; font-family: Cambria; font-size: 8.25pt; font-weight: bold; text-a" +
    "lign: center; text-decoration: underline; vertical-align: middle; ddo-char-set:" +
    " 0; ddo-font-vertical: none";
			this.Label19.Text = "CHECO";
			this.Label19.Top = 0.361F;
			this.Label19.Width = 1.401F;
			// 
			// Label20
			// 
			this.Label20.Height = 0.127F;
			this.Label20.HyperLink = null;
			this.Label20.Left = 6.13F;
			this.Label20.Name = "Label20";
			this.Label20.Style = "color: White; font-family: Cambria; font-size: 8.25pt; font-weight: bold; text-a" +
    "lign: center; text-decoration: underline; vertical-align: middle; ddo-char-set:" +
    " 0; ddo-font-vertical: none";
			this.Label20.Text = "TOTAL EMBALAJE";
			this.Label20.Top = 0F;
			this.Label20.Width = 1.610001F;
			// 
			// txtTotalTKL
			// 
			this.txtTotalTKL.Height = 0.127F;
			this.txtTotalTKL.Left = 0.06F;
			this.txtTotalTKL.Name = "txtTotalTKL";
			this.txtTotalTKL.Style = "font-family: Cambria; font-size: 8pt; font-weight: normal; text-align: center; v" +
    "ertical-align: middle; ddo-char-set: 1";
			this.txtTotalTKL.Text = null;
			this.txtTotalTKL.Top = 0.15F;
			this.txtTotalTKL.Width = 0.791F;
			// 
			// Line5
			// 
			this.Line5.Height = 0F;
			this.Line5.Left = 1.854F;
			this.Line5.LineWeight = 1F;
			this.Line5.Name = "Line5";
			this.Line5.Top = 0.896F;
			this.Line5.Width = 1.733F;
			this.Line5.X1 = 1.854F;
			this.Line5.X2 = 3.587F;
			this.Line5.Y1 = 0.896F;
			this.Line5.Y2 = 0.896F;
			// 
			// Line2
			// 
			this.Line2.Height = 0F;
			this.Line2.Left = 2.384186E-07F;
			this.Line2.LineWeight = 1F;
			this.Line2.Name = "Line2";
			this.Line2.Top = 0.896F;
			this.Line2.Width = 1.775F;
			this.Line2.X1 = 2.384186E-07F;
			this.Line2.X2 = 1.775F;
			this.Line2.Y1 = 0.896F;
			this.Line2.Y2 = 0.896F;
			// 
			// Line3
			// 
			this.Line3.Height = 0F;
			this.Line3.Left = 3.651F;
			this.Line3.LineWeight = 1F;
			this.Line3.Name = "Line3";
			this.Line3.Top = 0.896F;
			this.Line3.Width = 1.401F;
			this.Line3.X1 = 3.651F;
			this.Line3.X2 = 5.052F;
			this.Line3.Y1 = 0.896F;
			this.Line3.Y2 = 0.896F;
			// 
			// Line1
			// 
			this.Line1.Height = 0F;
			this.Line1.Left = 5.222F;
			this.Line1.LineWeight = 1F;
			this.Line1.Name = "Line1";
			this.Line1.Top = 0.896F;
			this.Line1.Width = 1.401001F;
			this.Line1.X1 = 5.222F;
			this.Line1.X2 = 6.623001F;
			this.Line1.Y1 = 0.896F;
			this.Line1.Y2 = 0.896F;
			// 
			// ReportInfo1
			// 
			this.ReportInfo1.FormatString = "Página {PageNumber} de {PageCount}";
			this.ReportInfo1.Height = 0.2F;
			this.ReportInfo1.Left = 5.278F;
			this.ReportInfo1.Name = "ReportInfo1";
			this.ReportInfo1.Style = "font-family: Cambria; font-size: 8.25pt; text-align: right; ddo-char-set: 0";
			this.ReportInfo1.SummaryGroup = "groupHeader1";
			this.ReportInfo1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.ReportInfo1.Top = 1.105001F;
			this.ReportInfo1.Width = 2.458001F;
			// 
			// txtRazon
			// 
			this.txtRazon.DataField = "TextoComentario";
			this.txtRazon.Height = 0.17F;
			this.txtRazon.Left = 2.156001F;
			this.txtRazon.Name = "txtRazon";
			this.txtRazon.Style = "color: Red; font-family: Cambria; font-size: 8pt; font-weight: bold; text-align:" +
    " center; vertical-align: middle";
			this.txtRazon.Text = null;
			this.txtRazon.Top = 1.105001F;
			this.txtRazon.Width = 3.024F;
			// 
			// groupHeader2
			// 
			this.groupHeader2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.TextBox3,
            this.Label54,
            this.Label3,
            this.Label4,
            this.txtRegionCliente,
            this.txt_nombre_receptor,
            this.txt_otros_addenda,
            this.rtb_receptor,
            this.TextBox9,
            this.textBox1});
			this.groupHeader2.Height = 0.9791666F;
			this.groupHeader2.Name = "groupHeader2";
			// 
			// TextBox3
			// 
			this.TextBox3.DataField = "TipoEntrega.Nombre";
			this.TextBox3.Height = 0.156F;
			this.TextBox3.Left = 5.647001F;
			this.TextBox3.Name = "TextBox3";
			this.TextBox3.Style = "background-color: WhiteSmoke; font-family: Cambria; font-size: 8pt; text-align: l" +
    "eft; ddo-char-set: 1";
			this.TextBox3.Text = null;
			this.TextBox3.Top = 0.4980001F;
			this.TextBox3.Width = 2.145F;
			// 
			// Label54
			// 
			this.Label54.Height = 0.156F;
			this.Label54.HyperLink = null;
			this.Label54.Left = 4.688F;
			this.Label54.Name = "Label54";
			this.Label54.Style = "background-color: Gainsboro; font-family: Cambria; font-size: 8.25pt; font-weight" +
    ": bold";
			this.Label54.Text = "Embarcar en:";
			this.Label54.Top = 0.4980001F;
			this.Label54.Width = 0.959F;
			// 
			// Label3
			// 
			this.Label3.Height = 0.2F;
			this.Label3.HyperLink = null;
			this.Label3.Left = 0F;
			this.Label3.Name = "Label3";
			this.Label3.Style = "background-color: Gainsboro; color: Black; font-family: Cambria; font-size: 10pt" +
    "; font-weight: bold; text-align: justify; vertical-align: middle; ddo-font-verti" +
    "cal: none";
			this.Label3.Text = "   C l i e n t e :";
			this.Label3.Top = 0F;
			this.Label3.Width = 4.635999F;
			// 
			// Label4
			// 
			this.Label4.Height = 0.2F;
			this.Label4.HyperLink = null;
			this.Label4.Left = 4.635999F;
			this.Label4.Name = "Label4";
			this.Label4.Style = "background-color: Gainsboro; color: Black; font-family: Cambria; font-size: 10pt" +
    "; font-weight: bold; text-align: justify; vertical-align: middle; ddo-font-verti" +
    "cal: none";
			this.Label4.Text = " C o n d i c i o n e s:";
			this.Label4.Top = 0F;
			this.Label4.Width = 3.156F;
			// 
			// txtRegionCliente
			// 
			this.txtRegionCliente.DataField = "Cliente.Region.Nombre";
			this.txtRegionCliente.Height = 0.1875F;
			this.txtRegionCliente.Left = 5.647001F;
			this.txtRegionCliente.Name = "txtRegionCliente";
			this.txtRegionCliente.Style = "background-color: WhiteSmoke; font-family: Cambria; font-size: 9pt";
			this.txtRegionCliente.Text = null;
			this.txtRegionCliente.Top = 0.251F;
			this.txtRegionCliente.Width = 2.145F;
			// 
			// txt_nombre_receptor
			// 
			this.txt_nombre_receptor.DataField = "Cliente.Nombre";
			this.txt_nombre_receptor.Height = 0.246F;
			this.txt_nombre_receptor.Left = 0F;
			this.txt_nombre_receptor.Name = "txt_nombre_receptor";
			this.txt_nombre_receptor.Style = "font-family: Cambria; font-size: 12pt; font-weight: bold; ddo-char-set: 1";
			this.txt_nombre_receptor.Text = null;
			this.txt_nombre_receptor.Top = 0.196F;
			this.txt_nombre_receptor.Width = 4.635999F;
			// 
			// txt_otros_addenda
			// 
			this.txt_otros_addenda.CanShrink = true;
			this.txt_otros_addenda.DataField = "ComentarioServicio";
			this.txt_otros_addenda.Height = 0.251F;
			this.txt_otros_addenda.Left = 4.688F;
			this.txt_otros_addenda.Name = "txt_otros_addenda";
			this.txt_otros_addenda.Style = "font-family: Cambria; font-size: 8pt; font-weight: normal; text-align: left; ver" +
    "tical-align: top";
			this.txt_otros_addenda.Text = null;
			this.txt_otros_addenda.Top = 0.664F;
			this.txt_otros_addenda.Width = 3.104F;
			// 
			// rtb_receptor
			// 
			this.rtb_receptor.AutoReplaceFields = true;
			this.rtb_receptor.Font = new System.Drawing.Font("Cambria", 10F);
			this.rtb_receptor.Height = 0.236F;
			this.rtb_receptor.Left = 0F;
			this.rtb_receptor.Name = "rtb_receptor";
			this.rtb_receptor.RTF = resources.GetString("rtb_receptor.RTF");
			this.rtb_receptor.Top = 0.434F;
			this.rtb_receptor.Width = 4.536F;
			// 
			// TextBox9
			// 
			this.TextBox9.Height = 0.187F;
			this.TextBox9.Left = 4.688F;
			this.TextBox9.Name = "TextBox9";
			this.TextBox9.Style = "background-color: Gainsboro; font-family: Cambria; font-size: 8.25pt; font-weigh" +
    "t: bold; ddo-char-set: 1";
			this.TextBox9.Text = "Zona:";
			this.TextBox9.Top = 0.251F;
			this.TextBox9.Width = 0.959F;
			// 
			// groupFooter2
			// 
			this.groupFooter2.Height = 0F;
			this.groupFooter2.Name = "groupFooter2";
			// 
			// groupHeader3
			// 
			this.groupHeader3.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.Label31,
            this.rtb_persona_embarcar,
            this.txt_nombre_consignado,
            this.textBox2});
			this.groupHeader3.Height = 0.7270836F;
			this.groupHeader3.Name = "groupHeader3";
			// 
			// Label31
			// 
			this.Label31.Height = 0.2F;
			this.Label31.HyperLink = null;
			this.Label31.Left = 1.862645E-09F;
			this.Label31.Name = "Label31";
			this.Label31.Style = "background-color: Gainsboro; color: Black; font-family: Cambria; font-size: 10pt" +
    "; font-weight: bold; text-align: justify; vertical-align: middle; ddo-font-verti" +
    "cal: none";
			this.Label31.Text = "   C o n s i g n a d o  a :";
			this.Label31.Top = 0F;
			this.Label31.Width = 7.792F;
			// 
			// rtb_persona_embarcar
			// 
			this.rtb_persona_embarcar.AutoReplaceFields = true;
			this.rtb_persona_embarcar.Font = new System.Drawing.Font("Cambria", 10F);
			this.rtb_persona_embarcar.Height = 0.2459999F;
			this.rtb_persona_embarcar.Left = 0F;
			this.rtb_persona_embarcar.Name = "rtb_persona_embarcar";
			this.rtb_persona_embarcar.RTF = resources.GetString("rtb_persona_embarcar.RTF");
			this.rtb_persona_embarcar.Top = 0.452F;
			this.rtb_persona_embarcar.Width = 7.74F;
			// 
			// txt_nombre_consignado
			// 
			this.txt_nombre_consignado.DataField = "=\"\"+ConsignadoA.Nombre";
			this.txt_nombre_consignado.Height = 0.246F;
			this.txt_nombre_consignado.Left = 0F;
			this.txt_nombre_consignado.Name = "txt_nombre_consignado";
			this.txt_nombre_consignado.Style = "font-family: Cambria; font-size: 12pt; font-weight: bold; ddo-char-set: 1";
			this.txt_nombre_consignado.Text = null;
			this.txt_nombre_consignado.Top = 0.208F;
			this.txt_nombre_consignado.Width = 7.732F;
			// 
			// groupFooter3
			// 
			this.groupFooter3.Height = 0F;
			this.groupFooter3.Name = "groupFooter3";
			// 
			// groupHeader4
			// 
			this.groupHeader4.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblProducto,
            this.Label7,
            this.Label16,
            this.lblPiezas,
            this.Label14,
            this.lblCapacidad,
            this.lblCodigo,
            this.TextBox4});
			this.groupHeader4.Height = 0.1979167F;
			this.groupHeader4.Name = "groupHeader4";
			// 
			// lblProducto
			// 
			this.lblProducto.Height = 0.17F;
			this.lblProducto.Left = 0.648F;
			this.lblProducto.Name = "lblProducto";
			this.lblProducto.Style = "color: White; font-family: Cambria; font-size: 10pt; font-weight: bold; text-ali" +
    "gn: left; text-decoration: underline; vertical-align: middle";
			this.lblProducto.Text = "Producto";
			this.lblProducto.Top = 0.016F;
			this.lblProducto.Width = 2.779F;
			// 
			// Label7
			// 
			this.Label7.Height = 0.2F;
			this.Label7.HyperLink = null;
			this.Label7.Left = 0F;
			this.Label7.Name = "Label7";
			this.Label7.Style = "background-color: RoyalBlue; color: White; font-family: Cambria; font-size: 10pt" +
    "; font-weight: bold; text-align: justify; vertical-align: middle; ddo-font-verti" +
    "cal: none";
			this.Label7.Text = "";
			this.Label7.Top = 0F;
			this.Label7.Width = 7.792F;
			// 
			// Label16
			// 
			this.Label16.Height = 0.162F;
			this.Label16.HyperLink = null;
			this.Label16.Left = 5.998F;
			this.Label16.Name = "Label16";
			this.Label16.Style = "color: White; font-family: Cambria; font-size: 8.25pt; font-weight: bold; text-a" +
    "lign: center; text-decoration: underline; vertical-align: middle; ddo-char-set:" +
    " 0; ddo-font-vertical: none";
			this.Label16.Text = "PZS. SUELTAS";
			this.Label16.Top = 0.016F;
			this.Label16.Width = 0.816F;
			// 
			// lblPiezas
			// 
			this.lblPiezas.Height = 0.17F;
			this.lblPiezas.Left = 4.244F;
			this.lblPiezas.Name = "lblPiezas";
			this.lblPiezas.Style = "color: White; font-family: Cambria; font-size: 10pt; font-weight: bold; text-ali" +
    "gn: center; text-decoration: underline; vertical-align: middle";
			this.lblPiezas.Text = "PZAS.";
			this.lblPiezas.Top = 0.02F;
			this.lblPiezas.Width = 0.691F;
			// 
			// Label14
			// 
			this.Label14.Height = 0.17F;
			this.Label14.HyperLink = null;
			this.Label14.Left = 4.967F;
			this.Label14.Name = "Label14";
			this.Label14.Style = "color: White; font-family: Cambria; font-size: 8.25pt; font-weight: bold; text-a" +
    "lign: center; text-decoration: underline; vertical-align: middle; ddo-char-set:" +
    " 0; ddo-font-vertical: none";
			this.Label14.Text = "CAJAS CERRADAS";
			this.Label14.Top = 0.016F;
			this.Label14.Width = 1.007F;
			// 
			// lblCapacidad
			// 
			this.lblCapacidad.Height = 0.17F;
			this.lblCapacidad.Left = 3.453F;
			this.lblCapacidad.Name = "lblCapacidad";
			this.lblCapacidad.Style = "color: White; font-family: Cambria; font-size: 10pt; font-weight: bold; text-ali" +
    "gn: center; text-decoration: underline; vertical-align: middle";
			this.lblCapacidad.Text = "Capacidad";
			this.lblCapacidad.Top = 0.016F;
			this.lblCapacidad.Width = 0.767F;
			// 
			// lblCodigo
			// 
			this.lblCodigo.Height = 0.17F;
			this.lblCodigo.Left = 0.024F;
			this.lblCodigo.Name = "lblCodigo";
			this.lblCodigo.Style = "color: White; font-family: Cambria; font-size: 10pt; font-weight: bold; text-ali" +
    "gn: center; text-decoration: underline; vertical-align: middle";
			this.lblCodigo.Text = "Código";
			this.lblCodigo.Top = 0.007999999F;
			this.lblCodigo.Width = 0.604F;
			// 
			// TextBox4
			// 
			this.TextBox4.Height = 0.17F;
			this.TextBox4.Left = 6.944F;
			this.TextBox4.Name = "TextBox4";
			this.TextBox4.Style = "color: White; font-family: Cambria; font-size: 10pt; font-weight: bold; text-ali" +
    "gn: center; text-decoration: underline; vertical-align: middle";
			this.TextBox4.Text = "Lote";
			this.TextBox4.Top = 0.02F;
			this.TextBox4.Width = 0.796F;
			// 
			// groupFooter4
			// 
			this.groupFooter4.Height = 0F;
			this.groupFooter4.Name = "groupFooter4";
			// 
			// txt_piezas_sueltas
			// 
			this.txt_piezas_sueltas.Height = 0.127F;
			this.txt_piezas_sueltas.Left = 5.99F;
			this.txt_piezas_sueltas.Name = "txt_piezas_sueltas";
			this.txt_piezas_sueltas.Style = "font-family: Cambria; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.txt_piezas_sueltas.Text = null;
			this.txt_piezas_sueltas.Top = 0F;
			this.txt_piezas_sueltas.Width = 0.816F;
			// 
			// txt_concepto_piezas
			// 
			this.txt_concepto_piezas.Height = 0.12F;
			this.txt_concepto_piezas.Left = 4.236001F;
			this.txt_concepto_piezas.Name = "txt_concepto_piezas";
			this.txt_concepto_piezas.Style = "font-family: Cambria; font-size: 8pt; font-weight: normal; text-align: center; t" +
    "ext-decoration: none; vertical-align: middle";
			this.txt_concepto_piezas.Text = null;
			this.txt_concepto_piezas.Top = 0F;
			this.txt_concepto_piezas.Width = 0.691F;
			// 
			// txt_cajas_cerradas
			// 
			this.txt_cajas_cerradas.Height = 0.127F;
			this.txt_cajas_cerradas.Left = 4.959F;
			this.txt_cajas_cerradas.Name = "txt_cajas_cerradas";
			this.txt_cajas_cerradas.Style = "font-family: Cambria; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.txt_cajas_cerradas.Text = null;
			this.txt_cajas_cerradas.Top = 0.002000001F;
			this.txt_cajas_cerradas.Width = 1.007001F;
			// 
			// txt_concepto_lote
			// 
			this.txt_concepto_lote.Height = 0.12F;
			this.txt_concepto_lote.Left = 6.936F;
			this.txt_concepto_lote.Name = "txt_concepto_lote";
			this.txt_concepto_lote.Style = "font-family: Cambria; font-size: 8pt; font-weight: normal; text-align: center; t" +
    "ext-decoration: none; vertical-align: middle";
			this.txt_concepto_lote.Text = null;
			this.txt_concepto_lote.Top = 1.862645E-09F;
			this.txt_concepto_lote.Width = 0.796F;
			// 
			// txt_concepto_capacidad
			// 
			this.txt_concepto_capacidad.Height = 0.12F;
			this.txt_concepto_capacidad.Left = 3.445F;
			this.txt_concepto_capacidad.Name = "txt_concepto_capacidad";
			this.txt_concepto_capacidad.OutputFormat = resources.GetString("txt_concepto_capacidad.OutputFormat");
			this.txt_concepto_capacidad.Style = "font-family: Cambria; font-size: 8pt; font-weight: normal; text-align: right; te" +
    "xt-decoration: none; vertical-align: middle";
			this.txt_concepto_capacidad.Text = null;
			this.txt_concepto_capacidad.Top = 0F;
			this.txt_concepto_capacidad.Width = 0.767F;
			// 
			// txt_concepto_clave_articulo
			// 
			this.txt_concepto_clave_articulo.Height = 0.12F;
			this.txt_concepto_clave_articulo.Left = 0F;
			this.txt_concepto_clave_articulo.Name = "txt_concepto_clave_articulo";
			this.txt_concepto_clave_articulo.Style = "font-family: Cambria; font-size: 8pt; font-weight: normal; text-align: left; tex" +
    "t-decoration: none; vertical-align: middle";
			this.txt_concepto_clave_articulo.Text = null;
			this.txt_concepto_clave_articulo.Top = 0F;
			this.txt_concepto_clave_articulo.Width = 0.62F;
			// 
			// txt_otro_nombre
			// 
			this.txt_otro_nombre.Height = 0.12F;
			this.txt_otro_nombre.Left = 0.64F;
			this.txt_otro_nombre.Name = "txt_otro_nombre";
			this.txt_otro_nombre.Style = "font-family: Cambria; font-size: 8pt; font-weight: normal; text-align: left; tex" +
    "t-decoration: none; vertical-align: middle";
			this.txt_otro_nombre.Text = null;
			this.txt_otro_nombre.Top = 0F;
			this.txt_otro_nombre.Width = 2.779F;
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.DataField = resources.GetString("textBox1.DataField");
			this.textBox1.Height = 0.251F;
			this.textBox1.Left = 0F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Cambria; font-size: 8pt; font-weight: normal; text-align: left; vert" +
    "ical-align: top";
			this.textBox1.Text = null;
			this.textBox1.Top = 0.434F;
			this.textBox1.Width = 4.394F;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.DataField = resources.GetString("textBox2.DataField");
			this.textBox2.Height = 0.251F;
			this.textBox2.Left = 0F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Cambria; font-size: 8pt; font-weight: normal; text-align: left; vert" +
    "ical-align: top";
			this.textBox2.Text = null;
			this.textBox2.Top = 0.456F;
			this.textBox2.Width = 7.531F;
			// 
			// rptOrdenSurtidoConcentrado
			// 
			this.MasterReport = false;
			this.Culture = new System.Globalization.CultureInfo("af-ZA");
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.312916F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.groupHeader2);
			this.Sections.Add(this.groupHeader3);
			this.Sections.Add(this.groupHeader4);
			this.Sections.Add(this.details);
			this.Sections.Add(this.groupFooter4);
			this.Sections.Add(this.groupFooter3);
			this.Sections.Add(this.groupFooter2);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Cambria; font-style: normal; text-decoration: none; font-weigh" +
            "t: normal; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; fon" +
            "t-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptOrdenSurtidoConcentrada_FetchData);
			this.DataInitialize += new System.EventHandler(this.rptOrdenSurtidoConcentrada_DataInitialize);
			((System.ComponentModel.ISupportInitialize)(this.Label15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_domicilio_expedicion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_emisor_nombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_logotipo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_fecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbl_leyenda_cfd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Label11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Label13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Label10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPiezas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Label12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Label18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Label17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Label9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Label19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Label20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalTKL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ReportInfo1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRazon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Label54)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegionCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_nombre_receptor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_otros_addenda)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Label31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_nombre_consignado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblProducto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Label7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Label16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPiezas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Label14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCapacidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCodigo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_piezas_sueltas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_concepto_piezas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_cajas_cerradas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_concepto_lote)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_concepto_capacidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_concepto_clave_articulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_otro_nombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }	
		#endregion

		#region Variables Locales
		/// <summary>
		/// Position in objVtaRep.Detalle of the next line to print. As an int field it starts at 0;
		/// FetchData raises it once per filled row and nothing here resets it.
		/// </summary>
		private int index;
		#endregion

		#region Funciones de Inicialización
		/// <summary>
		/// Needs DataSource to be a List of Venta, or the cast throws. An empty list makes the [0]
		/// index throw ArgumentOutOfRangeException. Only the first sale is used, even if the list
		/// holds more.
		/// </summary>
		private void rptOrdenSurtidoConcentrada_DataInitialize(object sender, System.EventArgs e)
		{
			objVtaRep	=(SuperADMINISTRADOR.Core.Venta)((System.Collections.Generic.List<SuperADMINISTRADOR.Core.Venta>)this.DataSource)[0];							

		}

		/// <summary>
		/// The engine calls this for each detail record. While index is below the line count, it
		/// fills the row and sets EOF false to ask for another call. For example, with three lines,
		/// the calls with index 0, 1 and 2 fill rows, and index ends at 3.
		/// </summary>
		private void rptOrdenSurtidoConcentrada_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
		{
			if (index < objVtaRep.Detalle.Count)
			{
				if(index >= objVtaRep.Detalle.Count)
					eArgs.EOF = true;
				else
				{
					// Each Detalle element is cast to VentaDetalle; an element of another type
					// throws at run time.
					SuperADMINISTRADOR.Core.VentaDetalle detalle = (SuperADMINISTRADOR.Core.VentaDetalle)objVtaRep.Detalle[index];

					txt_concepto_clave_articulo.Text	=	detalle.ClaveArticuloRender;
					txt_otro_nombre.Text				=	detalle.Articulo.Nombre;
					txt_concepto_capacidad.Text			=	detalle.Articulo.CapacidadCodigo.ToString();
					txt_concepto_piezas.Text			=	detalle.PiezasSueltas.ToString();
					txt_cajas_cerradas.Text				=	detalle.CajasCompletas.ToString();
					txt_piezas_sueltas.Text				=	detalle.PiezasSueltas.ToString();
					// Keeps the text before the first '-', removes "Lote: " and trims. For
					// example, "Lote: A12-B" splits into "Lote: A12" and "B", which gives "A12".
					// With no '-', the whole string is used. A null InfoLoteDesc throws.
					txt_concepto_lote.Text				=	detalle.InfoLoteDesc.Split(new char[] {'-'})[0].Replace("Lote: ", "").Trim();

					// The advance comes after all reads of detail, so the next call moves on to
					// the following line.
					index++;
					eArgs.EOF = false;
				}
			}
		} 

		#endregion
	}
}
