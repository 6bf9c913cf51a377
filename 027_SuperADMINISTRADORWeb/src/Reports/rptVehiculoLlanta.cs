/*
 * Defines a tire report for vehicles, meant to run inside a parent report, that groups rows by
 * company key, then branch key, then vehicle key, and prints one detail line per tire. The rows
 * come from the DataSource, which the fetch handler reads as a list of VehiculosLlantas. The
 * company header hides itself when the parent report already shows the same company name. The
 * branch and company footers print subtotal counts of the Id field.
 */
using System;
using System.Collections;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptVehiculoLlanta.
	/// </summary>
	public partial class rptVehiculoLlanta : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Recomputed on every fetch from the current data source count, so it follows the list as
        /// it stands at that moment.
        /// </summary>
        int totalRegistros = 0;
        /// <summary>
        /// Fetch position, which rises by one per FetchData call and is never reset, so one
        /// instance serves a single run.
        /// </summary>
        int y = 0;
		public rptVehiculoLlanta()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Reads the Text of the seventh control in the parent report's first section through
        /// dynamic, so it depends on the parent's layout; reordering that section changes what gets
        /// compared. When both texts match, the company header is hidden to avoid repeating the
        /// name.
        /// </summary>
        private void groupEmpresa_Format(object sender, EventArgs e)
        {
            this.groupEmpresa.Visible = (((dynamic)this.ParentReport.Sections[0].Controls[6]).Text == txtEmpresa.Text) == false;
        }

        private void rptVehiculoLlanta_FetchData(object sender, FetchEventArgs eArgs)
        {
            totalRegistros = ((IList<VehiculosLlantas>)((ActiveReport)sender).DataSource).Count;
            // Guards the index: with 3 rows, calls with y = 0, 1 and 2 read an item, and a fourth
            // call with y = 3 reads nothing.
            if (y < totalRegistros)
            {
                VehiculosLlantas vehiculoLlanta = ((IList<VehiculosLlantas>)((ActiveReport)sender).DataSource)[y];
                
            }
            y++;
        }
		#region ActiveReport Designer generated code

        
        
        /// <summary>
        /// No resources of its own are released here; everything goes to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }

            // Call Dispose on your base class.
            base.Dispose(disposing);
        }

		#region Designer generated code

		private DataDynamics.ActiveReports.PageHeader pageHeader = null;
		private DataDynamics.ActiveReports.Detail detail = null;
		private DataDynamics.ActiveReports.PageFooter pageFooter = null;
		private DataDynamics.ActiveReports.TextBox textBox1 = null;
		private DataDynamics.ActiveReports.TextBox textBox7 = null;
        private DataDynamics.ActiveReports.TextBox textBox15 = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox txtNombre;
        private DataDynamics.ActiveReports.TextBox txtLlantaClave;
        private DataDynamics.ActiveReports.TextBox txtLlantaNombre;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
            private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
            private DataDynamics.ActiveReports.GroupHeader groupSucursal;
            private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
            private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
            private DataDynamics.ActiveReports.TextBox txtEmpresa;
            private DataDynamics.ActiveReports.TextBox txtEmp;
            private DataDynamics.ActiveReports.TextBox txtSuc;
            private DataDynamics.ActiveReports.TextBox textBox5;
            private DataDynamics.ActiveReports.TextBox textBox62;
            private DataDynamics.ActiveReports.TextBox textBox63;
            private DataDynamics.ActiveReports.TextBox textBox6;
            private DataDynamics.ActiveReports.TextBox textBox8;
            private DataDynamics.ActiveReports.TextBox textBox21;
            private DataDynamics.ActiveReports.TextBox txtNumRegSuc;
            private DataDynamics.ActiveReports.TextBox textBox3;
            private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.GroupHeader groupVehiculo;
        private DataDynamics.ActiveReports.GroupFooter groupFooter2;
        private DataDynamics.ActiveReports.TextBox txtLlantaRendimiento;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox18;

		/// <summary>
		/// The order of sections added below sets the nesting: company, then branch, then vehicle,
		/// around the detail, with footers closing in reverse. The company and branch count boxes
		/// restart at each break of their named group.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVehiculoLlanta));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtLlantaClave = new DataDynamics.ActiveReports.TextBox();
			this.txtLlantaNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtLlantaRendimiento = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.txtNombre = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox62 = new DataDynamics.ActiveReports.TextBox();
            this.textBox63 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtEmp = new DataDynamics.ActiveReports.TextBox();
            this.txtSuc = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.txtNumRegSuc = new DataDynamics.ActiveReports.TextBox();
            this.groupVehiculo = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtLlantaClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLlantaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLlantaRendimiento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumRegSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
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
            this.txtLlantaClave,
            this.txtLlantaNombre,
            this.txtLlantaRendimiento,
            this.textBox10,
            this.textBox13,
            this.textBox14,
            this.textBox17,
            this.textBox19});
            this.detail.Height = 0.16F;
            this.detail.Name = "detail";
            this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
            // 
            // txtLlantaClave
            // 
            this.txtLlantaClave.DataField = "LlantaClave";
            this.txtLlantaClave.Height = 0.14F;
            this.txtLlantaClave.Left = 0.71200001F;
            this.txtLlantaClave.Name = "txtLlantaClave";
            this.txtLlantaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; white-space: inherit; dd" +
    "o-char-set: 1";
            this.txtLlantaClave.Text = null;
            this.txtLlantaClave.Top = 0F;
            this.txtLlantaClave.Width = 0.56600010871887207F;
            // 
            // txtLlantaNombre
            // 
            this.txtLlantaNombre.DataField = "LlantaNombre";
            this.txtLlantaNombre.Height = 0.14F;
            this.txtLlantaNombre.Left = 1.322F;
            this.txtLlantaNombre.Name = "txtLlantaNombre";
            this.txtLlantaNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; white" +
    "-space: inherit; ddo-char-set: 1";
            this.txtLlantaNombre.Text = null;
            this.txtLlantaNombre.Top = 0F;
            this.txtLlantaNombre.Width = 2.329F;
            // 
            // txtLlantaRendimiento
            // 
            this.txtLlantaRendimiento.DataField = "Rendimiento";
            this.txtLlantaRendimiento.Height = 0.14F;
            this.txtLlantaRendimiento.Left = 5.209F;
            this.txtLlantaRendimiento.Name = "txtLlantaRendimiento";
            this.txtLlantaRendimiento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.txtLlantaRendimiento.Text = null;
            this.txtLlantaRendimiento.Top = 0F;
            this.txtLlantaRendimiento.Width = 0.71F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "OdometroInicial";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 3.681F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; white" +
    "-space: inherit; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.73500001430511475F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "Costo";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 5.934F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; white" +
    "-space: inherit; ddo-char-set: 1";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.53F;
            // 
            // textBox14
            // 
            this.textBox14.DataField = "Fecha";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 7.154F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; white" +
    "-space: inherit; ddo-char-set: 1";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.5900004F;
            // 
            // txtNombre
            // 
            this.txtNombre.DataField = "VehiculoNombre";
            this.txtNombre.Height = 0.14F;
            this.txtNombre.Left = 0.702F;
            this.txtNombre.MultiLine = false;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; white-space: nowrap; dd" +
    "o-char-set: 1";
            this.txtNombre.Text = null;
            this.txtNombre.Top = 0F;
            this.txtNombre.Width = 2.798F;
            // 
            // textBox6
            // 
            this.textBox6.DataField = "SucursalClave";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 0.3F;
            this.textBox6.MultiLine = false;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
    "o-char-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.23999999463558197F;
            // 
            // textBox8
            // 
            this.textBox8.DataField = "EmpresaClave";
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 0F;
            this.textBox8.MultiLine = false;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
    "o-char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.28F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.17F;
            this.textBox1.Left = 0.702F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Llanta";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 2.949F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.17F;
            this.textBox7.Left = 5.209F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
            this.textBox7.Text = "Rendimiento";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.7100002F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.17F;
            this.textBox15.Left = 3.681F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
            this.textBox15.Text = "Odom. Inicial";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.7350003719329834F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox7,
            this.textBox15,
            this.textBox62,
            this.textBox63,
            this.textBox11,
            this.textBox12,
            this.textBox16,
            this.textBox18});
            this.groupHeader1.Height = 0.4025F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // textBox62
            // 
            this.textBox62.CanShrink = true;
            this.textBox62.Height = 0.17F;
            this.textBox62.Left = 0F;
            this.textBox62.Name = "textBox62";
            this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox62.Text = "Emp";
            this.textBox62.Top = 0F;
            this.textBox62.Width = 0.28F;
            // 
            // textBox63
            // 
            this.textBox63.CanShrink = true;
            this.textBox63.Height = 0.17F;
            this.textBox63.Left = 0.3F;
            this.textBox63.Name = "textBox63";
            this.textBox63.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox63.Text = "Suc";
            this.textBox63.Top = 0F;
            this.textBox63.Width = 0.23999999463558197F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.17F;
            this.textBox11.Left = 5.934F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
            this.textBox11.Text = "Costo";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.53F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.17F;
            this.textBox12.Left = 7.154F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
            this.textBox12.Text = "Fecha";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.5900004F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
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
            this.txtHeaderEmpresa.Width = 0.28F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "EmpresaNombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.702F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 7.365F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox3,
            this.textBox4});
            this.groupFooterEmpresa.Height = 0.1875F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.17F;
            this.textBox3.Left = 1.477F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.textBox3.Text = "Total Vehículos Empresa:";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 1.542999F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "Id";
            this.textBox4.Height = 0.17F;
            this.textBox4.Left = 3.051F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text" +
    "-decoration: none; ddo-char-set: 1";
            this.textBox4.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox4.SummaryGroup = "groupEmpresa";
            this.textBox4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.4490002F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmp,
            this.txtSuc,
            this.textBox5});
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0.1458333F;
            this.groupSucursal.Name = "groupSucursal";
            // 
            // txtEmp
            // 
            this.txtEmp.DataField = "EmpresaClave";
            this.txtEmp.Height = 0.14F;
            this.txtEmp.Left = 0F;
            this.txtEmp.MultiLine = false;
            this.txtEmp.Name = "txtEmp";
            this.txtEmp.OutputFormat = resources.GetString("txtEmp.OutputFormat");
            this.txtEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; dd" +
    "o-char-set: 1";
            this.txtEmp.Text = null;
            this.txtEmp.Top = 0F;
            this.txtEmp.Width = 0.28F;
            // 
            // txtSuc
            // 
            this.txtSuc.DataField = "SucursalClave";
            this.txtSuc.Height = 0.14F;
            this.txtSuc.Left = 0.3F;
            this.txtSuc.MultiLine = false;
            this.txtSuc.Name = "txtSuc";
            this.txtSuc.OutputFormat = resources.GetString("txtSuc.OutputFormat");
            this.txtSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; dd" +
    "o-char-set: 1";
            this.txtSuc.Text = null;
            this.txtSuc.Top = 0F;
            this.txtSuc.Width = 0.23999999463558197F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "SucursalNombre";
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 0.702F;
            this.textBox5.MultiLine = false;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 3.725290298461914E-09F;
            this.textBox5.Width = 7.365F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox21,
            this.txtNumRegSuc});
            this.groupFooterSucursal.Height = 0.21875F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            // 
            // textBox21
            // 
            this.textBox21.Height = 0.17F;
            this.textBox21.Left = 1.477F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.textBox21.Text = "Total Vehículos Sucursal:";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 1.543F;
            // 
            // txtNumRegSuc
            // 
            this.txtNumRegSuc.DataField = "Id";
            this.txtNumRegSuc.Height = 0.17F;
            this.txtNumRegSuc.Left = 3.051F;
            this.txtNumRegSuc.Name = "txtNumRegSuc";
            this.txtNumRegSuc.OutputFormat = resources.GetString("txtNumRegSuc.OutputFormat");
            this.txtNumRegSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text" +
    "-decoration: none; ddo-char-set: 1";
            this.txtNumRegSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtNumRegSuc.SummaryGroup = "groupSucursal";
            this.txtNumRegSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtNumRegSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtNumRegSuc.Text = null;
            this.txtNumRegSuc.Top = 0F;
            this.txtNumRegSuc.Width = 0.4490002F;
            // 
            // groupVehiculo
            // 
            this.groupVehiculo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombre,
            this.textBox6,
            this.textBox8});
            this.groupVehiculo.DataField = "VehiculoClave";
            this.groupVehiculo.Height = 0.1666667F;
            this.groupVehiculo.Name = "groupVehiculo";
            // 
            // groupFooter2
            // 
            this.groupFooter2.Height = 0F;
            this.groupFooter2.Name = "groupFooter2";
            // 
            // textBox16
            // 
            this.textBox16.Height = 0.17F;
            this.textBox16.Left = 4.445989F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
            this.textBox16.Text = "Odom Actual";
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.7350007F;
            // 
            // textBox17
            // 
            this.textBox17.DataField = "Odometro";
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 4.446F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; white" +
    "-space: inherit; ddo-char-set: 1";
            this.textBox17.Text = null;
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.735F;
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.17F;
            this.textBox18.Left = 6.504F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
            this.textBox18.Text = "CostoXKm";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.59999966621398926F;
            // 
            // textBox19
            // 
            this.textBox19.DataField = "CostoKilometro";
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 6.504F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; white" +
    "-space: inherit; ddo-char-set: 1";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.59999966621398926F;
            // 
            // rptVehiculoLlanta
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.479167F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupVehiculo);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
            "nt-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
            "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptVehiculoLlanta_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.txtLlantaClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLlantaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLlantaRendimiento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumRegSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion


        /// <summary>
        /// Subscribed to the detail section's BeforePrint, so deleting it requires removing that
        /// subscription as well.
        /// </summary>
        private void detail_BeforePrint(object sender, EventArgs e)
        {

        }		
		#endregion
	}
}
