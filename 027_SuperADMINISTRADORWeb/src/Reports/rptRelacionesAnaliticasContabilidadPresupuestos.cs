/*
 * Lays out an ActiveReports page that lists accounts against budget, showing estimated, real and
 * variation amounts for the month and accumulated for each row, with grand totals in the report
 * footer. The constructor takes a company name, a parameter object and a title. It turns on
 * company and branch grouping only when Orden is 1, and it narrows the layout when
 * MostrarSoloSaldoActual is set. While rendering, the engine raises the Format events:
 * ghTitulos_Format hides some titles and sets fonts, the group header handlers add page breaks,
 * and detail_Format reads each row's hidden level and child-count fields to choose spacing, bold
 * face, page breaks and the level-1 rule line. detail_Format carries the previous row's level in
 * _nivelAnterior, so rows must be formatted in print order. The handlers cast DataSource to
 * List<RelacionAnaliticaContabilidad>, so any other source type throws when they run.
 */
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Reports;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace SuperADMINISTRADOR.Web.Reports
{
    public class rptRelacionesAnaliticasContabilidadPresupuestos : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// InitializeComponent must run first, because every later statement changes controls it
        /// creates.
        /// </summary>
        public rptRelacionesAnaliticasContabilidadPresupuestos(string nombreEmpresa, rptRelacionesAnaliticasUI parametros, string tituloReporte)
        {
            InitializeComponent();
            _nombreEmpresa = nombreEmpresa;
            _parametros = parametros;
            // Orden 1 selects the company/branch grouped layout; any other value prints one flat
            // list.
            _esEmpresaSucursal = parametros.Orden == 1;
            _tituloReporte = tituloReporte;
            _fontSize = _parametros.MostrarSoloSaldoActual ? 9 : 8;
            _primerCuentaMayor = false;

            ghEmpresa.Visible = _esEmpresaSucursal;
            gfEmpresa.Visible = _esEmpresaSucursal;
            // An empty DataField leaves the group with no field to break on, so the rows are not
            // split by company.
            ghEmpresa.DataField = (_esEmpresaSucursal) ? "EmpresaId" : "";
            ghSucursal.Visible = _esEmpresaSucursal;
            gfSucursal.Visible = _esEmpresaSucursal;
            ghSucursal.DataField = (_esEmpresaSucursal) ? "SucursalId" : "";
            // Starting at 3 means a first row of level 2 counts as a drop in level and gets the
            // extra top spacing, while a first row of level 3 does not.
            _nivelAnterior = 3;

            ghEncabezado.Visible = _parametros.MostrarSoloSaldoActual;
            gfEncabezado.Visible = _parametros.MostrarSoloSaldoActual;
            txtEncabezadoEmpresa.Value = _nombreEmpresa;
            txtEncabezadoTitulo.Value = tituloReporte;

            // In this mode the company and title header is narrowed to 5.359, the estimated title
            // and the SaldoActual column move left to 4.526, and the account key column shrinks to
            // 1.439 and shifts to 0.247.
            if (_parametros.MostrarSoloSaldoActual)
            {

                txtEncabezadoEmpresa.Width = 5.359f;
                txtEncabezadoTitulo.Width = 5.359f;

                txtTituloSaldoActual.Location = new PointF(4.526f, txtTituloSaldoActual.Location.Y);
                txtSaldoActual.Location = new PointF(4.526f, txtSaldoActual.Location.Y);

                txtCuentaContableClave.Size = new SizeF(1.439f, txtCuentaContableClave.Size.Height);
                txtCuentaContableClave.Location = new PointF(0.247f, txtCuentaContableClave.Location.Y);
                txtT01.Size = new SizeF(1.439f, txtT01.Size.Height);
                txtT01.Location = new PointF(0.247f, txtT01.Location.Y);
            }

        }

        #region ActiveReports Designer generated code
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader ghTitulos;
        private DataDynamics.ActiveReports.TextBox txtT01;
        private DataDynamics.ActiveReports.TextBox txtTituloSaldoAnterior;
        private DataDynamics.ActiveReports.TextBox txtTituloDebe;
        private DataDynamics.ActiveReports.TextBox txtTituloHaber;
        private DataDynamics.ActiveReports.TextBox txtTituloSaldoActual;
        private DataDynamics.ActiveReports.TextBox txtT02;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.GroupFooter gfTitulos;
        private DataDynamics.ActiveReports.GroupHeader ghEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresaNombre;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.GroupFooter gfEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresaDSaldoAnterior;
        private DataDynamics.ActiveReports.TextBox txtEmpresaDebe;
        private DataDynamics.ActiveReports.TextBox txtEmpresaHaber;
        private DataDynamics.ActiveReports.TextBox txtEmpresaDSaldoActual;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.GroupHeader ghSucursal;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox txtSucursalNombre;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.GroupFooter gfSucursal;
        private DataDynamics.ActiveReports.TextBox txtSucursalDSaldoAnterior;
        private DataDynamics.ActiveReports.TextBox txtSucursalDebe;
        private DataDynamics.ActiveReports.TextBox txtSucursalHaber;
        private DataDynamics.ActiveReports.TextBox txtSucursalDSaldoActual;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox txtTOTALDSaldoAnterior;
        private DataDynamics.ActiveReports.TextBox txtTOTALDebe;
        private DataDynamics.ActiveReports.TextBox txtTOTALHaber;
        private DataDynamics.ActiveReports.TextBox txtTOTALDSaldoActual;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox txtTOTALASaldoAnterior;
        private DataDynamics.ActiveReports.TextBox txtTOTALASaldoActual;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox txtEmpresaASaldoAnterior;
        private DataDynamics.ActiveReports.TextBox txtEmpresaASaldoActual;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox txtSucursalASaldoAnterior;
        private DataDynamics.ActiveReports.TextBox txtSucursalASaldoActual;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private string _nombreEmpresa;
        private string _tituloReporte;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox txtEmpresaId;
        private DataDynamics.ActiveReports.TextBox txtSucursalId;
        private rptRelacionesAnaliticasUI _parametros;
        private DataDynamics.ActiveReports.TextBox _cajaSaldoAnteriorValue;
        private DataDynamics.ActiveReports.TextBox _cajaDebeValue;
        private DataDynamics.ActiveReports.TextBox _cajaHaberValue;
        private DataDynamics.ActiveReports.TextBox _cajaSaldoActualValue;
        /// <summary>
        /// Bound but hidden; detail_Format reads it to bold rows that have child accounts.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCuentaContableNumeroHijos;
        private DataDynamics.ActiveReports.GroupHeader ghEncabezado;
        private DataDynamics.ActiveReports.TextBox txtEncabezadoEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEncabezadoTitulo;
        private DataDynamics.ActiveReports.GroupFooter gfEncabezado;
        private bool _esEmpresaSucursal;
        /// <summary>
        /// Bound but hidden; detail_Format converts it to a bool.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtEsTotales;
        private DataDynamics.ActiveReports.Line lnTotales1;
        private DataDynamics.ActiveReports.Line lnTotales2;
        private DataDynamics.ActiveReports.TextBox txtSaldoActual;
        private DataDynamics.ActiveReports.TextBox txtEstimadoMes;
        private DataDynamics.ActiveReports.TextBox txtEstimadoAcumulado;
        private DataDynamics.ActiveReports.TextBox txtRealMes;
        private DataDynamics.ActiveReports.TextBox txtVariacionMes;
        private DataDynamics.ActiveReports.TextBox txtVariacionAcumulado;
        private DataDynamics.ActiveReports.Line lnNivel1;
        /// <summary>
        /// Level of the previously formatted detail row, compared with the current level to decide
        /// the extra spacing.
        /// </summary>
        private int _nivelAnterior;
        /// <summary>
        /// Point size applied by the Format handlers: 9 when only the current balance is shown, 8
        /// otherwise.
        /// </summary>
        private float _fontSize;
        /// <summary>
        /// Set to false in the constructor.
        /// </summary>
        private bool _primerCuentaMayor;
        private DataDynamics.ActiveReports.TextBox tstSaldoAnterior;
        private DataDynamics.ActiveReports.TextBox tstDebe;
        private DataDynamics.ActiveReports.TextBox tstHaber;
        private DataDynamics.ActiveReports.TextBox txtEspacio2;
        /// <summary>
        /// Bound but hidden; supplies the account level that drives page breaks, spacing and the
        /// rule line.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox cajaCuentaContableNivel;
        private DataDynamics.ActiveReports.TextBox txtCuentaContableNombre;
        private DataDynamics.ActiveReports.TextBox txtCuentaContableClave;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox8;

        #region ActiveReport Designer generated code

        /// <summary>
        /// Releases nothing of its own and defers to the base report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every section and control, binds data fields, wires the Format handlers and adds
        /// the sections in nesting order, from report header through the group headers, detail,
        /// group footers and report footer.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptRelacionesAnaliticasContabilidadPresupuestos));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaContableNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaContableClave = new DataDynamics.ActiveReports.TextBox();
            this.tstSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.tstDebe = new DataDynamics.ActiveReports.TextBox();
            this.tstHaber = new DataDynamics.ActiveReports.TextBox();
            this.txtEspacio2 = new DataDynamics.ActiveReports.TextBox();
            this.cajaCuentaContableNivel = new DataDynamics.ActiveReports.TextBox();
            this._cajaSaldoAnteriorValue = new DataDynamics.ActiveReports.TextBox();
            this._cajaDebeValue = new DataDynamics.ActiveReports.TextBox();
            this._cajaHaberValue = new DataDynamics.ActiveReports.TextBox();
            this._cajaSaldoActualValue = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaContableNumeroHijos = new DataDynamics.ActiveReports.TextBox();
            this.txtEsTotales = new DataDynamics.ActiveReports.TextBox();
            this.lnTotales1 = new DataDynamics.ActiveReports.Line();
            this.lnTotales2 = new DataDynamics.ActiveReports.Line();
            this.lnNivel1 = new DataDynamics.ActiveReports.Line();
            this.txtEstimadoMes = new DataDynamics.ActiveReports.TextBox();
            this.txtEstimadoAcumulado = new DataDynamics.ActiveReports.TextBox();
            this.txtRealMes = new DataDynamics.ActiveReports.TextBox();
            this.txtVariacionMes = new DataDynamics.ActiveReports.TextBox();
            this.txtVariacionAcumulado = new DataDynamics.ActiveReports.TextBox();
            this.ghTitulos = new DataDynamics.ActiveReports.GroupHeader();
            this.txtTituloSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.txtT01 = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloHaber = new DataDynamics.ActiveReports.TextBox();
            this.txtT02 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.gfTitulos = new DataDynamics.ActiveReports.GroupFooter();
            this.ghEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaId = new DataDynamics.ActiveReports.TextBox();
            this.gfEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.txtEmpresaDSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaHaber = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaDSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaASaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaASaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.ghSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalId = new DataDynamics.ActiveReports.TextBox();
            this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.txtSucursalDSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalHaber = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalDSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalASaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalASaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.txtTOTALDSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtTOTALDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtTOTALHaber = new DataDynamics.ActiveReports.TextBox();
            this.txtTOTALDSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtTOTALASaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtTOTALASaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.ghEncabezado = new DataDynamics.ActiveReports.GroupHeader();
            this.txtEncabezadoEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEncabezadoTitulo = new DataDynamics.ActiveReports.TextBox();
            this.gfEncabezado = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tstSaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tstDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tstHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEspacio2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cajaCuentaContableNivel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaSaldoAnteriorValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaDebeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaHaberValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaSaldoActualValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNumeroHijos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsTotales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEstimadoMes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEstimadoAcumulado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRealMes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVariacionMes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVariacionAcumulado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloSaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaDSaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaDSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaASaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaASaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalDSaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalDSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalASaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalASaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALDSaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALDSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALASaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALASaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncabezadoEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncabezadoTitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSaldoActual,
            this.txtCuentaContableNombre,
            this.txtCuentaContableClave,
            this.tstSaldoAnterior,
            this.tstDebe,
            this.tstHaber,
            this.txtEspacio2,
            this.cajaCuentaContableNivel,
            this._cajaSaldoAnteriorValue,
            this._cajaDebeValue,
            this._cajaHaberValue,
            this._cajaSaldoActualValue,
            this.txtCuentaContableNumeroHijos,
            this.txtEsTotales,
            this.lnTotales1,
            this.lnTotales2,
            this.lnNivel1,
            this.txtEstimadoMes,
            this.txtEstimadoAcumulado,
            this.txtRealMes,
            this.txtVariacionMes,
            this.txtVariacionAcumulado});
            this.detail.Height = 0.57F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtSaldoActual
            // 
            this.txtSaldoActual.DataField = "SaldoActual";
            this.txtSaldoActual.Height = 0.16F;
            this.txtSaldoActual.Left = 8.891001F;
            this.txtSaldoActual.Name = "txtSaldoActual";
            this.txtSaldoActual.OutputFormat = resources.GetString("txtSaldoActual.OutputFormat");
            this.txtSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none";
            this.txtSaldoActual.Text = null;
            this.txtSaldoActual.Top = 0.04F;
            this.txtSaldoActual.Width = 0.8530007F;
            // 
            // txtCuentaContableNombre
            // 
            this.txtCuentaContableNombre.CanGrow = false;
            this.txtCuentaContableNombre.CanShrink = true;
            this.txtCuentaContableNombre.DataField = "CuentaContableNombre";
            this.txtCuentaContableNombre.Height = 0.16F;
            this.txtCuentaContableNombre.Left = 1.737F;
            this.txtCuentaContableNombre.Name = "txtCuentaContableNombre";
            this.txtCuentaContableNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: none";
            this.txtCuentaContableNombre.Text = "GARCIA MENDEZ LAURA ELENA";
            this.txtCuentaContableNombre.Top = 0.04F;
            this.txtCuentaContableNombre.Width = 2.706F;
            // 
            // txtCuentaContableClave
            // 
            this.txtCuentaContableClave.DataField = "CuentaContableClave";
            this.txtCuentaContableClave.Height = 0.16F;
            this.txtCuentaContableClave.Left = 0.112F;
            this.txtCuentaContableClave.Name = "txtCuentaContableClave";
            this.txtCuentaContableClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: none";
            this.txtCuentaContableClave.Text = "9999 99999 99999 99999";
            this.txtCuentaContableClave.Top = 0.04F;
            this.txtCuentaContableClave.Width = 1.558F;
            // 
            // tstSaldoAnterior
            // 
            this.tstSaldoAnterior.Height = 0.16F;
            this.tstSaldoAnterior.Left = 4.526F;
            this.tstSaldoAnterior.Name = "tstSaldoAnterior";
            this.tstSaldoAnterior.OutputFormat = resources.GetString("tstSaldoAnterior.OutputFormat");
            this.tstSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none";
            this.tstSaldoAnterior.Text = "999,999,999";
            this.tstSaldoAnterior.Top = 1.287F;
            this.tstSaldoAnterior.Width = 0.853F;
            // 
            // tstDebe
            // 
            this.tstDebe.Height = 0.16F;
            this.tstDebe.Left = 5.399001F;
            this.tstDebe.Name = "tstDebe";
            this.tstDebe.OutputFormat = resources.GetString("tstDebe.OutputFormat");
            this.tstDebe.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none";
            this.tstDebe.Text = "999,999,999";
            this.tstDebe.Top = 1.287F;
            this.tstDebe.Width = 0.8530007F;
            // 
            // tstHaber
            // 
            this.tstHaber.Height = 0.16F;
            this.tstHaber.Left = 6.272F;
            this.tstHaber.Name = "tstHaber";
            this.tstHaber.OutputFormat = resources.GetString("tstHaber.OutputFormat");
            this.tstHaber.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none";
            this.tstHaber.Text = "999,999,999";
            this.tstHaber.Top = 1.287F;
            this.tstHaber.Width = 0.8530007F;
            // 
            // txtEspacio2
            // 
            this.txtEspacio2.Height = 0.16F;
            this.txtEspacio2.Left = 10.637F;
            this.txtEspacio2.Name = "txtEspacio2";
            this.txtEspacio2.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; text-decoration: none";
            this.txtEspacio2.Text = "r";
            this.txtEspacio2.Top = 0.04F;
            this.txtEspacio2.Width = 0.07200035F;
            // 
            // cajaCuentaContableNivel
            // 
            this.cajaCuentaContableNivel.DataField = "CuentaContableNivel";
            this.cajaCuentaContableNivel.Height = 0.14F;
            this.cajaCuentaContableNivel.Left = 0.02F;
            this.cajaCuentaContableNivel.Name = "cajaCuentaContableNivel";
            this.cajaCuentaContableNivel.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-" +
    "decoration: none";
            this.cajaCuentaContableNivel.Text = null;
            this.cajaCuentaContableNivel.Top = 0.859F;
            this.cajaCuentaContableNivel.Visible = false;
            this.cajaCuentaContableNivel.Width = 0.676F;
            // 
            // _cajaSaldoAnteriorValue
            // 
            this._cajaSaldoAnteriorValue.DataField = "SaldoAnterior";
            this._cajaSaldoAnteriorValue.Height = 0.14F;
            this._cajaSaldoAnteriorValue.Left = 4.526F;
            this._cajaSaldoAnteriorValue.Name = "_cajaSaldoAnteriorValue";
            this._cajaSaldoAnteriorValue.OutputFormat = resources.GetString("_cajaSaldoAnteriorValue.OutputFormat");
            this._cajaSaldoAnteriorValue.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
    "-decoration: none";
            this._cajaSaldoAnteriorValue.Text = null;
            this._cajaSaldoAnteriorValue.Top = 1.063F;
            this._cajaSaldoAnteriorValue.Visible = false;
            this._cajaSaldoAnteriorValue.Width = 0.853F;
            // 
            // _cajaDebeValue
            // 
            this._cajaDebeValue.DataField = "Debe";
            this._cajaDebeValue.Height = 0.14F;
            this._cajaDebeValue.Left = 5.399F;
            this._cajaDebeValue.Name = "_cajaDebeValue";
            this._cajaDebeValue.OutputFormat = resources.GetString("_cajaDebeValue.OutputFormat");
            this._cajaDebeValue.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
    "-decoration: none";
            this._cajaDebeValue.Text = null;
            this._cajaDebeValue.Top = 1.063F;
            this._cajaDebeValue.Visible = false;
            this._cajaDebeValue.Width = 0.8530007F;
            // 
            // _cajaHaberValue
            // 
            this._cajaHaberValue.DataField = "Haber";
            this._cajaHaberValue.Height = 0.14F;
            this._cajaHaberValue.Left = 6.272F;
            this._cajaHaberValue.Name = "_cajaHaberValue";
            this._cajaHaberValue.OutputFormat = resources.GetString("_cajaHaberValue.OutputFormat");
            this._cajaHaberValue.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
    "-decoration: none";
            this._cajaHaberValue.Text = null;
            this._cajaHaberValue.Top = 1.063F;
            this._cajaHaberValue.Visible = false;
            this._cajaHaberValue.Width = 0.8530007F;
            // 
            // _cajaSaldoActualValue
            // 
            this._cajaSaldoActualValue.DataField = "SaldoActual";
            this._cajaSaldoActualValue.Height = 0.14F;
            this._cajaSaldoActualValue.Left = 7.145F;
            this._cajaSaldoActualValue.Name = "_cajaSaldoActualValue";
            this._cajaSaldoActualValue.OutputFormat = resources.GetString("_cajaSaldoActualValue.OutputFormat");
            this._cajaSaldoActualValue.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
    "-decoration: none";
            this._cajaSaldoActualValue.Text = null;
            this._cajaSaldoActualValue.Top = 1.063F;
            this._cajaSaldoActualValue.Visible = false;
            this._cajaSaldoActualValue.Width = 0.8530007F;
            // 
            // txtCuentaContableNumeroHijos
            // 
            this.txtCuentaContableNumeroHijos.DataField = "CuentaContableNumeroHijos";
            this.txtCuentaContableNumeroHijos.Height = 0.14F;
            this.txtCuentaContableNumeroHijos.Left = 0.02F;
            this.txtCuentaContableNumeroHijos.Name = "txtCuentaContableNumeroHijos";
            this.txtCuentaContableNumeroHijos.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-" +
    "decoration: none";
            this.txtCuentaContableNumeroHijos.Text = null;
            this.txtCuentaContableNumeroHijos.Top = 1.0615F;
            this.txtCuentaContableNumeroHijos.Visible = false;
            this.txtCuentaContableNumeroHijos.Width = 0.676F;
            // 
            // txtEsTotales
            // 
            this.txtEsTotales.DataField = "EsTotales";
            this.txtEsTotales.Height = 0.14F;
            this.txtEsTotales.Left = 3.632F;
            this.txtEsTotales.Name = "txtEsTotales";
            this.txtEsTotales.OutputFormat = resources.GetString("txtEsTotales.OutputFormat");
            this.txtEsTotales.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
    "-decoration: none";
            this.txtEsTotales.Text = null;
            this.txtEsTotales.Top = 1.063F;
            this.txtEsTotales.Visible = false;
            this.txtEsTotales.Width = 0.853F;
            // 
            // lnTotales1
            // 
            this.lnTotales1.Height = 0F;
            this.lnTotales1.Left = 4.526F;
            this.lnTotales1.LineWeight = 1F;
            this.lnTotales1.Name = "lnTotales1";
            this.lnTotales1.Top = 1.287F;
            this.lnTotales1.Width = 0.8530011F;
            this.lnTotales1.X1 = 4.526F;
            this.lnTotales1.X2 = 5.379001F;
            this.lnTotales1.Y1 = 1.287F;
            this.lnTotales1.Y2 = 1.287F;
            // 
            // lnTotales2
            // 
            this.lnTotales2.Height = 0F;
            this.lnTotales2.Left = 4.526F;
            this.lnTotales2.LineWeight = 2F;
            this.lnTotales2.Name = "lnTotales2";
            this.lnTotales2.Top = 1.447F;
            this.lnTotales2.Visible = false;
            this.lnTotales2.Width = 0.8530021F;
            this.lnTotales2.X1 = 4.526F;
            this.lnTotales2.X2 = 5.379002F;
            this.lnTotales2.Y1 = 1.447F;
            this.lnTotales2.Y2 = 1.447F;
            // 
            // lnNivel1
            // 
            this.lnNivel1.Height = 0F;
            this.lnNivel1.Left = 0.02F;
            this.lnNivel1.LineWeight = 1F;
            this.lnNivel1.Name = "lnNivel1";
            this.lnNivel1.Top = 0.22F;
            this.lnNivel1.Visible = false;
            this.lnNivel1.Width = 10.597F;
            this.lnNivel1.X1 = 0.02F;
            this.lnNivel1.X2 = 10.617F;
            this.lnNivel1.Y1 = 0.22F;
            this.lnNivel1.Y2 = 0.22F;
            // 
            // txtEstimadoMes
            // 
            this.txtEstimadoMes.DataField = "Presupuesto";
            this.txtEstimadoMes.Height = 0.16F;
            this.txtEstimadoMes.Left = 4.526F;
            this.txtEstimadoMes.Name = "txtEstimadoMes";
            this.txtEstimadoMes.OutputFormat = resources.GetString("txtEstimadoMes.OutputFormat");
            this.txtEstimadoMes.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none";
            this.txtEstimadoMes.Text = null;
            this.txtEstimadoMes.Top = 0.04F;
            this.txtEstimadoMes.Width = 0.8530007F;
            // 
            // txtEstimadoAcumulado
            // 
            this.txtEstimadoAcumulado.DataField = "PresupuestoAcumulado";
            this.txtEstimadoAcumulado.Height = 0.16F;
            this.txtEstimadoAcumulado.Left = 8.018001F;
            this.txtEstimadoAcumulado.Name = "txtEstimadoAcumulado";
            this.txtEstimadoAcumulado.OutputFormat = resources.GetString("txtEstimadoAcumulado.OutputFormat");
            this.txtEstimadoAcumulado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none";
            this.txtEstimadoAcumulado.Text = null;
            this.txtEstimadoAcumulado.Top = 0.03999999F;
            this.txtEstimadoAcumulado.Width = 0.8530007F;
            // 
            // txtRealMes
            // 
            this.txtRealMes.DataField = "SaldoMes";
            this.txtRealMes.Height = 0.16F;
            this.txtRealMes.Left = 5.399F;
            this.txtRealMes.Name = "txtRealMes";
            this.txtRealMes.OutputFormat = resources.GetString("txtRealMes.OutputFormat");
            this.txtRealMes.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none";
            this.txtRealMes.Text = null;
            this.txtRealMes.Top = 0.04F;
            this.txtRealMes.Width = 0.8530007F;
            // 
            // txtVariacionMes
            // 
            this.txtVariacionMes.DataField = "VariacionPresupuestoMes";
            this.txtVariacionMes.Height = 0.16F;
            this.txtVariacionMes.Left = 6.272F;
            this.txtVariacionMes.Name = "txtVariacionMes";
            this.txtVariacionMes.OutputFormat = resources.GetString("txtVariacionMes.OutputFormat");
            this.txtVariacionMes.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none";
            this.txtVariacionMes.Text = null;
            this.txtVariacionMes.Top = 0.04000001F;
            this.txtVariacionMes.Width = 0.8530007F;
            // 
            // txtVariacionAcumulado
            // 
            this.txtVariacionAcumulado.DataField = "VariacionPresupuestoAcumulado";
            this.txtVariacionAcumulado.Height = 0.16F;
            this.txtVariacionAcumulado.Left = 9.764001F;
            this.txtVariacionAcumulado.Name = "txtVariacionAcumulado";
            this.txtVariacionAcumulado.OutputFormat = resources.GetString("txtVariacionAcumulado.OutputFormat");
            this.txtVariacionAcumulado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none";
            this.txtVariacionAcumulado.Text = null;
            this.txtVariacionAcumulado.Top = 0.04000001F;
            this.txtVariacionAcumulado.Width = 0.8530007F;
            // 
            // ghTitulos
            // 
            this.ghTitulos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTituloSaldoActual,
            this.txtT01,
            this.txtTituloSaldoAnterior,
            this.txtTituloDebe,
            this.txtTituloHaber,
            this.txtT02,
            this.textBox10,
            this.textBox6,
            this.textBox8});
            this.ghTitulos.Height = 0.2158333F;
            this.ghTitulos.Name = "ghTitulos";
            this.ghTitulos.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            this.ghTitulos.Format += new System.EventHandler(this.ghTitulos_Format);
            // 
            // txtTituloSaldoActual
            // 
            this.txtTituloSaldoActual.Height = 0.14F;
            this.txtTituloSaldoActual.Left = 8.018001F;
            this.txtTituloSaldoActual.Name = "txtTituloSaldoActual";
            this.txtTituloSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none";
            this.txtTituloSaldoActual.Text = "Estimado";
            this.txtTituloSaldoActual.Top = 0.02F;
            this.txtTituloSaldoActual.Width = 0.8529992F;
            // 
            // txtT01
            // 
            this.txtT01.Height = 0.14F;
            this.txtT01.Left = 0.02F;
            this.txtT01.Name = "txtT01";
            this.txtT01.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none";
            this.txtT01.Text = "Cuenta";
            this.txtT01.Top = 0.02F;
            this.txtT01.Width = 1.65F;
            // 
            // txtTituloSaldoAnterior
            // 
            this.txtTituloSaldoAnterior.Height = 0.14F;
            this.txtTituloSaldoAnterior.Left = 4.526F;
            this.txtTituloSaldoAnterior.Name = "txtTituloSaldoAnterior";
            this.txtTituloSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtTituloSaldoAnterior.Text = "Estimado";
            this.txtTituloSaldoAnterior.Top = 0.02F;
            this.txtTituloSaldoAnterior.Width = 0.8530007F;
            // 
            // txtTituloDebe
            // 
            this.txtTituloDebe.Height = 0.14F;
            this.txtTituloDebe.Left = 5.399002F;
            this.txtTituloDebe.Name = "txtTituloDebe";
            this.txtTituloDebe.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtTituloDebe.Text = "Real";
            this.txtTituloDebe.Top = 0.02F;
            this.txtTituloDebe.Width = 0.853F;
            // 
            // txtTituloHaber
            // 
            this.txtTituloHaber.Height = 0.14F;
            this.txtTituloHaber.Left = 6.272F;
            this.txtTituloHaber.Name = "txtTituloHaber";
            this.txtTituloHaber.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtTituloHaber.Text = "Variación";
            this.txtTituloHaber.Top = 0.02F;
            this.txtTituloHaber.Width = 0.853F;
            // 
            // txtT02
            // 
            this.txtT02.Height = 0.14F;
            this.txtT02.Left = 1.737F;
            this.txtT02.Name = "txtT02";
            this.txtT02.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none";
            this.txtT02.Text = "C A T Á L O G O";
            this.txtT02.Top = 0.02F;
            this.txtT02.Width = 2.706F;
            // 
            // textBox10
            // 
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 10.637F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; text-decoration: none";
            this.textBox10.Text = "r";
            this.textBox10.Top = 0.02F;
            this.textBox10.Width = 0.07200035F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 8.891001F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none";
            this.textBox6.Text = "Real";
            this.textBox6.Top = 0.02F;
            this.textBox6.Width = 0.8529993F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 9.764001F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none";
            this.textBox8.Text = "Variación";
            this.textBox8.Top = 0.02F;
            this.textBox8.Width = 0.8529993F;
            // 
            // gfTitulos
            // 
            this.gfTitulos.Height = 0F;
            this.gfTitulos.Name = "gfTitulos";
            // 
            // ghEmpresa
            // 
            this.ghEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.txtEmpresaNombre,
            this.textBox12,
            this.txtEmpresaId});
            this.ghEmpresa.DataField = "EmpresaId";
            this.ghEmpresa.Height = 0.18F;
            this.ghEmpresa.Name = "ghEmpresa";
            this.ghEmpresa.Format += new System.EventHandler(this.ghEmpresa_Format);
            // 
            // textBox1
            // 
            this.textBox1.DataField = "EmpresaClave";
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0.02000001F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: none";
            this.textBox1.Text = "999";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.26F;
            // 
            // txtEmpresaNombre
            // 
            this.txtEmpresaNombre.DataField = "EmpresaNombre";
            this.txtEmpresaNombre.Height = 0.14F;
            this.txtEmpresaNombre.Left = 0.3F;
            this.txtEmpresaNombre.Name = "txtEmpresaNombre";
            this.txtEmpresaNombre.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-de" +
    "coration: none";
            this.txtEmpresaNombre.Text = null;
            this.txtEmpresaNombre.Top = 0F;
            this.txtEmpresaNombre.Width = 7.698F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 8.018F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; text-decoration: none";
            this.textBox12.Text = "r";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.07200035F;
            // 
            // txtEmpresaId
            // 
            this.txtEmpresaId.DataField = "EmpresaId";
            this.txtEmpresaId.Height = 0.14F;
            this.txtEmpresaId.Left = 0.02F;
            this.txtEmpresaId.Name = "txtEmpresaId";
            this.txtEmpresaId.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-" +
    "decoration: none";
            this.txtEmpresaId.Text = null;
            this.txtEmpresaId.Top = 1.271F;
            this.txtEmpresaId.Width = 0.207F;
            // 
            // gfEmpresa
            // 
            this.gfEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpresaDSaldoAnterior,
            this.txtEmpresaDebe,
            this.txtEmpresaHaber,
            this.txtEmpresaDSaldoActual,
            this.textBox28,
            this.txtEmpresaASaldoAnterior,
            this.txtEmpresaASaldoActual,
            this.textBox31,
            this.textBox33});
            this.gfEmpresa.Height = 0.5F;
            this.gfEmpresa.Name = "gfEmpresa";
            this.gfEmpresa.Visible = false;
            this.gfEmpresa.Format += new System.EventHandler(this.gfEmpresa_Format);
            // 
            // txtEmpresaDSaldoAnterior
            // 
            this.txtEmpresaDSaldoAnterior.Height = 0.14F;
            this.txtEmpresaDSaldoAnterior.Left = 4.526F;
            this.txtEmpresaDSaldoAnterior.Name = "txtEmpresaDSaldoAnterior";
            this.txtEmpresaDSaldoAnterior.OutputFormat = resources.GetString("txtEmpresaDSaldoAnterior.OutputFormat");
            this.txtEmpresaDSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtEmpresaDSaldoAnterior.Text = null;
            this.txtEmpresaDSaldoAnterior.Top = 0.15F;
            this.txtEmpresaDSaldoAnterior.Width = 0.853F;
            // 
            // txtEmpresaDebe
            // 
            this.txtEmpresaDebe.Height = 0.14F;
            this.txtEmpresaDebe.Left = 5.399001F;
            this.txtEmpresaDebe.Name = "txtEmpresaDebe";
            this.txtEmpresaDebe.OutputFormat = resources.GetString("txtEmpresaDebe.OutputFormat");
            this.txtEmpresaDebe.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtEmpresaDebe.Text = null;
            this.txtEmpresaDebe.Top = 0.15F;
            this.txtEmpresaDebe.Width = 0.8530007F;
            // 
            // txtEmpresaHaber
            // 
            this.txtEmpresaHaber.Height = 0.14F;
            this.txtEmpresaHaber.Left = 6.272F;
            this.txtEmpresaHaber.Name = "txtEmpresaHaber";
            this.txtEmpresaHaber.OutputFormat = resources.GetString("txtEmpresaHaber.OutputFormat");
            this.txtEmpresaHaber.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtEmpresaHaber.Text = null;
            this.txtEmpresaHaber.Top = 0.15F;
            this.txtEmpresaHaber.Width = 0.8530007F;
            // 
            // txtEmpresaDSaldoActual
            // 
            this.txtEmpresaDSaldoActual.Height = 0.14F;
            this.txtEmpresaDSaldoActual.Left = 7.145F;
            this.txtEmpresaDSaldoActual.Name = "txtEmpresaDSaldoActual";
            this.txtEmpresaDSaldoActual.OutputFormat = resources.GetString("txtEmpresaDSaldoActual.OutputFormat");
            this.txtEmpresaDSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtEmpresaDSaldoActual.Text = null;
            this.txtEmpresaDSaldoActual.Top = 0.15F;
            this.txtEmpresaDSaldoActual.Width = 0.8530007F;
            // 
            // textBox28
            // 
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 8.018F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; text-decoration: none";
            this.textBox28.Text = "r";
            this.textBox28.Top = 0.15F;
            this.textBox28.Width = 0.07200035F;
            // 
            // txtEmpresaASaldoAnterior
            // 
            this.txtEmpresaASaldoAnterior.Height = 0.14F;
            this.txtEmpresaASaldoAnterior.Left = 4.526F;
            this.txtEmpresaASaldoAnterior.Name = "txtEmpresaASaldoAnterior";
            this.txtEmpresaASaldoAnterior.OutputFormat = resources.GetString("txtEmpresaASaldoAnterior.OutputFormat");
            this.txtEmpresaASaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtEmpresaASaldoAnterior.Text = null;
            this.txtEmpresaASaldoAnterior.Top = 0.31F;
            this.txtEmpresaASaldoAnterior.Width = 0.853F;
            // 
            // txtEmpresaASaldoActual
            // 
            this.txtEmpresaASaldoActual.Height = 0.14F;
            this.txtEmpresaASaldoActual.Left = 7.145F;
            this.txtEmpresaASaldoActual.Name = "txtEmpresaASaldoActual";
            this.txtEmpresaASaldoActual.OutputFormat = resources.GetString("txtEmpresaASaldoActual.OutputFormat");
            this.txtEmpresaASaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtEmpresaASaldoActual.Text = null;
            this.txtEmpresaASaldoActual.Top = 0.31F;
            this.txtEmpresaASaldoActual.Width = 0.8530007F;
            // 
            // textBox31
            // 
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 8.018F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; text-decoration: none";
            this.textBox31.Text = "r";
            this.textBox31.Top = 0.31F;
            this.textBox31.Width = 0.07200035F;
            // 
            // textBox33
            // 
            this.textBox33.DataField = "= \"Total Empresa \" + EmpresaNombre + \":\"";
            this.textBox33.Height = 0.14F;
            this.textBox33.Left = 0.02F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none";
            this.textBox33.Text = null;
            this.textBox33.Top = 0.15F;
            this.textBox33.Width = 4.465F;
            // 
            // ghSucursal
            // 
            this.ghSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox11,
            this.txtSucursalNombre,
            this.textBox13,
            this.textBox27,
            this.txtSucursalId});
            this.ghSucursal.DataField = "SucursalId";
            this.ghSucursal.Height = 0.18F;
            this.ghSucursal.Name = "ghSucursal";
            this.ghSucursal.Format += new System.EventHandler(this.ghSucursal_Format);
            // 
            // textBox11
            // 
            this.textBox11.DataField = "EmpresaClave";
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 0.02000004F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-" +
    "decoration: none";
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.26F;
            // 
            // txtSucursalNombre
            // 
            this.txtSucursalNombre.DataField = "SucursalNombre";
            this.txtSucursalNombre.Height = 0.14F;
            this.txtSucursalNombre.Left = 0.599F;
            this.txtSucursalNombre.Name = "txtSucursalNombre";
            this.txtSucursalNombre.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: none";
            this.txtSucursalNombre.Text = null;
            this.txtSucursalNombre.Top = 0F;
            this.txtSucursalNombre.Width = 7.399F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "SucursalClave";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 0.3F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text" +
    "-decoration: none";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.26F;
            // 
            // textBox27
            // 
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 8.018F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; text-decoration: none";
            this.textBox27.Text = "r";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.07200035F;
            // 
            // txtSucursalId
            // 
            this.txtSucursalId.DataField = "SucursalId";
            this.txtSucursalId.Height = 0.14F;
            this.txtSucursalId.Left = 0.247F;
            this.txtSucursalId.Name = "txtSucursalId";
            this.txtSucursalId.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-" +
    "decoration: none";
            this.txtSucursalId.Text = null;
            this.txtSucursalId.Top = 1.51F;
            this.txtSucursalId.Width = 0.207F;
            // 
            // gfSucursal
            // 
            this.gfSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSucursalDSaldoAnterior,
            this.txtSucursalDebe,
            this.txtSucursalHaber,
            this.txtSucursalDSaldoActual,
            this.textBox18,
            this.txtSucursalASaldoAnterior,
            this.txtSucursalASaldoActual,
            this.textBox22,
            this.textBox32});
            this.gfSucursal.Height = 0.5F;
            this.gfSucursal.Name = "gfSucursal";
            this.gfSucursal.Visible = false;
            this.gfSucursal.Format += new System.EventHandler(this.gfSucursal_Format);
            // 
            // txtSucursalDSaldoAnterior
            // 
            this.txtSucursalDSaldoAnterior.Height = 0.14F;
            this.txtSucursalDSaldoAnterior.Left = 4.526F;
            this.txtSucursalDSaldoAnterior.Name = "txtSucursalDSaldoAnterior";
            this.txtSucursalDSaldoAnterior.OutputFormat = resources.GetString("txtSucursalDSaldoAnterior.OutputFormat");
            this.txtSucursalDSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtSucursalDSaldoAnterior.Text = null;
            this.txtSucursalDSaldoAnterior.Top = 0.15F;
            this.txtSucursalDSaldoAnterior.Width = 0.853F;
            // 
            // txtSucursalDebe
            // 
            this.txtSucursalDebe.Height = 0.14F;
            this.txtSucursalDebe.Left = 5.399F;
            this.txtSucursalDebe.Name = "txtSucursalDebe";
            this.txtSucursalDebe.OutputFormat = resources.GetString("txtSucursalDebe.OutputFormat");
            this.txtSucursalDebe.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtSucursalDebe.Text = null;
            this.txtSucursalDebe.Top = 0.15F;
            this.txtSucursalDebe.Width = 0.8530007F;
            // 
            // txtSucursalHaber
            // 
            this.txtSucursalHaber.Height = 0.14F;
            this.txtSucursalHaber.Left = 6.272F;
            this.txtSucursalHaber.Name = "txtSucursalHaber";
            this.txtSucursalHaber.OutputFormat = resources.GetString("txtSucursalHaber.OutputFormat");
            this.txtSucursalHaber.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtSucursalHaber.Text = null;
            this.txtSucursalHaber.Top = 0.15F;
            this.txtSucursalHaber.Width = 0.8530007F;
            // 
            // txtSucursalDSaldoActual
            // 
            this.txtSucursalDSaldoActual.Height = 0.14F;
            this.txtSucursalDSaldoActual.Left = 7.145F;
            this.txtSucursalDSaldoActual.Name = "txtSucursalDSaldoActual";
            this.txtSucursalDSaldoActual.OutputFormat = resources.GetString("txtSucursalDSaldoActual.OutputFormat");
            this.txtSucursalDSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtSucursalDSaldoActual.Text = null;
            this.txtSucursalDSaldoActual.Top = 0.15F;
            this.txtSucursalDSaldoActual.Width = 0.8530007F;
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 8.018F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; text-decoration: none";
            this.textBox18.Text = "r";
            this.textBox18.Top = 0.15F;
            this.textBox18.Width = 0.07200035F;
            // 
            // txtSucursalASaldoAnterior
            // 
            this.txtSucursalASaldoAnterior.Height = 0.14F;
            this.txtSucursalASaldoAnterior.Left = 4.526F;
            this.txtSucursalASaldoAnterior.Name = "txtSucursalASaldoAnterior";
            this.txtSucursalASaldoAnterior.OutputFormat = resources.GetString("txtSucursalASaldoAnterior.OutputFormat");
            this.txtSucursalASaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtSucursalASaldoAnterior.Text = null;
            this.txtSucursalASaldoAnterior.Top = 0.31F;
            this.txtSucursalASaldoAnterior.Width = 0.853F;
            // 
            // txtSucursalASaldoActual
            // 
            this.txtSucursalASaldoActual.Height = 0.14F;
            this.txtSucursalASaldoActual.Left = 7.145F;
            this.txtSucursalASaldoActual.Name = "txtSucursalASaldoActual";
            this.txtSucursalASaldoActual.OutputFormat = resources.GetString("txtSucursalASaldoActual.OutputFormat");
            this.txtSucursalASaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtSucursalASaldoActual.Text = null;
            this.txtSucursalASaldoActual.Top = 0.31F;
            this.txtSucursalASaldoActual.Width = 0.8530007F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 8.018F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; text-decoration: none";
            this.textBox22.Text = "r";
            this.textBox22.Top = 0.31F;
            this.textBox22.Width = 0.07200035F;
            // 
            // textBox32
            // 
            this.textBox32.DataField = "= \"Total Sucursal \" + SucursalNombre + \":\"";
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 0.02F;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none";
            this.textBox32.Text = null;
            this.textBox32.Top = 0.15F;
            this.textBox32.Width = 4.465F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.txtTOTALDSaldoAnterior,
            this.txtTOTALDebe,
            this.txtTOTALHaber,
            this.txtTOTALDSaldoActual,
            this.textBox17,
            this.txtTOTALASaldoAnterior,
            this.txtTOTALASaldoActual,
            this.textBox7,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox9,
            this.textBox14,
            this.textBox15});
            this.reportFooter1.Height = 0.30625F;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.Visible = false;
            this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 0.0200001F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: none";
            this.textBox2.Text = "G r a n   T O T A L";
            this.textBox2.Top = 0.1F;
            this.textBox2.Width = 4.465F;
            // 
            // txtTOTALDSaldoAnterior
            // 
            this.txtTOTALDSaldoAnterior.Height = 0.14F;
            this.txtTOTALDSaldoAnterior.Left = 4.526F;
            this.txtTOTALDSaldoAnterior.Name = "txtTOTALDSaldoAnterior";
            this.txtTOTALDSaldoAnterior.OutputFormat = resources.GetString("txtTOTALDSaldoAnterior.OutputFormat");
            this.txtTOTALDSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtTOTALDSaldoAnterior.Text = null;
            this.txtTOTALDSaldoAnterior.Top = 0.9540001F;
            this.txtTOTALDSaldoAnterior.Visible = false;
            this.txtTOTALDSaldoAnterior.Width = 0.853F;
            // 
            // txtTOTALDebe
            // 
            this.txtTOTALDebe.Height = 0.14F;
            this.txtTOTALDebe.Left = 5.399F;
            this.txtTOTALDebe.Name = "txtTOTALDebe";
            this.txtTOTALDebe.OutputFormat = resources.GetString("txtTOTALDebe.OutputFormat");
            this.txtTOTALDebe.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtTOTALDebe.Text = null;
            this.txtTOTALDebe.Top = 0.9540001F;
            this.txtTOTALDebe.Visible = false;
            this.txtTOTALDebe.Width = 0.8530007F;
            // 
            // txtTOTALHaber
            // 
            this.txtTOTALHaber.Height = 0.14F;
            this.txtTOTALHaber.Left = 6.272F;
            this.txtTOTALHaber.Name = "txtTOTALHaber";
            this.txtTOTALHaber.OutputFormat = resources.GetString("txtTOTALHaber.OutputFormat");
            this.txtTOTALHaber.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtTOTALHaber.Text = null;
            this.txtTOTALHaber.Top = 0.9540001F;
            this.txtTOTALHaber.Visible = false;
            this.txtTOTALHaber.Width = 0.8530007F;
            // 
            // txtTOTALDSaldoActual
            // 
            this.txtTOTALDSaldoActual.Height = 0.14F;
            this.txtTOTALDSaldoActual.Left = 7.145F;
            this.txtTOTALDSaldoActual.Name = "txtTOTALDSaldoActual";
            this.txtTOTALDSaldoActual.OutputFormat = resources.GetString("txtTOTALDSaldoActual.OutputFormat");
            this.txtTOTALDSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtTOTALDSaldoActual.Text = null;
            this.txtTOTALDSaldoActual.Top = 0.9540001F;
            this.txtTOTALDSaldoActual.Visible = false;
            this.txtTOTALDSaldoActual.Width = 0.8530007F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 8.018F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; text-decoration: none";
            this.textBox17.Text = "r";
            this.textBox17.Top = 0.9540001F;
            this.textBox17.Width = 0.07200035F;
            // 
            // txtTOTALASaldoAnterior
            // 
            this.txtTOTALASaldoAnterior.Height = 0.14F;
            this.txtTOTALASaldoAnterior.Left = 4.526F;
            this.txtTOTALASaldoAnterior.Name = "txtTOTALASaldoAnterior";
            this.txtTOTALASaldoAnterior.OutputFormat = resources.GetString("txtTOTALASaldoAnterior.OutputFormat");
            this.txtTOTALASaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtTOTALASaldoAnterior.Text = null;
            this.txtTOTALASaldoAnterior.Top = 1.114F;
            this.txtTOTALASaldoAnterior.Visible = false;
            this.txtTOTALASaldoAnterior.Width = 0.853F;
            // 
            // txtTOTALASaldoActual
            // 
            this.txtTOTALASaldoActual.Height = 0.14F;
            this.txtTOTALASaldoActual.Left = 7.145F;
            this.txtTOTALASaldoActual.Name = "txtTOTALASaldoActual";
            this.txtTOTALASaldoActual.OutputFormat = resources.GetString("txtTOTALASaldoActual.OutputFormat");
            this.txtTOTALASaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
    "decoration: none";
            this.txtTOTALASaldoActual.Text = null;
            this.txtTOTALASaldoActual.Top = 1.114F;
            this.txtTOTALASaldoActual.Visible = false;
            this.txtTOTALASaldoActual.Width = 0.8530007F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 8.018001F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; text-decoration: none";
            this.textBox7.Text = "r";
            this.textBox7.Top = 1.114F;
            this.textBox7.Width = 0.07200035F;
            // 
            // textBox3
            // 
            this.textBox3.DataField = "Presupuesto";
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 4.526F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none";
            this.textBox3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox3.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox3.Text = null;
            this.textBox3.Top = 0.1F;
            this.textBox3.Width = 0.853F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "SaldoMes";
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 5.399F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none";
            this.textBox4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox4.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox4.Text = null;
            this.textBox4.Top = 0.09999999F;
            this.textBox4.Width = 0.853F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "VariacionPresupuestoMes";
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 6.272F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none";
            this.textBox5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox5.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox5.Text = null;
            this.textBox5.Top = 0.09999999F;
            this.textBox5.Width = 0.853F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "PresupuestoAcumulado";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 8.018001F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none";
            this.textBox9.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox9.Text = null;
            this.textBox9.Top = 0.09999999F;
            this.textBox9.Width = 0.853F;
            // 
            // textBox14
            // 
            this.textBox14.DataField = "SaldoActual";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 8.891001F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none";
            this.textBox14.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox14.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox14.Text = null;
            this.textBox14.Top = 0.09999999F;
            this.textBox14.Width = 0.853F;
            // 
            // textBox15
            // 
            this.textBox15.DataField = "VariacionPresupuestoAcumulado";
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 9.764001F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none";
            this.textBox15.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox15.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox15.Text = null;
            this.textBox15.Top = 0.09999999F;
            this.textBox15.Width = 0.853F;
            // 
            // ghEncabezado
            // 
            this.ghEncabezado.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEncabezadoEmpresa,
            this.txtEncabezadoTitulo});
            this.ghEncabezado.Height = 0.36F;
            this.ghEncabezado.Name = "ghEncabezado";
            this.ghEncabezado.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            // 
            // txtEncabezadoEmpresa
            // 
            this.txtEncabezadoEmpresa.Height = 0.16F;
            this.txtEncabezadoEmpresa.Left = 0.02F;
            this.txtEncabezadoEmpresa.Name = "txtEncabezadoEmpresa";
            this.txtEncabezadoEmpresa.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; text-align: center; tex" +
    "t-decoration: none";
            this.txtEncabezadoEmpresa.Text = "DEMOSTRACION EMPRESA EJEMPLO, SA DE CV";
            this.txtEncabezadoEmpresa.Top = 0F;
            this.txtEncabezadoEmpresa.Width = 7.978F;
            // 
            // txtEncabezadoTitulo
            // 
            this.txtEncabezadoTitulo.Height = 0.16F;
            this.txtEncabezadoTitulo.Left = 0.02F;
            this.txtEncabezadoTitulo.Name = "txtEncabezadoTitulo";
            this.txtEncabezadoTitulo.Style = "font-family: Arial; font-size: 9pt; font-weight: bold; text-align: center; text" +
    "-decoration: none";
            this.txtEncabezadoTitulo.Text = "RELACIONES ANÁLITICAS DEL 01 AL 31 DE OCTUBRE DEL 2017";
            this.txtEncabezadoTitulo.Top = 0.18F;
            this.txtEncabezadoTitulo.Width = 7.978F;
            // 
            // gfEncabezado
            // 
            this.gfEncabezado.Height = 0F;
            this.gfEncabezado.Name = "gfEncabezado";
            // 
            // rptRelacionesAnaliticasContabilidadPresupuestos
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0.05F;
            this.PageSettings.Margins.Right = 0.5F;
            this.PageSettings.Margins.Top = 0.05F;
            this.PageSettings.Orientation = PageOrientation.Portrait;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 11F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.ghEncabezado);
            this.Sections.Add(this.ghTitulos);
            this.Sections.Add(this.ghEmpresa);
            this.Sections.Add(this.ghSucursal);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfSucursal);
            this.Sections.Add(this.gfEmpresa);
            this.Sections.Add(this.gfTitulos);
            this.Sections.Add(this.gfEncabezado);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
            "-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
            "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tstSaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tstDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tstHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEspacio2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cajaCuentaContableNivel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaSaldoAnteriorValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaDebeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaHaberValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaSaldoActualValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNumeroHijos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsTotales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEstimadoMes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEstimadoAcumulado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRealMes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVariacionMes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVariacionAcumulado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloSaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloSaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaDSaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaDSaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaASaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaASaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalDSaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalDSaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalASaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalASaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALDSaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALDSaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALASaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALASaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncabezadoEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncabezadoTitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        /// <summary>
        /// Runs each time the titles header prints, which the designer repeats on every page.
        /// </summary>
        private void ghTitulos_Format(object sender, System.EventArgs e)
        {
            // These title boxes are shown only when the full column set is printed, not in
            // current-balance-only mode.
            var cajasSaldos = new List<DataDynamics.ActiveReports.TextBox>() { txtTituloSaldoAnterior, txtTituloSaldoAnterior, txtTituloDebe, txtTituloHaber };
            var visible = !_parametros.MostrarSoloSaldoActual;
            foreach (var item in cajasSaldos)
            {
                item.Visible = visible;
            }

            // Only controls whose Name contains "txt" get the bold font, so textBox6 and textBox8
            // keep their designer style.
            foreach (DataDynamics.ActiveReports.ARControl ctrl in ghTitulos.Controls)
            {
                if (ctrl.Name.Contains("txt"))
                {
                    var txt = (DataDynamics.ActiveReports.TextBox)ctrl;
                    txt.Font = new Font("Arial", _fontSize, FontStyle.Bold);
                }
            }
        }

        /// <summary>
        /// Prints the company header only when grouping is on and the row's company name differs
        /// from the name passed to the constructor.
        /// </summary>
        private void ghEmpresa_Format(object sender, System.EventArgs e)
        {
            var datos = (List<RelacionAnaliticaContabilidad>)this.DataSource;
            if (datos != null)
            {
                if (datos.Count > 0)
                {
                    // Example: with Orden 1 and the report built for company "A", a group whose
                    // EmpresaNombre is "B" is shown and a group for "A" is hidden.
                    ghEmpresa.Visible = _esEmpresaSucursal && txtEmpresaNombre.Value.ToString() != _nombreEmpresa;
                    if (ghEmpresa.Visible)
                    {
                        // With SaltoEmpresa set, each visible company group starts on a new page.
                        if (_parametros.SaltoEmpresa)
                        {
                            ghEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.Before;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a page break before each branch header when SaltoSucursal is set and the header is
        /// visible.
        /// </summary>
        private void ghSucursal_Format(object sender, System.EventArgs e)
        {
            var datos = (List<RelacionAnaliticaContabilidad>)this.DataSource;
            if (datos != null)
            {
                if (datos.Count > 0)
                {
                    if (ghSucursal.Visible)
                    {
                        if (_parametros.SaltoSucursal)
                        {
                            ghSucursal.NewPage = DataDynamics.ActiveReports.NewPage.Before;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Formats one account row before it prints, using the row's hidden level and child-count
        /// fields.
        /// </summary>
        private void detail_Format(object sender, System.EventArgs e)
        {

            var datos = (List<RelacionAnaliticaContabilidad>)this.DataSource;

            // Hides the repeating column titles when NoEncabezados is set.
            ghTitulos.Visible = !_parametros.NoEncabezados;

            if (datos != null)
            {
                if (datos.Count > 0)
                {
                    var cajasSaldos = new List<DataDynamics.ActiveReports.TextBox>() {  txtEstimadoMes, txtRealMes,
                        txtVariacionMes, txtEstimadoAcumulado,txtSaldoActual, txtVariacionAcumulado};

                    foreach (var item in cajasSaldos)
                    {
                        item.Location = new PointF(item.Location.X, 0.04f);
                    }


                    // Convert.ToInt32 turns a null value into 0, so a row without a level gets
                    // neither the spacing nor the rule line.
                    var nivel = System.Convert.ToInt32(cajaCuentaContableNivel.Value);

                    var hijos = System.Convert.ToInt32(txtCuentaContableNumeroHijos.Value);

                    // NewPage is set on every row, so only level-1 rows break the page and all
                    // other rows clear it.
                    if (nivel == 1 && _parametros.SaltoCuentaMayor)
                    {
                        this.detail.NewPage = DataDynamics.ActiveReports.NewPage.Before;
                    }
                    else
                    {
                        this.detail.NewPage = DataDynamics.ActiveReports.NewPage.None;
                    }

                    var esTotales = System.Convert.ToBoolean(txtEsTotales.Value);
                    // A row gets extra top spacing when it is level 1 or its level is lower than
                    // the previous row's. Example: levels 3 then 2 give spacing, while 2 then 3 do
                    // not.
                    var conSaltodeLinea = (nivel == 1);
                    if (nivel > 1 && conSaltodeLinea == false)
                    {
                        if (nivel < _nivelAnterior)
                        {
                            conSaltodeLinea = true;
                        }
                    }

                    // Stored only after the comparison so that the next row compares against this
                    // row.
                    _nivelAnterior = nivel;

                    foreach (DataDynamics.ActiveReports.ARControl item in detail.Controls)
                    {
                        if (item.Name.Contains("txt"))
                        {

                            var txt = (DataDynamics.ActiveReports.TextBox)item;
                            // Only controls whose Name contains "txt" move; the caja and tst boxes
                            // and the lines keep their positions.
                            txt.Location = new PointF(txt.Location.X, conSaltodeLinea ? 0.04f : 0f);
                            // Accounts with at least one child print in bold.
                            txt.Font = new Font("Arial", _fontSize, (hijos > 0) ? FontStyle.Bold : FontStyle.Regular);
                        }
                    }

                    lnNivel1.Visible = (nivel == 1);
                    // 0.21 leaves room for the 0.04 top offset and for lnNivel1 at 0.22; rows
                    // without spacing use 0.16.
                    detail.Height = conSaltodeLinea ? 0.21f : 0.16f;
                }
            }

        }

        /// <summary>
        /// Pairs each value with the box at the same index, so _cajas needs at least as many
        /// entries as _valores.
        /// </summary>
        private void FormatearCajas(List<decimal> _valores, List<DataDynamics.ActiveReports.TextBox> _cajas)
        {
            for (int i = 0; i < _valores.Count; i++)
            {
                _cajas[i].OutputFormat = "";
                _cajas[i].Value = "";
                _cajas[i].ForeColor = Color.Black;

                // A zero value leaves the box blank in black instead of printing 0.
                if (_valores[i] != Convert.ToDecimal("0.00"))
                {
                    // Example: -1234.5 prints as -1,234.50 in red, or as -1,235 with no decimals
                    // when only the current balance is shown.
                    _cajas[i].OutputFormat = _parametros.MostrarSoloSaldoActual ? "#,##0" : "#,##0.00";
                    _cajas[i].Value = _valores[i];
                    _cajas[i].ForeColor = (_valores[i] < Convert.ToDecimal("0.00")) ? Color.Red : Color.Black;
                }
            }
        }

        /// <summary>
        /// Has no body; the branch footer prints with its designer settings and the visibility set
        /// in the constructor.
        /// </summary>
        private void gfSucursal_Format(object sender, System.EventArgs e)
        {

        }

        private void gfEmpresa_Format(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Has no body; the footer's grand totals come from the summary settings on its bound
        /// boxes.
        /// </summary>
        private void reportFooter1_Format(object sender, System.EventArgs e)
        {

        }

        #endregion
    }
}
