/*
 * Prints one monthly amount per account, grouped by year and, when the parameter Orden is 1, also
 * by company and branch. The constructor reads the parameters and turns the company and branch
 * groups on or off. Format handlers then restyle each account row by its level and child count,
 * and fill in the year, branch, company and grand totals. Each total sums ImporteMes over the
 * DataSource list, counting only rows whose NumeroHijos is 0, filtered by hidden id boxes bound in
 * the current group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptPresupuestoContabilidadDetalleMes.
    /// </summary>
    public class rptPresupuestoContabilidadDetalleMes : ActiveReport
    {
    	protected override void Dispose(bool disposing)
    	{
    		if (disposing)
    		{
    		}
    		base.Dispose(disposing);
    	}
    	
        #region ActiveReport Designer generated code

        private Detail detail;
        private GroupHeader ghTitulos;
        private GroupFooter gfTitulos;
        private ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox5;
        private TextBox textBox44;
        private GroupHeader ghEmpresa;
        private TextBox textBox9;
        private TextBox txtEmpresaNombre;
        private GroupFooter gfEmpresa;
        private GroupHeader ghSucursal;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private GroupFooter gfSucursal;
        private GroupHeader ghCuenta;
        private GroupFooter gfCuenta;
        private TextBox txtCuenta;
        private TextBox txtAnio;
        private TextBox txtImporteMes;
        private TextBox txtImporteMesSucursal;
        private TextBox textBox17;
        private TextBox txtImporteMesEmpresa;
        private TextBox textBox19;
        private TextBox txtImporteMesTotal;
        private TextBox textBox21;
        private GroupHeader ghAnio;
        private GroupFooter groupFooter1;
        private TextBox textBox7;
        /// <summary>
        /// Hidden boxes whose bound values are read by ghCuenta_Format to pick each account row's
        /// height, font and underline.
        /// </summary>
        private TextBox txtNumeroHijos;
        private TextBox txtNumeroNivel;
        private Line line1;
        /// <summary>
        /// Hidden id boxes that the footer handlers read to filter their sums to the current
        /// company and branch.
        /// </summary>
        private TextBox txtEmpresaId;
        private TextBox txtSucursalId;
        private TextBox txtImporteMesAnio;

        /// <summary>
        /// Sections are added in nesting order: titles, company, branch, year and account headers,
        /// then their footers in reverse order.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptPresupuestoContabilidadDetalleMes));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.ghTitulos = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox44 = new DataDynamics.ActiveReports.TextBox();
			this.gfTitulos = new DataDynamics.ActiveReports.GroupFooter();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.txtImporteMesTotal = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.ghEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresaNombre = new DataDynamics.ActiveReports.TextBox();
			this.gfEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteMesEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.ghSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteMesSucursal = new DataDynamics.ActiveReports.TextBox();
			this.ghCuenta = new DataDynamics.ActiveReports.GroupHeader();
			this.txtCuenta = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteMes = new DataDynamics.ActiveReports.TextBox();
			this.txtNumeroHijos = new DataDynamics.ActiveReports.TextBox();
			this.txtNumeroNivel = new DataDynamics.ActiveReports.TextBox();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.txtAnio = new DataDynamics.ActiveReports.TextBox();
			this.gfCuenta = new DataDynamics.ActiveReports.GroupFooter();
			this.ghAnio = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresaId = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursalId = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteMesAnio = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteMesTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteMesEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteMesSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteMes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroHijos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroNivel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAnio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteMesAnio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Height = 0F;
			this.detail.Name = "detail";
			// 
			// ghTitulos
			// 
			this.ghTitulos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox5,
            this.textBox44});
			this.ghTitulos.Height = 0.3F;
			this.ghTitulos.Name = "ghTitulos";
			this.ghTitulos.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
			// 
			// textBox1
			// 
			this.textBox1.Height = 0.14F;
			this.textBox1.Left = 0.02F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline";
			this.textBox1.Text = "Emp";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.281F;
			// 
			// textBox2
			// 
			this.textBox2.Height = 0.14F;
			this.textBox2.Left = 0.321F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline";
			this.textBox2.Text = "Suc";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.281F;
			// 
			// textBox3
			// 
			this.textBox3.Height = 0.14F;
			this.textBox3.Left = 0.622F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline";
			this.textBox3.Text = "Año";
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.281F;
			// 
			// textBox5
			// 
			this.textBox5.Height = 0.14F;
			this.textBox5.Left = 0.923F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline";
			this.textBox5.Text = "Cuenta";
			this.textBox5.Top = 0F;
			this.textBox5.Width = 3.582F;
			// 
			// textBox44
			// 
			this.textBox44.DataField = "MesNombre";
			this.textBox44.Height = 0.14F;
			this.textBox44.Left = 4.525F;
			this.textBox44.Name = "textBox44";
			this.textBox44.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline";
			this.textBox44.Text = "Mes";
			this.textBox44.Top = 0F;
			this.textBox44.Width = 1.1F;
			// 
			// gfTitulos
			// 
			this.gfTitulos.Height = 0F;
			this.gfTitulos.Name = "gfTitulos";
			// 
			// reportHeader1
			// 
			this.reportHeader1.Height = 0F;
			this.reportHeader1.Name = "reportHeader1";
			// 
			// reportFooter1
			// 
			this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtImporteMesTotal,
            this.textBox21});
			this.reportFooter1.Height = 0.3F;
			this.reportFooter1.Name = "reportFooter1";
			this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
			// 
			// txtImporteMesTotal
			// 
			this.txtImporteMesTotal.Height = 0.14F;
			this.txtImporteMesTotal.Left = 4.525F;
			this.txtImporteMesTotal.Name = "txtImporteMesTotal";
			this.txtImporteMesTotal.OutputFormat = resources.GetString("txtImporteMesTotal.OutputFormat");
			this.txtImporteMesTotal.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
			this.txtImporteMesTotal.Text = null;
			this.txtImporteMesTotal.Top = 0.09F;
			this.txtImporteMesTotal.Width = 1.1F;
			// 
			// textBox21
			// 
			this.textBox21.Height = 0.14F;
			this.textBox21.Left = 0.02F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
			this.textBox21.Text = "Total: ";
			this.textBox21.Top = 0.09F;
			this.textBox21.Width = 4.485F;
			// 
			// ghEmpresa
			// 
			this.ghEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox9,
            this.txtEmpresaNombre,
            this.txtEmpresaId});
			this.ghEmpresa.DataField = "EmpresaId";
			this.ghEmpresa.Height = 0.3F;
			this.ghEmpresa.Name = "ghEmpresa";
			this.ghEmpresa.Format += new System.EventHandler(this.ghEmpresa_Format);
			// 
			// textBox9
			// 
			this.textBox9.DataField = "EmpresaClave";
			this.textBox9.Height = 0.14F;
			this.textBox9.Left = 0.02000007F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
			this.textBox9.Text = null;
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.281F;
			// 
			// txtEmpresaNombre
			// 
			this.txtEmpresaNombre.DataField = "EmpresaNombre";
			this.txtEmpresaNombre.Height = 0.14F;
			this.txtEmpresaNombre.Left = 0.321F;
			this.txtEmpresaNombre.Name = "txtEmpresaNombre";
			this.txtEmpresaNombre.Style = "font-size: 8pt; font-weight: bold; text-decoration: none";
			this.txtEmpresaNombre.Text = null;
			this.txtEmpresaNombre.Top = 0F;
			this.txtEmpresaNombre.Width = 7.519F;
			// 
			// gfEmpresa
			// 
			this.gfEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox19,
            this.txtImporteMesEmpresa});
			this.gfEmpresa.Height = 0.3F;
			this.gfEmpresa.Name = "gfEmpresa";
			this.gfEmpresa.Format += new System.EventHandler(this.gfEmpresa_Format);
			// 
			// textBox19
			// 
			this.textBox19.DataField = "=\"Total Empresa \" + EmpresaNombre + \": \"";
			this.textBox19.Height = 0.14F;
			this.textBox19.Left = 0.02F;
			this.textBox19.Name = "textBox19";
			this.textBox19.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
			this.textBox19.Text = "Total Empresa: ";
			this.textBox19.Top = 0.1F;
			this.textBox19.Width = 4.485F;
			// 
			// txtImporteMesEmpresa
			// 
			this.txtImporteMesEmpresa.Height = 0.14F;
			this.txtImporteMesEmpresa.Left = 4.525F;
			this.txtImporteMesEmpresa.Name = "txtImporteMesEmpresa";
			this.txtImporteMesEmpresa.OutputFormat = resources.GetString("txtImporteMesEmpresa.OutputFormat");
			this.txtImporteMesEmpresa.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
			this.txtImporteMesEmpresa.Text = null;
			this.txtImporteMesEmpresa.Top = 0.1F;
			this.txtImporteMesEmpresa.Width = 1.1F;
			// 
			// ghSucursal
			// 
			this.ghSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.textBox13,
            this.textBox14,
            this.txtSucursalId});
			this.ghSucursal.DataField = "SucursalId";
			this.ghSucursal.Height = 0.3F;
			this.ghSucursal.Name = "ghSucursal";
			this.ghSucursal.Format += new System.EventHandler(this.ghSucursal_Format);
			// 
			// textBox12
			// 
			this.textBox12.DataField = "EmpresaClave";
			this.textBox12.Height = 0.14F;
			this.textBox12.Left = 0.02000016F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
			this.textBox12.Text = null;
			this.textBox12.Top = 0F;
			this.textBox12.Width = 0.281F;
			// 
			// textBox13
			// 
			this.textBox13.DataField = "SucursalNombre";
			this.textBox13.Height = 0.14F;
			this.textBox13.Left = 0.622F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-size: 8pt; font-weight: bold; text-decoration: none";
			this.textBox13.Text = null;
			this.textBox13.Top = 0F;
			this.textBox13.Width = 7.218F;
			// 
			// textBox14
			// 
			this.textBox14.DataField = "SucursalClave";
			this.textBox14.Height = 0.14F;
			this.textBox14.Left = 0.321F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
			this.textBox14.Text = null;
			this.textBox14.Top = 0F;
			this.textBox14.Width = 0.281F;
			// 
			// gfSucursal
			// 
			this.gfSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox17,
            this.txtImporteMesSucursal});
			this.gfSucursal.Height = 0.3F;
			this.gfSucursal.Name = "gfSucursal";
			this.gfSucursal.Format += new System.EventHandler(this.gfSucursal_Format);
			// 
			// textBox17
			// 
			this.textBox17.DataField = "=\"Total Sucursal \" + SucursalNombre + \": \"";
			this.textBox17.Height = 0.14F;
			this.textBox17.Left = 0.02F;
			this.textBox17.Name = "textBox17";
			this.textBox17.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
			this.textBox17.Text = "Total Sucursal: ";
			this.textBox17.Top = 0.1F;
			this.textBox17.Width = 4.485F;
			// 
			// txtImporteMesSucursal
			// 
			this.txtImporteMesSucursal.Height = 0.14F;
			this.txtImporteMesSucursal.Left = 4.525F;
			this.txtImporteMesSucursal.Name = "txtImporteMesSucursal";
			this.txtImporteMesSucursal.OutputFormat = resources.GetString("txtImporteMesSucursal.OutputFormat");
			this.txtImporteMesSucursal.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
			this.txtImporteMesSucursal.Text = null;
			this.txtImporteMesSucursal.Top = 0.1F;
			this.txtImporteMesSucursal.Width = 1.1F;
			// 
			// ghCuenta
			// 
			this.ghCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCuenta,
            this.txtImporteMes,
            this.txtNumeroHijos,
            this.txtNumeroNivel,
            this.line1});
			this.ghCuenta.DataField = "Id";
			this.ghCuenta.Height = 0.3F;
			this.ghCuenta.Name = "ghCuenta";
			this.ghCuenta.Format += new System.EventHandler(this.ghCuenta_Format);
			// 
			// txtCuenta
			// 
			this.txtCuenta.DataField = "Cuenta";
			this.txtCuenta.Height = 0.14F;
			this.txtCuenta.Left = 0.9030001F;
			this.txtCuenta.Name = "txtCuenta";
			this.txtCuenta.Style = "font-size: 8pt; font-weight: normal; text-decoration: none";
			this.txtCuenta.Text = null;
			this.txtCuenta.Top = 0.16F;
			this.txtCuenta.Width = 3.602F;
			// 
			// txtImporteMes
			// 
			this.txtImporteMes.DataField = "ImporteMes";
			this.txtImporteMes.Height = 0.14F;
			this.txtImporteMes.Left = 4.525F;
			this.txtImporteMes.Name = "txtImporteMes";
			this.txtImporteMes.OutputFormat = resources.GetString("txtImporteMes.OutputFormat");
			this.txtImporteMes.Style = "font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
			this.txtImporteMes.Text = null;
			this.txtImporteMes.Top = 0.16F;
			this.txtImporteMes.Width = 1.1F;
			// 
			// txtNumeroHijos
			// 
			this.txtNumeroHijos.DataField = "NumeroHijos";
			this.txtNumeroHijos.Height = 0.14F;
			this.txtNumeroHijos.Left = 4.525F;
			this.txtNumeroHijos.Name = "txtNumeroHijos";
			this.txtNumeroHijos.Style = "font-size: 8pt; font-weight: normal; text-decoration: none";
			this.txtNumeroHijos.Text = null;
			this.txtNumeroHijos.Top = 0.6670001F;
			this.txtNumeroHijos.Visible = false;
			this.txtNumeroHijos.Width = 1.1F;
			// 
			// txtNumeroNivel
			// 
			this.txtNumeroNivel.DataField = "NumeroNivel";
			this.txtNumeroNivel.Height = 0.14F;
			this.txtNumeroNivel.Left = 4.525F;
			this.txtNumeroNivel.Name = "txtNumeroNivel";
			this.txtNumeroNivel.Style = "font-size: 8pt; font-weight: normal; text-decoration: none";
			this.txtNumeroNivel.Text = null;
			this.txtNumeroNivel.Top = 0.8695F;
			this.txtNumeroNivel.Visible = false;
			this.txtNumeroNivel.Width = 1.1F;
			// 
			// line1
			// 
			this.line1.Height = 0F;
			this.line1.Left = 0.9029999F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.28F;
			this.line1.Width = 4.722F;
			this.line1.X1 = 0.9029999F;
			this.line1.X2 = 5.625F;
			this.line1.Y1 = 0.28F;
			this.line1.Y2 = 0.28F;
			// 
			// txtAnio
			// 
			this.txtAnio.DataField = "Anio";
			this.txtAnio.Height = 0.14F;
			this.txtAnio.Left = 0.622F;
			this.txtAnio.Name = "txtAnio";
			this.txtAnio.Style = "font-size: 8pt; font-weight: bold; text-decoration: none";
			this.txtAnio.Text = null;
			this.txtAnio.Top = 0F;
			this.txtAnio.Width = 0.281F;
			// 
			// gfCuenta
			// 
			this.gfCuenta.Height = 0F;
			this.gfCuenta.Name = "gfCuenta";
			// 
			// ghAnio
			// 
			this.ghAnio.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtAnio});
			this.ghAnio.DataField = "Anio";
			this.ghAnio.Height = 0.14F;
			this.ghAnio.Name = "ghAnio";
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox7,
            this.txtImporteMesAnio});
			this.groupFooter1.Height = 0.3F;
			this.groupFooter1.Name = "groupFooter1";
			this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
			// 
			// textBox7
			// 
			this.textBox7.DataField = "=\"Total Año \" + Anio + \": \"";
			this.textBox7.Height = 0.14F;
			this.textBox7.Left = 0.02F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
			this.textBox7.Text = "Total Año: ";
			this.textBox7.Top = 0.1F;
			this.textBox7.Width = 4.485F;
			// 
			// txtEmpresaId
			// 
			this.txtEmpresaId.DataField = "EmpresaId";
			this.txtEmpresaId.Height = 0.14F;
			this.txtEmpresaId.Left = 0.02F;
			this.txtEmpresaId.Name = "txtEmpresaId";
			this.txtEmpresaId.Style = "font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none";
			this.txtEmpresaId.Text = null;
			this.txtEmpresaId.Top = 0.671F;
			this.txtEmpresaId.Visible = false;
			this.txtEmpresaId.Width = 0.281F;
			// 
			// txtSucursalId
			// 
			this.txtSucursalId.DataField = "SucursalId";
			this.txtSucursalId.Height = 0.14F;
			this.txtSucursalId.Left = 0.321F;
			this.txtSucursalId.Name = "txtSucursalId";
			this.txtSucursalId.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
			this.txtSucursalId.Text = null;
			this.txtSucursalId.Top = 0.8800001F;
			this.txtSucursalId.Visible = false;
			this.txtSucursalId.Width = 0.281F;
			// 
			// txtImporteMesAnio
			// 
			this.txtImporteMesAnio.Height = 0.14F;
			this.txtImporteMesAnio.Left = 4.525F;
			this.txtImporteMesAnio.Name = "txtImporteMesAnio";
			this.txtImporteMesAnio.OutputFormat = resources.GetString("txtImporteMesAnio.OutputFormat");
			this.txtImporteMesAnio.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
			this.txtImporteMesAnio.Text = null;
			this.txtImporteMesAnio.Top = 0.1F;
			this.txtImporteMesAnio.Width = 1.1F;
			// 
			// rptPresupuestoContabilidadDetalleMes
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.1F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.ghTitulos);
			this.Sections.Add(this.ghEmpresa);
			this.Sections.Add(this.ghSucursal);
			this.Sections.Add(this.ghAnio);
			this.Sections.Add(this.ghCuenta);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.gfCuenta);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.gfSucursal);
			this.Sections.Add(this.gfEmpresa);
			this.Sections.Add(this.gfTitulos);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
                        "size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteMesTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteMesEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteMesSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteMes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroHijos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroNivel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAnio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteMesAnio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        /// <summary>
        /// Holds the page-break flags that the company and branch header handlers read.
        /// </summary>
        private rptVerificadorPresupuestosUI _parametros;
        /// <summary>
        /// True only when Orden is 1; it gates the company and branch grouping and their totals.
        /// </summary>
        private bool _empresaSucursal;
        /// <summary>
        /// The company header is hidden when its bound name equals this value.
        /// </summary>
        private string _nombreEmpresa;

        /// <summary>
        /// When Orden is not 1, the company and branch headers and footers are hidden and their
        /// DataField is cleared, leaving only the year and account groups.
        /// </summary>
        public rptPresupuestoContabilidadDetalleMes(rptVerificadorPresupuestosUI parametros, string nombreEmpresa)
        {
            InitializeComponent();
            _parametros = parametros;
            _empresaSucursal = (parametros.Orden == 1);
            _nombreEmpresa = nombreEmpresa;

            ghEmpresa.Visible = _empresaSucursal;
            gfEmpresa.Visible = _empresaSucursal;
            ghEmpresa.DataField = _empresaSucursal ? "EmpresaId" : "";

            ghSucursal.Visible = _empresaSucursal;
            gfSucursal.Visible = _empresaSucursal;
            ghSucursal.DataField = _empresaSucursal ? "SucursalId" : "";
        }

        private void ghEmpresa_Format(object sender, EventArgs e)
        {
            if (_empresaSucursal)
            {
                // For example, if nombreEmpresa is "X" and the row's EmpresaNombre is "X", the
                // header is hidden and no page break is set.
                ghEmpresa.Visible = (txtEmpresaNombre.Text != _nombreEmpresa);

                if (ghEmpresa.Visible) 
                {
                    ghEmpresa.NewPage = _parametros.SaltoEmpresa ? NewPage.Before : NewPage.None;
                }
            }
        }

        private void ghSucursal_Format(object sender, EventArgs e)
        {
            if (_empresaSucursal)
            {
                // The page break is applied on every branch header, unlike the company header,
                // which is only broken when visible.
                ghSucursal.NewPage = _parametros.SaltoSucursal ? NewPage.Before : NewPage.None;
            }
        }

        private void ghCuenta_Format(object sender, EventArgs e)
        {
            // Rows with no children print in regular type and parent rows print in bold. Level 1
            // rows are 0.3 tall, with their text moved down 0.16 and an underline at 0.28. Other
            // rows are 0.14 tall with their text at the top.
            var esMovimiento = Convert.ToInt32(txtNumeroHijos.Value) == 0;
            var esNivel1 = Convert.ToInt32(txtNumeroNivel.Value) == 1;

            ghCuenta.Height = esNivel1 ? 0.3f : 0.14f;
            txtCuenta.Location = new PointF(txtCuenta.Location.X, esNivel1 ? 0.16f : 0);
            txtImporteMes.Location = new PointF(txtImporteMes.Location.X, esNivel1 ? 0.16f : 0);

            Font fuenteGeneral = new Font("Arial", 8, esMovimiento ? FontStyle.Regular : FontStyle.Bold);
            txtCuenta.Font = fuenteGeneral;
            txtImporteMes.Font = fuenteGeneral;

            line1.Visible = esNivel1;
        }

        private void groupFooter1_Format(object sender, EventArgs e)
        {
            // The cast comes before the null check, which is harmless because a null stays null.
            // Only rows with NumeroHijos 0 are summed, so the amounts of parent accounts are left
            // out.
            List<PresupuestoContabilidadReporte> presupuestoContabilidadReporte = (List<PresupuestoContabilidadReporte>) DataSource;

            if (DataSource != null)
            {
                if (_empresaSucursal)
                {
                    // For year 2023, company 1 and branch 2, this sums ImporteMes of the childless
                    // rows matching all three values.
                    txtImporteMesAnio.Value = presupuestoContabilidadReporte
                        .Where(f => f.NumeroHijos == 0
                            && f.Anio == Convert.ToInt32(txtAnio.Value)
                            && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)
                            && f.SucursalId == Convert.ToInt32(txtSucursalId.Value))
                        .Select(f => f.ImporteMes)
                        .Sum();
                }
                else
                {
                    // Without company grouping, the year total covers every company and branch.
                    txtImporteMesAnio.Value = presupuestoContabilidadReporte
                        .Where(f => f.NumeroHijos == 0
                            && f.Anio == Convert.ToInt32(txtAnio.Value))
                        .Select(f => f.ImporteMes)
                        .Sum();
                }
            }
        }

        private void gfSucursal_Format(object sender, EventArgs e)
        {
            List<PresupuestoContabilidadReporte> presupuestoContabilidadReporte = (List<PresupuestoContabilidadReporte>)DataSource;

            if (DataSource != null && _empresaSucursal)
            {
                // The branch total spans all years of that company and branch.
                txtImporteMesSucursal.Value = presupuestoContabilidadReporte
                    .Where(f => f.NumeroHijos == 0
                        && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)
                        && f.SucursalId == Convert.ToInt32(txtSucursalId.Value))
                    .Select(f => f.ImporteMes)
                    .Sum();
            }
        }

        private void gfEmpresa_Format(object sender, EventArgs e)
        {
            List<PresupuestoContabilidadReporte> presupuestoContabilidadReporte = (List<PresupuestoContabilidadReporte>)DataSource;

            if (DataSource != null && _empresaSucursal)
            {
                // The company total spans all its branches and years.
                txtImporteMesEmpresa.Value = presupuestoContabilidadReporte
                    .Where(f => f.NumeroHijos == 0
                        && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value))
                    .Select(f => f.ImporteMes)
                    .Sum();
            }
        }

        private void reportFooter1_Format(object sender, EventArgs e)
        {
            List<PresupuestoContabilidadReporte> presupuestoContabilidadReporte = (List<PresupuestoContabilidadReporte>) DataSource;

            if (DataSource != null)
            {
                // The grand total covers every childless row, whatever grouping is active.
                txtImporteMesTotal.Value = presupuestoContabilidadReporte
                    .Where(f => f.NumeroHijos == 0)
                    .Select(f => f.ImporteMes)
                    .Sum();
            }
        }
    }
}
