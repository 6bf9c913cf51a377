/*
 * Builds a printable ActiveReports layout listing kilos per delivery line, with each row showing
 * driver, load date, client, origin and own serie/folio, date and kilos. Rows sit under column
 * titles, company, branch and vehicle headers. Footers give a distinct count of IdDetalle and a
 * sum of Kilos at each vehicle, branch, company and overall level. The caller supplies a
 * pipe-separated option string whose first field decides whether the detail rows print or only the
 * totals; detail_Format reads that flag as each row is formatted.
 */
using System;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Data;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Reports
{
    public class rptCargaEntregaToneladas : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// InitializeComponent runs before the option string is parsed. It only builds the layout,
		/// so the detail flag just needs to be set before the report runs and fires detail_Format.
		/// </summary>
		public rptCargaEntregaToneladas(string extraParametros, NHibernate.ISession db, Int32 idEmpresa)
		{
			this.db = db;
			InitializeComponent();
			this.idEmpresa = idEmpresa;
			this._parametros = extraParametros.Split('|');
			// Only an exact "1" in the first field shows the rows. For "1|x" the flag is false and
			// rows print; "0", "" or "2" hide them, leaving headers and subtotals. An option
			// string with no '|' still yields one element, so index 0 exists.
			this.ocultarDetalle = _parametros[0].ToString() == "1" ? false : true;
		}

		/// <summary>
		/// Leaves db unset and keeps the field default of false for the detail flag, so detail rows
		/// are shown.
		/// </summary>
		public rptCargaEntregaToneladas()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}

		#region ActiveReports Designer generated code
		private PageHeader pageHeader;
		private PageFooter pageFooter;
		private GroupHeader groupEncabezados;
		private TextBox lblEmpresa;
		private GroupFooter footerEncabezados;
		private TextBox lblSucursal;
		private TextBox textBox5;
		private TextBox lblClienteClave;
		private ReportHeader reportHeader1;
		private ReportFooter reportFooter1;
		private GroupHeader groupSucursal;
		private GroupFooter footerSucursal;
		private GroupHeader groupEmpresa;
		private GroupFooter footerEmpresa;
		private Detail detail;
		private TextBox textBox2;
		private TextBox textBox46;
		private GroupHeader groupHeaderVehiculo;
		private GroupFooter groupFooterProveedor;
		private TextBox txtImporte;
		private GroupHeader groupHeaderEmpresa;
		private GroupFooter groupFooterEmpresa;
		private TextBox txtHeaderEmpresa;
		private TextBox textBox40;
		private TextBox textBox54;
		private TextBox txtHeaderSucursal;
		private TextBox textBox41;
		private TextBox textBox109;
		private TextBox textBox189;
		private TextBox txtRegistrosProv;
		private TextBox txtTotalProv;
		private TextBox textBox391;
		private TextBox textBox417;
		private TextBox txtRegistrosSuc;
		private TextBox txtTotalSuc;
		private TextBox textBox49;
		private TextBox textBox50;
		private TextBox textBox429;
		private TextBox textBox455;
		private TextBox txtRegistrosEmp;
		private TextBox txtTotalEmp;
		private TextBox textBox71;
		private TextBox textBox8;
		private TextBox textBox37;
		private TextBox txtRegistrosGen;
		private TextBox txtTotalGen;
		private TextBox textBox19;
		private TextBox textBox105;
		private TextBox textBox84;
		private TextBox textBox96;
		private TextBox textBox1;
		private TextBox textBox11;
		private TextBox textBox20;
		private TextBox textBox23;
		private TextBox textBox24;
		private TextBox textBox62;
		private TextBox textBox27;
		private TextBox textBox6;
		private TextBox textBox7;
		private TextBox textBox9;
		private TextBox textBox10;
		private TextBox textBox12;
		private TextBox textBox3;
		private TextBox textBox4;
		private TextBox textBox13;
		private TextBox textBox14;
		private TextBox textBox15;
		private String[] _parametros;

		/// <summary>
		/// Section order sets the nesting: the zero-height outer group, the column-title group
		/// (repeated on each page), then company, branch and vehicle headers, the detail, and
		/// footers in reverse. Only groupHeaderVehiculo names a DataField (VehiculoClave). The
		/// footers' SummaryGroup names must match these header names for the subtotals to reset per
		/// group.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptCargaEntregaToneladas));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtImporte = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupEncabezados = new DataDynamics.ActiveReports.GroupHeader();
			this.lblEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.lblSucursal = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.lblClienteClave = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox46 = new DataDynamics.ActiveReports.TextBox();
			this.textBox27 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.footerEncabezados = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosGen = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalGen = new DataDynamics.ActiveReports.TextBox();
			this.textBox105 = new DataDynamics.ActiveReports.TextBox();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox54 = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
			this.textBox41 = new DataDynamics.ActiveReports.TextBox();
			this.footerSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox391 = new DataDynamics.ActiveReports.TextBox();
			this.textBox417 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosSuc = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSuc = new DataDynamics.ActiveReports.TextBox();
			this.textBox49 = new DataDynamics.ActiveReports.TextBox();
			this.textBox50 = new DataDynamics.ActiveReports.TextBox();
			this.textBox84 = new DataDynamics.ActiveReports.TextBox();
			this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.footerEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox429 = new DataDynamics.ActiveReports.TextBox();
			this.textBox455 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosEmp = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEmp = new DataDynamics.ActiveReports.TextBox();
			this.textBox71 = new DataDynamics.ActiveReports.TextBox();
			this.textBox96 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderVehiculo = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterProveedor = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox109 = new DataDynamics.ActiveReports.TextBox();
			this.textBox189 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosProv = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalProv = new DataDynamics.ActiveReports.TextBox();
			this.textBox62 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalGen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox105)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox391)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox417)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox84)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox429)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox455)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox96)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox109)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox189)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosProv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalProv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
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
			this.detail.CanGrow = false;
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtImporte,
            this.textBox19,
            this.textBox1,
            this.textBox11,
            this.textBox6,
            this.textBox7,
            this.textBox10,
            this.textBox12,
            this.textBox4,
            this.textBox14});
			this.detail.Height = 0.2016667F;
			this.detail.KeepTogether = true;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// txtImporte
			// 
			this.txtImporte.CanShrink = true;
			this.txtImporte.DataField = "Kilos";
			this.txtImporte.Height = 0.13F;
			this.txtImporte.Left = 7.369F;
			this.txtImporte.Name = "txtImporte";
			this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
			this.txtImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; verti" +
    "cal-align: middle; ddo-char-set: 1";
			this.txtImporte.Text = "123456789012";
			this.txtImporte.Top = 0F;
			this.txtImporte.Width = 0.7739996F;
			// 
			// textBox19
			// 
			this.textBox19.CanGrow = false;
			this.textBox19.DataField = ".";
			this.textBox19.Height = 0.13F;
			this.textBox19.Left = 8.200001F;
			this.textBox19.Name = "textBox19";
			this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
			this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox19.Text = null;
			this.textBox19.Top = 0F;
			this.textBox19.Width = 0.083F;
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.DataField = "Fecha";
			this.textBox1.Height = 0.14F;
			this.textBox1.Left = 6.749001F;
			this.textBox1.Name = "textBox1";
			this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox1.Text = "12/12/2015";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.5900003F;
			// 
			// textBox11
			// 
			this.textBox11.CanShrink = true;
			this.textBox11.DataField = "SerieFolio";
			this.textBox11.Height = 0.14F;
			this.textBox11.Left = 5.766F;
			this.textBox11.Name = "textBox11";
			this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
			this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox11.Text = null;
			this.textBox11.Top = 0F;
			this.textBox11.Width = 0.9510004F;
			// 
			// textBox6
			// 
			this.textBox6.DataField = "ChoferClave";
			this.textBox6.Height = 0.14F;
			this.textBox6.Left = 0F;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
			this.textBox6.Text = null;
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.4000001F;
			// 
			// textBox7
			// 
			this.textBox7.DataField = "ChoferNombre";
			this.textBox7.Height = 0.14F;
			this.textBox7.Left = 0.42F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox7.Text = null;
			this.textBox7.Top = 0F;
			this.textBox7.Width = 1.686F;
			// 
			// textBox10
			// 
			this.textBox10.DataField = "ClienteClave";
			this.textBox10.Height = 0.14F;
			this.textBox10.Left = 2.744F;
			this.textBox10.Name = "textBox10";
			this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
			this.textBox10.Text = null;
			this.textBox10.Top = 0F;
			this.textBox10.Width = 0.4000001F;
			// 
			// textBox12
			// 
			this.textBox12.DataField = "ClienteNombre";
			this.textBox12.Height = 0.14F;
			this.textBox12.Left = 3.154F;
			this.textBox12.MultiLine = false;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox12.Text = null;
			this.textBox12.Top = 0F;
			this.textBox12.Width = 1.611F;
			// 
			// textBox4
			// 
			this.textBox4.CanShrink = true;
			this.textBox4.DataField = "SerieFolioOrigen";
			this.textBox4.Height = 0.14F;
			this.textBox4.Left = 4.805F;
			this.textBox4.Name = "textBox4";
			this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox4.Text = null;
			this.textBox4.Top = 0F;
			this.textBox4.Width = 0.9510004F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupEncabezados
			// 
			this.groupEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblEmpresa,
            this.lblSucursal,
            this.textBox5,
            this.lblClienteClave,
            this.textBox2,
            this.textBox46,
            this.textBox27,
            this.textBox3,
            this.textBox13,
            this.textBox15});
			this.groupEncabezados.Height = 0.326F;
			this.groupEncabezados.Name = "groupEncabezados";
			this.groupEncabezados.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			this.groupEncabezados.Format += new System.EventHandler(this.groupEncabezados_Format);
			// 
			// lblEmpresa
			// 
			this.lblEmpresa.CanShrink = true;
			this.lblEmpresa.Height = 0.14F;
			this.lblEmpresa.Left = 0F;
			this.lblEmpresa.Name = "lblEmpresa";
			this.lblEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.lblEmpresa.Text = "Emp";
			this.lblEmpresa.Top = 0F;
			this.lblEmpresa.Width = 0.263F;
			// 
			// lblSucursal
			// 
			this.lblSucursal.CanShrink = true;
			this.lblSucursal.Height = 0.14F;
			this.lblSucursal.Left = 0.278F;
			this.lblSucursal.Name = "lblSucursal";
			this.lblSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.lblSucursal.Text = "Suc";
			this.lblSucursal.Top = 0F;
			this.lblSucursal.Width = 0.223F;
			// 
			// textBox5
			// 
			this.textBox5.CanShrink = true;
			this.textBox5.Height = 0.14F;
			this.textBox5.Left = 6.749001F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.textBox5.Text = "Fecha";
			this.textBox5.Top = 0.146F;
			this.textBox5.Width = 0.5900003F;
			// 
			// lblClienteClave
			// 
			this.lblClienteClave.CanShrink = true;
			this.lblClienteClave.Height = 0.14F;
			this.lblClienteClave.Left = 5.766F;
			this.lblClienteClave.Name = "lblClienteClave";
			this.lblClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
			this.lblClienteClave.Text = "Serie/Folio";
			this.lblClienteClave.Top = 0.146F;
			this.lblClienteClave.Width = 0.9510002F;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.Height = 0.14F;
			this.textBox2.Left = 0.571F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.textBox2.Text = "Vehículo";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.479F;
			// 
			// textBox46
			// 
			this.textBox46.CanShrink = true;
			this.textBox46.Height = 0.14F;
			this.textBox46.Left = 0F;
			this.textBox46.Name = "textBox46";
			this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.textBox46.Text = "Chofer";
			this.textBox46.Top = 0.146F;
			this.textBox46.Width = 0.3999999F;
			// 
			// textBox27
			// 
			this.textBox27.CanShrink = true;
			this.textBox27.Height = 0.14F;
			this.textBox27.Left = 7.369F;
			this.textBox27.Name = "textBox27";
			this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox27.Text = "Kilos";
			this.textBox27.Top = 0.146F;
			this.textBox27.Width = 0.7739996F;
			// 
			// textBox3
			// 
			this.textBox3.CanShrink = true;
			this.textBox3.Height = 0.14F;
			this.textBox3.Left = 2.724F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.textBox3.Text = "Cliente";
			this.textBox3.Top = 0.146F;
			this.textBox3.Width = 0.3999999F;
			// 
			// textBox13
			// 
			this.textBox13.CanShrink = true;
			this.textBox13.Height = 0.14F;
			this.textBox13.Left = 4.805F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.textBox13.Text = "Serie/Folio Origen";
			this.textBox13.Top = 0.146F;
			this.textBox13.Width = 0.9510004F;
			// 
			// footerEncabezados
			// 
			this.footerEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox37,
            this.txtRegistrosGen,
            this.txtTotalGen,
            this.textBox105});
			this.footerEncabezados.Height = 0.2016667F;
			this.footerEncabezados.Name = "footerEncabezados";
			this.footerEncabezados.Format += new System.EventHandler(this.footerEncabezados_Format);
			// 
			// textBox8
			// 
			this.textBox8.CanShrink = true;
			this.textBox8.Height = 0.14F;
			this.textBox8.Left = 0.829F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox8.Text = "Total General.";
			this.textBox8.Top = 0F;
			this.textBox8.Width = 1.127F;
			// 
			// textBox37
			// 
			this.textBox37.CanShrink = true;
			this.textBox37.Height = 0.14F;
			this.textBox37.Left = 3.163F;
			this.textBox37.Name = "textBox37";
			this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox37.Text = "Renglones:";
			this.textBox37.Top = 0F;
			this.textBox37.Width = 0.628F;
			// 
			// txtRegistrosGen
			// 
			this.txtRegistrosGen.CanShrink = true;
			this.txtRegistrosGen.DataField = "IdDetalle";
			this.txtRegistrosGen.DistinctField = "IdDetalle";
			this.txtRegistrosGen.Height = 0.14F;
			this.txtRegistrosGen.Left = 3.817F;
			this.txtRegistrosGen.Name = "txtRegistrosGen";
			this.txtRegistrosGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtRegistrosGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosGen.SummaryGroup = "groupEncabezados";
			this.txtRegistrosGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosGen.Text = null;
			this.txtRegistrosGen.Top = 0F;
			this.txtRegistrosGen.Width = 0.386F;
			// 
			// txtTotalGen
			// 
			this.txtTotalGen.CanShrink = true;
			this.txtTotalGen.DataField = "Kilos";
			this.txtTotalGen.Height = 0.13F;
			this.txtTotalGen.Left = 7.369F;
			this.txtTotalGen.Name = "txtTotalGen";
			this.txtTotalGen.OutputFormat = resources.GetString("txtTotalGen.OutputFormat");
			this.txtTotalGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtTotalGen.SummaryGroup = "groupEncabezados";
			this.txtTotalGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalGen.Text = null;
			this.txtTotalGen.Top = 0F;
			this.txtTotalGen.Width = 0.7739996F;
			// 
			// textBox105
			// 
			this.textBox105.CanGrow = false;
			this.textBox105.DataField = ".";
			this.textBox105.Height = 0.14F;
			this.textBox105.Left = 8.200001F;
			this.textBox105.Name = "textBox105";
			this.textBox105.OutputFormat = resources.GetString("textBox105.OutputFormat");
			this.textBox105.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox105.Text = null;
			this.textBox105.Top = 0F;
			this.textBox105.Width = 0.083F;
			// 
			// reportHeader1
			// 
			this.reportHeader1.Height = 0F;
			this.reportHeader1.Name = "reportHeader1";
			// 
			// reportFooter1
			// 
			this.reportFooter1.Height = 0F;
			this.reportFooter1.Name = "reportFooter1";
			// 
			// groupSucursal
			// 
			this.groupSucursal.CanGrow = false;
			this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.txtHeaderSucursal,
            this.textBox41});
			this.groupSucursal.Height = 0.14F;
			this.groupSucursal.Name = "groupSucursal";
			this.groupSucursal.Format += new System.EventHandler(this.groupSucursal_Format);
			// 
			// textBox54
			// 
			this.textBox54.DataField = "EmpresaClave";
			this.textBox54.Height = 0.14F;
			this.textBox54.Left = 0F;
			this.textBox54.MultiLine = false;
			this.textBox54.Name = "textBox54";
			this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
			this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
			this.textBox54.Text = null;
			this.textBox54.Top = 0F;
			this.textBox54.Width = 0.263F;
			// 
			// txtHeaderSucursal
			// 
			this.txtHeaderSucursal.DataField = "SucursalClave";
			this.txtHeaderSucursal.Height = 0.14F;
			this.txtHeaderSucursal.Left = 0.278F;
			this.txtHeaderSucursal.Name = "txtHeaderSucursal";
			this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
			this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.txtHeaderSucursal.Text = null;
			this.txtHeaderSucursal.Top = 0F;
			this.txtHeaderSucursal.Width = 0.223F;
			// 
			// textBox41
			// 
			this.textBox41.DataField = "SucursalNombre";
			this.textBox41.Height = 0.14F;
			this.textBox41.Left = 1.019F;
			this.textBox41.Name = "textBox41";
			this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox41.Text = null;
			this.textBox41.Top = 0F;
			this.textBox41.Width = 7.024F;
			// 
			// footerSucursal
			// 
			this.footerSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox391,
            this.textBox417,
            this.txtRegistrosSuc,
            this.txtTotalSuc,
            this.textBox49,
            this.textBox50,
            this.textBox84});
			this.footerSucursal.Height = 0.1704167F;
			this.footerSucursal.Name = "footerSucursal";
			this.footerSucursal.Format += new System.EventHandler(this.footerSucursal_Format);
			this.footerSucursal.BeforePrint += new System.EventHandler(this.footerSucursal_BeforePrint);
			// 
			// textBox391
			// 
			this.textBox391.CanShrink = true;
			this.textBox391.Height = 0.14F;
			this.textBox391.Left = 0.829F;
			this.textBox391.Name = "textBox391";
			this.textBox391.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox391.Text = "Total Sucursal.";
			this.textBox391.Top = 0F;
			this.textBox391.Width = 1.127F;
			// 
			// textBox417
			// 
			this.textBox417.CanShrink = true;
			this.textBox417.Height = 0.14F;
			this.textBox417.Left = 3.163F;
			this.textBox417.Name = "textBox417";
			this.textBox417.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox417.Text = "Renglones:";
			this.textBox417.Top = 0F;
			this.textBox417.Width = 0.628F;
			// 
			// txtRegistrosSuc
			// 
			this.txtRegistrosSuc.CanShrink = true;
			this.txtRegistrosSuc.DataField = "IdDetalle";
			this.txtRegistrosSuc.DistinctField = "IdDetalle";
			this.txtRegistrosSuc.Height = 0.14F;
			this.txtRegistrosSuc.Left = 3.817F;
			this.txtRegistrosSuc.Name = "txtRegistrosSuc";
			this.txtRegistrosSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtRegistrosSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosSuc.SummaryGroup = "groupSucursal";
			this.txtRegistrosSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosSuc.Text = null;
			this.txtRegistrosSuc.Top = 0F;
			this.txtRegistrosSuc.Width = 0.386F;
			// 
			// txtTotalSuc
			// 
			this.txtTotalSuc.CanShrink = true;
			this.txtTotalSuc.DataField = "Kilos";
			this.txtTotalSuc.Height = 0.13F;
			this.txtTotalSuc.Left = 7.369F;
			this.txtTotalSuc.Name = "txtTotalSuc";
			this.txtTotalSuc.OutputFormat = resources.GetString("txtTotalSuc.OutputFormat");
			this.txtTotalSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtTotalSuc.SummaryGroup = "groupSucursal";
			this.txtTotalSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalSuc.Text = null;
			this.txtTotalSuc.Top = 0F;
			this.txtTotalSuc.Width = 0.7739996F;
			// 
			// textBox49
			// 
			this.textBox49.CanShrink = true;
			this.textBox49.DataField = "Sucursal.Clave";
			this.textBox49.Height = 0.14F;
			this.textBox49.Left = 0.278F;
			this.textBox49.Name = "textBox49";
			this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
			this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.textBox49.Text = "123";
			this.textBox49.Top = 0F;
			this.textBox49.Width = 0.223F;
			// 
			// textBox50
			// 
			this.textBox50.CanShrink = true;
			this.textBox50.DataField = "Empresa.Clave";
			this.textBox50.Height = 0.14F;
			this.textBox50.Left = 0F;
			this.textBox50.Name = "textBox50";
			this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
			this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.textBox50.Text = "123";
			this.textBox50.Top = 0F;
			this.textBox50.Width = 0.263F;
			// 
			// textBox84
			// 
			this.textBox84.CanGrow = false;
			this.textBox84.DataField = ".";
			this.textBox84.Height = 0.14F;
			this.textBox84.Left = 8.200001F;
			this.textBox84.Name = "textBox84";
			this.textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
			this.textBox84.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox84.Text = null;
			this.textBox84.Top = 0F;
			this.textBox84.Width = 0.083F;
			// 
			// groupEmpresa
			// 
			this.groupEmpresa.CanGrow = false;
			this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.textBox40});
			this.groupEmpresa.Height = 0.14F;
			this.groupEmpresa.Name = "groupEmpresa";
			// 
			// txtHeaderEmpresa
			// 
			this.txtHeaderEmpresa.DataField = "EmpresaClave";
			this.txtHeaderEmpresa.Height = 0.14F;
			this.txtHeaderEmpresa.Left = 0F;
			this.txtHeaderEmpresa.MultiLine = false;
			this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
			this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
			this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.txtHeaderEmpresa.Text = null;
			this.txtHeaderEmpresa.Top = 0F;
			this.txtHeaderEmpresa.Width = 0.263F;
			// 
			// textBox40
			// 
			this.textBox40.DataField = "EmpresaNombre";
			this.textBox40.Height = 0.14F;
			this.textBox40.Left = 1.019F;
			this.textBox40.Name = "textBox40";
			this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox40.Text = null;
			this.textBox40.Top = 0F;
			this.textBox40.Width = 7.024F;
			// 
			// footerEmpresa
			// 
			this.footerEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox429,
            this.textBox455,
            this.txtRegistrosEmp,
            this.txtTotalEmp,
            this.textBox71,
            this.textBox96});
			this.footerEmpresa.Height = 0.2329167F;
			this.footerEmpresa.Name = "footerEmpresa";
			this.footerEmpresa.Format += new System.EventHandler(this.footerEmpresa_Format);
			// 
			// textBox429
			// 
			this.textBox429.CanShrink = true;
			this.textBox429.Height = 0.14F;
			this.textBox429.Left = 0.829F;
			this.textBox429.Name = "textBox429";
			this.textBox429.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox429.Text = "Total Empresa.";
			this.textBox429.Top = 0F;
			this.textBox429.Width = 1.127F;
			// 
			// textBox455
			// 
			this.textBox455.CanShrink = true;
			this.textBox455.Height = 0.14F;
			this.textBox455.Left = 3.163F;
			this.textBox455.Name = "textBox455";
			this.textBox455.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox455.Text = "Renglones:";
			this.textBox455.Top = 0F;
			this.textBox455.Width = 0.628F;
			// 
			// txtRegistrosEmp
			// 
			this.txtRegistrosEmp.CanShrink = true;
			this.txtRegistrosEmp.DataField = "IdDetalle";
			this.txtRegistrosEmp.DistinctField = "IdDetalle";
			this.txtRegistrosEmp.Height = 0.14F;
			this.txtRegistrosEmp.Left = 3.817F;
			this.txtRegistrosEmp.Name = "txtRegistrosEmp";
			this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtRegistrosEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
			this.txtRegistrosEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosEmp.Text = null;
			this.txtRegistrosEmp.Top = 0F;
			this.txtRegistrosEmp.Width = 0.386F;
			// 
			// txtTotalEmp
			// 
			this.txtTotalEmp.CanShrink = true;
			this.txtTotalEmp.DataField = "Kilos";
			this.txtTotalEmp.Height = 0.13F;
			this.txtTotalEmp.Left = 7.369F;
			this.txtTotalEmp.Name = "txtTotalEmp";
			this.txtTotalEmp.OutputFormat = resources.GetString("txtTotalEmp.OutputFormat");
			this.txtTotalEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtTotalEmp.SummaryGroup = "groupEmpresa";
			this.txtTotalEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalEmp.Text = null;
			this.txtTotalEmp.Top = 0F;
			this.txtTotalEmp.Width = 0.7739996F;
			// 
			// textBox71
			// 
			this.textBox71.CanShrink = true;
			this.textBox71.DataField = "Empresa.Clave";
			this.textBox71.Height = 0.14F;
			this.textBox71.Left = 0F;
			this.textBox71.Name = "textBox71";
			this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
			this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.textBox71.Text = "123";
			this.textBox71.Top = 0F;
			this.textBox71.Width = 0.233F;
			// 
			// textBox96
			// 
			this.textBox96.CanGrow = false;
			this.textBox96.DataField = ".";
			this.textBox96.Height = 0.14F;
			this.textBox96.Left = 8.200001F;
			this.textBox96.Name = "textBox96";
			this.textBox96.OutputFormat = resources.GetString("textBox96.OutputFormat");
			this.textBox96.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox96.Text = null;
			this.textBox96.Top = 0F;
			this.textBox96.Width = 0.083F;
			// 
			// groupHeaderVehiculo
			// 
			this.groupHeaderVehiculo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox20,
            this.textBox23,
            this.textBox24,
            this.textBox9});
			this.groupHeaderVehiculo.DataField = "VehiculoClave";
			this.groupHeaderVehiculo.Height = 0.1666667F;
			this.groupHeaderVehiculo.Name = "groupHeaderVehiculo";
			// 
			// textBox20
			// 
			this.textBox20.DataField = "EmpresaClave";
			this.textBox20.Height = 0.14F;
			this.textBox20.Left = 0F;
			this.textBox20.MultiLine = false;
			this.textBox20.Name = "textBox20";
			this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
			this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox20.Text = null;
			this.textBox20.Top = 0F;
			this.textBox20.Width = 0.263F;
			// 
			// textBox23
			// 
			this.textBox23.DataField = "SucursalClave";
			this.textBox23.Height = 0.14F;
			this.textBox23.Left = 0.278F;
			this.textBox23.Name = "textBox23";
			this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
			this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox23.Text = null;
			this.textBox23.Top = 0F;
			this.textBox23.Width = 0.223F;
			// 
			// textBox24
			// 
			this.textBox24.DataField = "VehiculoClave";
			this.textBox24.Height = 0.14F;
			this.textBox24.Left = 0.571F;
			this.textBox24.Name = "textBox24";
			this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
			this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox24.Text = null;
			this.textBox24.Top = 0F;
			this.textBox24.Width = 0.293F;
			// 
			// textBox9
			// 
			this.textBox9.DataField = "VehiculoNombre";
			this.textBox9.Height = 0.14F;
			this.textBox9.Left = 0.8840001F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox9.Text = null;
			this.textBox9.Top = 0F;
			this.textBox9.Width = 2.561F;
			// 
			// groupFooterProveedor
			// 
			this.groupFooterProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox109,
            this.textBox189,
            this.txtRegistrosProv,
            this.txtTotalProv,
            this.textBox62});
			this.groupFooterProveedor.Height = 0.2433333F;
			this.groupFooterProveedor.Name = "groupFooterProveedor";
			this.groupFooterProveedor.Format += new System.EventHandler(this.groupFooterProveedor_Format);
			this.groupFooterProveedor.BeforePrint += new System.EventHandler(this.groupFooterProveedor_BeforePrint);
			// 
			// textBox109
			// 
			this.textBox109.CanShrink = true;
			this.textBox109.Height = 0.14F;
			this.textBox109.Left = 0.829F;
			this.textBox109.Name = "textBox109";
			this.textBox109.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox109.Text = "Total Vehiculo.";
			this.textBox109.Top = 0F;
			this.textBox109.Width = 1.127F;
			// 
			// textBox189
			// 
			this.textBox189.CanShrink = true;
			this.textBox189.Height = 0.14F;
			this.textBox189.Left = 3.163F;
			this.textBox189.Name = "textBox189";
			this.textBox189.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox189.Text = "Renglones:";
			this.textBox189.Top = 0F;
			this.textBox189.Width = 0.628F;
			// 
			// txtRegistrosProv
			// 
			this.txtRegistrosProv.CanShrink = true;
			this.txtRegistrosProv.DataField = "IdDetalle";
			this.txtRegistrosProv.DistinctField = "IdDetalle";
			this.txtRegistrosProv.Height = 0.14F;
			this.txtRegistrosProv.Left = 3.817F;
			this.txtRegistrosProv.Name = "txtRegistrosProv";
			this.txtRegistrosProv.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtRegistrosProv.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosProv.SummaryGroup = "groupHeaderVehiculo";
			this.txtRegistrosProv.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosProv.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosProv.Text = null;
			this.txtRegistrosProv.Top = 0F;
			this.txtRegistrosProv.Width = 0.386F;
			// 
			// txtTotalProv
			// 
			this.txtTotalProv.CanShrink = true;
			this.txtTotalProv.DataField = "Kilos";
			this.txtTotalProv.Height = 0.13F;
			this.txtTotalProv.Left = 7.369F;
			this.txtTotalProv.Name = "txtTotalProv";
			this.txtTotalProv.OutputFormat = resources.GetString("txtTotalProv.OutputFormat");
			this.txtTotalProv.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtTotalProv.SummaryGroup = "groupHeaderVehiculo";
			this.txtTotalProv.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalProv.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalProv.Text = null;
			this.txtTotalProv.Top = 0F;
			this.txtTotalProv.Width = 0.7739996F;
			// 
			// textBox62
			// 
			this.textBox62.CanGrow = false;
			this.textBox62.DataField = ".";
			this.textBox62.Height = 0.14F;
			this.textBox62.Left = 8.200001F;
			this.textBox62.Name = "textBox62";
			this.textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
			this.textBox62.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox62.Text = null;
			this.textBox62.Top = 0F;
			this.textBox62.Width = 0.083F;
			// 
			// groupHeaderEmpresa
			// 
			this.groupHeaderEmpresa.Height = 0F;
			this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
			// 
			// groupFooterEmpresa
			// 
			this.groupFooterEmpresa.Height = 0F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			// 
			// textBox14
			// 
			this.textBox14.CanShrink = true;
			this.textBox14.DataField = "FechaCarga";
			this.textBox14.Height = 0.14F;
			this.textBox14.Left = 2.124F;
			this.textBox14.Name = "textBox14";
			this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
			this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.textBox14.Text = "12/12/2015";
			this.textBox14.Top = 0F;
			this.textBox14.Width = 0.59F;
			// 
			// textBox15
			// 
			this.textBox15.CanShrink = true;
			this.textBox15.Height = 0.14F;
			this.textBox15.Left = 2.124F;
			this.textBox15.Name = "textBox15";
			this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.textBox15.Text = "Fec. Carg.";
			this.textBox15.Top = 0.146F;
			this.textBox15.Width = 0.5900003F;
			// 
			// rptCargaEntregaToneladas
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.304167F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeaderEmpresa);
			this.Sections.Add(this.groupEncabezados);
			this.Sections.Add(this.groupEmpresa);
			this.Sections.Add(this.groupSucursal);
			this.Sections.Add(this.groupHeaderVehiculo);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterProveedor);
			this.Sections.Add(this.footerSucursal);
			this.Sections.Add(this.footerEmpresa);
			this.Sections.Add(this.footerEncabezados);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.pageFooter);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-siz" +
            "e: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 18pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptVerificadorDocumentosVentas_FetchData);
			this.DataInitialize += new System.EventHandler(this.rptVerificadorDocumentosVentas_DataInitialize);
			((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalGen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox105)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox391)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox417)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox84)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox429)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox455)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox96)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox109)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox189)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosProv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalProv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion

		private int idEmpresa = 0;

		/// <summary>
		/// Set only by the parameterised constructor and read on every detail Format event.
		/// </summary>
		private Boolean ocultarDetalle = false;
		private Int32 contador = 0;
        private NHibernate.ISession db;

		private void rptVerificadorDocumentosVentas_DataInitialize(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Runs once per record. Setting Visible explicitly on both branches keeps the section
		/// state fixed for the whole run, so totals still accumulate from hidden rows.
		/// </summary>
		private void detail_Format(object sender, EventArgs e)
		{
			if (ocultarDetalle)
			{
				this.detail.Visible = false;
			}
			else
			{
				this.detail.Visible = true;
			}
		}

		private void rptVerificadorDocumentosVentas_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
		{

		}

        private void groupFactura_Format(object sender, EventArgs e)
        {

        }

        private void groupFooterFolio_Format(object sender, EventArgs e)
        {

        }

        private void groupSucursal_Format(object sender, EventArgs e)
        {

        }

        private void groupFooterTipoPago_Format(object sender, EventArgs e)
        {

        }

        private void groupFooterProveedor_Format(object sender, EventArgs e)
        {

        }

        private void footerSucursal_Format(object sender, EventArgs e)
        {

        }

        private void footerEmpresa_Format(object sender, EventArgs e)
        {

        }

        private void footerEncabezados_Format(object sender, EventArgs e)
        {

        }

        private void groupFooterProveedor_BeforePrint(object sender, EventArgs e)
        {

        }

        private void footerSucursal_BeforePrint(object sender, EventArgs e)
        {

        }

        private void groupEncabezados_Format(object sender, EventArgs e)
        {

        }
    }
}
