/*
 * An ActiveReports layout that lists document rows grouped by company, branch and voucher type,
 * using the ClaveEmpresa, ClaveSucursal and ClaveComprobante keys. A label header sits above the
 * groups, and the detail band prints folio, client, issue date, total, related folio and relation.
 * Each group footer counts the Folio values within its own group.
 */
using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptRelacionesCFDI.
	/// </summary>
	public class rptRelacionesCFDI : ActiveReport
	{
		/// <summary>
		/// Every band and text box is created in InitializeComponent, so the fields stay null until
		/// this runs.
		/// </summary>
		public rptRelacionesCFDI()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// Nothing is released here; disposal is left to the base report.
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

		#region ActiveReports Designer generated code




        #region Designer variables declaration

        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        /// <summary>
        /// This header has no DataField, so it never breaks on data and only repeats the column
        /// labels on each page.
        /// </summary>
        private GroupHeader groupEtiquetas;
        private GroupFooter groupFooterEtiquetas;
        /// <summary>
        /// Header labels share Left and Width with the detail fields under them, so a column change
        /// must be made in both places.
        /// </summary>
        private TextBox textBox12;
        private TextBox textBox8;
        private TextBox textBox1;
        /// <summary>
        /// A group breaks whenever its key changes, so rows should arrive ordered by company, then
        /// branch, then voucher type.
        /// </summary>
        private GroupHeader groupEmpresa;
        private GroupFooter groupFooterEmpresa;
        private GroupHeader groupSucursal;
        private GroupFooter groupFooterSucursal;
        private GroupHeader groupTipoComprobante;
        private GroupFooter groupFooterTipoComprobante;
        private TextBox textBox13;
        private TextBox textBox15;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox29;
        private TextBox textBox5;
        private TextBox textBox30;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox textBox14;
        private TextBox textBox16;
        private TextBox textBox19;
        private TextBox textBox20;
        private TextBox textBox17;
        private TextBox textBox22;
        private TextBox textBox18;
        private TextBox textBox23;
        private TextBox textBox21;
        private TextBox textBox24;
        private TextBox textBox26;
        private TextBox textBox25;
        private TextBox textBox27;
        private TextBox textBox31;
        private TextBox textBox28;

        #endregion

        // NOTE: The following procedure is required by ActiveReports Designer
        // It can be modified using the ActiveReports Designer.
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptRelacionesCFDI));
			pageHeader = new DataDynamics.ActiveReports.PageHeader();
			detail = new DataDynamics.ActiveReports.Detail();
			pageFooter = new DataDynamics.ActiveReports.PageFooter();
			groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
			groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
			groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
			groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
			groupTipoComprobante = new DataDynamics.ActiveReports.GroupHeader();
			groupFooterTipoComprobante = new DataDynamics.ActiveReports.GroupFooter();
			textBox12 = new DataDynamics.ActiveReports.TextBox();
			textBox8 = new DataDynamics.ActiveReports.TextBox();
			textBox1 = new DataDynamics.ActiveReports.TextBox();
			textBox13 = new DataDynamics.ActiveReports.TextBox();
			textBox15 = new DataDynamics.ActiveReports.TextBox();
			textBox2 = new DataDynamics.ActiveReports.TextBox();
			textBox3 = new DataDynamics.ActiveReports.TextBox();
			textBox4 = new DataDynamics.ActiveReports.TextBox();
			textBox29 = new DataDynamics.ActiveReports.TextBox();
			textBox5 = new DataDynamics.ActiveReports.TextBox();
			textBox30 = new DataDynamics.ActiveReports.TextBox();
			textBox6 = new DataDynamics.ActiveReports.TextBox();
			textBox7 = new DataDynamics.ActiveReports.TextBox();
			textBox9 = new DataDynamics.ActiveReports.TextBox();
			textBox10 = new DataDynamics.ActiveReports.TextBox();
			textBox11 = new DataDynamics.ActiveReports.TextBox();
			textBox14 = new DataDynamics.ActiveReports.TextBox();
			textBox16 = new DataDynamics.ActiveReports.TextBox();
			textBox19 = new DataDynamics.ActiveReports.TextBox();
			textBox20 = new DataDynamics.ActiveReports.TextBox();
			textBox17 = new DataDynamics.ActiveReports.TextBox();
			textBox22 = new DataDynamics.ActiveReports.TextBox();
			textBox18 = new DataDynamics.ActiveReports.TextBox();
			textBox23 = new DataDynamics.ActiveReports.TextBox();
			textBox21 = new DataDynamics.ActiveReports.TextBox();
			textBox24 = new DataDynamics.ActiveReports.TextBox();
			textBox25 = new DataDynamics.ActiveReports.TextBox();
			textBox26 = new DataDynamics.ActiveReports.TextBox();
			textBox27 = new DataDynamics.ActiveReports.TextBox();
			textBox28 = new DataDynamics.ActiveReports.TextBox();
			textBox31 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocumentos = new DataDynamics.ActiveReports.TextBox();
			textBox32 = new DataDynamics.ActiveReports.TextBox();
			textBox33 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textBox33)).BeginInit();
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
																					 this.textBox19,
																					 this.textBox20,
																					 this.textBox17,
																					 this.textBox22,
																					 this.textBox18,
																					 this.textBox23,
																					 this.textBox21,
																					 this.textBox24,
																					 this.textBox26});
			this.detail.Height = 0.1250001F;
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
																								 this.textBox12,
																								 this.textBox8,
																								 this.textBox1,
																								 this.textBox13,
																								 this.textBox15,
																								 this.textBox2,
																								 this.textBox3,
																								 this.textBox4,
																								 this.textBox25});
			this.groupEtiquetas.Height = 0.1714167F;
			this.groupEtiquetas.Name = "groupEtiquetas";
			this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			// 
			// groupFooterEtiquetas
			// 
			this.groupFooterEtiquetas.Height = 0F;
			this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
			// 
			// groupEmpresa
			// 
			this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																							textBox29,
																							this.textBox5,
																							this.textBox30});
			this.groupEmpresa.DataField = "ClaveEmpresa";
			this.groupEmpresa.Height = 0.15625F;
			this.groupEmpresa.Name = "groupEmpresa";
			// 
			// groupFooterEmpresa
			// 
			this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																									 textBox31,
																									 this.textBox33});
			this.groupFooterEmpresa.Height = 0.25F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			// 
			// groupSucursal
			// 
			this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																							textBox6,
																							this.textBox7,
																							this.textBox9});
			this.groupSucursal.DataField = "ClaveSucursal";
			this.groupSucursal.Height = 0.1666667F;
			this.groupSucursal.Name = "groupSucursal";
			// 
			// groupFooterSucursal
			// 
			this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																									 this.textBox28,
																									 this.textBox32});
			this.groupFooterSucursal.Height = 0.25F;
			this.groupFooterSucursal.Name = "groupFooterSucursal";
			// 
			// groupTipoComprobante
			// 
			this.groupTipoComprobante.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																								   this.textBox10,
																								   this.textBox11,
																								   this.textBox14,
																								   this.textBox16});
			this.groupTipoComprobante.DataField = "ClaveComprobante";
			this.groupTipoComprobante.Height = 0.1458333F;
			this.groupTipoComprobante.Name = "groupTipoComprobante";
			// 
			// groupFooterTipoComprobante
			// 
			this.groupFooterTipoComprobante.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																										 this.textBox27,
																										 this.txtTotalDocumentos});
			this.groupFooterTipoComprobante.Height = 0.25F;
			this.groupFooterTipoComprobante.Name = "groupFooterTipoComprobante";
			// 
			// textBox12
			// 
			this.textBox12.Height = 0.14F;
			this.textBox12.Left = 0F;
			this.textBox12.Name = "textBox12";
			this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
			this.textBox12.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline" +
				"";
			this.textBox12.Text = "Emp";
			this.textBox12.Top = 0F;
			this.textBox12.Width = 0.254F;
			// 
			// textBox8
			// 
			this.textBox8.Height = 0.14F;
			this.textBox8.Left = 0.274F;
			this.textBox8.Name = "textBox8";
			this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
			this.textBox8.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline" +
				"";
			this.textBox8.Text = "Suc";
			this.textBox8.Top = 0F;
			this.textBox8.Width = 0.23F;
			// 
			// textBox1
			// 
			this.textBox1.Height = 0.14F;
			this.textBox1.Left = 0.524F;
			this.textBox1.Name = "textBox1";
			this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
			this.textBox1.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline" +
				"";
			this.textBox1.Text = "TC";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.23F;
			// 
			// textBox13
			// 
			this.textBox13.Height = 0.14F;
			this.textBox13.Left = 0.774F;
			this.textBox13.Name = "textBox13";
			this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
			this.textBox13.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline" +
				"";
			this.textBox13.Text = "SerieFolio";
			this.textBox13.Top = 0F;
			this.textBox13.Width = 0.894F;
			// 
			// textBox15
			// 
			this.textBox15.Height = 0.14F;
			this.textBox15.Left = 1.688F;
			this.textBox15.Name = "textBox15";
			this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
			this.textBox15.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline";
			this.textBox15.Text = "Cliente";
			this.textBox15.Top = 0F;
			this.textBox15.Width = 1.469F;
			// 
			// textBox2
			// 
			this.textBox2.Height = 0.14F;
			this.textBox2.Left = 3.177F;
			this.textBox2.Name = "textBox2";
			this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
			this.textBox2.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline" +
				"";
			this.textBox2.Text = "Emisión";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.688F;
			// 
			// textBox3
			// 
			this.textBox3.Height = 0.14F;
			this.textBox3.Left = 4.875F;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline" +
				"";
			this.textBox3.Text = "SerieFolio Relacionada";
			this.textBox3.Top = 0F;
			this.textBox3.Width = 1.238001F;
			// 
			// textBox4
			// 
			this.textBox4.Height = 0.14F;
			this.textBox4.Left = 6.133F;
			this.textBox4.Name = "textBox4";
			this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
			this.textBox4.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline";
			this.textBox4.Text = "Tipo de Relación";
			this.textBox4.Top = 0F;
			this.textBox4.Width = 1.969F;
			// 
			// textBox29
			// 
			this.textBox29.DataField = "ClaveEmpresa";
			this.textBox29.Height = 0.14F;
			this.textBox29.Left = 0F;
			this.textBox29.Name = "textBox29";
			this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
			this.textBox29.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none";
			this.textBox29.Text = null;
			this.textBox29.Top = 0F;
			this.textBox29.Width = 0.254F;
			// 
			// textBox5
			// 
			this.textBox5.DataField = "ClaveSucursal";
			this.textBox5.Height = 0.14F;
			this.textBox5.Left = 0.274F;
			this.textBox5.Name = "textBox5";
			this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
			this.textBox5.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none";
			this.textBox5.Text = null;
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.23F;
			// 
			// textBox30
			// 
			this.textBox30.DataField = "NombreEmpresa";
			this.textBox30.Height = 0.14F;
			this.textBox30.Left = 0.774F;
			this.textBox30.Name = "textBox30";
			this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
			this.textBox30.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none";
			this.textBox30.Text = null;
			this.textBox30.Top = 0F;
			this.textBox30.Width = 7.498F;
			// 
			// textBox6
			// 
			this.textBox6.DataField = "ClaveEmpresa";
			this.textBox6.Height = 0.14F;
			this.textBox6.Left = 0F;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none";
			this.textBox6.Text = null;
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.254F;
			// 
			// textBox7
			// 
			this.textBox7.DataField = "ClaveSucursal";
			this.textBox7.Height = 0.14F;
			this.textBox7.Left = 0.274F;
			this.textBox7.Name = "textBox7";
			this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
			this.textBox7.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none";
			this.textBox7.Text = null;
			this.textBox7.Top = 0F;
			this.textBox7.Width = 0.23F;
			// 
			// textBox9
			// 
			this.textBox9.DataField = "NombreSucursal";
			this.textBox9.Height = 0.14F;
			this.textBox9.Left = 0.774F;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none";
			this.textBox9.Text = null;
			this.textBox9.Top = 0F;
			this.textBox9.Width = 7.498F;
			// 
			// textBox10
			// 
			this.textBox10.DataField = "ClaveEmpresa";
			this.textBox10.Height = 0.14F;
			this.textBox10.Left = 0F;
			this.textBox10.Name = "textBox10";
			this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
			this.textBox10.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none";
			this.textBox10.Text = null;
			this.textBox10.Top = 0F;
			this.textBox10.Width = 0.254F;
			// 
			// textBox11
			// 
			this.textBox11.DataField = "ClaveSucursal";
			this.textBox11.Height = 0.14F;
			this.textBox11.Left = 0.274F;
			this.textBox11.Name = "textBox11";
			this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
			this.textBox11.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none";
			this.textBox11.Text = null;
			this.textBox11.Top = 0F;
			this.textBox11.Width = 0.23F;
			// 
			// textBox14
			// 
			this.textBox14.DataField = "NombreComprobante";
			this.textBox14.Height = 0.14F;
			this.textBox14.Left = 0.774F;
			this.textBox14.Name = "textBox14";
			this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
			this.textBox14.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none";
			this.textBox14.Text = null;
			this.textBox14.Top = 0F;
			this.textBox14.Width = 7.498F;
			// 
			// textBox16
			// 
			this.textBox16.DataField = "ClaveComprobante";
			this.textBox16.Height = 0.14F;
			this.textBox16.Left = 0.524F;
			this.textBox16.Name = "textBox16";
			this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
			this.textBox16.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none";
			this.textBox16.Text = null;
			this.textBox16.Top = 0F;
			this.textBox16.Width = 0.23F;
			// 
			// textBox19
			// 
			this.textBox19.DataField = "ClaveEmpresa";
			this.textBox19.Height = 0.11F;
			this.textBox19.Left = 0F;
			this.textBox19.Name = "textBox19";
			this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
			this.textBox19.Style = "color: Black; font-size: 6.75pt; font-weight: normal; text-align: left; text-deco" +
				"ration: none; ddo-char-set: 0";
			this.textBox19.Text = null;
			this.textBox19.Top = 0F;
			this.textBox19.Width = 0.254F;
			// 
			// textBox20
			// 
			this.textBox20.DataField = "ClaveSucursal";
			this.textBox20.Height = 0.11F;
			this.textBox20.Left = 0.274F;
			this.textBox20.Name = "textBox20";
			this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
			this.textBox20.Style = "color: Black; font-size: 6.75pt; font-weight: normal; text-align: left; text-deco" +
				"ration: none; ddo-char-set: 0";
			this.textBox20.Text = null;
			this.textBox20.Top = 0F;
			this.textBox20.Width = 0.23F;
			// 
			// textBox17
			// 
			this.textBox17.DataField = "ClaveComprobante";
			this.textBox17.Height = 0.11F;
			this.textBox17.Left = 0.524F;
			this.textBox17.Name = "textBox17";
			this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
			this.textBox17.Style = "color: Black; font-size: 6.75pt; font-weight: normal; text-align: left; text-deco" +
				"ration: none; ddo-char-set: 0";
			this.textBox17.Text = null;
			this.textBox17.Top = 0F;
			this.textBox17.Width = 0.23F;
			// 
			// textBox22
			// 
			this.textBox22.DataField = "SerieFolio";
			this.textBox22.Height = 0.11F;
			this.textBox22.Left = 0.774F;
			this.textBox22.Name = "textBox22";
			this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
			this.textBox22.Style = "font-size: 7pt; font-weight: normal; text-align: center; text-decoration: none; w" +
				"hite-space: nowrap";
			this.textBox22.Text = null;
			this.textBox22.Top = 0F;
			this.textBox22.Width = 0.894F;
			// 
			// textBox18
			// 
			this.textBox18.DataField = "ClienteRender";
			this.textBox18.Height = 0.11F;
			this.textBox18.Left = 1.688F;
			this.textBox18.Name = "textBox18";
			this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
			this.textBox18.Style = "font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none; whi" +
				"te-space: nowrap";
			this.textBox18.Text = null;
			this.textBox18.Top = 0F;
			this.textBox18.Width = 1.469F;
			// 
			// textBox23
			// 
			this.textBox23.DataField = "Emision";
			this.textBox23.Height = 0.11F;
			this.textBox23.Left = 3.177F;
			this.textBox23.Name = "textBox23";
			this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
			this.textBox23.Style = "font-size: 7pt; font-weight: normal; text-align: center; text-decoration: none; w" +
				"hite-space: nowrap";
			this.textBox23.Text = null;
			this.textBox23.Top = 0F;
			this.textBox23.Width = 0.6879997F;
			// 
			// textBox21
			// 
			this.textBox21.DataField = "SerieFolioRelacion";
			this.textBox21.Height = 0.11F;
			this.textBox21.Left = 4.875F;
			this.textBox21.Name = "textBox21";
			this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
			this.textBox21.Style = "font-size: 7pt; font-weight: normal; text-align: center; text-decoration: none; w" +
				"hite-space: nowrap";
			this.textBox21.Text = null;
			this.textBox21.Top = 0F;
			this.textBox21.Width = 1.238F;
			// 
			// textBox24
			// 
			this.textBox24.DataField = "RelacionRender";
			this.textBox24.Height = 0.11F;
			this.textBox24.Left = 6.133F;
			this.textBox24.Name = "textBox24";
			this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
			this.textBox24.Style = "font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none; whi" +
				"te-space: nowrap";
			this.textBox24.Text = null;
			this.textBox24.Top = 0F;
			this.textBox24.Width = 1.969F;
			// 
			// textBox25
			// 
			this.textBox25.Height = 0.14F;
			this.textBox25.Left = 3.885F;
			this.textBox25.Name = "textBox25";
			this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
			this.textBox25.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline" +
				"";
			this.textBox25.Text = "Total";
			this.textBox25.Top = 0F;
			this.textBox25.Width = 0.9699996F;
			// 
			// textBox26
			// 
			this.textBox26.DataField = "Total";
			this.textBox26.Height = 0.11F;
			this.textBox26.Left = 3.885F;
			this.textBox26.Name = "textBox26";
			this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
			this.textBox26.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none; wh" +
				"ite-space: nowrap";
			this.textBox26.Text = null;
			this.textBox26.Top = 0F;
			this.textBox26.Width = 0.9699997F;
			// 
			// textBox27
			// 
			this.textBox27.CanShrink = true;
			this.textBox27.Height = 0.14F;
			this.textBox27.Left = 1.688F;
			this.textBox27.Name = "textBox27";
			this.textBox27.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: right; tex" +
				"t-decoration: none; ddo-char-set: 0";
			this.textBox27.Text = "Total Registros:";
			this.textBox27.Top = 0F;
			this.textBox27.Width = 1.469F;
			// 
			// textBox28
			// 
			this.textBox28.CanShrink = true;
			this.textBox28.Height = 0.14F;
			this.textBox28.Left = 1.688F;
			this.textBox28.Name = "textBox28";
			this.textBox28.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: right; tex" +
				"t-decoration: none; ddo-char-set: 0";
			this.textBox28.Text = "Total Registros:";
			this.textBox28.Top = 0F;
			this.textBox28.Width = 1.469F;
			// 
			// textBox31
			// 
			this.textBox31.CanShrink = true;
			this.textBox31.Height = 0.14F;
			this.textBox31.Left = 1.688F;
			this.textBox31.Name = "textBox31";
			this.textBox31.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: right; tex" +
				"t-decoration: none; ddo-char-set: 0";
			this.textBox31.Text = "Total Registros:";
			this.textBox31.Top = 0F;
			this.textBox31.Width = 1.469F;
			// 
			// txtTotalDocumentos
			// 
			this.txtTotalDocumentos.CanGrow = false;
			this.txtTotalDocumentos.CanShrink = true;
			this.txtTotalDocumentos.DataField = "Folio";
			this.txtTotalDocumentos.Height = 0.14F;
			this.txtTotalDocumentos.Left = 3.177F;
			this.txtTotalDocumentos.MultiLine = false;
			this.txtTotalDocumentos.Name = "txtTotalDocumentos";
			this.txtTotalDocumentos.OutputFormat = resources.GetString("txtTotalDocumentos.OutputFormat");
			this.txtTotalDocumentos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white" +
				"-space: nowrap; ddo-char-set: 1";
			this.txtTotalDocumentos.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtTotalDocumentos.SummaryGroup = "groupTipoComprobante";
			this.txtTotalDocumentos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalDocumentos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalDocumentos.Text = null;
			this.txtTotalDocumentos.Top = 0F;
			this.txtTotalDocumentos.Width = 0.6880002F;
			// 
			// textBox32
			// 
			this.textBox32.CanGrow = false;
			this.textBox32.CanShrink = true;
			this.textBox32.DataField = "Folio";
			this.textBox32.Height = 0.14F;
			this.textBox32.Left = 3.177F;
			this.textBox32.MultiLine = false;
			this.textBox32.Name = "textBox32";
			this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
			this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white" +
				"-space: nowrap; ddo-char-set: 1";
			this.textBox32.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox32.SummaryGroup = "groupSucursal";
			this.textBox32.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox32.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox32.Text = null;
			this.textBox32.Top = 0F;
			this.textBox32.Width = 0.6880002F;
			// 
			// textBox33
			// 
			this.textBox33.CanGrow = false;
			this.textBox33.CanShrink = true;
			this.textBox33.DataField = "Folio";
			this.textBox33.Height = 0.14F;
			this.textBox33.Left = 3.177F;
			this.textBox33.MultiLine = false;
			this.textBox33.Name = "textBox33";
			this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
			this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white" +
				"-space: nowrap; ddo-char-set: 1";
			this.textBox33.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox33.SummaryGroup = "groupEmpresa";
			this.textBox33.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox33.Text = null;
			this.textBox33.Top = 0F;
			this.textBox33.Width = 0.6880002F;
			// 
			// rptRelacionesCFDI
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.270834F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupEtiquetas);
			this.Sections.Add(this.groupEmpresa);
			this.Sections.Add(this.groupSucursal);
			this.Sections.Add(this.groupTipoComprobante);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterTipoComprobante);
			this.Sections.Add(this.groupFooterSucursal);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.groupFooterEtiquetas);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-siz" +
						"e: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textBox33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion

		/// <summary>
		/// This box and the two below it count Folio per group: voucher type here, then branch and
		/// company. Each count restarts for every group.
		/// </summary>
		private TextBox txtTotalDocumentos;
        private TextBox textBox33;
        private TextBox textBox32;
	}
}
