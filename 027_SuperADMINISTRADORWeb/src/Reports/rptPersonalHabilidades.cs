/*
 * Lays out an ActiveReports report that lists, for each person, the vehicles and the skill level
 * for each, nested by company, branch and person. InitializeComponent builds every section and
 * binds each text box to a column of whatever data source the caller assigns. Group headers break
 * when EmpresaClave, SucursalClave or PersonalClave changes, so rows should arrive sorted by those
 * keys in that order. The section event handlers hold no logic, so the output comes from the
 * designer settings alone.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Reports {
	/// <summary>
	/// Summary description for rptPersonalHabilidades.
	/// </summary>
    public class rptPersonalHabilidades : ActiveReport {
		/// <summary>
		/// Builds the full layout on construction, so a data source can be assigned right after.
		/// </summary>
		public rptPersonalHabilidades(string extraParams) {
			InitializeComponent();
		}

		/// <summary>
		/// Wired to the report's FetchData event, which is raised for each data row; with an empty
		/// body, rows pass through unchanged.
		/// </summary>
		private void rptMovimientosPagos_FetchData(object sender,  DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
		{
		}

        private void groupEmpresa_Format(object sender, EventArgs e)
        {
        }

        private void groupFooterEtiquetas_Format(object sender, EventArgs e)
        {
        }

        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
        }

        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
        }

		private void groupFooterUsuarioElabora_Format(object sender, EventArgs e)
		{
		}

		private void groupFooterVendedor_Format(object sender, EventArgs e)
		{
		}


        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// BeforePrint follows Format for the same branch footer, so code here sees the formatted
        /// section.
        /// </summary>
        private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
        {
        }

		private void groupVehiculo_Format(object sender, EventArgs e)
		{
		}

		private void detail_Format(object sender, EventArgs e) {
		}

		protected override void Dispose( bool disposing ) {
			if(disposing) {
			}
			base.Dispose( disposing );
		}

		#region ActiveReports Designer generated code
        private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        /// <summary>
        /// groupEtiquetas has no DataField, so it forms a single group over the whole report: its
        /// header prints the column labels and its footer shows the "Total General" line.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        private TextBox lblTotalGeneral;
        private GroupHeader groupSucursal;
        private GroupFooter groupFooterSucursal;
        private GroupHeader groupPersonal;
        private GroupFooter groupFooterVendedor;
        private TextBox textBox11;
        private TextBox textBox13;
        private TextBox textBox2;
        private GroupHeader groupEmpresa;
        private GroupFooter groupFooterEmpresa;
        private TextBox txtHeaderEmpresa;
        private TextBox txtEmpresa;
        private TextBox txtClaveEmpSuc;
        private TextBox txtSucursal;
        private TextBox txtClaveSuc;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox27;
        private TextBox textBox28;
        private TextBox textBox66;
        private TextBox textBox35;
        private TextBox textBox38;
        private TextBox textBox37;
        private TextBox textBox31;
        private TextBox textBox29;
        private TextBox textBox36;
        private TextBox textBox56;
        private TextBox txtTotalClaveSucursal;
        private TextBox textBox55;
        /// <summary>
        /// Keeps a hidden running subtotal of the Abono column within each branch.
        /// </summary>
        private TextBox txtTotalSucursalCabecera;
        private TextBox textBox1;
        private TextBox textBox61;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox3;
        /// <summary>
        /// Sections are added in nesting order, with footers in reverse, so each footer closes the
        /// group whose header sits at the matching depth.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptPersonalHabilidades));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox66 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox61 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalGeneral = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtClaveEmpSuc = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveSuc = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalSucursalCabecera = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalClaveSucursal = new DataDynamics.ActiveReports.TextBox();
            this.groupPersonal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterVendedor = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClaveSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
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
            this.textBox38,
            this.textBox35,
            this.textBox4,
            this.textBox5,
            this.textBox3});
            this.detail.Height = 0.176F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox38
            // 
            this.textBox38.DataField = "VehiculoClave";
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 1.082F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox38.Text = null;
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.4110001F;
            // 
            // textBox35
            // 
            this.textBox35.DataField = "VehiculoNombre";
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 1.533F;
            this.textBox35.Name = "textBox35";
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox35.Text = null;
            this.textBox35.Top = 0F;
            this.textBox35.Width = 2.685F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "NivelHabilidadNombre";
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 4.608F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 2.341F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "NivelHabilidadClave";
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 4.287F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.2810003F;
            // 
            // textBox3
            // 
            this.textBox3.DataField = "Observaciones";
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 6.989F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 1.480001F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox11,
            this.textBox13,
            this.textBox2,
            this.textBox66,
            this.textBox1,
            this.textBox61});
            this.groupEtiquetas.Height = 0.3421667F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.Height = 0.15F;
            this.textBox11.Left = 0F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox11.Text = "Emp";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.262F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.15F;
            this.textBox13.Left = 0.282F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = "Suc";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.239F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.15F;
            this.textBox2.Left = 4.287F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Nivel Habilidad";
            this.textBox2.Top = 0.15F;
            this.textBox2.Width = 2.662F;
            // 
            // textBox66
            // 
            this.textBox66.CanShrink = true;
            this.textBox66.Height = 0.15F;
            this.textBox66.Left = 1.082F;
            this.textBox66.Name = "textBox66";
            this.textBox66.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox66.Text = "Vehiculo";
            this.textBox66.Top = 0.15F;
            this.textBox66.Width = 3.136001F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.15F;
            this.textBox1.Left = 0.541F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Personal";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.521F;
            // 
            // textBox61
            // 
            this.textBox61.CanShrink = true;
            this.textBox61.Height = 0.15F;
            this.textBox61.Left = 6.989F;
            this.textBox61.Name = "textBox61";
            this.textBox61.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
                "xt-decoration: underline; ddo-char-set: 1";
            this.textBox61.Text = "Observaciones";
            this.textBox61.Top = 0.15F;
            this.textBox61.Width = 1.480001F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalGeneral,
            this.textBox37,
            this.textBox56});
            this.groupFooterEtiquetas.Height = 0.2395834F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            this.groupFooterEtiquetas.Format += new System.EventHandler(this.groupFooterEtiquetas_Format);
            // 
            // lblTotalGeneral
            // 
            this.lblTotalGeneral.CanShrink = true;
            this.lblTotalGeneral.Height = 0.14F;
            this.lblTotalGeneral.Left = 0.5409999F;
            this.lblTotalGeneral.Name = "lblTotalGeneral";
            this.lblTotalGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.lblTotalGeneral.Text = "Total General";
            this.lblTotalGeneral.Top = 0F;
            this.lblTotalGeneral.Width = 1.517F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 8.425F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox37.Text = ".";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.0439992F;
            // 
            // textBox56
            // 
            this.textBox56.Height = 0.14F;
            this.textBox56.Left = 0F;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
                "o-char-set: 1";
            this.textBox56.Text = null;
            this.textBox56.Top = 0F;
            this.textBox56.Width = 0.5210001F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClaveEmpSuc,
            this.txtSucursal,
            this.txtClaveSuc,
            this.txtTotalSucursalCabecera});
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0.14F;
            this.groupSucursal.Name = "groupSucursal";
            // 
            // txtClaveEmpSuc
            // 
            this.txtClaveEmpSuc.DataField = "EmpresaClave";
            this.txtClaveEmpSuc.Height = 0.14F;
            this.txtClaveEmpSuc.Left = 0F;
            this.txtClaveEmpSuc.MultiLine = false;
            this.txtClaveEmpSuc.Name = "txtClaveEmpSuc";
            this.txtClaveEmpSuc.OutputFormat = resources.GetString("txtClaveEmpSuc.OutputFormat");
            this.txtClaveEmpSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.txtClaveEmpSuc.Text = null;
            this.txtClaveEmpSuc.Top = 0F;
            this.txtClaveEmpSuc.Width = 0.262F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.DataField = "SucursalNombre";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 0.541F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursal.Text = null;
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 6.902F;
            // 
            // txtClaveSuc
            // 
            this.txtClaveSuc.DataField = "SucursalClave";
            this.txtClaveSuc.Height = 0.14F;
            this.txtClaveSuc.Left = 0.282F;
            this.txtClaveSuc.Name = "txtClaveSuc";
            this.txtClaveSuc.OutputFormat = resources.GetString("txtClaveSuc.OutputFormat");
            this.txtClaveSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.txtClaveSuc.Text = null;
            this.txtClaveSuc.Top = 0F;
            this.txtClaveSuc.Width = 0.239F;
            // 
            // txtTotalSucursalCabecera
            // 
            this.txtTotalSucursalCabecera.DataField = "Abono";
            this.txtTotalSucursalCabecera.Height = 0.14F;
            this.txtTotalSucursalCabecera.Left = 7.473001F;
            this.txtTotalSucursalCabecera.Name = "txtTotalSucursalCabecera";
            this.txtTotalSucursalCabecera.OutputFormat = resources.GetString("txtTotalSucursalCabecera.OutputFormat");
            this.txtTotalSucursalCabecera.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
                "o-char-set: 1";
            this.txtTotalSucursalCabecera.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalSucursalCabecera.Text = null;
            this.txtTotalSucursalCabecera.Top = 0F;
            this.txtTotalSucursalCabecera.Visible = false;
            this.txtTotalSucursalCabecera.Width = 0.8689993F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox27,
            this.textBox31,
            this.txtTotalClaveSucursal});
            this.groupFooterSucursal.Height = 0.25F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 0.5409999F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox27.Text = "Total Sucursal";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 1.517F;
            // 
            // textBox31
            // 
            this.textBox31.CanShrink = true;
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 8.425F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox31.Text = ".";
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.0439992F;
            // 
            // txtTotalClaveSucursal
            // 
            this.txtTotalClaveSucursal.DataField = "SucursalClave";
            this.txtTotalClaveSucursal.Height = 0.14F;
            this.txtTotalClaveSucursal.Left = 0F;
            this.txtTotalClaveSucursal.Name = "txtTotalClaveSucursal";
            this.txtTotalClaveSucursal.OutputFormat = resources.GetString("txtTotalClaveSucursal.OutputFormat");
            this.txtTotalClaveSucursal.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; t" +
                "ext-align: center; ddo-char-set: 1";
            this.txtTotalClaveSucursal.Text = null;
            this.txtTotalClaveSucursal.Top = 0F;
            this.txtTotalClaveSucursal.Width = 0.5210001F;
            // 
            // groupPersonal
            // 
            this.groupPersonal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.textBox7});
            this.groupPersonal.DataField = "PersonalClave";
            this.groupPersonal.Height = 0.15625F;
            this.groupPersonal.Name = "groupPersonal";
            // 
            // textBox6
            // 
            this.textBox6.DataField = "PersonalClave";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 0.541F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.521F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "PersonalNombre";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 1.082F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 6.902F;
            // 
            // groupFooterVendedor
            // 
            this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox29});
            this.groupFooterVendedor.Height = 0.1145833F;
            this.groupFooterVendedor.Name = "groupFooterVendedor";
            this.groupFooterVendedor.Format += new System.EventHandler(this.groupFooterVendedor_Format);
            // 
            // textBox29
            // 
            this.textBox29.CanShrink = true;
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 8.425F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox29.Text = ".";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.0439992F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa});
            this.groupEmpresa.DataField = "EmpresaClave";
            this.groupEmpresa.Height = 0.1354167F;
            this.groupEmpresa.Name = "groupEmpresa";
            this.groupEmpresa.Format += new System.EventHandler(this.groupEmpresa_Format);
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; dd" +
                "o-char-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.262F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "EmpresaNombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.541F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 6.902F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox28,
            this.textBox36,
            this.textBox55});
            this.groupFooterEmpresa.Height = 0.25F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 0.5409999F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox28.Text = "Total Empresa";
            this.textBox28.Top = 0F;
            this.textBox28.Width = 1.517F;
            // 
            // textBox36
            // 
            this.textBox36.CanShrink = true;
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 8.425F;
            this.textBox36.Name = "textBox36";
            this.textBox36.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox36.Text = ".";
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.0439992F;
            // 
            // textBox55
            // 
            this.textBox55.Height = 0.14F;
            this.textBox55.Left = 0F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
                "o-char-set: 1";
            this.textBox55.Text = null;
            this.textBox55.Top = 0F;
            this.textBox55.Width = 0.5210001F;
            // 
            // rptPersonalHabilidades
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.4625F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupPersonal);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterVendedor);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                        "nt-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-s" +
                        "tyle: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptMovimientosPagos_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalCabecera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClaveSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
