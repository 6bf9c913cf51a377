/*
 * Lays out a report of vehicles and their battery serial numbers, grouped by company and then by
 * branch, with a vehicle count at the end of each group. The constructor runs InitializeComponent,
 * which builds the text boxes, binds them to data fields and adds the sections in print order.
 * That order is column headings, company header, branch header, detail rows, branch footer and
 * company footer. When the company header is formatted, it is hidden if its company name matches a
 * text box in the parent report.
 */
using System;
using System.Runtime.CompilerServices;
using System.Resources;
using Microsoft.Win32;
using System.Data;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using Microsoft.CSharp.RuntimeBinder;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVehiculoBaterias.
    /// </summary>
    public class rptVehiculoBaterias : DataDynamics.ActiveReports.ActiveReport
    {
    	public rptVehiculoBaterias()
    	{
    		this.InitializeComponent();
    	}

        #region ActiveReports Designer generated code


        /// <summary>
        /// Required method for Designer support - do not modify

        /// the contents of this method with the code editor.

        /// </summary>

        private DataDynamics.ActiveReports.PageHeader pageHeader = null;
        private DataDynamics.ActiveReports.Detail detail = null;
        private DataDynamics.ActiveReports.PageFooter pageFooter = null;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private DataDynamics.ActiveReports.TextBox txtNombre;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox62;
        private DataDynamics.ActiveReports.TextBox textBox63;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox txtNumRegSuc;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.TextBox txtEmp;
        private DataDynamics.ActiveReports.TextBox txtSuc;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox2;

        /// <summary>
        /// The group headers break when the EmpresaClave or SucursalClave field changes, so rows
        /// should arrive sorted by company and then branch. The two footer counts use Count on "Id"
        /// with Group running, so each restarts at zero for every new company or branch.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVehiculoBaterias));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox62 = new DataDynamics.ActiveReports.TextBox();
            this.textBox63 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumRegSuc)).BeginInit();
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
            this.txtNombre,
            this.textBox6,
            this.textBox8,
            this.textBox11,
            this.textBox2});
            this.detail.Height = 0.1862501F;
            this.detail.Name = "detail";
            // 
            // txtNombre
            // 
            this.txtNombre.DataField = "Nombre";
            this.txtNombre.Height = 0.14F;
            this.txtNombre.Left = 1.113F;
            this.txtNombre.MultiLine = false;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; white-space: nowrap; ddo" +
                "-char-set: 1";
            this.txtNombre.Text = null;
            this.txtNombre.Top = 0F;
            this.txtNombre.Width = 3.22F;
            // 
            // textBox6
            // 
            this.textBox6.DataField = "Sucursal.Clave";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 0.3F;
            this.textBox6.MultiLine = false;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.24F;
            // 
            // textBox8
            // 
            this.textBox8.DataField = "Empresa.Clave";
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 0F;
            this.textBox8.MultiLine = false;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.28F;
            // 
            // textBox11
            // 
            this.textBox11.DataField = "SerieBateria";
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 4.333F;
            this.textBox11.MultiLine = false;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; whit" +
                "e-space: nowrap; ddo-char-set: 1";
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 1.001F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "Clave";
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 0.6020001F;
            this.textBox2.MultiLine = false;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; white-space: nowrap; ddo" +
                "-char-set: 1";
            this.textBox2.Text = null;
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.4910001F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.17F;
            this.textBox1.Left = 0.6020001F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Vehículo";
            this.textBox1.Top = 9.313226E-10F;
            this.textBox1.Width = 3.731F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox62,
            this.textBox63,
            this.textBox9});
            this.groupHeader1.Height = 0.1770833F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // textBox62
            // 
            this.textBox62.CanShrink = true;
            this.textBox62.Height = 0.17F;
            this.textBox62.Left = 0F;
            this.textBox62.Name = "textBox62";
            this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-d" +
                "ecoration: underline; ddo-char-set: 1";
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
            this.textBox63.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox63.Text = "Suc";
            this.textBox63.Top = 0F;
            this.textBox63.Width = 0.24F;
            // 
            // textBox9
            // 
            this.textBox9.Height = 0.17F;
            this.textBox9.Left = 4.333F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox9.Text = "Serie de Bateria";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 1.001F;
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
            this.txtHeaderEmpresa.DataField = "Empresa.Clave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.28F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "Empresa.Nombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.6020001F;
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
            this.textBox3.Left = 0.6020001F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.textBox3.Text = "Total Vehículos Empresa:";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 1.542999F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "Id";
            this.textBox4.Height = 0.17F;
            this.textBox4.Left = 2.249F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; ddo-char-set: 1";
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
            this.txtEmp.DataField = "Empresa.Clave";
            this.txtEmp.Height = 0.14F;
            this.txtEmp.Left = 0F;
            this.txtEmp.MultiLine = false;
            this.txtEmp.Name = "txtEmp";
            this.txtEmp.OutputFormat = resources.GetString("txtEmp.OutputFormat");
            this.txtEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.txtEmp.Text = null;
            this.txtEmp.Top = 0F;
            this.txtEmp.Width = 0.28F;
            // 
            // txtSuc
            // 
            this.txtSuc.DataField = "Sucursal.Clave";
            this.txtSuc.Height = 0.14F;
            this.txtSuc.Left = 0.3F;
            this.txtSuc.MultiLine = false;
            this.txtSuc.Name = "txtSuc";
            this.txtSuc.OutputFormat = resources.GetString("txtSuc.OutputFormat");
            this.txtSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.txtSuc.Text = null;
            this.txtSuc.Top = 0F;
            this.txtSuc.Width = 0.24F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "Sucursal.Nombre";
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 0.6020001F;
            this.textBox5.MultiLine = false;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 3.72529E-09F;
            this.textBox5.Width = 7.365F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox21,
            this.txtNumRegSuc});
            this.groupFooterSucursal.Height = 0.34375F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            // 
            // textBox21
            // 
            this.textBox21.Height = 0.17F;
            this.textBox21.Left = 0.6020001F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.textBox21.Text = "Total Vehículos Sucursal:";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 1.543F;
            // 
            // txtNumRegSuc
            // 
            this.txtNumRegSuc.DataField = "Id";
            this.txtNumRegSuc.Height = 0.17F;
            this.txtNumRegSuc.Left = 2.249F;
            this.txtNumRegSuc.Name = "txtNumRegSuc";
            this.txtNumRegSuc.OutputFormat = resources.GetString("txtNumRegSuc.OutputFormat");
            this.txtNumRegSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; ddo-char-set: 1";
            this.txtNumRegSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtNumRegSuc.SummaryGroup = "groupSucursal";
            this.txtNumRegSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtNumRegSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtNumRegSuc.Text = null;
            this.txtNumRegSuc.Top = 0F;
            this.txtNumRegSuc.Width = 0.4490002F;
            // 
            // rptVehiculoBaterias
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.479167F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                        "nt-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: i" +
                        "talic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumRegSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
        private void groupEmpresa_Format(object sender, EventArgs e)
        {
			GroupHeader g = this.groupEmpresa;
			// Compares control index 6 in the parent report's first section with this header's
			// company name. The header is hidden when they are equal and shown otherwise, and this
			// is rechecked every time the header is formatted.
			g.Visible = (bool)(((dynamic)this.ParentReport.Sections[0].Controls[6]).Text == txtEmpresa.Text ? false : true);
        }
    }
}
