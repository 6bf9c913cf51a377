/*
 * An ActiveReports layout that prints one bold row per production lot, grouped on
 * IdentificadorLoteProduccionUnico, and under each lot a detail row for every quality-parameter
 * reading: date, key, name, value and observations. The constructor copies option strings from a
 * positional array. The ReportStart handler then uses one of those options to collapse the output
 * to lot rows only. Six nested group bands (Empresa to Articulo) wrap the lot group but have zero
 * height, so only the caption header, the lot header and the detail band take space on the page.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;


namespace SuperADMINISTRADOR.Web.Reports
{
    public class rptVerificadordePostProduccionconParametrosdeCalidad : DataDynamics.ActiveReports.ActiveReport
    {

        /// <summary>
        /// These raw option strings come from ParametrosExtras indexes 3, 2, 1, 0 and 5 and are
        /// kept as text without parsing.
        /// </summary>
        string saltoHojaEmpresa = string.Empty;
        string saltoHojaSucursal = string.Empty;
        string saltoHojaCuentaInventario = string.Empty;
        string saltoHojaArticuloServicio = string.Empty;
        string OcultarTotalesCuentaSucursalEmpresa = string.Empty;
        NHibernate.ISession db;
        private int IdEmpresa = 0;
        /// <summary>
        /// Overwritten unconditionally from index 9 in the constructor, so the "false" initial
        /// value never survives construction.
        /// </summary>
        private string _incluirMedidasConver = "false";
        /// <summary>
        /// Replaced only when index 10 exists and is non-empty; otherwise it stays 2.
        /// </summary>
        private int _numeroDecimalesFormato = 2;
        /// <summary>
        /// Taken from index 12 under the same rule as the decimal count; defaults to 1.
        /// </summary>
        private int _ordenamiento = 1;
        /// <summary>
        /// Taken from index 11 and defaults to 1; the value 2 switches ReportStart to the
        /// lot-rows-only layout.
        /// </summary>
        private int _contenidoTD = 1;
        /// <summary>
        /// Indexes 0 to 3, 5 and 9 are read without length checks, so the array needs at least 10
        /// entries or an IndexOutOfRangeException is thrown. Indexes 10 to 12 are optional, but a
        /// non-numeric string there makes int.Parse throw FormatException.
        /// </summary>
        public rptVerificadordePostProduccionconParametrosdeCalidad(string[] ParametrosExtras, NHibernate.ISession db, int IdEmpresa)
        {
            // InitializeComponent must run before ReportStart can touch the controls, and it is
            // also what registers that handler.
            this.db = db;
            InitializeComponent();
            this.saltoHojaArticuloServicio = ParametrosExtras[0];
            this.saltoHojaCuentaInventario = ParametrosExtras[1];
            this.saltoHojaSucursal = ParametrosExtras[2];
            this.saltoHojaEmpresa = ParametrosExtras[3];
            this.OcultarTotalesCuentaSucursalEmpresa = ParametrosExtras[5];
            // Each optional index has its own length check. For example, a 12-entry array reads
            // indexes 10 and 11 and skips 12, because 12 > 12 is false, so _ordenamiento stays 1.
            if (ParametrosExtras.Length > 10)
            {
                if (!string.IsNullOrEmpty(ParametrosExtras[10]))
                {
                    _numeroDecimalesFormato = int.Parse(ParametrosExtras[10]);
                }
            }
            if (ParametrosExtras.Length > 12)
            {
                if (!string.IsNullOrEmpty(ParametrosExtras[12]))
                {
                    _ordenamiento = int.Parse(ParametrosExtras[12]);
                }
            }
            if (ParametrosExtras.Length > 11)
            {
                if (!string.IsNullOrEmpty(ParametrosExtras[11]))
                {
                    _contenidoTD = int.Parse(ParametrosExtras[11]);
                }
            }
            this.IdEmpresa = IdEmpresa;
            _incluirMedidasConver = ParametrosExtras[9];       
        }

        /// <summary>
        /// Wired to the detail band's Format event but does nothing, so each detail row prints
        /// straight from its DataField bindings.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the zero-height caption footer and also empty.
        /// </summary>
        private void groupFooterEtiquetas_Format(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs once before any data is laid out. Only when _contenidoTD is 2 does it hide the
        /// detail band and the five parameter captions that sit at Top 0.13 in the caption header.
        /// </summary>
        private void rptVerificadordePostProduccionconParametrosdeCalidad_ReportStart(object sender, EventArgs e)
        {
            if (_contenidoTD == 2)
            {
                detail.Visible = false;
                txtEncaFechaParametro.Visible = false;
                txtEncaClaveParametro.Visible = false;
                txtEncaDescripcionParametro.Visible = false;
                txtEncaValorParametro.Visible = false;
                txtEncaObservaciones.Visible = false;
                // Halves the caption header from 0.28 to 0.14 inches, dropping the row that held
                // the hidden parameter captions.
                groupHeaderEtiquetas.Height = groupHeaderEtiquetas.Height / 2;
                // A plain Font("Arial", 8) replaces the bold 8pt style on these lot-row boxes; the
                // Saldo box (textBox4) is not in this list and keeps its bold style.
                txtFolio.Font = new System.Drawing.Font("Arial", 8);
                txtFecha.Font = new System.Drawing.Font("Arial", 8);
                txtAplicada.Font = new System.Drawing.Font("Arial", 8);
                txtTrazabilidad.Font = new System.Drawing.Font("Arial", 8);
                txtTurno.Font = new System.Drawing.Font("Arial", 8);
                txtMateriaPrima.Font = new System.Drawing.Font("Arial", 8);
                txtUnidadMedida.Font = new System.Drawing.Font("Arial", 8);
                txtArticuloClave.Font = new System.Drawing.Font("Arial", 8);
                txtCuentaInventario.Font = new System.Drawing.Font("Arial", 8);
                txtCantidadProducida.Font = new System.Drawing.Font("Arial", 8);
                txtCantidadEquivalente.Font = new System.Drawing.Font("Arial", 8);               
            }
        }

        protected override void Dispose(bool disposing)
        {
            // No resources of its own are released; only the base class disposes.
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code
        private DataDynamics.ActiveReports.PageHeader pageHeader = null;
        private DataDynamics.ActiveReports.Detail detail = null;
        private DataDynamics.ActiveReports.PageFooter pageFooter = null;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1 = null;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1 = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEtiquetas = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas = null;
        private DataDynamics.ActiveReports.Label label25;
        private DataDynamics.ActiveReports.TextBox lblFolio;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Label txtEncaDescripcionParametro;
        private DataDynamics.ActiveReports.Label txtEncaFechaParametro;
        private DataDynamics.ActiveReports.Label txtEncaValorParametro;
        private DataDynamics.ActiveReports.Label txtEncaObservaciones;
        private DataDynamics.ActiveReports.TextBox txtEncaClaveParametro;
        private DataDynamics.ActiveReports.TextBox txtEncaFinal;
        private DataDynamics.ActiveReports.TextBox txtEncaTrazabilidad;
        private DataDynamics.ActiveReports.Label label9;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.Label label4;
        private DataDynamics.ActiveReports.Label label5;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCuenta = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderTurno = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterTurno = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderMateriaPrima = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterMateriaPrima = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderArticulo = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooterArticulo = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderProduccion = null;
        private DataDynamics.ActiveReports.TextBox txtFolio;
        private DataDynamics.ActiveReports.TextBox txtFecha;
        private DataDynamics.ActiveReports.TextBox txtAplicada;
        private DataDynamics.ActiveReports.TextBox txtTrazabilidad;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.GroupFooter groupFooterProduccion = null;
        private DataDynamics.ActiveReports.TextBox txtTurno;
        private DataDynamics.ActiveReports.TextBox txtMateriaPrima;
        private DataDynamics.ActiveReports.TextBox txtCuentaInventario;
        private DataDynamics.ActiveReports.TextBox txtUnidadMedida;
        private DataDynamics.ActiveReports.TextBox txtCantidadProducida;
        private DataDynamics.ActiveReports.TextBox txtCantidadEquivalente;
        private DataDynamics.ActiveReports.TextBox txtClaveParametro;
        private DataDynamics.ActiveReports.TextBox txtNombreParametro;
        private DataDynamics.ActiveReports.TextBox txtFechaParametro;
        private DataDynamics.ActiveReports.TextBox txtValorParametro;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox10;
private DataDynamics.ActiveReports.TextBox txtArticuloClave;
private DataDynamics.ActiveReports.Label label6;
private DataDynamics.ActiveReports.TextBox textBox4;
        /// <summary>
        /// Creates every section and control, binds each box to a data column through DataField,
        /// and loads each OutputFormat from the class resources under the key "&lt;control
        /// name&gt;.OutputFormat". Calls to Sections.Add fix the nesting order: headers run from
        /// Etiquetas inward to Produccion, then the detail band, then the footers in reverse. The
        /// page is 8.5 by 11 inches with a print width of 8.47.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadordePostProduccionconParametrosdeCalidad));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtClaveParametro = new DataDynamics.ActiveReports.TextBox();
			this.txtNombreParametro = new DataDynamics.ActiveReports.TextBox();
			this.txtFechaParametro = new DataDynamics.ActiveReports.TextBox();
			this.txtValorParametro = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.groupHeaderEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
			this.label25 = new DataDynamics.ActiveReports.Label();
			this.lblFolio = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.label1 = new DataDynamics.ActiveReports.Label();
			this.txtEncaDescripcionParametro = new DataDynamics.ActiveReports.Label();
			this.txtEncaFechaParametro = new DataDynamics.ActiveReports.Label();
			this.txtEncaValorParametro = new DataDynamics.ActiveReports.Label();
			this.txtEncaObservaciones = new DataDynamics.ActiveReports.Label();
			this.txtEncaClaveParametro = new DataDynamics.ActiveReports.TextBox();
			this.txtEncaFinal = new DataDynamics.ActiveReports.TextBox();
			this.txtEncaTrazabilidad = new DataDynamics.ActiveReports.TextBox();
			this.label9 = new DataDynamics.ActiveReports.Label();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.label2 = new DataDynamics.ActiveReports.Label();
			this.label3 = new DataDynamics.ActiveReports.Label();
			this.label4 = new DataDynamics.ActiveReports.Label();
			this.label5 = new DataDynamics.ActiveReports.Label();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.label6 = new DataDynamics.ActiveReports.Label();
			this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderCuenta = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderTurno = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterTurno = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderMateriaPrima = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterMateriaPrima = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderArticulo = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterArticulo = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderProduccion = new DataDynamics.ActiveReports.GroupHeader();
			this.txtFolio = new DataDynamics.ActiveReports.TextBox();
			this.txtFecha = new DataDynamics.ActiveReports.TextBox();
			this.txtAplicada = new DataDynamics.ActiveReports.TextBox();
			this.txtTrazabilidad = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.txtTurno = new DataDynamics.ActiveReports.TextBox();
			this.txtMateriaPrima = new DataDynamics.ActiveReports.TextBox();
			this.txtCuentaInventario = new DataDynamics.ActiveReports.TextBox();
			this.txtUnidadMedida = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidadProducida = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidadEquivalente = new DataDynamics.ActiveReports.TextBox();
			this.txtArticuloClave = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterProduccion = new DataDynamics.ActiveReports.GroupFooter();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveParametro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreParametro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFechaParametro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtValorParametro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFolio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEncaDescripcionParametro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEncaFechaParametro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEncaValorParametro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEncaObservaciones)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEncaClaveParametro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEncaFinal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEncaTrazabilidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAplicada)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTrazabilidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTurno)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMateriaPrima)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaInventario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUnidadMedida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadProducida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadEquivalente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArticuloClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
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
            this.txtClaveParametro,
            this.txtNombreParametro,
            this.txtFechaParametro,
            this.txtValorParametro,
            this.textBox7,
            this.textBox10});
			this.detail.Height = 0.15F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// txtClaveParametro
			// 
			this.txtClaveParametro.CanGrow = false;
			this.txtClaveParametro.DataField = "ParametroCalidadClave";
			this.txtClaveParametro.Height = 0.15F;
			this.txtClaveParametro.Left = 0.694F;
			this.txtClaveParametro.Name = "txtClaveParametro";
			this.txtClaveParametro.OutputFormat = resources.GetString("txtClaveParametro.OutputFormat");
			this.txtClaveParametro.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; dd" +
    "o-char-set: 1";
			this.txtClaveParametro.Text = null;
			this.txtClaveParametro.Top = 0F;
			this.txtClaveParametro.Width = 0.56F;
			// 
			// txtNombreParametro
			// 
			this.txtNombreParametro.CanGrow = false;
			this.txtNombreParametro.DataField = "ParametroCalidadNombre";
			this.txtNombreParametro.Height = 0.15F;
			this.txtNombreParametro.Left = 1.297F;
			this.txtNombreParametro.Name = "txtNombreParametro";
			this.txtNombreParametro.OutputFormat = resources.GetString("txtNombreParametro.OutputFormat");
			this.txtNombreParametro.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; dd" +
    "o-char-set: 1";
			this.txtNombreParametro.Text = null;
			this.txtNombreParametro.Top = 0F;
			this.txtNombreParametro.Width = 1.241F;
			// 
			// txtFechaParametro
			// 
			this.txtFechaParametro.CanGrow = false;
			this.txtFechaParametro.DataField = "FechaCalidad";
			this.txtFechaParametro.Height = 0.15F;
			this.txtFechaParametro.Left = 0F;
			this.txtFechaParametro.Name = "txtFechaParametro";
			this.txtFechaParametro.OutputFormat = resources.GetString("txtFechaParametro.OutputFormat");
			this.txtFechaParametro.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; dd" +
    "o-char-set: 1";
			this.txtFechaParametro.Text = null;
			this.txtFechaParametro.Top = 0F;
			this.txtFechaParametro.Width = 0.6510003F;
			// 
			// txtValorParametro
			// 
			this.txtValorParametro.CanGrow = false;
			this.txtValorParametro.DataField = "ParametroCalidadValor";
			this.txtValorParametro.Height = 0.15F;
			this.txtValorParametro.Left = 2.619F;
			this.txtValorParametro.Name = "txtValorParametro";
			this.txtValorParametro.OutputFormat = resources.GetString("txtValorParametro.OutputFormat");
			this.txtValorParametro.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.txtValorParametro.Text = null;
			this.txtValorParametro.Top = 0F;
			this.txtValorParametro.Width = 0.57F;
			// 
			// textBox7
			// 
			this.textBox7.DataField = "Observaciones";
			this.textBox7.Height = 0.15F;
			this.textBox7.Left = 3.215F;
			this.textBox7.Name = "textBox7";
			this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; dd" +
    "o-char-set: 1";
			this.textBox7.Text = null;
			this.textBox7.Top = 0F;
			this.textBox7.Width = 5.014F;
			// 
			// textBox10
			// 
			this.textBox10.CanGrow = false;
			this.textBox10.DataField = ".";
			this.textBox10.Height = 0.15F;
			this.textBox10.Left = 8.275001F;
			this.textBox10.Name = "textBox10";
			this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
			this.textBox10.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox10.Text = "\r\n.";
			this.textBox10.Top = 0F;
			this.textBox10.Width = 0.09499992F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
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
			// groupHeaderEtiquetas
			// 
			this.groupHeaderEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label25,
            this.lblFolio,
            this.textBox3,
            this.label1,
            this.txtEncaDescripcionParametro,
            this.txtEncaFechaParametro,
            this.txtEncaValorParametro,
            this.txtEncaObservaciones,
            this.txtEncaClaveParametro,
            this.txtEncaFinal,
            this.txtEncaTrazabilidad,
            this.label9,
            this.textBox1,
            this.label2,
            this.label3,
            this.label4,
            this.label5,
            this.textBox2,
            this.label6});
			this.groupHeaderEtiquetas.Height = 0.28F;
			this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
			// 
			// label25
			// 
			this.label25.Height = 0.15F;
			this.label25.HyperLink = null;
			this.label25.Left = 2.942F;
			this.label25.Name = "label25";
			this.label25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline;" +
    " ddo-char-set: 1";
			this.label25.Text = "Artículo";
			this.label25.Top = 0F;
			this.label25.Width = 1.235F;
			// 
			// lblFolio
			// 
			this.lblFolio.Height = 0.15F;
			this.lblFolio.Left = 0F;
			this.lblFolio.Name = "lblFolio";
			this.lblFolio.OutputFormat = resources.GetString("lblFolio.OutputFormat");
			this.lblFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline;" +
    " ddo-char-set: 1";
			this.lblFolio.Text = "Folio";
			this.lblFolio.Top = 0F;
			this.lblFolio.Width = 0.56F;
			// 
			// textBox3
			// 
			this.textBox3.Height = 0.15F;
			this.textBox3.Left = 1.239F;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline;" +
    " ddo-char-set: 1";
			this.textBox3.Text = "Aplicada";
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.625F;
			// 
			// label1
			// 
			this.label1.Height = 0.15F;
			this.label1.HyperLink = null;
			this.label1.Left = 4.600001F;
			this.label1.Name = "label1";
			this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline;" +
    " ddo-char-set: 1";
			this.label1.Text = "Materia Prima";
			this.label1.Top = 0F;
			this.label1.Width = 0.8539999F;
			// 
			// txtEncaDescripcionParametro
			// 
			this.txtEncaDescripcionParametro.Height = 0.15F;
			this.txtEncaDescripcionParametro.HyperLink = null;
			this.txtEncaDescripcionParametro.Left = 1.297F;
			this.txtEncaDescripcionParametro.Name = "txtEncaDescripcionParametro";
			this.txtEncaDescripcionParametro.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
			this.txtEncaDescripcionParametro.Text = "Parametro";
			this.txtEncaDescripcionParametro.Top = 0.13F;
			this.txtEncaDescripcionParametro.Width = 1.29F;
			// 
			// txtEncaFechaParametro
			// 
			this.txtEncaFechaParametro.Height = 0.15F;
			this.txtEncaFechaParametro.HyperLink = null;
			this.txtEncaFechaParametro.Left = 0F;
			this.txtEncaFechaParametro.Name = "txtEncaFechaParametro";
			this.txtEncaFechaParametro.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
			this.txtEncaFechaParametro.Text = "Fecha";
			this.txtEncaFechaParametro.Top = 0.13F;
			this.txtEncaFechaParametro.Width = 0.6510003F;
			// 
			// txtEncaValorParametro
			// 
			this.txtEncaValorParametro.Height = 0.15F;
			this.txtEncaValorParametro.HyperLink = null;
			this.txtEncaValorParametro.Left = 2.619F;
			this.txtEncaValorParametro.Name = "txtEncaValorParametro";
			this.txtEncaValorParametro.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.txtEncaValorParametro.Text = "Valor";
			this.txtEncaValorParametro.Top = 0.13F;
			this.txtEncaValorParametro.Width = 0.57F;
			// 
			// txtEncaObservaciones
			// 
			this.txtEncaObservaciones.Height = 0.15F;
			this.txtEncaObservaciones.HyperLink = null;
			this.txtEncaObservaciones.Left = 3.215F;
			this.txtEncaObservaciones.Name = "txtEncaObservaciones";
			this.txtEncaObservaciones.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: underline; ddo-char-set: 1";
			this.txtEncaObservaciones.Text = "   Observaciones";
			this.txtEncaObservaciones.Top = 0.13F;
			this.txtEncaObservaciones.Width = 5.014F;
			// 
			// txtEncaClaveParametro
			// 
			this.txtEncaClaveParametro.Height = 0.15F;
			this.txtEncaClaveParametro.Left = 0.694F;
			this.txtEncaClaveParametro.Name = "txtEncaClaveParametro";
			this.txtEncaClaveParametro.OutputFormat = resources.GetString("txtEncaClaveParametro.OutputFormat");
			this.txtEncaClaveParametro.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
			this.txtEncaClaveParametro.Text = "Clave Par.";
			this.txtEncaClaveParametro.Top = 0.13F;
			this.txtEncaClaveParametro.Width = 0.56F;
			// 
			// txtEncaFinal
			// 
			this.txtEncaFinal.CanGrow = false;
			this.txtEncaFinal.DataField = ".";
			this.txtEncaFinal.Height = 0.15F;
			this.txtEncaFinal.Left = 8.275001F;
			this.txtEncaFinal.Name = "txtEncaFinal";
			this.txtEncaFinal.OutputFormat = resources.GetString("txtEncaFinal.OutputFormat");
			this.txtEncaFinal.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-c" +
    "har-set: 1";
			this.txtEncaFinal.Text = "\r\n.";
			this.txtEncaFinal.Top = 0.13F;
			this.txtEncaFinal.Width = 0.09499992F;
			// 
			// txtEncaTrazabilidad
			// 
			this.txtEncaTrazabilidad.Height = 0.15F;
			this.txtEncaTrazabilidad.Left = 1.936F;
			this.txtEncaTrazabilidad.Name = "txtEncaTrazabilidad";
			this.txtEncaTrazabilidad.OutputFormat = resources.GetString("txtEncaTrazabilidad.OutputFormat");
			this.txtEncaTrazabilidad.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
			this.txtEncaTrazabilidad.Text = "Trazabilidad/Ref.";
			this.txtEncaTrazabilidad.Top = 0F;
			this.txtEncaTrazabilidad.Width = 0.9990001F;
			// 
			// label9
			// 
			this.label9.Height = 0.15F;
			this.label9.HyperLink = null;
			this.label9.Left = 4.209001F;
			this.label9.Name = "label9";
			this.label9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline;" +
    " ddo-char-set: 1";
			this.label9.Text = "Turno";
			this.label9.Top = 0F;
			this.label9.Width = 0.3840005F;
			// 
			// textBox1
			// 
			this.textBox1.Height = 0.15F;
			this.textBox1.Left = 0.59F;
			this.textBox1.Name = "textBox1";
			this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline;" +
    " ddo-char-set: 1";
			this.textBox1.Text = "Fecha";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.625F;
			// 
			// label2
			// 
			this.label2.Height = 0.15F;
			this.label2.HyperLink = null;
			this.label2.Left = 5.478001F;
			this.label2.Name = "label2";
			this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline;" +
    " ddo-char-set: 1";
			this.label2.Text = "Cuenta";
			this.label2.Top = 0F;
			this.label2.Width = 0.4750003F;
			// 
			// label3
			// 
			this.label3.Height = 0.15F;
			this.label3.HyperLink = null;
			this.label3.Left = 5.977002F;
			this.label3.Name = "label3";
			this.label3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline;" +
    " ddo-char-set: 1";
			this.label3.Text = "Unidad";
			this.label3.Top = 0F;
			this.label3.Width = 0.5040001F;
			// 
			// label4
			// 
			this.label4.Height = 0.15F;
			this.label4.HyperLink = null;
			this.label4.Left = 6.521002F;
			this.label4.Name = "label4";
			this.label4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.label4.Text = "Cantidad";
			this.label4.Top = 0F;
			this.label4.Width = 0.6119984F;
			// 
			// label5
			// 
			this.label5.Height = 0.15F;
			this.label5.HyperLink = null;
			this.label5.Left = 7.663001F;
			this.label5.Name = "label5";
			this.label5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.label5.Text = "Equivalente";
			this.label5.Top = 8.881785E-16F;
			this.label5.Width = 0.6779995F;
			// 
			// textBox2
			// 
			this.textBox2.CanGrow = false;
			this.textBox2.DataField = ".";
			this.textBox2.Height = 0.15F;
			this.textBox2.Left = 8.371F;
			this.textBox2.Name = "textBox2";
			this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
			this.textBox2.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox2.Text = "\r\n.";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.09499992F;
			// 
			// label6
			// 
			this.label6.Height = 0.15F;
			this.label6.HyperLink = null;
			this.label6.Left = 7.133F;
			this.label6.Name = "label6";
			this.label6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.label6.Text = "Saldo";
			this.label6.Top = 8.881785E-16F;
			this.label6.Width = 0.5299997F;
			// 
			// groupFooterEtiquetas
			// 
			this.groupFooterEtiquetas.Height = 0F;
			this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
			this.groupFooterEtiquetas.Format += new System.EventHandler(this.groupFooterEtiquetas_Format);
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
			// groupHeaderSucursal
			// 
			this.groupHeaderSucursal.Height = 0F;
			this.groupHeaderSucursal.Name = "groupHeaderSucursal";
			// 
			// groupFooterSucursal
			// 
			this.groupFooterSucursal.Height = 0F;
			this.groupFooterSucursal.Name = "groupFooterSucursal";
			// 
			// groupHeaderCuenta
			// 
			this.groupHeaderCuenta.Height = 0F;
			this.groupHeaderCuenta.Name = "groupHeaderCuenta";
			// 
			// groupFooterCuenta
			// 
			this.groupFooterCuenta.Height = 0F;
			this.groupFooterCuenta.Name = "groupFooterCuenta";
			// 
			// groupHeaderTurno
			// 
			this.groupHeaderTurno.Height = 0F;
			this.groupHeaderTurno.Name = "groupHeaderTurno";
			// 
			// groupFooterTurno
			// 
			this.groupFooterTurno.Height = 0F;
			this.groupFooterTurno.Name = "groupFooterTurno";
			// 
			// groupHeaderMateriaPrima
			// 
			this.groupHeaderMateriaPrima.Height = 0F;
			this.groupHeaderMateriaPrima.Name = "groupHeaderMateriaPrima";
			// 
			// groupFooterMateriaPrima
			// 
			this.groupFooterMateriaPrima.Height = 0F;
			this.groupFooterMateriaPrima.Name = "groupFooterMateriaPrima";
			// 
			// groupHeaderArticulo
			// 
			this.groupHeaderArticulo.Height = 0F;
			this.groupHeaderArticulo.Name = "groupHeaderArticulo";
			// 
			// groupFooterArticulo
			// 
			this.groupFooterArticulo.Height = 0F;
			this.groupFooterArticulo.Name = "groupFooterArticulo";
			// 
			// groupHeaderProduccion
			// 
			this.groupHeaderProduccion.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtFolio,
            this.txtFecha,
            this.txtAplicada,
            this.txtTrazabilidad,
            this.textBox8,
            this.txtTurno,
            this.txtMateriaPrima,
            this.txtCuentaInventario,
            this.txtUnidadMedida,
            this.txtCantidadProducida,
            this.txtCantidadEquivalente,
            this.txtArticuloClave,
            this.textBox4});
			this.groupHeaderProduccion.DataField = "IdentificadorLoteProduccionUnico";
			this.groupHeaderProduccion.Height = 0.15F;
			this.groupHeaderProduccion.Name = "groupHeaderProduccion";
			// 
			// txtFolio
			// 
			this.txtFolio.DataField = "Folio";
			this.txtFolio.Height = 0.15F;
			this.txtFolio.Left = 0F;
			this.txtFolio.Name = "txtFolio";
			this.txtFolio.OutputFormat = resources.GetString("txtFolio.OutputFormat");
			this.txtFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-d" +
    "ecoration: none; ddo-char-set: 1";
			this.txtFolio.Text = null;
			this.txtFolio.Top = 1.490116E-08F;
			this.txtFolio.Width = 0.56F;
			// 
			// txtFecha
			// 
			this.txtFecha.DataField = "Fecha";
			this.txtFecha.Height = 0.15F;
			this.txtFecha.Left = 0.59F;
			this.txtFecha.Name = "txtFecha";
			this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
			this.txtFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: none; dd" +
    "o-char-set: 1";
			this.txtFecha.Text = null;
			this.txtFecha.Top = 1.490116E-08F;
			this.txtFecha.Width = 0.625F;
			// 
			// txtAplicada
			// 
			this.txtAplicada.DataField = "FechaAplicada";
			this.txtAplicada.Height = 0.15F;
			this.txtAplicada.Left = 1.239F;
			this.txtAplicada.Name = "txtAplicada";
			this.txtAplicada.OutputFormat = resources.GetString("txtAplicada.OutputFormat");
			this.txtAplicada.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: none; dd" +
    "o-char-set: 1";
			this.txtAplicada.Text = null;
			this.txtAplicada.Top = 1.490116E-08F;
			this.txtAplicada.Width = 0.625F;
			// 
			// txtTrazabilidad
			// 
			this.txtTrazabilidad.DataField = "TrazabilidadDetalle";
			this.txtTrazabilidad.Height = 0.15F;
			this.txtTrazabilidad.Left = 1.943F;
			this.txtTrazabilidad.Name = "txtTrazabilidad";
			this.txtTrazabilidad.OutputFormat = resources.GetString("txtTrazabilidad.OutputFormat");
			this.txtTrazabilidad.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: none; dd" +
    "o-char-set: 1";
			this.txtTrazabilidad.Text = null;
			this.txtTrazabilidad.Top = 0F;
			this.txtTrazabilidad.Width = 0.999F;
			// 
			// textBox8
			// 
			this.textBox8.CanGrow = false;
			this.textBox8.DataField = ".";
			this.textBox8.Height = 0.15F;
			this.textBox8.Left = 8.371F;
			this.textBox8.Name = "textBox8";
			this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
			this.textBox8.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text-" +
    "align: center; ddo-char-set: 1";
			this.textBox8.Text = "\r\n.";
			this.textBox8.Top = 1.490116E-08F;
			this.textBox8.Width = 0.09499992F;
			// 
			// txtTurno
			// 
			this.txtTurno.DataField = "TurnoNombre";
			this.txtTurno.Height = 0.15F;
			this.txtTurno.Left = 4.177F;
			this.txtTurno.Name = "txtTurno";
			this.txtTurno.OutputFormat = resources.GetString("txtTurno.OutputFormat");
			this.txtTurno.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-d" +
    "ecoration: none; ddo-char-set: 1";
			this.txtTurno.Text = null;
			this.txtTurno.Top = -8.881784E-16F;
			this.txtTurno.Width = 0.4160004F;
			// 
			// txtMateriaPrima
			// 
			this.txtMateriaPrima.CanGrow = false;
			this.txtMateriaPrima.DataField = "MateriaPrimaNombre";
			this.txtMateriaPrima.Height = 0.15F;
			this.txtMateriaPrima.Left = 4.593F;
			this.txtMateriaPrima.Name = "txtMateriaPrima";
			this.txtMateriaPrima.OutputFormat = resources.GetString("txtMateriaPrima.OutputFormat");
			this.txtMateriaPrima.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: none; ddo-char-set: 1";
			this.txtMateriaPrima.Text = null;
			this.txtMateriaPrima.Top = -1.058791E-22F;
			this.txtMateriaPrima.Width = 0.816F;
			// 
			// txtCuentaInventario
			// 
			this.txtCuentaInventario.DataField = "CuentaInventarioClave";
			this.txtCuentaInventario.Height = 0.15F;
			this.txtCuentaInventario.Left = 5.454F;
			this.txtCuentaInventario.Name = "txtCuentaInventario";
			this.txtCuentaInventario.OutputFormat = resources.GetString("txtCuentaInventario.OutputFormat");
			this.txtCuentaInventario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: none; ddo-char-set: 1";
			this.txtCuentaInventario.Text = null;
			this.txtCuentaInventario.Top = -8.881785E-16F;
			this.txtCuentaInventario.Width = 0.4989996F;
			// 
			// txtUnidadMedida
			// 
			this.txtUnidadMedida.DataField = "UnidadMedidaNombre";
			this.txtUnidadMedida.Height = 0.15F;
			this.txtUnidadMedida.Left = 5.977001F;
			this.txtUnidadMedida.Name = "txtUnidadMedida";
			this.txtUnidadMedida.OutputFormat = resources.GetString("txtUnidadMedida.OutputFormat");
			this.txtUnidadMedida.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: none; ddo-char-set: 1";
			this.txtUnidadMedida.Text = null;
			this.txtUnidadMedida.Top = -8.881785E-16F;
			this.txtUnidadMedida.Width = 0.5039997F;
			// 
			// txtCantidadProducida
			// 
			this.txtCantidadProducida.DataField = "CantidadProducida";
			this.txtCantidadProducida.Height = 0.15F;
			this.txtCantidadProducida.Left = 6.521F;
			this.txtCantidadProducida.Name = "txtCantidadProducida";
			this.txtCantidadProducida.OutputFormat = resources.GetString("txtCantidadProducida.OutputFormat");
			this.txtCantidadProducida.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
			this.txtCantidadProducida.Text = null;
			this.txtCantidadProducida.Top = -8.881785E-16F;
			this.txtCantidadProducida.Width = 0.6120005F;
			// 
			// txtCantidadEquivalente
			// 
			this.txtCantidadEquivalente.DataField = "CantidadEquivalente";
			this.txtCantidadEquivalente.Height = 0.15F;
			this.txtCantidadEquivalente.Left = 7.709F;
			this.txtCantidadEquivalente.Name = "txtCantidadEquivalente";
			this.txtCantidadEquivalente.OutputFormat = resources.GetString("txtCantidadEquivalente.OutputFormat");
			this.txtCantidadEquivalente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
			this.txtCantidadEquivalente.Text = null;
			this.txtCantidadEquivalente.Top = 0F;
			this.txtCantidadEquivalente.Width = 0.6319995F;
			// 
			// txtArticuloClave
			// 
			this.txtArticuloClave.DataField = "ClaveArticulo";
			this.txtArticuloClave.Height = 0.15F;
			this.txtArticuloClave.Left = 2.942F;
			this.txtArticuloClave.Name = "txtArticuloClave";
			this.txtArticuloClave.OutputFormat = resources.GetString("txtArticuloClave.OutputFormat");
			this.txtArticuloClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: none; dd" +
    "o-char-set: 1";
			this.txtArticuloClave.Text = null;
			this.txtArticuloClave.Top = 0F;
			this.txtArticuloClave.Width = 1.235F;
			// 
			// textBox4
			// 
			this.textBox4.DataField = "Saldo";
			this.textBox4.Height = 0.15F;
			this.textBox4.Left = 7.133F;
			this.textBox4.Name = "textBox4";
			this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
    "coration: none; ddo-char-set: 1";
			this.textBox4.Text = null;
			this.textBox4.Top = 0F;
			this.textBox4.Width = 0.5300007F;
			// 
			// groupFooterProduccion
			// 
			this.groupFooterProduccion.Height = 0F;
			this.groupFooterProduccion.Name = "groupFooterProduccion";
			// 
			// rptVerificadordePostProduccionconParametrosdeCalidad
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.470001F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeaderEtiquetas);
			this.Sections.Add(this.groupHeaderEmpresa);
			this.Sections.Add(this.groupHeaderSucursal);
			this.Sections.Add(this.groupHeaderCuenta);
			this.Sections.Add(this.groupHeaderTurno);
			this.Sections.Add(this.groupHeaderMateriaPrima);
			this.Sections.Add(this.groupHeaderArticulo);
			this.Sections.Add(this.groupHeaderProduccion);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterProduccion);
			this.Sections.Add(this.groupFooterArticulo);
			this.Sections.Add(this.groupFooterMateriaPrima);
			this.Sections.Add(this.groupFooterTurno);
			this.Sections.Add(this.groupFooterCuenta);
			this.Sections.Add(this.groupFooterSucursal);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.groupFooterEtiquetas);
			this.Sections.Add(this.pageFooter);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fon" +
            "t-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: i" +
            "talic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.ReportStart += new System.EventHandler(this.rptVerificadordePostProduccionconParametrosdeCalidad_ReportStart);
			((System.ComponentModel.ISupportInitialize)(this.txtClaveParametro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreParametro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFechaParametro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtValorParametro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFolio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEncaDescripcionParametro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEncaFechaParametro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEncaValorParametro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEncaObservaciones)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEncaClaveParametro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEncaFinal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEncaTrazabilidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAplicada)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTrazabilidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTurno)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMateriaPrima)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaInventario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUnidadMedida)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadProducida)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadEquivalente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArticuloClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
