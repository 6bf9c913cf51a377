/*
 * Renders a sales summary subreport: one row per branch (SucursalId) holding daily and accumulated
 * sales, their percentages and budget figures. Optionally a nested row per line or per seller sits
 * under each branch, all from a list of rows passed in as DataSource. The constructor must run
 * before rendering: it picks the nested grouping key from the report type, hides that band for the
 * branch-only type and relabels headers. The closing footer shows grand totals, plus an overall
 * budget variance computed in code from the raw rows.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public class subrptAnalisisVentaDia2 : ActiveReport
    {
        rptAnalisisVentaDiaUI _parametros = null;
        string _nombreEmpresa = string.Empty;

        public subrptAnalisisVentaDia2(rptAnalisisVentaDiaUI parametros, string nombreEmpresa)
        {
            InitializeComponent();

            _parametros = parametros;
            _nombreEmpresa = nombreEmpresa;

            // For the branch-only type the nested group band and the dashed separator are hidden,
            // so each branch prints as a single row.
            ghGrupo.Visible = parametros.TipoReporte != enumTipoReporteAnalisisVentaDia.Sucursal;
            gfGrupo.Visible = parametros.TipoReporte != enumTipoReporteAnalisisVentaDia.Sucursal;
            lineaSucursal.Visible = parametros.TipoReporte != enumTipoReporteAnalisisVentaDia.Sucursal;
            
            // Rebinds the nested group key and its label. For types other than Linea and Vendedor,
            // the designer's GrupoId/GrupoNombre bindings stay in effect.
            if (parametros.TipoReporte == enumTipoReporteAnalisisVentaDia.Linea)
            {
                ghGrupo.DataField = "LineaId";
                txtGrupoNombre.DataField = "LineaNombre";
            }

            if (parametros.TipoReporte == enumTipoReporteAnalisisVentaDia.Vendedor)
            {
                ghGrupo.DataField = "VendedorId";
                txtGrupoNombre.DataField = "VendedorNombre";
            }

            if (parametros.TipoReporte != enumTipoReporteAnalisisVentaDia.Sucursal)
            {
                // Recorremos cada TextBox del encabezado de Sucursal y cambiamos el fuente
                List<TextBox> controlesVendedor = new List<TextBox>() {
                    txtSucursalNombre,
                    txtVDSinIVA,
                    txtVDPorIVA,
                    txtVASinIVA,
                    txtVAPorIVA,
                    txtPresupuestoCantidad,
                    txtPresupuestoDif
                };

                // Bold 7pt Arial sets the branch rows apart from the normal-weight nested rows
                // printed beneath them.
                foreach (TextBox control in controlesVendedor)
                {
                    control.Font = new Font("Arial", 7, FontStyle.Bold);
                }
            }

            // Only the two header captions change; the bound fields remain VentaDiariaSI and
            // VentaAcumuladaSI.
            if (parametros.EsSubtotales)
            {
                txtHeaderVDSI.Value = "Con IVA";
                txtHeaderVASI.Value = "Con IVA";
            }
        }

        private void ghSucursal_Format(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Recomputes the overall percentage from summed amounts rather than totalling the
        /// per-branch percentages. For example, accumulated 110 against a budget-to-date of 100
        /// gives (110 − 100) / 100 × 100 = 10. Each row must expose VentaAcumuladaSI and
        /// PresupuestoAlDia as values castable to decimal, or the dynamic cast throws.
        /// </summary>
        private void groupFooter1_Format(object sender, EventArgs e)
        {
            // Calcula la diferencia en general
            var ventasPorSucursal = (List<object>)this.DataSource;

            // The default of 0 is what shows when there is no data source or the budget sums to
            // zero.
            txtTotalDiferenciaVsPresupuesto.Value = 0;

            if (ventasPorSucursal != null)
            {
                decimal ventaAcumuladaPorSucursalSubtotal = ventasPorSucursal.Select(f => (decimal)((dynamic)f).VentaAcumuladaSI).Sum();
                decimal ventasPresupuestadasPorSucursalSubtotal = ventasPorSucursal.Select(f => (decimal)((dynamic)f).PresupuestoAlDia).Sum();

                // Skips the division when the budgeted total is zero, avoiding a
                // DivideByZeroException.
                if (ventasPresupuestadasPorSucursalSubtotal != 0)
                    txtTotalDiferenciaVsPresupuesto.Value = (decimal)((ventaAcumuladaPorSucursalSubtotal - ventasPresupuestadasPorSucursalSubtotal) / ventasPresupuestadasPorSucursalSubtotal) * 100;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Nothing of its own to release; the base class handles report resources.
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code
        private Detail detail;
        private GroupHeader groupHeader1;
        private GroupFooter groupFooter1;
        private GroupHeader ghSucursal;
        private GroupFooter gfSucursal;
        private GroupHeader ghGrupo;
        private GroupFooter gfGrupo;
        private TextBox textBox2;
        private TextBox textBox4;
        private TextBox txtHeaderVASI;
        private TextBox textBox6;
        private TextBox textBox8;
        private TextBox textBox1;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox14;
        private Line line2;
        private TextBox txtSucursalNombre;
        private TextBox txtVDSinIVA;
        private TextBox txtVDPorIVA;
        private TextBox txtVASinIVA;
        private TextBox txtVAPorIVA;
        private TextBox txtPresupuestoCantidad;
        private TextBox txtPresupuestoDif;
        private TextBox textBox20;
        private Line lineaSucursal;
        private TextBox txtGrupoNombre;
        private TextBox txtGrupoVDSinIVA;
        private TextBox txtGrupoVDPorIVA;
        private TextBox txtGrupoVASinIVA;
        private TextBox txtGrupoVAPorIVA;
        private TextBox textBox15;
        private TextBox txtTotalVDSinIVA;
        private TextBox txtTotalVDPorIVA;
        private TextBox txtTotalVASinIVA;
        private TextBox txtTotalVAPorIVA;
        private TextBox txtTotalPresupuestoCantidad;
        private TextBox txtTotalPresupuestoDif;
        private TextBox textBox19;
        private Line line1;
        private TextBox textBox3;
        private TextBox txtTotalDiferenciaVsPresupuesto;
        private TextBox textBox5;
        private TextBox txtHeaderVDSI;
        private TextBox textBox17;
        private TextBox textBox7;
        private TextBox textBox18;
        private TextBox txtTotalPresupuestoAlDia;

        /// <summary>
        /// The detail band has height 0, so only group headers print, each showing SubTotal
        /// summaries scoped to its own group. The final footer uses GrandTotal. The column header
        /// band repeats on every page.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(subrptAnalisisVentaDia2));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderVASI = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderVDSI = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalPresupuestoAlDia = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalDiferenciaVsPresupuesto = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalVDSinIVA = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalVDPorIVA = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalVASinIVA = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalVAPorIVA = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalPresupuestoCantidad = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalPresupuestoDif = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.ghSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtVDSinIVA = new DataDynamics.ActiveReports.TextBox();
            this.txtVDPorIVA = new DataDynamics.ActiveReports.TextBox();
            this.txtVASinIVA = new DataDynamics.ActiveReports.TextBox();
            this.txtVAPorIVA = new DataDynamics.ActiveReports.TextBox();
            this.txtPresupuestoCantidad = new DataDynamics.ActiveReports.TextBox();
            this.txtPresupuestoDif = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.lineaSucursal = new DataDynamics.ActiveReports.Line();
            this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.ghGrupo = new DataDynamics.ActiveReports.GroupHeader();
            this.txtGrupoNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtGrupoVDSinIVA = new DataDynamics.ActiveReports.TextBox();
            this.txtGrupoVDPorIVA = new DataDynamics.ActiveReports.TextBox();
            this.txtGrupoVASinIVA = new DataDynamics.ActiveReports.TextBox();
            this.txtGrupoVAPorIVA = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.gfGrupo = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderVASI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderVDSI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPresupuestoAlDia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDiferenciaVsPresupuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVDSinIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVDPorIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVASinIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVAPorIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPresupuestoCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPresupuestoDif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVDSinIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVDPorIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVASinIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVAPorIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPresupuestoCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPresupuestoDif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupoNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupoVDSinIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupoVDPorIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupoVASinIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupoVAPorIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Height = 0F;
            this.detail.Name = "detail";
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.textBox4,
            this.txtHeaderVASI,
            this.textBox6,
            this.textBox8,
            this.textBox1,
            this.textBox9,
            this.textBox10,
            this.textBox11,
            this.textBox12,
            this.textBox14,
            this.line2,
            this.textBox3,
            this.txtHeaderVDSI,
            this.textBox17,
            this.textBox7});
            this.groupHeader1.Height = 0.32F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 0.06F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.textBox2.Text = "Sucursal";
            this.textBox2.Top = 0.18F;
            this.textBox2.Width = 2.295F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 3.343F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
            this.textBox4.Text = "% Venta";
            this.textBox4.Top = 0.18F;
            this.textBox4.Width = 0.6979986F;
            // 
            // txtHeaderVASI
            // 
            this.txtHeaderVASI.Height = 0.14F;
            this.txtHeaderVASI.Left = 4.061F;
            this.txtHeaderVASI.Name = "txtHeaderVASI";
            this.txtHeaderVASI.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline; " +
    "text-justify: auto";
            this.txtHeaderVASI.Text = "Sin IVA";
            this.txtHeaderVASI.Top = 0.18F;
            this.txtHeaderVASI.Width = 0.6979986F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 4.779F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
            this.textBox6.Text = "% Venta";
            this.textBox6.Top = 0.18F;
            this.textBox6.Width = 0.6979993F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 6.933F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
            this.textBox8.Text = "Presup. al Día";
            this.textBox8.Top = 0.18F;
            this.textBox8.Width = 0.6770003F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 8.345F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left";
            this.textBox1.Text = "r";
            this.textBox1.Top = 0.18F;
            this.textBox1.Width = 0.07299993F;
            // 
            // textBox9
            // 
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 2.375F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            this.textBox9.Text = "Venta Diaria";
            this.textBox9.Top = 0.02F;
            this.textBox9.Width = 1.666F;
            // 
            // textBox10
            // 
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 4.061F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            this.textBox10.Text = "Venta Acumulada";
            this.textBox10.Top = 0.02F;
            this.textBox10.Width = 1.416F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 5.497F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            this.textBox11.Text = "Presupuesto";
            this.textBox11.Top = 0.02F;
            this.textBox11.Width = 2.81F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 8.345F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left";
            this.textBox12.Text = "r";
            this.textBox12.Top = 0.02F;
            this.textBox12.Width = 0.07299993F;
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 0.02F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none";
            this.textBox14.Text = "Resumen";
            this.textBox14.Top = 0.02F;
            this.textBox14.Width = 2.335F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0.02F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.16F;
            this.line2.Width = 8.287F;
            this.line2.X1 = 0.02F;
            this.line2.X2 = 8.307F;
            this.line2.Y1 = 0.16F;
            this.line2.Y2 = 0.16F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 7.630001F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
            this.textBox3.Text = "Dif vs Pres";
            this.textBox3.Top = 0.18F;
            this.textBox3.Width = 0.6770003F;
            // 
            // txtHeaderVDSI
            // 
            this.txtHeaderVDSI.Height = 0.14F;
            this.txtHeaderVDSI.Left = 2.375F;
            this.txtHeaderVDSI.Name = "txtHeaderVDSI";
            this.txtHeaderVDSI.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
            this.txtHeaderVDSI.Text = "Sin IVA";
            this.txtHeaderVDSI.Top = 0.18F;
            this.txtHeaderVDSI.Width = 0.948F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 6.215F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
            this.textBox17.Text = "Diferencia";
            this.textBox17.Top = 0.18F;
            this.textBox17.Width = 0.698F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 5.497F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline";
            this.textBox7.Text = "Cantidad";
            this.textBox7.Top = 0.18F;
            this.textBox7.Width = 0.698F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalPresupuestoAlDia,
            this.txtTotalDiferenciaVsPresupuesto,
            this.txtTotalVDSinIVA,
            this.txtTotalVDPorIVA,
            this.txtTotalVASinIVA,
            this.txtTotalVAPorIVA,
            this.txtTotalPresupuestoCantidad,
            this.txtTotalPresupuestoDif,
            this.textBox19,
            this.line1});
            this.groupFooter1.Height = 0.14F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
            // 
            // txtTotalPresupuestoAlDia
            // 
            this.txtTotalPresupuestoAlDia.DataField = "PresupuestoAlDia";
            this.txtTotalPresupuestoAlDia.Height = 0.14F;
            this.txtTotalPresupuestoAlDia.Left = 6.933001F;
            this.txtTotalPresupuestoAlDia.Name = "txtTotalPresupuestoAlDia";
            this.txtTotalPresupuestoAlDia.OutputFormat = resources.GetString("txtTotalPresupuestoAlDia.OutputFormat");
            this.txtTotalPresupuestoAlDia.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalPresupuestoAlDia.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotalPresupuestoAlDia.Text = null;
            this.txtTotalPresupuestoAlDia.Top = 0F;
            this.txtTotalPresupuestoAlDia.Width = 0.6769996F;
            // 
            // txtTotalDiferenciaVsPresupuesto
            // 
            this.txtTotalDiferenciaVsPresupuesto.Height = 0.14F;
            this.txtTotalDiferenciaVsPresupuesto.Left = 7.630001F;
            this.txtTotalDiferenciaVsPresupuesto.Name = "txtTotalDiferenciaVsPresupuesto";
            this.txtTotalDiferenciaVsPresupuesto.OutputFormat = resources.GetString("txtTotalDiferenciaVsPresupuesto.OutputFormat");
            this.txtTotalDiferenciaVsPresupuesto.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalDiferenciaVsPresupuesto.Text = null;
            this.txtTotalDiferenciaVsPresupuesto.Top = 0F;
            this.txtTotalDiferenciaVsPresupuesto.Width = 0.677F;
            // 
            // txtTotalVDSinIVA
            // 
            this.txtTotalVDSinIVA.DataField = "VentaDiariaSI";
            this.txtTotalVDSinIVA.Height = 0.14F;
            this.txtTotalVDSinIVA.Left = 2.375F;
            this.txtTotalVDSinIVA.Name = "txtTotalVDSinIVA";
            this.txtTotalVDSinIVA.OutputFormat = resources.GetString("txtTotalVDSinIVA.OutputFormat");
            this.txtTotalVDSinIVA.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalVDSinIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotalVDSinIVA.Text = null;
            this.txtTotalVDSinIVA.Top = 0F;
            this.txtTotalVDSinIVA.Width = 0.948F;
            // 
            // txtTotalVDPorIVA
            // 
            this.txtTotalVDPorIVA.DataField = "PorcentajeVentaSI";
            this.txtTotalVDPorIVA.Height = 0.14F;
            this.txtTotalVDPorIVA.Left = 3.343F;
            this.txtTotalVDPorIVA.Name = "txtTotalVDPorIVA";
            this.txtTotalVDPorIVA.OutputFormat = resources.GetString("txtTotalVDPorIVA.OutputFormat");
            this.txtTotalVDPorIVA.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            this.txtTotalVDPorIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotalVDPorIVA.Text = null;
            this.txtTotalVDPorIVA.Top = 0F;
            this.txtTotalVDPorIVA.Width = 0.698F;
            // 
            // txtTotalVASinIVA
            // 
            this.txtTotalVASinIVA.DataField = "VentaAcumuladaSI";
            this.txtTotalVASinIVA.Height = 0.14F;
            this.txtTotalVASinIVA.Left = 4.061F;
            this.txtTotalVASinIVA.Name = "txtTotalVASinIVA";
            this.txtTotalVASinIVA.OutputFormat = resources.GetString("txtTotalVASinIVA.OutputFormat");
            this.txtTotalVASinIVA.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalVASinIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotalVASinIVA.Text = null;
            this.txtTotalVASinIVA.Top = 0F;
            this.txtTotalVASinIVA.Width = 0.698F;
            // 
            // txtTotalVAPorIVA
            // 
            this.txtTotalVAPorIVA.DataField = "PorcentajeVentaAcumuladaSI";
            this.txtTotalVAPorIVA.Height = 0.14F;
            this.txtTotalVAPorIVA.Left = 4.779F;
            this.txtTotalVAPorIVA.Name = "txtTotalVAPorIVA";
            this.txtTotalVAPorIVA.OutputFormat = resources.GetString("txtTotalVAPorIVA.OutputFormat");
            this.txtTotalVAPorIVA.Style = "font-size: 7pt; font-weight: bold; text-align: center";
            this.txtTotalVAPorIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotalVAPorIVA.Text = null;
            this.txtTotalVAPorIVA.Top = 0F;
            this.txtTotalVAPorIVA.Width = 0.698F;
            // 
            // txtTotalPresupuestoCantidad
            // 
            this.txtTotalPresupuestoCantidad.DataField = "Presupuesto";
            this.txtTotalPresupuestoCantidad.Height = 0.14F;
            this.txtTotalPresupuestoCantidad.Left = 5.497F;
            this.txtTotalPresupuestoCantidad.Name = "txtTotalPresupuestoCantidad";
            this.txtTotalPresupuestoCantidad.OutputFormat = resources.GetString("txtTotalPresupuestoCantidad.OutputFormat");
            this.txtTotalPresupuestoCantidad.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalPresupuestoCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotalPresupuestoCantidad.Text = null;
            this.txtTotalPresupuestoCantidad.Top = 0F;
            this.txtTotalPresupuestoCantidad.Width = 0.698F;
            // 
            // txtTotalPresupuestoDif
            // 
            this.txtTotalPresupuestoDif.DataField = "Diferencia";
            this.txtTotalPresupuestoDif.Height = 0.14F;
            this.txtTotalPresupuestoDif.Left = 6.215F;
            this.txtTotalPresupuestoDif.Name = "txtTotalPresupuestoDif";
            this.txtTotalPresupuestoDif.OutputFormat = resources.GetString("txtTotalPresupuestoDif.OutputFormat");
            this.txtTotalPresupuestoDif.Style = "font-size: 7pt; font-weight: bold; text-align: right";
            this.txtTotalPresupuestoDif.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotalPresupuestoDif.Text = null;
            this.txtTotalPresupuestoDif.Top = 0F;
            this.txtTotalPresupuestoDif.Width = 0.6979999F;
            // 
            // textBox19
            // 
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 8.345F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left";
            this.textBox19.Text = "r";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.07299993F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 2.375F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0F;
            this.line1.Width = 5.932F;
            this.line1.X1 = 2.375F;
            this.line1.X2 = 8.307F;
            this.line1.Y1 = 0F;
            this.line1.Y2 = 0F;
            // 
            // ghSucursal
            // 
            this.ghSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox18,
            this.textBox5,
            this.txtSucursalNombre,
            this.txtVDSinIVA,
            this.txtVDPorIVA,
            this.txtVASinIVA,
            this.txtVAPorIVA,
            this.txtPresupuestoCantidad,
            this.txtPresupuestoDif,
            this.textBox20,
            this.lineaSucursal});
            this.ghSucursal.DataField = "SucursalId";
            this.ghSucursal.Height = 0.14F;
            this.ghSucursal.Name = "ghSucursal";
            this.ghSucursal.Format += new System.EventHandler(this.ghSucursal_Format);
            // 
            // textBox18
            // 
            this.textBox18.DataField = "PresupuestoAlDia";
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 6.933001F;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            this.textBox18.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox18.SummaryGroup = "ghSucursal";
            this.textBox18.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox18.Text = null;
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.6769996F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "DiferenciaVsPresupuesto";
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 7.630001F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.textBox5.SummaryGroup = "ghSucursal";
            this.textBox5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.677F;
            // 
            // txtSucursalNombre
            // 
            this.txtSucursalNombre.DataField = "SucursalNombre";
            this.txtSucursalNombre.DistinctField = "SucursalNombre";
            this.txtSucursalNombre.Height = 0.14F;
            this.txtSucursalNombre.Left = 0.06F;
            this.txtSucursalNombre.Name = "txtSucursalNombre";
            this.txtSucursalNombre.Style = "font-size: 7pt; font-weight: normal; text-align: left";
            this.txtSucursalNombre.Text = null;
            this.txtSucursalNombre.Top = 0F;
            this.txtSucursalNombre.Width = 2.295F;
            // 
            // txtVDSinIVA
            // 
            this.txtVDSinIVA.DataField = "VentaDiariaSI";
            this.txtVDSinIVA.Height = 0.14F;
            this.txtVDSinIVA.Left = 2.375F;
            this.txtVDSinIVA.Name = "txtVDSinIVA";
            this.txtVDSinIVA.OutputFormat = resources.GetString("txtVDSinIVA.OutputFormat");
            this.txtVDSinIVA.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtVDSinIVA.SummaryGroup = "ghSucursal";
            this.txtVDSinIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVDSinIVA.Text = null;
            this.txtVDSinIVA.Top = 0F;
            this.txtVDSinIVA.Width = 0.948F;
            // 
            // txtVDPorIVA
            // 
            this.txtVDPorIVA.DataField = "PorcentajeVentaSI";
            this.txtVDPorIVA.Height = 0.14F;
            this.txtVDPorIVA.Left = 3.343F;
            this.txtVDPorIVA.Name = "txtVDPorIVA";
            this.txtVDPorIVA.OutputFormat = resources.GetString("txtVDPorIVA.OutputFormat");
            this.txtVDPorIVA.Style = "font-size: 7pt; font-weight: normal; text-align: center";
            this.txtVDPorIVA.SummaryGroup = "ghSucursal";
            this.txtVDPorIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVDPorIVA.Text = null;
            this.txtVDPorIVA.Top = 0F;
            this.txtVDPorIVA.Width = 0.698F;
            // 
            // txtVASinIVA
            // 
            this.txtVASinIVA.DataField = "VentaAcumuladaSI";
            this.txtVASinIVA.Height = 0.14F;
            this.txtVASinIVA.Left = 4.061F;
            this.txtVASinIVA.Name = "txtVASinIVA";
            this.txtVASinIVA.OutputFormat = resources.GetString("txtVASinIVA.OutputFormat");
            this.txtVASinIVA.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-justify: auto";
            this.txtVASinIVA.SummaryGroup = "ghSucursal";
            this.txtVASinIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVASinIVA.Text = null;
            this.txtVASinIVA.Top = 0F;
            this.txtVASinIVA.Width = 0.698F;
            // 
            // txtVAPorIVA
            // 
            this.txtVAPorIVA.DataField = "PorcentajeVentaAcumuladaSI";
            this.txtVAPorIVA.Height = 0.14F;
            this.txtVAPorIVA.Left = 4.779F;
            this.txtVAPorIVA.Name = "txtVAPorIVA";
            this.txtVAPorIVA.OutputFormat = resources.GetString("txtVAPorIVA.OutputFormat");
            this.txtVAPorIVA.Style = "font-size: 7pt; font-weight: normal; text-align: center";
            this.txtVAPorIVA.SummaryGroup = "ghSucursal";
            this.txtVAPorIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVAPorIVA.Text = null;
            this.txtVAPorIVA.Top = 0F;
            this.txtVAPorIVA.Width = 0.698F;
            // 
            // txtPresupuestoCantidad
            // 
            this.txtPresupuestoCantidad.DataField = "Presupuesto";
            this.txtPresupuestoCantidad.Height = 0.14F;
            this.txtPresupuestoCantidad.Left = 5.497F;
            this.txtPresupuestoCantidad.Name = "txtPresupuestoCantidad";
            this.txtPresupuestoCantidad.OutputFormat = resources.GetString("txtPresupuestoCantidad.OutputFormat");
            this.txtPresupuestoCantidad.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtPresupuestoCantidad.SummaryGroup = "ghSucursal";
            this.txtPresupuestoCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPresupuestoCantidad.Text = null;
            this.txtPresupuestoCantidad.Top = 0F;
            this.txtPresupuestoCantidad.Width = 0.698F;
            // 
            // txtPresupuestoDif
            // 
            this.txtPresupuestoDif.DataField = "Diferencia";
            this.txtPresupuestoDif.Height = 0.14F;
            this.txtPresupuestoDif.Left = 6.215F;
            this.txtPresupuestoDif.Name = "txtPresupuestoDif";
            this.txtPresupuestoDif.OutputFormat = resources.GetString("txtPresupuestoDif.OutputFormat");
            this.txtPresupuestoDif.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtPresupuestoDif.SummaryGroup = "ghSucursal";
            this.txtPresupuestoDif.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPresupuestoDif.Text = null;
            this.txtPresupuestoDif.Top = 0F;
            this.txtPresupuestoDif.Width = 0.6979999F;
            // 
            // textBox20
            // 
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 8.345F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left";
            this.textBox20.Text = "r";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.07299993F;
            // 
            // lineaSucursal
            // 
            this.lineaSucursal.Height = 0.008000001F;
            this.lineaSucursal.Left = 0.06F;
            this.lineaSucursal.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.lineaSucursal.LineWeight = 1F;
            this.lineaSucursal.Name = "lineaSucursal";
            this.lineaSucursal.Top = 0.132F;
            this.lineaSucursal.Width = 8.247F;
            this.lineaSucursal.X1 = 0.06F;
            this.lineaSucursal.X2 = 8.307F;
            this.lineaSucursal.Y1 = 0.132F;
            this.lineaSucursal.Y2 = 0.14F;
            // 
            // gfSucursal
            // 
            this.gfSucursal.Height = 0F;
            this.gfSucursal.Name = "gfSucursal";
            // 
            // ghGrupo
            // 
            this.ghGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtGrupoNombre,
            this.txtGrupoVDSinIVA,
            this.txtGrupoVDPorIVA,
            this.txtGrupoVASinIVA,
            this.txtGrupoVAPorIVA,
            this.textBox15});
            this.ghGrupo.DataField = "GrupoId";
            this.ghGrupo.Height = 0.14F;
            this.ghGrupo.Name = "ghGrupo";
            // 
            // txtGrupoNombre
            // 
            this.txtGrupoNombre.DataField = "GrupoNombre";
            this.txtGrupoNombre.Height = 0.14F;
            this.txtGrupoNombre.Left = 0.156F;
            this.txtGrupoNombre.Name = "txtGrupoNombre";
            this.txtGrupoNombre.Style = "font-size: 7pt; font-weight: normal; text-align: left";
            this.txtGrupoNombre.Text = null;
            this.txtGrupoNombre.Top = 0F;
            this.txtGrupoNombre.Width = 2.199F;
            // 
            // txtGrupoVDSinIVA
            // 
            this.txtGrupoVDSinIVA.DataField = "VentaDiariaSI";
            this.txtGrupoVDSinIVA.Height = 0.14F;
            this.txtGrupoVDSinIVA.Left = 2.375F;
            this.txtGrupoVDSinIVA.Name = "txtGrupoVDSinIVA";
            this.txtGrupoVDSinIVA.OutputFormat = resources.GetString("txtGrupoVDSinIVA.OutputFormat");
            this.txtGrupoVDSinIVA.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtGrupoVDSinIVA.SummaryGroup = "ghGrupo";
            this.txtGrupoVDSinIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtGrupoVDSinIVA.Text = null;
            this.txtGrupoVDSinIVA.Top = 0F;
            this.txtGrupoVDSinIVA.Width = 0.948F;
            // 
            // txtGrupoVDPorIVA
            // 
            this.txtGrupoVDPorIVA.DataField = "PorcentajeVentaSI";
            this.txtGrupoVDPorIVA.Height = 0.14F;
            this.txtGrupoVDPorIVA.Left = 3.343F;
            this.txtGrupoVDPorIVA.Name = "txtGrupoVDPorIVA";
            this.txtGrupoVDPorIVA.OutputFormat = resources.GetString("txtGrupoVDPorIVA.OutputFormat");
            this.txtGrupoVDPorIVA.Style = "font-size: 7pt; font-weight: normal; text-align: center";
            this.txtGrupoVDPorIVA.SummaryGroup = "ghGrupo";
            this.txtGrupoVDPorIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtGrupoVDPorIVA.Text = null;
            this.txtGrupoVDPorIVA.Top = 0F;
            this.txtGrupoVDPorIVA.Width = 0.698F;
            // 
            // txtGrupoVASinIVA
            // 
            this.txtGrupoVASinIVA.DataField = "VentaAcumuladaSI";
            this.txtGrupoVASinIVA.Height = 0.14F;
            this.txtGrupoVASinIVA.Left = 4.061F;
            this.txtGrupoVASinIVA.Name = "txtGrupoVASinIVA";
            this.txtGrupoVASinIVA.OutputFormat = resources.GetString("txtGrupoVASinIVA.OutputFormat");
            this.txtGrupoVASinIVA.Style = "font-size: 7pt; font-weight: normal; text-align: right";
            this.txtGrupoVASinIVA.SummaryGroup = "ghGrupo";
            this.txtGrupoVASinIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtGrupoVASinIVA.Text = null;
            this.txtGrupoVASinIVA.Top = 0F;
            this.txtGrupoVASinIVA.Width = 0.698F;
            // 
            // txtGrupoVAPorIVA
            // 
            this.txtGrupoVAPorIVA.DataField = "PorcentajeVentaAcumuladaSI";
            this.txtGrupoVAPorIVA.Height = 0.14F;
            this.txtGrupoVAPorIVA.Left = 4.779F;
            this.txtGrupoVAPorIVA.Name = "txtGrupoVAPorIVA";
            this.txtGrupoVAPorIVA.OutputFormat = resources.GetString("txtGrupoVAPorIVA.OutputFormat");
            this.txtGrupoVAPorIVA.Style = "font-size: 7pt; font-weight: normal; text-align: center";
            this.txtGrupoVAPorIVA.SummaryGroup = "ghGrupo";
            this.txtGrupoVAPorIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtGrupoVAPorIVA.Text = null;
            this.txtGrupoVAPorIVA.Top = 0F;
            this.txtGrupoVAPorIVA.Width = 0.698F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 5.497F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "color: White; font-size: 7pt; font-weight: normal; text-align: left";
            this.textBox15.Text = "r";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.07299993F;
            // 
            // gfGrupo
            // 
            this.gfGrupo.Height = 0F;
            this.gfGrupo.Name = "gfGrupo";
            // 
            // subrptAnalisisVentaDia2
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.449F;
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.ghSucursal);
            this.Sections.Add(this.ghGrupo);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfGrupo);
            this.Sections.Add(this.gfSucursal);
            this.Sections.Add(this.groupFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
                        "font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: itali" +
                        "c", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderVASI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderVDSI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPresupuestoAlDia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDiferenciaVsPresupuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVDSinIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVDPorIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVASinIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVAPorIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPresupuestoCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPresupuestoDif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVDSinIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVDPorIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVASinIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVAPorIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPresupuestoCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPresupuestoDif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupoNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupoVDSinIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupoVDPorIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupoVASinIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupoVAPorIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
