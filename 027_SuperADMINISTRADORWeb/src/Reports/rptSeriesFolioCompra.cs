/*
 * Lays out an ActiveReports report that prints one detail band for each
 * SerieFolioComprobanteCompra in the report's DataSource list. A group header prints the Empresa,
 * Sucursal and Tipo Comprobante Normal column titles, and a group footer counts the records.
 * FetchData reads each record itself, using the counter i as its position in that list. It fills
 * the branch text and up to two folio-history rows. detail_Format then moves some controls up by
 * the three recorer offsets and shrinks the band by the same amount.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Every control is a field, so the same instances print each record and keep any Text or
	/// Visible value set for an earlier one.
	/// </summary>
	public class rptSeriesFolioCompra : ActiveReport
	{
		/// <summary>
		/// InitializeComponent also hooks up FetchData, detail.Format and ReportStart, so the
		/// handlers below run only on instances built through this constructor.
		/// </summary>
		public rptSeriesFolioCompra()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// No resources of its own are released here; disposal is left to the ActiveReport base.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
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
		private DataDynamics.ActiveReports.TextBox txtTotal;
		private DataDynamics.ActiveReports.TextBox txtUltimoFolioAsignado;
		private DataDynamics.ActiveReports.TextBox lblUltimoFolioAsignado;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.Line line7;
		private DataDynamics.ActiveReports.TextBox txtFormatoImpresionUtilizar;
		private DataDynamics.ActiveReports.TextBox lblFormatoImpesionUtilizar;
		private DataDynamics.ActiveReports.TextBox txtEmpresaClave;
		private DataDynamics.ActiveReports.TextBox txtEmpresaNombre;
		private DataDynamics.ActiveReports.TextBox txtSucursal;
		private DataDynamics.ActiveReports.TextBox txtTipoDocNormalClave;
		private DataDynamics.ActiveReports.TextBox TextBox3;
		private DataDynamics.ActiveReports.TextBox txtNombre;
		private DataDynamics.ActiveReports.TextBox lblNombre;
		private DataDynamics.ActiveReports.TextBox TextBox2;
		private DataDynamics.ActiveReports.TextBox lblHistoricosFolios;
		private DataDynamics.ActiveReports.TextBox lblSucursales;
		private DataDynamics.ActiveReports.TextBox txtSucursales;
		private DataDynamics.ActiveReports.TextBox lblTiposDocumentos;
		private DataDynamics.ActiveReports.TextBox txtTiposDocumentos;
		private DataDynamics.ActiveReports.TextBox lblVigDesde;
		private DataDynamics.ActiveReports.TextBox txtVigDesde1;
		private DataDynamics.ActiveReports.TextBox lblVigHasta;
		private DataDynamics.ActiveReports.TextBox txtVigHasta1;
		private DataDynamics.ActiveReports.TextBox lblFolioDesde;
		private DataDynamics.ActiveReports.TextBox txtFolioDesde1;
		private DataDynamics.ActiveReports.TextBox lblFolioHasta;
		private DataDynamics.ActiveReports.TextBox txtFolioHasta1;
		private DataDynamics.ActiveReports.TextBox txtVigDesde2;
		private DataDynamics.ActiveReports.TextBox txtVigHasta2;
		private DataDynamics.ActiveReports.TextBox txtFolioDesde2;
		private DataDynamics.ActiveReports.TextBox txtFolioHasta2;
		private DataDynamics.ActiveReports.TextBox textBox39;
		private DataDynamics.ActiveReports.TextBox textBox40;
		private DataDynamics.ActiveReports.TextBox textBox41;
		private DataDynamics.ActiveReports.TextBox txtEsquema;
		private DataDynamics.ActiveReports.TextBox txtEsquemaClave;
		private DataDynamics.ActiveReports.TextBox txtEsquemaNombre;
		private DataDynamics.ActiveReports.TextBox textBox37;
		private DataDynamics.ActiveReports.TextBox textBox38;
		private DataDynamics.ActiveReports.TextBox textBox45;
		private DataDynamics.ActiveReports.TextBox textBox46;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox36;
		private DataDynamics.ActiveReports.TextBox textBox42;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox49;
		private DataDynamics.ActiveReports.TextBox textBox44;
		private DataDynamics.ActiveReports.TextBox textBox43;
		private DataDynamics.ActiveReports.TextBox textBox31;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private DataDynamics.ActiveReports.TextBox textBox26;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox textBox24;
		private DataDynamics.ActiveReports.TextBox textBox74;
		private DataDynamics.ActiveReports.TextBox textBox72;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox12;
		/// <summary>
		/// Index into DataSource of the next record FetchData binds. It starts at 0 and is only
		/// ever incremented, so one instance walks the list once, in order.
		/// </summary>
		private int i = 0;
		/// <summary>
		/// Vertical offsets in report inches that detail_Format subtracts from control tops and
		/// from the band height. FetchData resets each one to 0 before filling a record.
		/// </summary>
		private Single recorer = 0;
		private Single recorerCSD1 = 0;
		private Single recorerCSD2 = 0;

		/// <summary>
		/// Positions and sizes are in inches. DataField values use dotted paths such as
		/// Empresa.Clave, or expressions such as textBox37's, which prints Si when
		/// RazonarComprobantes equals "True" and No otherwise. The order of Sections.Add sets the
		/// band order, and BeginInit/EndInit bracket the property setup.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSeriesFolioCompra));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtTipoDocNormalNombre = new DataDynamics.ActiveReports.TextBox();
			this.TextBox6 = new DataDynamics.ActiveReports.TextBox();
			this.txtUltimoFolioAsignado = new DataDynamics.ActiveReports.TextBox();
			this.lblUltimoFolioAsignado = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.txtFormatoImpresionUtilizar = new DataDynamics.ActiveReports.TextBox();
			this.lblFormatoImpesionUtilizar = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresaClave = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresaNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtTipoDocNormalClave = new DataDynamics.ActiveReports.TextBox();
			this.txtNombre = new DataDynamics.ActiveReports.TextBox();
			this.lblNombre = new DataDynamics.ActiveReports.TextBox();
			this.TextBox2 = new DataDynamics.ActiveReports.TextBox();
			this.lblHistoricosFolios = new DataDynamics.ActiveReports.TextBox();
			this.lblSucursales = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursales = new DataDynamics.ActiveReports.TextBox();
			this.lblTiposDocumentos = new DataDynamics.ActiveReports.TextBox();
			this.txtTiposDocumentos = new DataDynamics.ActiveReports.TextBox();
			this.lblVigDesde = new DataDynamics.ActiveReports.TextBox();
			this.txtVigDesde1 = new DataDynamics.ActiveReports.TextBox();
			this.lblVigHasta = new DataDynamics.ActiveReports.TextBox();
			this.txtVigHasta1 = new DataDynamics.ActiveReports.TextBox();
			this.lblFolioDesde = new DataDynamics.ActiveReports.TextBox();
			this.txtFolioDesde1 = new DataDynamics.ActiveReports.TextBox();
			this.lblFolioHasta = new DataDynamics.ActiveReports.TextBox();
			this.txtFolioHasta1 = new DataDynamics.ActiveReports.TextBox();
			this.txtVigDesde2 = new DataDynamics.ActiveReports.TextBox();
			this.txtVigHasta2 = new DataDynamics.ActiveReports.TextBox();
			this.txtFolioDesde2 = new DataDynamics.ActiveReports.TextBox();
			this.txtFolioHasta2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox39 = new DataDynamics.ActiveReports.TextBox();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.textBox41 = new DataDynamics.ActiveReports.TextBox();
			this.txtEsquema = new DataDynamics.ActiveReports.TextBox();
			this.txtEsquemaClave = new DataDynamics.ActiveReports.TextBox();
			this.txtEsquemaNombre = new DataDynamics.ActiveReports.TextBox();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.textBox38 = new DataDynamics.ActiveReports.TextBox();
			this.textBox45 = new DataDynamics.ActiveReports.TextBox();
			this.textBox46 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox36 = new DataDynamics.ActiveReports.TextBox();
			this.textBox42 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox49 = new DataDynamics.ActiveReports.TextBox();
			this.textBox44 = new DataDynamics.ActiveReports.TextBox();
			this.textBox43 = new DataDynamics.ActiveReports.TextBox();
			this.textBox31 = new DataDynamics.ActiveReports.TextBox();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.textBox74 = new DataDynamics.ActiveReports.TextBox();
			this.textBox72 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.TextBox11 = new DataDynamics.ActiveReports.TextBox();
			this.TextBox1 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.TextBox3 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.TextBox5 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotal = new DataDynamics.ActiveReports.TextBox();
			this.line7 = new DataDynamics.ActiveReports.Line();
			((System.ComponentModel.ISupportInitialize)(this.txtTipoDocNormalNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUltimoFolioAsignado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUltimoFolioAsignado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFormatoImpresionUtilizar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFormatoImpesionUtilizar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTipoDocNormalClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblHistoricosFolios)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucursales)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursales)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTiposDocumentos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTiposDocumentos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblVigDesde)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVigDesde1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblVigHasta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVigHasta1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFolioDesde)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolioDesde1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFolioHasta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolioHasta1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVigDesde2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVigHasta2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolioDesde2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolioHasta2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEsquema)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEsquemaClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEsquemaNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox74)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotal)).BeginInit();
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
            this.txtUltimoFolioAsignado,
            this.lblUltimoFolioAsignado,
            this.textBox8,
            this.txtFormatoImpresionUtilizar,
            this.lblFormatoImpesionUtilizar,
            this.txtEmpresaClave,
            this.txtEmpresaNombre,
            this.txtSucursal,
            this.txtTipoDocNormalClave,
            this.txtNombre,
            this.lblNombre,
            this.TextBox2,
            this.lblHistoricosFolios,
            this.lblSucursales,
            this.txtSucursales,
            this.lblTiposDocumentos,
            this.txtTiposDocumentos,
            this.lblVigDesde,
            this.txtVigDesde1,
            this.lblVigHasta,
            this.txtVigHasta1,
            this.lblFolioDesde,
            this.txtFolioDesde1,
            this.lblFolioHasta,
            this.txtFolioHasta1,
            this.txtVigDesde2,
            this.txtVigHasta2,
            this.txtFolioDesde2,
            this.txtFolioHasta2,
            this.textBox39,
            this.textBox40,
            this.textBox41,
            this.txtEsquema,
            this.txtEsquemaClave,
            this.txtEsquemaNombre,
            this.textBox37,
            this.textBox38,
            this.textBox45,
            this.textBox46,
            this.textBox4,
            this.textBox36,
            this.textBox42,
            this.textBox7,
            this.textBox49,
            this.textBox44,
            this.textBox43,
            this.textBox31,
            this.textBox20,
            this.textBox25,
            this.textBox26,
            this.textBox22,
            this.textBox21,
            this.textBox24,
            this.textBox74,
            this.textBox72,
            this.textBox9,
            this.textBox10,
            this.textBox12});
			this.detail.Height = 4.3684997F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// txtTipoDocNormalNombre
			// 
			this.txtTipoDocNormalNombre.CanGrow = false;
			this.txtTipoDocNormalNombre.DataField = "TipoComprobante.Nombre";
			this.txtTipoDocNormalNombre.Height = 0.14F;
			this.txtTipoDocNormalNombre.Left = 0.26F;
			this.txtTipoDocNormalNombre.MultiLine = false;
			this.txtTipoDocNormalNombre.Name = "txtTipoDocNormalNombre";
			this.txtTipoDocNormalNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtTipoDocNormalNombre.Text = null;
			this.txtTipoDocNormalNombre.Top = 0.3F;
			this.txtTipoDocNormalNombre.Width = 3.94F;
			// 
			// TextBox6
			// 
			this.TextBox6.Height = 0.14F;
			this.TextBox6.HyperLink = null;
			this.TextBox6.Left = 0.004000062F;
			this.TextBox6.Name = "TextBox6";
			this.TextBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
			this.TextBox6.Text = "Serie de Folios:\r\n";
			this.TextBox6.Top = 0.4179999F;
			this.TextBox6.Width = 0.824F;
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
			this.txtUltimoFolioAsignado.Top = 1.488F;
			this.txtUltimoFolioAsignado.Width = 4.166F;
			// 
			// lblUltimoFolioAsignado
			// 
			this.lblUltimoFolioAsignado.CanShrink = true;
			this.lblUltimoFolioAsignado.Height = 0.14F;
			this.lblUltimoFolioAsignado.HyperLink = null;
			this.lblUltimoFolioAsignado.Left = 2.980232E-08F;
			this.lblUltimoFolioAsignado.Name = "lblUltimoFolioAsignado";
			this.lblUltimoFolioAsignado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.lblUltimoFolioAsignado.Text = "Último Folio Asignado:\r\n";
			this.lblUltimoFolioAsignado.Top = 1.488F;
			this.lblUltimoFolioAsignado.Width = 1.32F;
			// 
			// textBox8
			// 
			this.textBox8.CanGrow = false;
			this.textBox8.DataField = "Serie";
			this.textBox8.Height = 0.14F;
			this.textBox8.Left = 0.8660002F;
			this.textBox8.MultiLine = false;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox8.Text = null;
			this.textBox8.Top = 0.4179999F;
			this.textBox8.Width = 3.334F;
			// 
			// txtFormatoImpresionUtilizar
			// 
			this.txtFormatoImpresionUtilizar.CanShrink = true;
			this.txtFormatoImpresionUtilizar.DataField = "FormatoImpresion";
			this.txtFormatoImpresionUtilizar.Height = 0.14F;
			this.txtFormatoImpresionUtilizar.Left = 1.691F;
			this.txtFormatoImpresionUtilizar.MultiLine = false;
			this.txtFormatoImpresionUtilizar.Name = "txtFormatoImpresionUtilizar";
			this.txtFormatoImpresionUtilizar.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtFormatoImpresionUtilizar.Text = null;
			this.txtFormatoImpresionUtilizar.Top = 2.948001F;
			this.txtFormatoImpresionUtilizar.Width = 6.308F;
			// 
			// lblFormatoImpesionUtilizar
			// 
			this.lblFormatoImpesionUtilizar.CanShrink = true;
			this.lblFormatoImpesionUtilizar.Height = 0.14F;
			this.lblFormatoImpesionUtilizar.HyperLink = null;
			this.lblFormatoImpesionUtilizar.Left = 1.579522E-06F;
			this.lblFormatoImpesionUtilizar.Name = "lblFormatoImpesionUtilizar";
			this.lblFormatoImpesionUtilizar.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.lblFormatoImpesionUtilizar.Text = "Formato de Impresión a utilizar:\r\n";
			this.lblFormatoImpesionUtilizar.Top = 2.948001F;
			this.lblFormatoImpesionUtilizar.Width = 1.671F;
			// 
			// txtEmpresaClave
			// 
			this.txtEmpresaClave.CanGrow = false;
			this.txtEmpresaClave.DataField = "Empresa.Clave";
			this.txtEmpresaClave.Height = 0.14F;
			this.txtEmpresaClave.Left = 2.980232E-08F;
			this.txtEmpresaClave.Name = "txtEmpresaClave";
			this.txtEmpresaClave.OutputFormat = resources.GetString("txtEmpresaClave.OutputFormat");
			this.txtEmpresaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
				"r-set: 1";
			this.txtEmpresaClave.Text = "001";
			this.txtEmpresaClave.Top = 0.16F;
			this.txtEmpresaClave.Width = 0.234F;
			// 
			// txtEmpresaNombre
			// 
			this.txtEmpresaNombre.CanGrow = false;
			this.txtEmpresaNombre.DataField = "Empresa.Nombre";
			this.txtEmpresaNombre.Height = 0.14F;
			this.txtEmpresaNombre.Left = 0.26F;
			this.txtEmpresaNombre.Name = "txtEmpresaNombre";
			this.txtEmpresaNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtEmpresaNombre.Text = "Compañía Demo s.a. de c.v";
			this.txtEmpresaNombre.Top = 0.16F;
			this.txtEmpresaNombre.Width = 3.94F;
			// 
			// txtSucursal
			// 
			this.txtSucursal.CanGrow = false;
			this.txtSucursal.DataField = "Sucursal.Nombre";
			this.txtSucursal.Height = 0.14F;
			this.txtSucursal.Left = 4.304F;
			this.txtSucursal.MultiLine = false;
			this.txtSucursal.Name = "txtSucursal";
			this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtSucursal.Text = "Matriz\r\n";
			this.txtSucursal.Top = 0.16F;
			this.txtSucursal.Width = 3.695001F;
			// 
			// txtTipoDocNormalClave
			// 
			this.txtTipoDocNormalClave.CanGrow = false;
			this.txtTipoDocNormalClave.DataField = "TipoComprobante.Clave";
			this.txtTipoDocNormalClave.Height = 0.14F;
			this.txtTipoDocNormalClave.Left = 5.960464E-08F;
			this.txtTipoDocNormalClave.Name = "txtTipoDocNormalClave";
			this.txtTipoDocNormalClave.OutputFormat = resources.GetString("txtTipoDocNormalClave.OutputFormat");
			this.txtTipoDocNormalClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
				"r-set: 1";
			this.txtTipoDocNormalClave.Text = "001";
			this.txtTipoDocNormalClave.Top = 0.3F;
			this.txtTipoDocNormalClave.Width = 0.234F;
			// 
			// txtNombre
			// 
			this.txtNombre.CanGrow = false;
			this.txtNombre.DataField = "Nombre";
			this.txtNombre.Height = 0.14F;
			this.txtNombre.Left = 0.5880001F;
			this.txtNombre.MultiLine = false;
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtNombre.Text = null;
			this.txtNombre.Top = 0.5679998F;
			this.txtNombre.Width = 7.417F;
			// 
			// lblNombre
			// 
			this.lblNombre.Height = 0.14F;
			this.lblNombre.HyperLink = null;
			this.lblNombre.Left = 5.960464E-08F;
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
			this.lblNombre.Text = "Nombre:";
			this.lblNombre.Top = 0.5679998F;
			this.lblNombre.Width = 0.56F;
			// 
			// TextBox2
			// 
			this.TextBox2.Height = 0.14F;
			this.TextBox2.HyperLink = null;
			this.TextBox2.Left = 0.008000031F;
			this.TextBox2.Name = "TextBox2";
			this.TextBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.TextBox2.Text = "Filtro de Sucursales y Tipos de Comprobantes";
			this.TextBox2.Top = 2.378001F;
			this.TextBox2.Width = 2.7F;
			// 
			// lblHistoricosFolios
			// 
			this.lblHistoricosFolios.Height = 0.14F;
			this.lblHistoricosFolios.HyperLink = null;
			this.lblHistoricosFolios.Left = 0F;
			this.lblHistoricosFolios.Name = "lblHistoricosFolios";
			this.lblHistoricosFolios.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
			this.lblHistoricosFolios.Text = "Históricos de Folios";
			this.lblHistoricosFolios.Top = 0.858F;
			this.lblHistoricosFolios.Visible = false;
			this.lblHistoricosFolios.Width = 1.44F;
			// 
			// lblSucursales
			// 
			this.lblSucursales.Height = 0.14F;
			this.lblSucursales.HyperLink = null;
			this.lblSucursales.Left = 1.579523E-06F;
			this.lblSucursales.Name = "lblSucursales";
			this.lblSucursales.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
			this.lblSucursales.Text = "Sucursales:";
			this.lblSucursales.Top = 2.518001F;
			this.lblSucursales.Width = 1.670999F;
			// 
			// txtSucursales
			// 
			this.txtSucursales.CanGrow = false;
			this.txtSucursales.DataField = "FiltroSucursales";
			this.txtSucursales.Height = 0.14F;
			this.txtSucursales.Left = 1.691F;
			this.txtSucursales.MultiLine = false;
			this.txtSucursales.Name = "txtSucursales";
			this.txtSucursales.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtSucursales.Text = null;
			this.txtSucursales.Top = 2.518001F;
			this.txtSucursales.Width = 6.308F;
			// 
			// lblTiposDocumentos
			// 
			this.lblTiposDocumentos.Height = 0.14F;
			this.lblTiposDocumentos.HyperLink = null;
			this.lblTiposDocumentos.Left = 2.980232E-08F;
			this.lblTiposDocumentos.Name = "lblTiposDocumentos";
			this.lblTiposDocumentos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
			this.lblTiposDocumentos.Text = "Tipos de Comprobantes:";
			this.lblTiposDocumentos.Top = 2.668001F;
			this.lblTiposDocumentos.Width = 1.671F;
			// 
			// txtTiposDocumentos
			// 
			this.txtTiposDocumentos.CanGrow = false;
			this.txtTiposDocumentos.DataField = "FiltroTipoDoctos";
			this.txtTiposDocumentos.Height = 0.14F;
			this.txtTiposDocumentos.Left = 1.691F;
			this.txtTiposDocumentos.MultiLine = false;
			this.txtTiposDocumentos.Name = "txtTiposDocumentos";
			this.txtTiposDocumentos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtTiposDocumentos.Text = null;
			this.txtTiposDocumentos.Top = 2.668001F;
			this.txtTiposDocumentos.Width = 6.308F;
			// 
			// lblVigDesde
			// 
			this.lblVigDesde.Height = 0.14F;
			this.lblVigDesde.HyperLink = null;
			this.lblVigDesde.Left = 0.24F;
			this.lblVigDesde.Name = "lblVigDesde";
			this.lblVigDesde.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
			this.lblVigDesde.Text = "Vig. Desde";
			this.lblVigDesde.Top = 1F;
			this.lblVigDesde.Width = 1.2F;
			// 
			// txtVigDesde1
			// 
			this.txtVigDesde1.CanGrow = false;
			this.txtVigDesde1.Height = 0.14F;
			this.txtVigDesde1.Left = 0.244F;
			this.txtVigDesde1.MultiLine = false;
			this.txtVigDesde1.Name = "txtVigDesde1";
			this.txtVigDesde1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtVigDesde1.Text = null;
			this.txtVigDesde1.Top = 1.148F;
			this.txtVigDesde1.Width = 1.196F;
			// 
			// lblVigHasta
			// 
			this.lblVigHasta.Height = 0.14F;
			this.lblVigHasta.HyperLink = null;
			this.lblVigHasta.Left = 1.88F;
			this.lblVigHasta.Name = "lblVigHasta";
			this.lblVigHasta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
			this.lblVigHasta.Text = "Vig. Hasta";
			this.lblVigHasta.Top = 1F;
			this.lblVigHasta.Width = 1.2F;
			// 
			// txtVigHasta1
			// 
			this.txtVigHasta1.CanGrow = false;
			this.txtVigHasta1.Height = 0.14F;
			this.txtVigHasta1.Left = 1.88F;
			this.txtVigHasta1.MultiLine = false;
			this.txtVigHasta1.Name = "txtVigHasta1";
			this.txtVigHasta1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtVigHasta1.Text = null;
			this.txtVigHasta1.Top = 1.148F;
			this.txtVigHasta1.Width = 1.196F;
			// 
			// lblFolioDesde
			// 
			this.lblFolioDesde.Height = 0.14F;
			this.lblFolioDesde.HyperLink = null;
			this.lblFolioDesde.Left = 3.5F;
			this.lblFolioDesde.Name = "lblFolioDesde";
			this.lblFolioDesde.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
			this.lblFolioDesde.Text = "Folio Desde";
			this.lblFolioDesde.Top = 1F;
			this.lblFolioDesde.Width = 1.2F;
			// 
			// txtFolioDesde1
			// 
			this.txtFolioDesde1.CanGrow = false;
			this.txtFolioDesde1.Height = 0.14F;
			this.txtFolioDesde1.Left = 3.500005F;
			this.txtFolioDesde1.MultiLine = false;
			this.txtFolioDesde1.Name = "txtFolioDesde1";
			this.txtFolioDesde1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtFolioDesde1.Text = null;
			this.txtFolioDesde1.Top = 1.148F;
			this.txtFolioDesde1.Width = 1.2F;
			// 
			// lblFolioHasta
			// 
			this.lblFolioHasta.Height = 0.14F;
			this.lblFolioHasta.HyperLink = null;
			this.lblFolioHasta.Left = 5.17F;
			this.lblFolioHasta.Name = "lblFolioHasta";
			this.lblFolioHasta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
			this.lblFolioHasta.Text = "Folio Hasta";
			this.lblFolioHasta.Top = 1F;
			this.lblFolioHasta.Width = 1.2F;
			// 
			// txtFolioHasta1
			// 
			this.txtFolioHasta1.CanGrow = false;
			this.txtFolioHasta1.Height = 0.14F;
			this.txtFolioHasta1.Left = 5.170005F;
			this.txtFolioHasta1.MultiLine = false;
			this.txtFolioHasta1.Name = "txtFolioHasta1";
			this.txtFolioHasta1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtFolioHasta1.Text = null;
			this.txtFolioHasta1.Top = 1.148F;
			this.txtFolioHasta1.Width = 1.2F;
			// 
			// txtVigDesde2
			// 
			this.txtVigDesde2.CanShrink = true;
			this.txtVigDesde2.Height = 0.14F;
			this.txtVigDesde2.Left = 0.244F;
			this.txtVigDesde2.MultiLine = false;
			this.txtVigDesde2.Name = "txtVigDesde2";
			this.txtVigDesde2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtVigDesde2.Text = null;
			this.txtVigDesde2.Top = 1.29F;
			this.txtVigDesde2.Visible = false;
			this.txtVigDesde2.Width = 1.196F;
			// 
			// txtVigHasta2
			// 
			this.txtVigHasta2.CanShrink = true;
			this.txtVigHasta2.Height = 0.14F;
			this.txtVigHasta2.Left = 1.88F;
			this.txtVigHasta2.MultiLine = false;
			this.txtVigHasta2.Name = "txtVigHasta2";
			this.txtVigHasta2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtVigHasta2.Text = null;
			this.txtVigHasta2.Top = 1.29F;
			this.txtVigHasta2.Visible = false;
			this.txtVigHasta2.Width = 1.196F;
			// 
			// txtFolioDesde2
			// 
			this.txtFolioDesde2.CanShrink = true;
			this.txtFolioDesde2.Height = 0.14F;
			this.txtFolioDesde2.Left = 3.5F;
			this.txtFolioDesde2.MultiLine = false;
			this.txtFolioDesde2.Name = "txtFolioDesde2";
			this.txtFolioDesde2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtFolioDesde2.Text = null;
			this.txtFolioDesde2.Top = 1.29F;
			this.txtFolioDesde2.Visible = false;
			this.txtFolioDesde2.Width = 1.2F;
			// 
			// txtFolioHasta2
			// 
			this.txtFolioHasta2.CanShrink = true;
			this.txtFolioHasta2.Height = 0.14F;
			this.txtFolioHasta2.Left = 5.17F;
			this.txtFolioHasta2.MultiLine = false;
			this.txtFolioHasta2.Name = "txtFolioHasta2";
			this.txtFolioHasta2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtFolioHasta2.Text = null;
			this.txtFolioHasta2.Top = 1.29F;
			this.txtFolioHasta2.Visible = false;
			this.txtFolioHasta2.Width = 1.2F;
			// 
			// textBox39
			// 
			this.textBox39.CanShrink = true;
			this.textBox39.DataField = "InformacionGenerica.InfoFormatoReporte";
			this.textBox39.Height = 0.14F;
			this.textBox39.Left = 1.691F;
			this.textBox39.Name = "textBox39";
			this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox39.Text = null;
			this.textBox39.Top = 3.768001F;
			this.textBox39.Width = 6.308F;
			// 
			// textBox40
			// 
			this.textBox40.CanShrink = true;
			this.textBox40.Height = 0.14F;
			this.textBox40.Left = 2.980232E-08F;
			this.textBox40.Name = "textBox40";
			this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.textBox40.Text = "Alta/Cambio/Baja:";
			this.textBox40.Top = 3.768001F;
			this.textBox40.Width = 1.671F;
			// 
			// textBox41
			// 
			this.textBox41.CanGrow = false;
			this.textBox41.CanShrink = true;
			this.textBox41.Height = 0.06F;
			this.textBox41.Left = 2.980232E-08F;
			this.textBox41.Name = "textBox41";
			this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox41.Text = null;
			this.textBox41.Top = 3.928001F;
			this.textBox41.Width = 7.995F;
			// 
			// txtEsquema
			// 
			this.txtEsquema.Height = 0.14F;
			this.txtEsquema.Left = 0F;
			this.txtEsquema.Name = "txtEsquema";
			this.txtEsquema.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.txtEsquema.Text = "Esquema:\r\n";
			this.txtEsquema.Top = 0.71F;
			this.txtEsquema.Width = 0.56F;
			// 
			// txtEsquemaClave
			// 
			this.txtEsquemaClave.CanGrow = false;
			this.txtEsquemaClave.DataField = "Esquema.Clave";
			this.txtEsquemaClave.Height = 0.14F;
			this.txtEsquemaClave.Left = 0.5880001F;
			this.txtEsquemaClave.Name = "txtEsquemaClave";
			this.txtEsquemaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtEsquemaClave.Text = null;
			this.txtEsquemaClave.Top = 0.71F;
			this.txtEsquemaClave.Width = 0.3000001F;
			// 
			// txtEsquemaNombre
			// 
			this.txtEsquemaNombre.CanGrow = false;
			this.txtEsquemaNombre.DataField = "Esquema.Nombre";
			this.txtEsquemaNombre.Height = 0.14F;
			this.txtEsquemaNombre.Left = 0.906F;
			this.txtEsquemaNombre.MultiLine = false;
			this.txtEsquemaNombre.Name = "txtEsquemaNombre";
			this.txtEsquemaNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtEsquemaNombre.Text = null;
			this.txtEsquemaNombre.Top = 0.71F;
			this.txtEsquemaNombre.Width = 7.093F;
			// 
			// textBox37
			// 
			this.textBox37.CanShrink = true;
			this.textBox37.DataField = "=(RazonarComprobantes =  \"True\"  ? \"Si\" : \"No\")";
			this.textBox37.Height = 0.13F;
			this.textBox37.Left = 1.691F;
			this.textBox37.MultiLine = false;
			this.textBox37.Name = "textBox37";
			this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox37.Text = null;
			this.textBox37.Top = 3.098001F;
			this.textBox37.Width = 0.263F;
			// 
			// textBox38
			// 
			this.textBox38.CanShrink = true;
			this.textBox38.Height = 0.13F;
			this.textBox38.Left = 2.980232E-08F;
			this.textBox38.Name = "textBox38";
			this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.textBox38.Text = "Razonar Comprobantes:\r\n";
			this.textBox38.Top = 3.098001F;
			this.textBox38.Width = 1.671F;
			// 
			// textBox45
			// 
			this.textBox45.CanShrink = true;
			this.textBox45.Height = 0.13F;
			this.textBox45.Left = 2.16F;
			this.textBox45.Name = "textBox45";
			this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.textBox45.Text = "Razones:\r\n";
			this.textBox45.Top = 3.098001F;
			this.textBox45.Width = 0.5479999F;
			// 
			// textBox46
			// 
			this.textBox46.CanShrink = true;
			this.textBox46.DataField = "RazonesComprobantes";
			this.textBox46.Height = 0.13F;
			this.textBox46.Left = 2.728F;
			this.textBox46.MultiLine = false;
			this.textBox46.Name = "textBox46";
			this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox46.Text = null;
			this.textBox46.Top = 3.098001F;
			this.textBox46.Width = 5.271F;
			// 
			// textBox4
			// 
			this.textBox4.CanGrow = false;
			this.textBox4.DataField = "NumeroRegistrosPagina";
			this.textBox4.Height = 0.13F;
			this.textBox4.Left = 1.691F;
			this.textBox4.MultiLine = false;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox4.Text = null;
			this.textBox4.Top = 2.808001F;
			this.textBox4.Width = 6.308F;
			// 
			// textBox36
			// 
			this.textBox36.Height = 0.13F;
			this.textBox36.Left = 2.980232E-08F;
			this.textBox36.Name = "textBox36";
			this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left";
			this.textBox36.Text = "No. de registros por página:";
			this.textBox36.Top = 2.808001F;
			this.textBox36.Width = 1.671F;
			// 
			// textBox42
			// 
			this.textBox42.CanShrink = true;
			this.textBox42.Height = 0.13F;
			this.textBox42.Left = 2.980232E-08F;
			this.textBox42.Name = "textBox42";
			this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.textBox42.Text = "Régimen Fiscal:\r\n";
			this.textBox42.Top = 3.228F;
			this.textBox42.Width = 1.671F;
			// 
			// textBox7
			// 
			this.textBox7.CanShrink = true;
			this.textBox7.DataField = "Regimen.Clave";
			this.textBox7.Height = 0.13F;
			this.textBox7.Left = 1.691F;
			this.textBox7.MultiLine = false;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox7.Text = null;
			this.textBox7.Top = 3.228001F;
			this.textBox7.Width = 0.263F;
			// 
			// textBox49
			// 
			this.textBox49.CanShrink = true;
			this.textBox49.DataField = "Regimen.Nombre";
			this.textBox49.Height = 0.13F;
			this.textBox49.Left = 1.968F;
			this.textBox49.MultiLine = false;
			this.textBox49.Name = "textBox49";
			this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox49.Text = null;
			this.textBox49.Top = 3.228001F;
			this.textBox49.Width = 6.031001F;
			// 
			// textBox44
			// 
			this.textBox44.CanShrink = true;
			this.textBox44.Height = 0.13F;
			this.textBox44.Left = 1.579523E-06F;
			this.textBox44.Name = "textBox44";
			this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.textBox44.Text = "Guardar/Enviar Cliente:\r\n";
			this.textBox44.Top = 3.360001F;
			this.textBox44.Width = 1.671F;
			// 
			// textBox43
			// 
			this.textBox43.CanShrink = true;
			this.textBox43.DataField = "RazonCliente";
			this.textBox43.Height = 0.13F;
			this.textBox43.Left = 1.691F;
			this.textBox43.MultiLine = false;
			this.textBox43.Name = "textBox43";
			this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox43.Text = null;
			this.textBox43.Top = 3.360001F;
			this.textBox43.Width = 6.308F;
			// 
			// textBox31
			// 
			this.textBox31.CanShrink = true;
			this.textBox31.Height = 0.13F;
			this.textBox31.Left = 1.579523E-06F;
			this.textBox31.Name = "textBox31";
			this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo" +
				"-char-set: 1";
			this.textBox31.Text = "Logotipos";
			this.textBox31.Top = 1.632F;
			this.textBox31.Width = 1.640998F;
			// 
			// textBox20
			// 
			this.textBox20.CanShrink = true;
			this.textBox20.Height = 0.13F;
			this.textBox20.Left = 1.579523E-06F;
			this.textBox20.Name = "textBox20";
			this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox20.Text = "Datos a imprimir en la factura:";
			this.textBox20.Top = 1.772F;
			this.textBox20.Width = 7.998999F;
			// 
			// textBox25
			// 
			this.textBox25.CanShrink = true;
			this.textBox25.Height = 0.13F;
			this.textBox25.Left = 1.579523E-06F;
			this.textBox25.Name = "textBox25";
			this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.textBox25.Text = "Lema de la Empresa:";
			this.textBox25.Top = 2.036F;
			this.textBox25.Width = 1.640998F;
			// 
			// textBox26
			// 
			this.textBox26.CanShrink = true;
			this.textBox26.DataField = "Lema";
			this.textBox26.Height = 0.13F;
			this.textBox26.Left = 1.671F;
			this.textBox26.MultiLine = false;
			this.textBox26.Name = "textBox26";
			this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox26.Text = null;
			this.textBox26.Top = 2.036F;
			this.textBox26.Width = 6.338001F;
			// 
			// textBox22
			// 
			this.textBox22.CanShrink = true;
			this.textBox22.Height = 0.13F;
			this.textBox22.Left = 1.579523E-06F;
			this.textBox22.Name = "textBox22";
			this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.textBox22.Text = "Logotipo de la Empresa:";
			this.textBox22.Top = 1.906F;
			this.textBox22.Width = 1.640998F;
			// 
			// textBox21
			// 
			this.textBox21.CanShrink = true;
			this.textBox21.DataField = "NombreLogotipo";
			this.textBox21.Height = 0.13F;
			this.textBox21.Left = 1.671F;
			this.textBox21.MultiLine = false;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox21.Text = null;
			this.textBox21.Top = 1.906F;
			this.textBox21.Width = 6.338001F;
			// 
			// textBox24
			// 
			this.textBox24.CanShrink = true;
			this.textBox24.Height = 0.13F;
			this.textBox24.Left = 2.980232E-08F;
			this.textBox24.Name = "textBox24";
			this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo" +
				"-char-set: 1";
			this.textBox24.Text = "Diversos";
			this.textBox24.Top = 2.238001F;
			this.textBox24.Width = 3.133F;
			// 
			// textBox74
			// 
			this.textBox74.CanShrink = true;
			this.textBox74.Height = 0.13F;
			this.textBox74.Left = 2.980232E-08F;
			this.textBox74.Name = "textBox74";
			this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.textBox74.Text = "Imprimir Observaciones:\r\n";
			this.textBox74.Top = 3.632001F;
			this.textBox74.Width = 1.671F;
			// 
			// textBox72
			// 
			this.textBox72.CanShrink = true;
			this.textBox72.DataField = "=(ImprimirObservaciones = \"True\"  ? \"Si\" : \"No\")";
			this.textBox72.Height = 0.13F;
			this.textBox72.Left = 1.685F;
			this.textBox72.MultiLine = false;
			this.textBox72.Name = "textBox72";
			this.textBox72.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox72.Text = "No";
			this.textBox72.Top = 3.632001F;
			this.textBox72.Width = 6.31F;
			// 
			// textBox9
			// 
			this.textBox9.CanShrink = true;
			this.textBox9.Height = 0.13F;
			this.textBox9.Left = 2.980232E-08F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.textBox9.Text = "IVA Trasladado:";
			this.textBox9.Top = 3.502001F;
			this.textBox9.Width = 1.671F;
			// 
			// textBox10
			// 
			this.textBox10.CanShrink = true;
			this.textBox10.DataField = "Impuesto.Nombre";
			this.textBox10.Height = 0.13F;
			this.textBox10.Left = 1.968F;
			this.textBox10.MultiLine = false;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox10.Text = null;
			this.textBox10.Top = 3.502001F;
			this.textBox10.Width = 6.031001F;
			// 
			// textBox12
			// 
			this.textBox12.CanShrink = true;
			this.textBox12.DataField = "Impuesto.Clave";
			this.textBox12.Height = 0.13F;
			this.textBox12.Left = 1.691F;
			this.textBox12.MultiLine = false;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox12.Text = null;
			this.textBox12.Top = 3.502001F;
			this.textBox12.Width = 0.2630001F;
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
			this.txtTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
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
			// rptSeriesFolioCompra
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
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: nor" +
						"mal; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-st" +
						"yle: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptSeriesFolio_FetchData);
			this.ReportStart += new System.EventHandler(this.rptSeriesFolioCompra_ReportStart);
			((System.ComponentModel.ISupportInitialize)(this.txtTipoDocNormalNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUltimoFolioAsignado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUltimoFolioAsignado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFormatoImpresionUtilizar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFormatoImpesionUtilizar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTipoDocNormalClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblHistoricosFolios)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucursales)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursales)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTiposDocumentos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTiposDocumentos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblVigDesde)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVigDesde1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblVigHasta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVigHasta1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFolioDesde)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolioDesde1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFolioHasta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolioHasta1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVigDesde2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVigHasta2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolioDesde2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolioHasta2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEsquema)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEsquemaClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEsquemaNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox74)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion

		/// <summary>
		/// Runs once for each record the engine fetches. With three series, the calls with i = 0, 1
		/// and 2 fill the controls, and any later call finds i &gt;= 3 and only increments i.
		/// </summary>
		private void rptSeriesFolio_FetchData(object sender, ActiveReport.FetchEventArgs eArgs)
		{
            int regis = ((System.Collections.IList)this.DataSource).Count;
			if (i < regis)
			{
                SuperADMINISTRADOR.Core.SerieFolioComprobanteCompra serie = (SuperADMINISTRADOR.Core.SerieFolioComprobanteCompra)((System.Collections.IList)this.DataSource)[i];
				// A series with no Sucursal applies to every branch, so a fixed text replaces the
				// bound Sucursal.Nombre.
				if (serie.Sucursal != null)
				{
					// For a numeric Clave, the 0# format pads it to two digits: Clave 5 with
					// Nombre Matriz prints "05 Matriz".
					txtSucursal.Text = string.Format("{0:0#}" , serie.Sucursal.Clave) + " " + serie.Sucursal.Nombre ;
				}
				else
				{
					txtSucursal.Text = "Todas las Sucursales";
				}

				recorer = 0;
				recorerCSD1 = 0;
				recorerCSD2 = 0;
				// lblHistoricosFolios is designed hidden and only becomes visible once a record is
				// bound here.
				lblHistoricosFolios.Visible = true;
				lblVigDesde.Visible = true ;
				lblVigHasta.Visible = true;
				lblFolioDesde.Visible = true;
				lblFolioHasta.Visible = true;

				// Index 0 is read with no count check, so every series needs at least one
				// HistFolios entry or this line throws.
				txtVigDesde1.Text = serie.HistFolios[0].VigDesde.ToShortDateString();
				txtVigHasta1.Text = serie.HistFolios[0].VigHasta.ToShortDateString();
				txtFolioDesde1.Text = serie.HistFolios[0].FolioDesde.ToString();
				txtFolioHasta1.Text = serie.HistFolios[0].FolioHasta.ToString();
				txtVigDesde1.Visible = true;
				txtVigHasta1.Visible = true;
				txtFolioDesde1.Visible = true;
				txtFolioHasta1.Visible = true;

				// Only the first two history entries are printed; a third or later entry has no
				// controls.
				if (serie.HistFolios.Count >= 2)
				{
					txtVigDesde2.Text = serie.HistFolios[1].VigDesde.ToShortDateString();
					txtVigHasta2.Text = serie.HistFolios[1].VigHasta.ToShortDateString();
					txtFolioDesde2.Text = serie.HistFolios[1].FolioDesde.ToString();
					txtFolioHasta2.Text = serie.HistFolios[1].FolioHasta.ToString();
					txtVigDesde2.Visible = true;
					txtVigHasta2.Visible = true;
					txtFolioDesde2.Visible = true;
					txtFolioHasta2.Visible = true;
				}
				else
				{
					// The row must be hidden explicitly because the controls are shared across
					// bands. Otherwise a previous record's second row would still show.
					txtVigDesde2.Visible = false;
					txtVigHasta2.Visible = false;
					txtFolioDesde2.Visible = false;
					txtFolioHasta2.Visible = false;
				}
			}
			// The counter is advanced even after the list is exhausted, so it keeps pace with
			// every call the engine makes.
			i++;
		}

		/// <summary>
		/// Runs before each detail band is rendered, after FetchData for that record. It subtracts
		/// from each control's current Location. With all three offsets at 0, the format label
		/// stays at its designed top of 2.948 and the band at 4.3685.
		/// </summary>
		private void detail_Format(object sender, EventArgs e)
		{
			lblFormatoImpesionUtilizar.Location = new PointF(lblFormatoImpesionUtilizar.Location.X, 
				lblFormatoImpesionUtilizar.Location.Y - recorer - recorerCSD1 - recorerCSD2);
			txtFormatoImpresionUtilizar.Location = new PointF(txtFormatoImpresionUtilizar.Location.X,
				txtFormatoImpresionUtilizar.Location.Y - recorer - recorerCSD1 - recorerCSD2);
			lblUltimoFolioAsignado.Location = new PointF(lblUltimoFolioAsignado.Location.X,
				lblUltimoFolioAsignado.Location.Y - recorer - recorerCSD1 - recorerCSD2);
			txtUltimoFolioAsignado.Location = new PointF(txtUltimoFolioAsignado.Location.X, 
				txtUltimoFolioAsignado.Location.Y - recorer - recorerCSD1 - recorerCSD2);
			textBox40.Location = new PointF(textBox40.Location.X, 
				textBox40.Location.Y - recorer - recorerCSD1 - recorerCSD2);
			textBox39.Location = new PointF(textBox39.Location.X,
				textBox39.Location.Y - recorer - recorerCSD1 - recorerCSD2);
			textBox41.Location = new PointF(textBox41.Location.X,
				textBox41.Location.Y - recorer - recorerCSD1 - recorerCSD2);

			// The detail band has CanGrow false, so this explicit height is the height that is
			// printed.
			detail.Height = detail.Height - recorer - recorerCSD1 - recorerCSD2;
		}

		/// <summary>
		/// Hooked to ReportStart in InitializeComponent, but performs no setup.
		/// </summary>
		private void rptSeriesFolioCompra_ReportStart(object sender, EventArgs e)
		{

		}
	}
}
