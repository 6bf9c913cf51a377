/*
 * Lays out an ActiveReports subreport that groups rows by SucursalId, then MonedaId, then PagoA,
 * with a zero-height detail band, so only group footers print, as subtotals of VentaNeta and
 * SaldoFinal. Hidden header text boxes hold each group's key values so the footer Format handlers
 * can read them. The handlers pick which footers show: the currency footer only when a branch has
 * more than one MonedaClave, the branch footer only when it has exactly one. The final footer sums
 * every row by MonedaTipo. The handlers expect DataSource to be a List<dynamic> with those fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public class subrptAnalisisVentaGrupoCliente : DataDynamics.ActiveReports.ActiveReport
    {
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.GroupHeader ghSucursal;
        private DataDynamics.ActiveReports.GroupFooter gfSucursal;
        private DataDynamics.ActiveReports.GroupHeader ghTipo;
        private DataDynamics.ActiveReports.GroupFooter gfTipo;
        private DataDynamics.ActiveReports.TextBox txtTotalTipoNombre;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox txtVentaNetaMN;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox txtSaldoFinalMN;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Line line8;
        private DataDynamics.ActiveReports.Line line14;
        private DataDynamics.ActiveReports.Line line16;
        /// <summary>
        /// Invisible boxes bound to group keys (also txtSucursalId, txtPagoA, txtMonedaNombre,
        /// txtMonedaId); the Format handlers read their current values, so they must stay in their
        /// headers even though they never print.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtSucursalNombre;
        private DataDynamics.ActiveReports.TextBox txtPagoA;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.Line line6;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line5;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.GroupHeader ghMoneda;
        private DataDynamics.ActiveReports.GroupFooter gfMoneda;
        private DataDynamics.ActiveReports.TextBox txtMonedaNombre;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.Line line4;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.Line line9;
        private DataDynamics.ActiveReports.Line line10;
        private DataDynamics.ActiveReports.TextBox txtSucursalId;
        private DataDynamics.ActiveReports.TextBox txtMonedaId;
        private DataDynamics.ActiveReports.TextBox txtTotalME;
        private DataDynamics.ActiveReports.TextBox txtVentaNetaME;
        private DataDynamics.ActiveReports.TextBox txtSaldoFinalME;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sections are added header-outward, then footers inward, which sets the nesting branch
        /// &gt; currency &gt; payment type. Each subtotal box resets per the group named in its
        /// SummaryGroup.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(subrptAnalisisVentaGrupoCliente));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.txtVentaNetaMN = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoFinalMN = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.line8 = new DataDynamics.ActiveReports.Line();
            this.line14 = new DataDynamics.ActiveReports.Line();
            this.line16 = new DataDynamics.ActiveReports.Line();
            this.txtTotalME = new DataDynamics.ActiveReports.TextBox();
            this.txtVentaNetaME = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoFinalME = new DataDynamics.ActiveReports.TextBox();
            this.ghSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtSucursalNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalId = new DataDynamics.ActiveReports.TextBox();
            this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.ghTipo = new DataDynamics.ActiveReports.GroupHeader();
            this.txtPagoA = new DataDynamics.ActiveReports.TextBox();
            this.gfTipo = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalTipoNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.ghMoneda = new DataDynamics.ActiveReports.GroupHeader();
            this.txtMonedaNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtMonedaId = new DataDynamics.ActiveReports.TextBox();
            this.gfMoneda = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.line9 = new DataDynamics.ActiveReports.Line();
            this.line10 = new DataDynamics.ActiveReports.Line();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVentaNetaMN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoFinalMN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVentaNetaME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoFinalME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPagoA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalTipoNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonedaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonedaId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Height = 0F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // groupHeader1
            // 
            this.groupHeader1.Height = 0F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox13,
            this.txtVentaNetaMN,
            this.textBox15,
            this.txtSaldoFinalMN,
            this.textBox17,
            this.line3,
            this.line8,
            this.line14,
            this.line16,
            this.txtTotalME,
            this.txtVentaNetaME,
            this.txtSaldoFinalME});
            this.groupFooter1.Height = 0.5291667F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
            // 
            // textBox13
            // 
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 0.02F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox13.Text = "Total Sucursales Moneda Nacional:  ";
            this.textBox13.Top = 0.03000006F;
            this.textBox13.Width = 3.458F;
            // 
            // txtVentaNetaMN
            // 
            this.txtVentaNetaMN.Height = 0.14F;
            this.txtVentaNetaMN.Left = 3.519F;
            this.txtVentaNetaMN.Name = "txtVentaNetaMN";
            this.txtVentaNetaMN.OutputFormat = resources.GetString("txtVentaNetaMN.OutputFormat");
            this.txtVentaNetaMN.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtVentaNetaMN.Text = null;
            this.txtVentaNetaMN.Top = 0.03000006F;
            this.txtVentaNetaMN.Width = 0.821F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 4.360002F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox15.Text = null;
            this.textBox15.Top = 0.03000006F;
            this.textBox15.Width = 0.3839987F;
            // 
            // txtSaldoFinalMN
            // 
            this.txtSaldoFinalMN.Height = 0.14F;
            this.txtSaldoFinalMN.Left = 4.901F;
            this.txtSaldoFinalMN.Name = "txtSaldoFinalMN";
            this.txtSaldoFinalMN.OutputFormat = resources.GetString("txtSaldoFinalMN.OutputFormat");
            this.txtSaldoFinalMN.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtSaldoFinalMN.Text = null;
            this.txtSaldoFinalMN.Top = 0.03000006F;
            this.txtSaldoFinalMN.Width = 1.143F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 6.064001F;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox17.Text = null;
            this.textBox17.Top = 0.03000006F;
            this.textBox17.Width = 0.3949988F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 3.592F;
            this.line3.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0F;
            this.line3.Width = 0.7480021F;
            this.line3.X1 = 3.592F;
            this.line3.X2 = 4.340002F;
            this.line3.Y1 = 0F;
            this.line3.Y2 = 0F;
            // 
            // line8
            // 
            this.line8.Height = 0F;
            this.line8.Left = 5.296F;
            this.line8.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 0F;
            this.line8.Width = 0.7480011F;
            this.line8.X1 = 5.296F;
            this.line8.X2 = 6.044001F;
            this.line8.Y1 = 0F;
            this.line8.Y2 = 0F;
            // 
            // line14
            // 
            this.line14.Height = 0F;
            this.line14.Left = 4.422F;
            this.line14.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line14.LineWeight = 1F;
            this.line14.Name = "line14";
            this.line14.Top = 0F;
            this.line14.Visible = false;
            this.line14.Width = 0.302F;
            this.line14.X1 = 4.422F;
            this.line14.X2 = 4.724F;
            this.line14.Y1 = 0F;
            this.line14.Y2 = 0F;
            // 
            // line16
            // 
            this.line16.Height = 0F;
            this.line16.Left = 6.125999F;
            this.line16.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line16.LineWeight = 1F;
            this.line16.Name = "line16";
            this.line16.Top = 0.009999961F;
            this.line16.Visible = false;
            this.line16.Width = 0.302F;
            this.line16.X1 = 6.125999F;
            this.line16.X2 = 6.427999F;
            this.line16.Y1 = 0.009999961F;
            this.line16.Y2 = 0.009999961F;
            // 
            // txtTotalME
            // 
            this.txtTotalME.Height = 0.14F;
            this.txtTotalME.Left = 0.02F;
            this.txtTotalME.Name = "txtTotalME";
            this.txtTotalME.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTotalME.Text = "Total Sucursales Moneda Extranjera:  ";
            this.txtTotalME.Top = 0.2325001F;
            this.txtTotalME.Width = 3.458F;
            // 
            // txtVentaNetaME
            // 
            this.txtVentaNetaME.Height = 0.14F;
            this.txtVentaNetaME.Left = 3.519F;
            this.txtVentaNetaME.Name = "txtVentaNetaME";
            this.txtVentaNetaME.OutputFormat = resources.GetString("txtVentaNetaME.OutputFormat");
            this.txtVentaNetaME.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtVentaNetaME.Text = null;
            this.txtVentaNetaME.Top = 0.2325001F;
            this.txtVentaNetaME.Width = 0.821F;
            // 
            // txtSaldoFinalME
            // 
            this.txtSaldoFinalME.Height = 0.14F;
            this.txtSaldoFinalME.Left = 4.901F;
            this.txtSaldoFinalME.Name = "txtSaldoFinalME";
            this.txtSaldoFinalME.OutputFormat = resources.GetString("txtSaldoFinalME.OutputFormat");
            this.txtSaldoFinalME.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtSaldoFinalME.Text = null;
            this.txtSaldoFinalME.Top = 0.2325001F;
            this.txtSaldoFinalME.Width = 1.143F;
            // 
            // ghSucursal
            // 
            this.ghSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSucursalNombre,
            this.txtSucursalId});
            this.ghSucursal.DataField = "SucursalId";
            this.ghSucursal.Height = 0F;
            this.ghSucursal.Name = "ghSucursal";
            // 
            // txtSucursalNombre
            // 
            this.txtSucursalNombre.DataField = "SucursalNombre";
            this.txtSucursalNombre.Height = 0.2F;
            this.txtSucursalNombre.Left = 0.02F;
            this.txtSucursalNombre.Name = "txtSucursalNombre";
            this.txtSucursalNombre.Text = "textBox1";
            this.txtSucursalNombre.Top = 0F;
            this.txtSucursalNombre.Visible = false;
            this.txtSucursalNombre.Width = 3.458001F;
            // 
            // txtSucursalId
            // 
            this.txtSucursalId.DataField = "SucursalId";
            this.txtSucursalId.Height = 0.2F;
            this.txtSucursalId.Left = 0.02F;
            this.txtSucursalId.Name = "txtSucursalId";
            this.txtSucursalId.Text = "textBox1";
            this.txtSucursalId.Top = 0.2625F;
            this.txtSucursalId.Visible = false;
            this.txtSucursalId.Width = 3.458001F;
            // 
            // gfSucursal
            // 
            this.gfSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.line6,
            this.line2,
            this.line5,
            this.line1});
            this.gfSucursal.Height = 0.45F;
            this.gfSucursal.Name = "gfSucursal";
            this.gfSucursal.Format += new System.EventHandler(this.gfSucursal_Format);
            // 
            // textBox1
            // 
            this.textBox1.DataField = "=\"Total Sucursal \" + SucursalNombre + \":  \"";
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0.02F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox1.Text = "Total:  ";
            this.textBox1.Top = 0.02F;
            this.textBox1.Width = 3.458F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "VentaNeta";
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 3.518999F;
            this.textBox2.Name = "textBox2";
            this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            this.textBox2.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox2.SummaryGroup = "ghSucursal";
            this.textBox2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox2.Text = null;
            this.textBox2.Top = 0.02F;
            this.textBox2.Width = 0.821F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 4.360003F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox3.Text = null;
            this.textBox3.Top = 0.02F;
            this.textBox3.Width = 0.3839987F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "SaldoFinal";
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 4.901F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox4.SummaryGroup = "ghSucursal";
            this.textBox4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox4.Text = null;
            this.textBox4.Top = 0.02F;
            this.textBox4.Width = 1.143001F;
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 6.064001F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox5.Text = null;
            this.textBox5.Top = 0.02F;
            this.textBox5.Width = 0.3950003F;
            // 
            // line6
            // 
            this.line6.Height = 0F;
            this.line6.Left = 3.592F;
            this.line6.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0.01200008F;
            this.line6.Width = 0.748003F;
            this.line6.X1 = 3.592F;
            this.line6.X2 = 4.340003F;
            this.line6.Y1 = 0.01200008F;
            this.line6.Y2 = 0.01200008F;
            // 
            // line2
            // 
            this.line2.Height = 0.00200008F;
            this.line2.Left = 5.025F;
            this.line2.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.01F;
            this.line2.Width = 1.019003F;
            this.line2.X1 = 5.025F;
            this.line2.X2 = 6.044003F;
            this.line2.Y1 = 0.01F;
            this.line2.Y2 = 0.01200008F;
            // 
            // line5
            // 
            this.line5.Height = 0F;
            this.line5.Left = 4.422F;
            this.line5.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0.012F;
            this.line5.Visible = false;
            this.line5.Width = 0.302001F;
            this.line5.X1 = 4.422F;
            this.line5.X2 = 4.724001F;
            this.line5.Y1 = 0.012F;
            this.line5.Y2 = 0.012F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 6.125998F;
            this.line1.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.009999918F;
            this.line1.Visible = false;
            this.line1.Width = 0.302001F;
            this.line1.X1 = 6.125998F;
            this.line1.X2 = 6.427999F;
            this.line1.Y1 = 0.009999918F;
            this.line1.Y2 = 0.009999918F;
            // 
            // ghTipo
            // 
            this.ghTipo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtPagoA});
            this.ghTipo.DataField = "PagoA";
            this.ghTipo.Height = 0F;
            this.ghTipo.Name = "ghTipo";
            // 
            // txtPagoA
            // 
            this.txtPagoA.DataField = "PagoA";
            this.txtPagoA.Height = 0.2F;
            this.txtPagoA.Left = 0.01999998F;
            this.txtPagoA.Name = "txtPagoA";
            this.txtPagoA.Text = "textBox1";
            this.txtPagoA.Top = 0F;
            this.txtPagoA.Visible = false;
            this.txtPagoA.Width = 3.458F;
            // 
            // gfTipo
            // 
            this.gfTipo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalTipoNombre,
            this.textBox9,
            this.textBox12,
            this.textBox19,
            this.textBox20});
            this.gfTipo.Height = 0.14F;
            this.gfTipo.Name = "gfTipo";
            this.gfTipo.Format += new System.EventHandler(this.gfTipo_Format);
            // 
            // txtTotalTipoNombre
            // 
            this.txtTotalTipoNombre.Height = 0.14F;
            this.txtTotalTipoNombre.Left = 0.02F;
            this.txtTotalTipoNombre.Name = "txtTotalTipoNombre";
            this.txtTotalTipoNombre.Style = "font-size: 8.5pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtTotalTipoNombre.Text = "Total:  ";
            this.txtTotalTipoNombre.Top = 0F;
            this.txtTotalTipoNombre.Width = 3.458F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "VentaNeta";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 3.518999F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-size: 8.5pt; font-weight: normal; text-align: right; text-decoration: none";
            this.textBox9.SummaryGroup = "ghTipo";
            this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.821F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 4.360003F;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "font-size: 8.5pt; font-weight: normal; text-align: right; text-decoration: none";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.3839987F;
            // 
            // textBox19
            // 
            this.textBox19.DataField = "SaldoFinal";
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 4.901F;
            this.textBox19.Name = "textBox19";
            this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            this.textBox19.Style = "font-size: 8.5pt; font-weight: normal; text-align: right; text-decoration: none";
            this.textBox19.SummaryGroup = "ghTipo";
            this.textBox19.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox19.Text = null;
            this.textBox19.Top = 0F;
            this.textBox19.Width = 1.143F;
            // 
            // textBox20
            // 
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 6.064001F;
            this.textBox20.Name = "textBox20";
            this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
            this.textBox20.Style = "font-size: 8.5pt; font-weight: normal; text-align: right; text-decoration: none";
            this.textBox20.Text = null;
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.3950003F;
            // 
            // ghMoneda
            // 
            this.ghMoneda.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtMonedaNombre,
            this.txtMonedaId});
            this.ghMoneda.DataField = "MonedaId";
            this.ghMoneda.Height = 0F;
            this.ghMoneda.Name = "ghMoneda";
            // 
            // txtMonedaNombre
            // 
            this.txtMonedaNombre.DataField = "MonedaNombre";
            this.txtMonedaNombre.Height = 0.2F;
            this.txtMonedaNombre.Left = 0F;
            this.txtMonedaNombre.Name = "txtMonedaNombre";
            this.txtMonedaNombre.Text = "textBox1";
            this.txtMonedaNombre.Top = 0F;
            this.txtMonedaNombre.Visible = false;
            this.txtMonedaNombre.Width = 3.458F;
            // 
            // txtMonedaId
            // 
            this.txtMonedaId.DataField = "MonedaId";
            this.txtMonedaId.Height = 0.2F;
            this.txtMonedaId.Left = 0F;
            this.txtMonedaId.Name = "txtMonedaId";
            this.txtMonedaId.Text = "textBox1";
            this.txtMonedaId.Top = 0.2625F;
            this.txtMonedaId.Visible = false;
            this.txtMonedaId.Width = 3.458F;
            // 
            // gfMoneda
            // 
            this.gfMoneda.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.textBox7,
            this.textBox8,
            this.textBox10,
            this.textBox11,
            this.line4,
            this.line7,
            this.line9,
            this.line10});
            this.gfMoneda.Height = 0.45F;
            this.gfMoneda.Name = "gfMoneda";
            this.gfMoneda.Format += new System.EventHandler(this.gfMoneda_Format);
            // 
            // textBox6
            // 
            this.textBox6.DataField = "=\"Total \" + SucursalNombre + \" \" + MonedaNombre + \":  \"";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 0F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox6.Text = "Total:  ";
            this.textBox6.Top = 0.03F;
            this.textBox6.Width = 3.458F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "VentaNeta";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 3.498999F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox7.SummaryGroup = "ghMoneda";
            this.textBox7.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox7.Text = null;
            this.textBox7.Top = 0.03F;
            this.textBox7.Width = 0.821F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 4.340003F;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox8.Text = null;
            this.textBox8.Top = 0.03F;
            this.textBox8.Width = 0.3839987F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "SaldoFinal";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 4.881F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox10.SummaryGroup = "ghMoneda";
            this.textBox10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox10.Text = null;
            this.textBox10.Top = 0.03F;
            this.textBox10.Width = 1.143001F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 6.044001F;
            this.textBox11.Name = "textBox11";
            this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
            this.textBox11.Style = "font-size: 8.5pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox11.Text = null;
            this.textBox11.Top = 0.03F;
            this.textBox11.Width = 0.3950003F;
            // 
            // line4
            // 
            this.line4.Height = 0F;
            this.line4.Left = 3.572F;
            this.line4.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0.02200009F;
            this.line4.Width = 0.748003F;
            this.line4.X1 = 3.572F;
            this.line4.X2 = 4.320003F;
            this.line4.Y1 = 0.02200009F;
            this.line4.Y2 = 0.02200009F;
            // 
            // line7
            // 
            this.line7.Height = 0.00200009F;
            this.line7.Left = 5.005F;
            this.line7.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0.02F;
            this.line7.Width = 1.019003F;
            this.line7.X1 = 5.005F;
            this.line7.X2 = 6.024003F;
            this.line7.Y1 = 0.02F;
            this.line7.Y2 = 0.02200009F;
            // 
            // line9
            // 
            this.line9.Height = 0F;
            this.line9.Left = 4.402F;
            this.line9.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line9.LineWeight = 1F;
            this.line9.Name = "line9";
            this.line9.Top = 0.022F;
            this.line9.Visible = false;
            this.line9.Width = 0.302001F;
            this.line9.X1 = 4.402F;
            this.line9.X2 = 4.704001F;
            this.line9.Y1 = 0.022F;
            this.line9.Y2 = 0.022F;
            // 
            // line10
            // 
            this.line10.Height = 0F;
            this.line10.Left = 6.105999F;
            this.line10.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line10.LineWeight = 1F;
            this.line10.Name = "line10";
            this.line10.Top = 0.01999992F;
            this.line10.Visible = false;
            this.line10.Width = 0.302F;
            this.line10.X1 = 6.105999F;
            this.line10.X2 = 6.407999F;
            this.line10.Y1 = 0.01999992F;
            this.line10.Y2 = 0.01999992F;
            // 
            // subrptAnalisisVentaGrupoCliente
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.5F;
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.ghSucursal);
            this.Sections.Add(this.ghMoneda);
            this.Sections.Add(this.ghTipo);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfTipo);
            this.Sections.Add(this.gfMoneda);
            this.Sections.Add(this.gfSucursal);
            this.Sections.Add(this.groupFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVentaNetaMN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoFinalMN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVentaNetaME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoFinalME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPagoA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalTipoNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonedaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonedaId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        public subrptAnalisisVentaGrupoCliente()
        {
            InitializeComponent();
        }

        private void detail_Format(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the payment-type footer label from the type code and the current branch and
        /// currency names.
        /// </summary>
        private void gfTipo_Format(object sender, EventArgs e)
        {
            // Codes other than 1, 4 and 3 leave nombre empty, so the label just omits the type.
            int tipo = System.Convert.ToInt32(this.txtPagoA.Value);
            string nombre = "";
            switch (tipo)
            {
                case 1: nombre = "Contado";
                    break;

                case 4: nombre = "Crédito";
                    break;

                case 3: nombre = "Ticket";
                    break;

            }

            // The currency name is appended only when it is not "pesos" (any letter case). For
            // example, branch Centro, code 4 and currency Dólares give "Total Sucursal Centro
            // Crédito Dólares:  ", while Pesos gives "Total Sucursal Centro Crédito:  ".
            if (this.txtSucursalNombre.Value != null && this.txtMonedaNombre.Text != null)
            {
                this.txtTotalTipoNombre.Value = string.Format("Total Sucursal {0} {1}{2}:  ", this.txtSucursalNombre.Value, nombre, this.txtMonedaNombre.Text.ToLower() != "pesos" ? " " + this.txtMonedaNombre.Text : "");
            }
        }

        /// <summary>
        /// When DataSource is null, the footer keeps its previous visibility.
        /// </summary>
        private void gfMoneda_Format(object sender, EventArgs e)
        {
            //-- Si la sucursal del reporte sólo tiene una moneda
            if (DataSource != null)
            {
                var Datos = (List<dynamic>)DataSource;

                // Counts the distinct MonedaClave values among rows of the current branch. For
                // example, keys 1, 1, 2 give 2, so the per-currency footer shows. This is the
                // exact opposite of the test in gfSucursal_Format, so a branch prints either
                // per-currency totals or one branch total.
                gfMoneda.Visible =
                    Datos
                    .Where(f => f.SucursalId == System.Convert.ToInt32(this.txtSucursalId.Value))
                    .Select(f => (int)f.MonedaClave)
                    .Distinct()
                    .Count() > 1;

            }
        }

        private void gfSucursal_Format(object sender, EventArgs e)
        {
            if (DataSource != null)
            {
                var Datos = (List<dynamic>)DataSource;

                // Shows the branch total only when the branch has exactly one currency key. In
                // that case the currency footer is hidden and this total stands in for it.
                gfSucursal.Visible =
                    Datos
                    .Where(f => f.SucursalId == System.Convert.ToInt32(this.txtSucursalId.Value))
                    .Select(f => (int)f.MonedaClave)
                    .Distinct()
                    .Count() == 1;

            }
        }

        /// <summary>
        /// Grand-total footer: totals are computed straight from the whole DataSource rather than
        /// by ActiveReports summaries.
        /// </summary>
        private void groupFooter1_Format(object sender, EventArgs e)
        {
            //-- Resumen Moneda Nacional
            if (DataSource != null)
            {
                var Datos = (List<dynamic>)DataSource;

                // Rows whose MonedaTipo is "N" go to the national totals, and every other value,
                // null included, goes to the foreign totals. The decimal casts require VentaNeta
                // and SaldoFinal to be decimal-compatible.
                this.txtVentaNetaMN.Value  = Datos
                    .Where(f => (string)f.MonedaTipo == "N")
                    .Sum(f => (decimal)f.VentaNeta);

                this.txtVentaNetaME.Value = Datos
                    .Where(f => (string)f.MonedaTipo != "N")
                    .Sum(f => (decimal)f.VentaNeta);

                this.txtSaldoFinalMN.Value = Datos
                    .Where(f => (string)f.MonedaTipo == "N")
                    .Sum(f => (decimal)f.SaldoFinal);

                this.txtSaldoFinalME.Value = Datos
                    .Where(f => (string)f.MonedaTipo != "N")
                    .Sum(f => (decimal)f.SaldoFinal);

                //-- Si es que hay datos en moneda extranjera
                bool hayMonedaExtranjera = Datos
                    .Select(f => (int)f.MonedaClave)
                    .Distinct()
                    .Count() > 1;

                List<DataDynamics.ActiveReports.TextBox> Control = new List<DataDynamics.ActiveReports.TextBox>
                {
                    this.txtTotalME,
                    this.txtVentaNetaME,
                    this.txtSaldoFinalME
                };

                foreach (var ctrl in Control)
                {
                    ctrl.Visible = hayMonedaExtranjera;

                }
            }

        }

    }
}
