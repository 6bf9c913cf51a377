/*
 * Renders a trial balance with ActiveReports from a List<Core.BalanzaComprobacionReporte> set as
 * DataSource, in six amount columns: previous balance (debit and credit), Debe, Haber, and current
 * balance (debit and credit). The constructor uses parametros.Orden to decide whether company and
 * branch grouping is active, and the group Format handlers then show or hide those headers and
 * footers per group. Every amount reaches the page the same way. It is either read from a hidden
 * bound box or summed with LINQ over the whole DataSource list, and FormatearCajas then writes it
 * into a visible unbound box, blanking zeros and colouring negatives red. The footer handlers read
 * the current group's ids from the bound txtEmpresaId and txtSucursalId boxes, so those boxes must
 * stay bound to EmpresaId and SucursalId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptBalanzaComprobacion_6Col.
    /// </summary>
    public class rptBalanzaComprobacion_6Col : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// No resources beyond those of the base report are released here; disposal is passed
        /// straight on to ActiveReport.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
			{
			}
            base.Dispose(disposing);
        }
        
		#region ActiveReports Designer generated code
        private Detail detail;
        private ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        private GroupHeader ghTitulos;
        private GroupFooter gfTitulos;
        private TextBox textBox15;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox20;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox txtSaldoAnteriorAcreedor;
        private TextBox txtDebe;
        private TextBox txtHaber;
        private TextBox txtSaldoActualDeudor;
        private TextBox txtSaldoAnteriorDeudor;
        private TextBox txtSaldoActualAcreedor;
        private TextBox txtTOTALSaldoAnteriorDeudor;
        private TextBox txtTOTALDebe;
        private TextBox txtTOTALHaber;
        private TextBox txtTOTALSaldoActualDeudor;
        private TextBox textBox19;
        private TextBox txtTOTALSaldoAnteriorAcreedor;
        private TextBox txtTOTALSaldoActualAcreedor;
        private GroupHeader ghEmpresa;
        private GroupFooter gfEmpresa;
        private GroupHeader ghSucursal;
        private GroupFooter gfSucursal;
        private TextBox textBox11;
        private TextBox txtEmpresaNombre;
        private TextBox txtEmpresaId;
        private TextBox textBox12;
        private TextBox txtSucursalNombre;
        private TextBox textBox13;
        private TextBox txtSucursalId;
        private TextBox textBox14;
        private TextBox txtSucursalSaldoAnteriorDeudor;
        private TextBox txtSucursalSaldoAnteriorAcreedor;
        private TextBox txtSucursalDebe;
        private TextBox txtSucursalHaber;
        private TextBox txtSucursalSaldoActualDeudor;
        private TextBox txtSucursalSaldoActualAcreedor;
        private TextBox textBox24;
        private TextBox txtEmpresaSaldoAnteriorDeudor;
        private TextBox txtEmpresaSaldoAnteriorAcreedor;
        private TextBox txtEmpresaDebe;
        private TextBox txtEmpresaHaber;
        private TextBox txtEmpresaSaldoActualDeudor;
        private TextBox txtEmpresaSaldoActualAcreedor;
        private TextBox textBox36;
        private TextBox textBox39;
        private TextBox textBox31;
        private TextBox textBox32;
        private TextBox textBox33;
        private TextBox textBox38;
        private TextBox textBox35;
        private TextBox textBox37;
        /// <summary>
        /// The six _caja boxes are bound to the amount fields but have Visible false and sit below
        /// the 0.15 detail height; detail_Format reads their Value to fill the visible txtSaldo,
        /// txtDebe and txtHaber boxes, which have no DataField.
        /// </summary>
        private TextBox _cajaSaldoAnteriorAcreedorValue;
        private TextBox _cajaDebeValue;
        private TextBox _cajaHaberValue;
        private TextBox _cajaSaldoActualDeudorValue;
        private TextBox _cajaSaldoAnteriorDeudorValue;
        private TextBox _cajaSaldoActualAcreedorValue;
        /// <summary>
        /// Builds the layout and adds sections in nesting order: report header, titles, company,
        /// branch, detail, then the footers in reverse order. The company and branch groups break
        /// on EmpresaId and SucursalId. The Format events wired here are the only way the unbound
        /// amount boxes in the detail, group footers and report footer get text.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptBalanzaComprobacion_6Col));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorAcreedor = new DataDynamics.ActiveReports.TextBox();
            this.txtDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtHaber = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualDeudor = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorDeudor = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualAcreedor = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.txtTOTALSaldoAnteriorDeudor = new DataDynamics.ActiveReports.TextBox();
            this.txtTOTALDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtTOTALHaber = new DataDynamics.ActiveReports.TextBox();
            this.txtTOTALSaldoActualDeudor = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.txtTOTALSaldoAnteriorAcreedor = new DataDynamics.ActiveReports.TextBox();
            this.txtTOTALSaldoActualAcreedor = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.ghTitulos = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.gfTitulos = new DataDynamics.ActiveReports.GroupFooter();
            this.ghEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaId = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.gfEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaSaldoAnteriorDeudor = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaSaldoAnteriorAcreedor = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaHaber = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaSaldoActualDeudor = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaSaldoActualAcreedor = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.ghSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalId = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalSaldoAnteriorDeudor = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalSaldoAnteriorAcreedor = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalHaber = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalSaldoActualDeudor = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalSaldoActualAcreedor = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this._cajaSaldoAnteriorAcreedorValue = new DataDynamics.ActiveReports.TextBox();
            this._cajaDebeValue = new DataDynamics.ActiveReports.TextBox();
            this._cajaHaberValue = new DataDynamics.ActiveReports.TextBox();
            this._cajaSaldoActualDeudorValue = new DataDynamics.ActiveReports.TextBox();
            this._cajaSaldoAnteriorDeudorValue = new DataDynamics.ActiveReports.TextBox();
            this._cajaSaldoActualAcreedorValue = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorAcreedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualDeudor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorDeudor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualAcreedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALSaldoAnteriorDeudor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALSaldoActualDeudor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALSaldoAnteriorAcreedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALSaldoActualAcreedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaSaldoAnteriorDeudor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaSaldoAnteriorAcreedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaSaldoActualDeudor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaSaldoActualAcreedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalSaldoAnteriorDeudor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalSaldoAnteriorAcreedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalSaldoActualDeudor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalSaldoActualAcreedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaSaldoAnteriorAcreedorValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaDebeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaHaberValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaSaldoActualDeudorValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaSaldoAnteriorDeudorValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaSaldoActualAcreedorValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox9,
            this.textBox10,
            this.txtSaldoAnteriorAcreedor,
            this.txtDebe,
            this.txtHaber,
            this.txtSaldoActualDeudor,
            this.txtSaldoAnteriorDeudor,
            this.txtSaldoActualAcreedor,
            this.textBox36,
            this._cajaSaldoAnteriorAcreedorValue,
            this._cajaDebeValue,
            this._cajaHaberValue,
            this._cajaSaldoActualDeudorValue,
            this._cajaSaldoAnteriorDeudorValue,
            this._cajaSaldoActualAcreedorValue});
            this.detail.Height = 0.15F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox9
            // 
            this.textBox9.DataField = "CuentaContableClave";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 0.02000001F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.676F;
            // 
            // textBox10
            // 
            this.textBox10.CanGrow = false;
            this.textBox10.CanShrink = true;
            this.textBox10.DataField = "CuentaContableNombre";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 0.716F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 2.177F;
            // 
            // txtSaldoAnteriorAcreedor
            // 
            this.txtSaldoAnteriorAcreedor.Height = 0.14F;
            this.txtSaldoAnteriorAcreedor.Left = 3.799F;
            this.txtSaldoAnteriorAcreedor.Name = "txtSaldoAnteriorAcreedor";
            this.txtSaldoAnteriorAcreedor.OutputFormat = resources.GetString("txtSaldoAnteriorAcreedor.OutputFormat");
            this.txtSaldoAnteriorAcreedor.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtSaldoAnteriorAcreedor.Text = null;
            this.txtSaldoAnteriorAcreedor.Top = 0F;
            this.txtSaldoAnteriorAcreedor.Width = 0.853F;
            // 
            // txtDebe
            // 
            this.txtDebe.Height = 0.14F;
            this.txtDebe.Left = 4.682F;
            this.txtDebe.Name = "txtDebe";
            this.txtDebe.OutputFormat = resources.GetString("txtDebe.OutputFormat");
            this.txtDebe.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtDebe.Text = null;
            this.txtDebe.Top = 0F;
            this.txtDebe.Width = 0.8530007F;
            // 
            // txtHaber
            // 
            this.txtHaber.Height = 0.14F;
            this.txtHaber.Left = 5.555F;
            this.txtHaber.Name = "txtHaber";
            this.txtHaber.OutputFormat = resources.GetString("txtHaber.OutputFormat");
            this.txtHaber.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtHaber.Text = null;
            this.txtHaber.Top = 0F;
            this.txtHaber.Width = 0.8530007F;
            // 
            // txtSaldoActualDeudor
            // 
            this.txtSaldoActualDeudor.Height = 0.14F;
            this.txtSaldoActualDeudor.Left = 6.428F;
            this.txtSaldoActualDeudor.Name = "txtSaldoActualDeudor";
            this.txtSaldoActualDeudor.OutputFormat = resources.GetString("txtSaldoActualDeudor.OutputFormat");
            this.txtSaldoActualDeudor.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtSaldoActualDeudor.Text = null;
            this.txtSaldoActualDeudor.Top = -9.313226E-10F;
            this.txtSaldoActualDeudor.Width = 0.8530007F;
            // 
            // txtSaldoAnteriorDeudor
            // 
            this.txtSaldoAnteriorDeudor.Height = 0.14F;
            this.txtSaldoAnteriorDeudor.Left = 2.926F;
            this.txtSaldoAnteriorDeudor.Name = "txtSaldoAnteriorDeudor";
            this.txtSaldoAnteriorDeudor.OutputFormat = resources.GetString("txtSaldoAnteriorDeudor.OutputFormat");
            this.txtSaldoAnteriorDeudor.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtSaldoAnteriorDeudor.Text = null;
            this.txtSaldoAnteriorDeudor.Top = 0F;
            this.txtSaldoAnteriorDeudor.Width = 0.8529999F;
            // 
            // txtSaldoActualAcreedor
            // 
            this.txtSaldoActualAcreedor.Height = 0.14F;
            this.txtSaldoActualAcreedor.Left = 7.301F;
            this.txtSaldoActualAcreedor.Name = "txtSaldoActualAcreedor";
            this.txtSaldoActualAcreedor.OutputFormat = resources.GetString("txtSaldoActualAcreedor.OutputFormat");
            this.txtSaldoActualAcreedor.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtSaldoActualAcreedor.Text = null;
            this.txtSaldoActualAcreedor.Top = 0F;
            this.txtSaldoActualAcreedor.Width = 0.8530007F;
            // 
            // textBox36
            // 
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 8.174001F;
            this.textBox36.Name = "textBox36";
            this.textBox36.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox36.Text = "r";
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.07200035F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTOTALSaldoAnteriorDeudor,
            this.txtTOTALDebe,
            this.txtTOTALHaber,
            this.txtTOTALSaldoActualDeudor,
            this.textBox19,
            this.txtTOTALSaldoAnteriorAcreedor,
            this.txtTOTALSaldoActualAcreedor,
            this.textBox39});
            this.reportFooter1.Height = 0.19F;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
            // 
            // txtTOTALSaldoAnteriorDeudor
            // 
            this.txtTOTALSaldoAnteriorDeudor.Height = 0.14F;
            this.txtTOTALSaldoAnteriorDeudor.Left = 2.926F;
            this.txtTOTALSaldoAnteriorDeudor.Name = "txtTOTALSaldoAnteriorDeudor";
            this.txtTOTALSaldoAnteriorDeudor.OutputFormat = resources.GetString("txtTOTALSaldoAnteriorDeudor.OutputFormat");
            this.txtTOTALSaldoAnteriorDeudor.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSaldoAnteriorDeudor.Text = null;
            this.txtTOTALSaldoAnteriorDeudor.Top = 0.05F;
            this.txtTOTALSaldoAnteriorDeudor.Width = 0.853F;
            // 
            // txtTOTALDebe
            // 
            this.txtTOTALDebe.Height = 0.14F;
            this.txtTOTALDebe.Left = 4.682F;
            this.txtTOTALDebe.Name = "txtTOTALDebe";
            this.txtTOTALDebe.OutputFormat = resources.GetString("txtTOTALDebe.OutputFormat");
            this.txtTOTALDebe.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALDebe.Text = null;
            this.txtTOTALDebe.Top = 0.05F;
            this.txtTOTALDebe.Width = 0.8530007F;
            // 
            // txtTOTALHaber
            // 
            this.txtTOTALHaber.Height = 0.14F;
            this.txtTOTALHaber.Left = 5.554999F;
            this.txtTOTALHaber.Name = "txtTOTALHaber";
            this.txtTOTALHaber.OutputFormat = resources.GetString("txtTOTALHaber.OutputFormat");
            this.txtTOTALHaber.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALHaber.Text = null;
            this.txtTOTALHaber.Top = 0.05F;
            this.txtTOTALHaber.Width = 0.8530007F;
            // 
            // txtTOTALSaldoActualDeudor
            // 
            this.txtTOTALSaldoActualDeudor.Height = 0.14F;
            this.txtTOTALSaldoActualDeudor.Left = 6.428F;
            this.txtTOTALSaldoActualDeudor.Name = "txtTOTALSaldoActualDeudor";
            this.txtTOTALSaldoActualDeudor.OutputFormat = resources.GetString("txtTOTALSaldoActualDeudor.OutputFormat");
            this.txtTOTALSaldoActualDeudor.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSaldoActualDeudor.Text = null;
            this.txtTOTALSaldoActualDeudor.Top = 0.05F;
            this.txtTOTALSaldoActualDeudor.Width = 0.8530003F;
            // 
            // textBox19
            // 
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 0.716F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none";
            this.textBox19.Text = "G r a n   T O T A L ";
            this.textBox19.Top = 0.05F;
            this.textBox19.Width = 2.177F;
            // 
            // txtTOTALSaldoAnteriorAcreedor
            // 
            this.txtTOTALSaldoAnteriorAcreedor.Height = 0.14F;
            this.txtTOTALSaldoAnteriorAcreedor.Left = 3.799F;
            this.txtTOTALSaldoAnteriorAcreedor.Name = "txtTOTALSaldoAnteriorAcreedor";
            this.txtTOTALSaldoAnteriorAcreedor.OutputFormat = resources.GetString("txtTOTALSaldoAnteriorAcreedor.OutputFormat");
            this.txtTOTALSaldoAnteriorAcreedor.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSaldoAnteriorAcreedor.Text = null;
            this.txtTOTALSaldoAnteriorAcreedor.Top = 0.05F;
            this.txtTOTALSaldoAnteriorAcreedor.Width = 0.853F;
            // 
            // txtTOTALSaldoActualAcreedor
            // 
            this.txtTOTALSaldoActualAcreedor.Height = 0.14F;
            this.txtTOTALSaldoActualAcreedor.Left = 7.301F;
            this.txtTOTALSaldoActualAcreedor.Name = "txtTOTALSaldoActualAcreedor";
            this.txtTOTALSaldoActualAcreedor.OutputFormat = resources.GetString("txtTOTALSaldoActualAcreedor.OutputFormat");
            this.txtTOTALSaldoActualAcreedor.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-" +
                "decoration: none";
            this.txtTOTALSaldoActualAcreedor.Text = null;
            this.txtTOTALSaldoActualAcreedor.Top = 0.05F;
            this.txtTOTALSaldoActualAcreedor.Width = 0.8529998F;
            // 
            // textBox39
            // 
            this.textBox39.Height = 0.14F;
            this.textBox39.Left = 8.174001F;
            this.textBox39.Name = "textBox39";
            this.textBox39.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox39.Text = "r";
            this.textBox39.Top = 0.05F;
            this.textBox39.Width = 0.07200035F;
            // 
            // ghTitulos
            // 
            this.ghTitulos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox15,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.textBox20,
            this.textBox1,
            this.textBox2,
            this.textBox7,
            this.textBox8,
            this.textBox31,
            this.textBox32});
            this.ghTitulos.Height = 0.3F;
            this.ghTitulos.Name = "ghTitulos";
            this.ghTitulos.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            this.ghTitulos.Format += new System.EventHandler(this.ghTitulos_Format);
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 0.02F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none";
            this.textBox15.Text = "Cuenta";
            this.textBox15.Top = 0.16F;
            this.textBox15.Width = 0.676F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 3.799F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-" +
                "decoration: none";
            this.textBox3.Text = "A C R E E D O R";
            this.textBox3.Top = 0.16F;
            this.textBox3.Width = 0.8530007F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 4.682F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-" +
                "decoration: none";
            this.textBox4.Text = "D E B E";
            this.textBox4.Top = 0.16F;
            this.textBox4.Width = 0.853F;
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 5.555F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-" +
                "decoration: none";
            this.textBox5.Text = "H A B E R";
            this.textBox5.Top = 0.16F;
            this.textBox5.Width = 0.853F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 7.301F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-" +
                "decoration: none";
            this.textBox6.Text = "A C R E E D O R";
            this.textBox6.Top = 0.16F;
            this.textBox6.Width = 0.853F;
            // 
            // textBox20
            // 
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 0.716F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none";
            this.textBox20.Text = "C A T Á L O G O";
            this.textBox20.Top = 0.16F;
            this.textBox20.Width = 2.177F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 2.926F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-" +
                "decoration: none";
            this.textBox1.Text = "D E U D O R ";
            this.textBox1.Top = 0.16F;
            this.textBox1.Width = 0.8530007F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 2.926F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text" +
                "-decoration: none";
            this.textBox2.Text = "S a l d o   A n t e r i o r";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 1.726F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 6.428F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-" +
                "decoration: none";
            this.textBox7.Text = "D E U D O R ";
            this.textBox7.Top = 0.16F;
            this.textBox7.Width = 0.853F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 6.428F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text" +
                "-decoration: none";
            this.textBox8.Text = "S a l d o   A c t u a l";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 1.726F;
            // 
            // textBox31
            // 
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 8.174001F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox31.Text = "r";
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.07200035F;
            // 
            // textBox32
            // 
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 8.174001F;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox32.Text = "r";
            this.textBox32.Top = 0.16F;
            this.textBox32.Width = 0.07200035F;
            // 
            // gfTitulos
            // 
            this.gfTitulos.Height = 0F;
            this.gfTitulos.Name = "gfTitulos";
            // 
            // ghEmpresa
            // 
            this.ghEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox11,
            this.txtEmpresaNombre,
            this.txtEmpresaId,
            this.textBox33});
            this.ghEmpresa.DataField = "EmpresaId";
            this.ghEmpresa.Height = 0.18F;
            this.ghEmpresa.Name = "ghEmpresa";
            this.ghEmpresa.Format += new System.EventHandler(this.ghEmpresa_Format);
            // 
            // textBox11
            // 
            this.textBox11.DataField = "EmpresaClave";
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 0.02000001F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text" +
                "-decoration: none";
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.207F;
            // 
            // txtEmpresaNombre
            // 
            this.txtEmpresaNombre.DataField = "EmpresaNombre";
            this.txtEmpresaNombre.Height = 0.14F;
            this.txtEmpresaNombre.Left = 0.247F;
            this.txtEmpresaNombre.Name = "txtEmpresaNombre";
            this.txtEmpresaNombre.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none";
            this.txtEmpresaNombre.Text = null;
            this.txtEmpresaNombre.Top = 0F;
            this.txtEmpresaNombre.Width = 7.907F;
            // 
            // txtEmpresaId
            // 
            this.txtEmpresaId.DataField = "EmpresaId";
            this.txtEmpresaId.Height = 0.14F;
            this.txtEmpresaId.Left = 0.02000001F;
            this.txtEmpresaId.Name = "txtEmpresaId";
            this.txtEmpresaId.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text" +
                "-decoration: none";
            this.txtEmpresaId.Text = null;
            this.txtEmpresaId.Top = 0.89F;
            this.txtEmpresaId.Width = 0.207F;
            // 
            // textBox33
            // 
            this.textBox33.Height = 0.14F;
            this.textBox33.Left = 8.174001F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox33.Text = "r";
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.07200035F;
            // 
            // gfEmpresa
            // 
            this.gfEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox24,
            this.txtEmpresaSaldoAnteriorDeudor,
            this.txtEmpresaSaldoAnteriorAcreedor,
            this.txtEmpresaDebe,
            this.txtEmpresaHaber,
            this.txtEmpresaSaldoActualDeudor,
            this.txtEmpresaSaldoActualAcreedor,
            this.textBox38});
            this.gfEmpresa.Height = 0.14F;
            this.gfEmpresa.Name = "gfEmpresa";
            this.gfEmpresa.Format += new System.EventHandler(this.gfEmpresa_Format);
            // 
            // textBox24
            // 
            this.textBox24.DataField = "= \"Total Empresa \" + EmpresaNombre + \":\"";
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 0.02F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-" +
                "decoration: none";
            this.textBox24.Text = null;
            this.textBox24.Top = 0F;
            this.textBox24.Width = 2.873F;
            // 
            // txtEmpresaSaldoAnteriorDeudor
            // 
            this.txtEmpresaSaldoAnteriorDeudor.DataField = "SaldoAnteriorDeudor";
            this.txtEmpresaSaldoAnteriorDeudor.Height = 0.14F;
            this.txtEmpresaSaldoAnteriorDeudor.Left = 2.925999F;
            this.txtEmpresaSaldoAnteriorDeudor.Name = "txtEmpresaSaldoAnteriorDeudor";
            this.txtEmpresaSaldoAnteriorDeudor.OutputFormat = resources.GetString("txtEmpresaSaldoAnteriorDeudor.OutputFormat");
            this.txtEmpresaSaldoAnteriorDeudor.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaSaldoAnteriorDeudor.Text = null;
            this.txtEmpresaSaldoAnteriorDeudor.Top = 0F;
            this.txtEmpresaSaldoAnteriorDeudor.Width = 0.853F;
            // 
            // txtEmpresaSaldoAnteriorAcreedor
            // 
            this.txtEmpresaSaldoAnteriorAcreedor.DataField = "SaldoAnteriorAcreedor";
            this.txtEmpresaSaldoAnteriorAcreedor.Height = 0.14F;
            this.txtEmpresaSaldoAnteriorAcreedor.Left = 3.798999F;
            this.txtEmpresaSaldoAnteriorAcreedor.Name = "txtEmpresaSaldoAnteriorAcreedor";
            this.txtEmpresaSaldoAnteriorAcreedor.OutputFormat = resources.GetString("txtEmpresaSaldoAnteriorAcreedor.OutputFormat");
            this.txtEmpresaSaldoAnteriorAcreedor.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaSaldoAnteriorAcreedor.Text = null;
            this.txtEmpresaSaldoAnteriorAcreedor.Top = 0F;
            this.txtEmpresaSaldoAnteriorAcreedor.Width = 0.853F;
            // 
            // txtEmpresaDebe
            // 
            this.txtEmpresaDebe.DataField = "Debe";
            this.txtEmpresaDebe.Height = 0.14F;
            this.txtEmpresaDebe.Left = 4.682F;
            this.txtEmpresaDebe.Name = "txtEmpresaDebe";
            this.txtEmpresaDebe.OutputFormat = resources.GetString("txtEmpresaDebe.OutputFormat");
            this.txtEmpresaDebe.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaDebe.Text = null;
            this.txtEmpresaDebe.Top = 0F;
            this.txtEmpresaDebe.Width = 0.8530007F;
            // 
            // txtEmpresaHaber
            // 
            this.txtEmpresaHaber.DataField = "Haber";
            this.txtEmpresaHaber.Height = 0.14F;
            this.txtEmpresaHaber.Left = 5.554999F;
            this.txtEmpresaHaber.Name = "txtEmpresaHaber";
            this.txtEmpresaHaber.OutputFormat = resources.GetString("txtEmpresaHaber.OutputFormat");
            this.txtEmpresaHaber.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaHaber.Text = null;
            this.txtEmpresaHaber.Top = 0F;
            this.txtEmpresaHaber.Width = 0.8530007F;
            // 
            // txtEmpresaSaldoActualDeudor
            // 
            this.txtEmpresaSaldoActualDeudor.DataField = "SaldoActualDeudor";
            this.txtEmpresaSaldoActualDeudor.Height = 0.14F;
            this.txtEmpresaSaldoActualDeudor.Left = 6.428F;
            this.txtEmpresaSaldoActualDeudor.Name = "txtEmpresaSaldoActualDeudor";
            this.txtEmpresaSaldoActualDeudor.OutputFormat = resources.GetString("txtEmpresaSaldoActualDeudor.OutputFormat");
            this.txtEmpresaSaldoActualDeudor.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaSaldoActualDeudor.Text = null;
            this.txtEmpresaSaldoActualDeudor.Top = 0F;
            this.txtEmpresaSaldoActualDeudor.Width = 0.8530007F;
            // 
            // txtEmpresaSaldoActualAcreedor
            // 
            this.txtEmpresaSaldoActualAcreedor.DataField = "SaldoActualAcreedor";
            this.txtEmpresaSaldoActualAcreedor.Height = 0.14F;
            this.txtEmpresaSaldoActualAcreedor.Left = 7.301F;
            this.txtEmpresaSaldoActualAcreedor.Name = "txtEmpresaSaldoActualAcreedor";
            this.txtEmpresaSaldoActualAcreedor.OutputFormat = resources.GetString("txtEmpresaSaldoActualAcreedor.OutputFormat");
            this.txtEmpresaSaldoActualAcreedor.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtEmpresaSaldoActualAcreedor.Text = null;
            this.txtEmpresaSaldoActualAcreedor.Top = 0F;
            this.txtEmpresaSaldoActualAcreedor.Width = 0.8530007F;
            // 
            // textBox38
            // 
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 8.174001F;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox38.Text = "r";
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.07200035F;
            // 
            // ghSucursal
            // 
            this.ghSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.txtSucursalNombre,
            this.textBox13,
            this.txtSucursalId,
            this.textBox35});
            this.ghSucursal.DataField = "SucursalId";
            this.ghSucursal.Height = 0.18F;
            this.ghSucursal.Name = "ghSucursal";
            this.ghSucursal.Format += new System.EventHandler(this.ghSucursal_Format);
            // 
            // textBox12
            // 
            this.textBox12.DataField = "EmpresaClave";
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 0.01999996F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text" +
                "-decoration: none";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.207F;
            // 
            // txtSucursalNombre
            // 
            this.txtSucursalNombre.DataField = "SucursalNombre";
            this.txtSucursalNombre.Height = 0.14F;
            this.txtSucursalNombre.Left = 0.474F;
            this.txtSucursalNombre.Name = "txtSucursalNombre";
            this.txtSucursalNombre.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-" +
                "decoration: none";
            this.txtSucursalNombre.Text = null;
            this.txtSucursalNombre.Top = 0F;
            this.txtSucursalNombre.Width = 7.68F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "SucursalClave";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 0.2469999F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text" +
                "-decoration: none";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.207F;
            // 
            // txtSucursalId
            // 
            this.txtSucursalId.DataField = "SucursalId";
            this.txtSucursalId.Height = 0.14F;
            this.txtSucursalId.Left = 0.01999995F;
            this.txtSucursalId.Name = "txtSucursalId";
            this.txtSucursalId.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text" +
                "-decoration: none";
            this.txtSucursalId.Text = null;
            this.txtSucursalId.Top = 0.952F;
            this.txtSucursalId.Width = 0.207F;
            // 
            // textBox35
            // 
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 8.174001F;
            this.textBox35.Name = "textBox35";
            this.textBox35.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox35.Text = "r";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.07200035F;
            // 
            // gfSucursal
            // 
            this.gfSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox14,
            this.txtSucursalSaldoAnteriorDeudor,
            this.txtSucursalSaldoAnteriorAcreedor,
            this.txtSucursalDebe,
            this.txtSucursalHaber,
            this.txtSucursalSaldoActualDeudor,
            this.txtSucursalSaldoActualAcreedor,
            this.textBox37});
            this.gfSucursal.Height = 0.14F;
            this.gfSucursal.Name = "gfSucursal";
            this.gfSucursal.Format += new System.EventHandler(this.gfSucursal_Format);
            // 
            // textBox14
            // 
            this.textBox14.DataField = "= \"Total Sucursal \" + SucursalNombre + \":\"";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 0.02F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-" +
                "decoration: none";
            this.textBox14.Text = null;
            this.textBox14.Top = 0F;
            this.textBox14.Width = 2.873F;
            // 
            // txtSucursalSaldoAnteriorDeudor
            // 
            this.txtSucursalSaldoAnteriorDeudor.Height = 0.14F;
            this.txtSucursalSaldoAnteriorDeudor.Left = 2.926F;
            this.txtSucursalSaldoAnteriorDeudor.Name = "txtSucursalSaldoAnteriorDeudor";
            this.txtSucursalSaldoAnteriorDeudor.OutputFormat = resources.GetString("txtSucursalSaldoAnteriorDeudor.OutputFormat");
            this.txtSucursalSaldoAnteriorDeudor.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtSucursalSaldoAnteriorDeudor.Text = null;
            this.txtSucursalSaldoAnteriorDeudor.Top = 0F;
            this.txtSucursalSaldoAnteriorDeudor.Width = 0.853F;
            // 
            // txtSucursalSaldoAnteriorAcreedor
            // 
            this.txtSucursalSaldoAnteriorAcreedor.Height = 0.14F;
            this.txtSucursalSaldoAnteriorAcreedor.Left = 3.799F;
            this.txtSucursalSaldoAnteriorAcreedor.Name = "txtSucursalSaldoAnteriorAcreedor";
            this.txtSucursalSaldoAnteriorAcreedor.OutputFormat = resources.GetString("txtSucursalSaldoAnteriorAcreedor.OutputFormat");
            this.txtSucursalSaldoAnteriorAcreedor.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtSucursalSaldoAnteriorAcreedor.Text = null;
            this.txtSucursalSaldoAnteriorAcreedor.Top = 0F;
            this.txtSucursalSaldoAnteriorAcreedor.Width = 0.853F;
            // 
            // txtSucursalDebe
            // 
            this.txtSucursalDebe.Height = 0.14F;
            this.txtSucursalDebe.Left = 4.682F;
            this.txtSucursalDebe.Name = "txtSucursalDebe";
            this.txtSucursalDebe.OutputFormat = resources.GetString("txtSucursalDebe.OutputFormat");
            this.txtSucursalDebe.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtSucursalDebe.Text = null;
            this.txtSucursalDebe.Top = 0F;
            this.txtSucursalDebe.Width = 0.8530007F;
            // 
            // txtSucursalHaber
            // 
            this.txtSucursalHaber.Height = 0.14F;
            this.txtSucursalHaber.Left = 5.555F;
            this.txtSucursalHaber.Name = "txtSucursalHaber";
            this.txtSucursalHaber.OutputFormat = resources.GetString("txtSucursalHaber.OutputFormat");
            this.txtSucursalHaber.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtSucursalHaber.Text = null;
            this.txtSucursalHaber.Top = 0F;
            this.txtSucursalHaber.Width = 0.8530007F;
            // 
            // txtSucursalSaldoActualDeudor
            // 
            this.txtSucursalSaldoActualDeudor.Height = 0.14F;
            this.txtSucursalSaldoActualDeudor.Left = 6.428F;
            this.txtSucursalSaldoActualDeudor.Name = "txtSucursalSaldoActualDeudor";
            this.txtSucursalSaldoActualDeudor.OutputFormat = resources.GetString("txtSucursalSaldoActualDeudor.OutputFormat");
            this.txtSucursalSaldoActualDeudor.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtSucursalSaldoActualDeudor.Text = null;
            this.txtSucursalSaldoActualDeudor.Top = 0F;
            this.txtSucursalSaldoActualDeudor.Width = 0.8530007F;
            // 
            // txtSucursalSaldoActualAcreedor
            // 
            this.txtSucursalSaldoActualAcreedor.Height = 0.14F;
            this.txtSucursalSaldoActualAcreedor.Left = 7.301F;
            this.txtSucursalSaldoActualAcreedor.Name = "txtSucursalSaldoActualAcreedor";
            this.txtSucursalSaldoActualAcreedor.OutputFormat = resources.GetString("txtSucursalSaldoActualAcreedor.OutputFormat");
            this.txtSucursalSaldoActualAcreedor.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtSucursalSaldoActualAcreedor.Text = null;
            this.txtSucursalSaldoActualAcreedor.Top = 0F;
            this.txtSucursalSaldoActualAcreedor.Width = 0.8530007F;
            // 
            // textBox37
            // 
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 8.174001F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox37.Text = "r";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.07200035F;
            // 
            // _cajaSaldoAnteriorAcreedorValue
            // 
            this._cajaSaldoAnteriorAcreedorValue.DataField = "SaldoAnteriorAcreedor";
            this._cajaSaldoAnteriorAcreedorValue.Height = 0.14F;
            this._cajaSaldoAnteriorAcreedorValue.Left = 3.799F;
            this._cajaSaldoAnteriorAcreedorValue.Name = "_cajaSaldoAnteriorAcreedorValue";
            this._cajaSaldoAnteriorAcreedorValue.OutputFormat = resources.GetString("_cajaSaldoAnteriorAcreedorValue.OutputFormat");
            this._cajaSaldoAnteriorAcreedorValue.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this._cajaSaldoAnteriorAcreedorValue.Text = null;
            this._cajaSaldoAnteriorAcreedorValue.Top = 1.088F;
            this._cajaSaldoAnteriorAcreedorValue.Visible = false;
            this._cajaSaldoAnteriorAcreedorValue.Width = 0.853F;
            // 
            // _cajaDebeValue
            // 
            this._cajaDebeValue.DataField = "Debe";
            this._cajaDebeValue.Height = 0.14F;
            this._cajaDebeValue.Left = 4.682F;
            this._cajaDebeValue.Name = "_cajaDebeValue";
            this._cajaDebeValue.OutputFormat = resources.GetString("_cajaDebeValue.OutputFormat");
            this._cajaDebeValue.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this._cajaDebeValue.Text = null;
            this._cajaDebeValue.Top = 1.088F;
            this._cajaDebeValue.Visible = false;
            this._cajaDebeValue.Width = 0.8530007F;
            // 
            // _cajaHaberValue
            // 
            this._cajaHaberValue.DataField = "Haber";
            this._cajaHaberValue.Height = 0.14F;
            this._cajaHaberValue.Left = 5.555F;
            this._cajaHaberValue.Name = "_cajaHaberValue";
            this._cajaHaberValue.OutputFormat = resources.GetString("_cajaHaberValue.OutputFormat");
            this._cajaHaberValue.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-" +
                "decoration: none";
            this._cajaHaberValue.Text = null;
            this._cajaHaberValue.Top = 1.088F;
            this._cajaHaberValue.Visible = false;
            this._cajaHaberValue.Width = 0.8530007F;
            // 
            // _cajaSaldoActualDeudorValue
            // 
            this._cajaSaldoActualDeudorValue.DataField = "SaldoActualDeudor";
            this._cajaSaldoActualDeudorValue.Height = 0.14F;
            this._cajaSaldoActualDeudorValue.Left = 6.428F;
            this._cajaSaldoActualDeudorValue.Name = "_cajaSaldoActualDeudorValue";
            this._cajaSaldoActualDeudorValue.OutputFormat = resources.GetString("_cajaSaldoActualDeudorValue.OutputFormat");
            this._cajaSaldoActualDeudorValue.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this._cajaSaldoActualDeudorValue.Text = null;
            this._cajaSaldoActualDeudorValue.Top = 1.088F;
            this._cajaSaldoActualDeudorValue.Visible = false;
            this._cajaSaldoActualDeudorValue.Width = 0.8530007F;
            // 
            // _cajaSaldoAnteriorDeudorValue
            // 
            this._cajaSaldoAnteriorDeudorValue.DataField = "SaldoAnteriorDeudor";
            this._cajaSaldoAnteriorDeudorValue.Height = 0.14F;
            this._cajaSaldoAnteriorDeudorValue.Left = 2.926F;
            this._cajaSaldoAnteriorDeudorValue.Name = "_cajaSaldoAnteriorDeudorValue";
            this._cajaSaldoAnteriorDeudorValue.OutputFormat = resources.GetString("_cajaSaldoAnteriorDeudorValue.OutputFormat");
            this._cajaSaldoAnteriorDeudorValue.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this._cajaSaldoAnteriorDeudorValue.Text = null;
            this._cajaSaldoAnteriorDeudorValue.Top = 1.088F;
            this._cajaSaldoAnteriorDeudorValue.Visible = false;
            this._cajaSaldoAnteriorDeudorValue.Width = 0.853F;
            // 
            // _cajaSaldoActualAcreedorValue
            // 
            this._cajaSaldoActualAcreedorValue.DataField = "SaldoActualAcreedor";
            this._cajaSaldoActualAcreedorValue.Height = 0.14F;
            this._cajaSaldoActualAcreedorValue.Left = 7.301001F;
            this._cajaSaldoActualAcreedorValue.Name = "_cajaSaldoActualAcreedorValue";
            this._cajaSaldoActualAcreedorValue.OutputFormat = resources.GetString("_cajaSaldoActualAcreedorValue.OutputFormat");
            this._cajaSaldoActualAcreedorValue.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this._cajaSaldoActualAcreedorValue.Text = null;
            this._cajaSaldoActualAcreedorValue.Top = 1.088F;
            this._cajaSaldoActualAcreedorValue.Visible = false;
            this._cajaSaldoActualAcreedorValue.Width = 0.8530007F;
            // 
            // rptBalanzaComprobacion_6Col
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.5F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.ghTitulos);
            this.Sections.Add(this.ghEmpresa);
            this.Sections.Add(this.ghSucursal);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfSucursal);
            this.Sections.Add(this.gfEmpresa);
            this.Sections.Add(this.gfTitulos);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorAcreedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualDeudor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorDeudor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualAcreedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALSaldoAnteriorDeudor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALSaldoActualDeudor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALSaldoAnteriorAcreedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALSaldoActualAcreedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaSaldoAnteriorDeudor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaSaldoAnteriorAcreedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaSaldoActualDeudor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaSaldoActualAcreedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalSaldoAnteriorDeudor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalSaldoAnteriorAcreedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalSaldoActualDeudor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalSaldoActualAcreedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaSaldoAnteriorAcreedorValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaDebeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaHaberValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaSaldoActualDeudorValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaSaldoAnteriorDeudorValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaSaldoActualAcreedorValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion		
        
        /// <summary>
        /// Compared with each company header's bound name; the header of the company whose name
        /// equals this value is hidden.
        /// </summary>
        private string _nombreEmpresa;
        /// <summary>
        /// Supplies Orden and the SaltoEmpresa and SaltoSucursal page-break flags that are read
        /// during formatting.
        /// </summary>
        private SuperADMINISTRADOR.Core.rptBalanzaComprobacionUI _parametros;
        /// <summary>
        /// True only when parametros.Orden is 1; each group and total handler checks it before
        /// showing company or branch rows.
        /// </summary>
        private bool _esEmpresaSucursal;
        
        public rptBalanzaComprobacion_6Col(string nombreEmpresa, Core.rptBalanzaComprobacionUI parametros)
        {
            InitializeComponent();
            _nombreEmpresa = nombreEmpresa;
            _parametros = parametros;
            _esEmpresaSucursal = parametros.Orden == 1;
            
            ghEmpresa.Visible = _esEmpresaSucursal;
            gfEmpresa.Visible = _esEmpresaSucursal;
            // With an empty DataField the hidden company group no longer splits rows by EmpresaId;
            // the same is done for the branch group below.
            ghEmpresa.DataField = _esEmpresaSucursal ? "EmpresaId" : "";
            
            ghSucursal.Visible = _esEmpresaSucursal;
            gfSucursal.Visible = _esEmpresaSucursal;
            ghSucursal.DataField = _esEmpresaSucursal ? "SucursalId" : "";
        }

        private void ghTitulos_Format(object sender, EventArgs e)
        {
        }

        private void ghEmpresa_Format(object sender, EventArgs e)
        {
            List<Core.BalanzaComprobacionReporte> reporte = (List<Core.BalanzaComprobacionReporte>)DataSource;
            if (reporte != null)
            { 
                // Shown only under grouping when the bound company name differs from
                // _nombreEmpresa. For example, if _nombreEmpresa equals the first company's name,
                // that company gets no header line but the others do.
                ghEmpresa.Visible = _esEmpresaSucursal && txtEmpresaNombre.Value.ToString() != _nombreEmpresa;
                if (ghEmpresa.Visible)
                {
                    if (_parametros.SaltoEmpresa)
                    {
                        // NewPage is set on the section object and this handler never resets it,
                        // so it stays in force for later company headers too.
                        ghEmpresa.NewPage = NewPage.Before;
                    }
                }
            }
        }

        private void ghSucursal_Format(object sender, EventArgs e)
        {
            List<Core.BalanzaComprobacionReporte> reporte = (List<Core.BalanzaComprobacionReporte>)DataSource;
            if (reporte != null)
            {
                // Visibility here is whatever the constructor set; this handler only adds the page
                // break when SaltoSucursal is true.
                if (ghSucursal.Visible)
                {
                    if (_parametros.SaltoSucursal)
                    {
                        ghSucursal.NewPage = NewPage.Before;
                    }
                }
            }
        }

        private void detail_Format(object sender, EventArgs e)
        {
            // Each detail row sets the titles header to hidden, and ghTitulos_Format never sets it
            // back.
            ghTitulos.Visible = false;
            List<Core.BalanzaComprobacionReporte> reporte = (List<Core.BalanzaComprobacionReporte>)DataSource;
            if (reporte != null)
            {
                // Convert.ToDecimal returns 0 for a null Value, so a missing amount is printed
                // blank by FormatearCajas.
                decimal saldoAnteriorDeudor = Convert.ToDecimal(_cajaSaldoAnteriorDeudorValue.Value);
                decimal saldoAnteriorAcreedor = Convert.ToDecimal(_cajaSaldoAnteriorAcreedorValue.Value);
                decimal debe = Convert.ToDecimal(_cajaDebeValue.Value);
                decimal haber = Convert.ToDecimal(_cajaHaberValue.Value);
                decimal saldoActualDeudor = Convert.ToDecimal(_cajaSaldoActualDeudorValue.Value);
                decimal saldoActualAcreedor = Convert.ToDecimal(_cajaSaldoActualAcreedorValue.Value);
	            // Both lists must keep the same order, because FormatearCajas pairs value i with
	            // box i.
	            List<decimal> valores = new List<decimal>() {saldoAnteriorDeudor, saldoAnteriorAcreedor, debe, haber, saldoActualDeudor, saldoActualAcreedor};
                List<TextBox> cajas = new List<TextBox>() {txtSaldoAnteriorDeudor, txtSaldoAnteriorAcreedor, txtDebe, txtHaber, txtSaldoActualDeudor, txtSaldoActualAcreedor};
	            FormatearCajas(valores, cajas);
            }
        }

        private void gfSucursal_Format(object sender, EventArgs e)
        {
            List<Core.BalanzaComprobacionReporte> reporte = (List<Core.BalanzaComprobacionReporte>)DataSource;
            // Branch totals are recomputed from the whole DataSource list, filtered by the company
            // and branch ids read from the bound header boxes, rather than accumulated row by row.
            if (_esEmpresaSucursal && reporte != null)
            {
                //Sumas de los montos a mostrar
                decimal saldoAnteriorDeudor = reporte.Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && (decimal)f.SucursalId == Convert.ToDecimal(txtSucursalId.Value)).Sum(f => f.SaldoAnteriorDeudor);
                decimal saldoAnteriorAcreedor = reporte.Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && (decimal)f.SucursalId == Convert.ToDecimal(txtSucursalId.Value)).Sum(f => f.SaldoAnteriorAcreedor);
                decimal debe = reporte.Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Sum(f => f.Debe);
                decimal haber = reporte.Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Sum(f => f.Haber);
                decimal saldoActualDeudor = reporte.Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && (decimal)f.SucursalId == Convert.ToDecimal(txtSucursalId.Value)).Sum(f => f.SaldoActualDeudor);
                decimal saldoActualAcreedor = reporte.Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && (decimal)f.SucursalId == Convert.ToDecimal(txtSucursalId.Value)).Sum(f => f.SaldoActualAcreedor);
                List<decimal> valores = new List<decimal>() {saldoAnteriorDeudor, saldoAnteriorAcreedor, debe, haber, saldoActualDeudor, saldoActualAcreedor};
                //Cajas que se mostraran los montos
                List<TextBox> cajas = new List<TextBox>() {txtSucursalSaldoAnteriorDeudor, txtSucursalSaldoAnteriorAcreedor, txtSucursalDebe, txtSucursalHaber,
                    txtSucursalSaldoActualDeudor, txtSucursalSaldoActualAcreedor};
                FormatearCajas(valores, cajas);
                // The footer is shown only when more than one distinct Id exists among rows with
                // this SucursalId anywhere in the list; this filter ignores EmpresaId. A branch
                // with a single row gets no total line, because that total would equal the row
                // itself.
                gfSucursal.Visible = reporte.Where(f => f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Select(f => new { f.Id }).Distinct().Count() > 1;
            }
        }

        private void gfEmpresa_Format(object sender, EventArgs e)
        {
            List<Core.BalanzaComprobacionReporte> reporte = (List<Core.BalanzaComprobacionReporte>)DataSource;
            // Sums every row of the current company across all its branches.
            if (_esEmpresaSucursal && reporte != null)
            {
                //Sumas de los montos a mostrar
                decimal saldoAnteriorDeudor = reporte.Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.SaldoAnteriorDeudor);
                decimal saldoAnteriorAcreedor = reporte.Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.SaldoAnteriorAcreedor);
                decimal debe = reporte.Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.Debe);
                decimal haber = reporte.Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.Haber);
                decimal saldoActualDeudor = reporte.Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.SaldoActualDeudor);
                decimal saldoActualAcreedor = reporte.Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.SaldoActualAcreedor);
                List<decimal> valores = new List<decimal>() {saldoAnteriorDeudor, saldoAnteriorAcreedor, debe, haber, saldoActualDeudor, saldoActualAcreedor};
                //Cajas que se mostraran los montos
                List<TextBox> cajas = new List<TextBox>() {txtEmpresaSaldoAnteriorDeudor, txtEmpresaSaldoAnteriorAcreedor, txtEmpresaDebe, txtEmpresaHaber,
                    txtEmpresaSaldoActualDeudor, txtEmpresaSaldoActualAcreedor};
                FormatearCajas(valores, cajas);
                // Shown only when the company's rows span two or more distinct SucursalId values;
                // with a single branch, the company total equals the sum of that branch's rows.
                gfEmpresa.Visible = reporte.Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Select(f => new { f.SucursalId }).Distinct().Count() > 1;
            }
        }

        /// <summary>
        /// Valida y muestra el color de los montos a mostrar
        /// </summary>
        /// <param name="_valores">Lista de los montos</param>
        /// <param name="_cajas">Cajas de tpo TextBox a modificar</param>
        private void FormatearCajas(List<decimal> _valores, List<TextBox> _cajas)
        {
            // Loops over _valores, so _cajas needs at least as many entries; any extra boxes are
            // left untouched.
            for (int i = 0; i < _valores.Count; i++)
            {
                // Zero prints as an empty string. Other values get group separators and two
                // decimals in the current culture, so -1234.5 becomes -1,234.50 under a
                // comma-and-dot culture.
                _cajas[i].Value = _valores[i] == 0 ? "" : _valores[i].ToString("#,##0.00");
                // Negative amounts turn red and all others black, which also clears any colour
                // left from a previous row.
                _cajas[i].ForeColor = _valores[i] < 0 ? System.Drawing.Color.Red : System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Colours the box red when its Value converts to a negative decimal and black otherwise; a
        /// null Value leaves the colour unchanged.
        /// </summary>
        private void ColorearNegativo(TextBox _caja)
        {
            if (_caja.Value != null)
            {
                _caja.ForeColor = Convert.ToDecimal(_caja.Value) < 0 ? System.Drawing.Color.Red : System.Drawing.Color.Black;
            }
        }

        private void reportFooter1_Format(object sender, EventArgs e)
        {
            List<Core.BalanzaComprobacionReporte> reporte = (List<Core.BalanzaComprobacionReporte>)DataSource;
            if (reporte != null)
            {
                // Under grouping, the grand total appears only when the list holds more than one
                // distinct EmpresaId. Without grouping, the footer's visibility is left unchanged.
                if (_esEmpresaSucursal)
                {
                    reportFooter1.Visible = reporte.Select(f => new { f.EmpresaId }).Distinct().Count() > 1;
                }
                if (reportFooter1.Visible)
                {
                    // Grand totals sum every row in the list, whatever the grouping.
                    decimal saldoAnteriorDeudor = reporte.Sum(f => f.SaldoAnteriorDeudor);
                    decimal saldoAnteriorAcreedor = reporte.Sum(f => f.SaldoAnteriorAcreedor);
                    decimal debe = reporte.Sum(f => f.Debe);
                    decimal haber = reporte.Sum(f => f.Haber);
                    decimal saldoActualDeudor = reporte.Sum(f => f.SaldoActualDeudor);
                    decimal saldoActualAcreedor = reporte.Sum(f => f.SaldoActualAcreedor);
	                List<decimal> valores = new List<decimal>() {saldoAnteriorDeudor, saldoAnteriorAcreedor, debe, haber, saldoActualDeudor, saldoActualAcreedor};
                    List<TextBox> cajas = new List<TextBox>() {txtTOTALSaldoAnteriorDeudor, txtTOTALSaldoAnteriorAcreedor, txtTOTALDebe, txtTOTALHaber,
	                    txtTOTALSaldoActualDeudor, txtTOTALSaldoActualAcreedor};
	                FormatearCajas(valores, cajas);
                }
            }
        }
    }
}
