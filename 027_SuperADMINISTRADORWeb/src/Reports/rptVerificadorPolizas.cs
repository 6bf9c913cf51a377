/*
 * Prints accounting entries in an ActiveReports layout, nesting groups by company, branch, cost
 * center, month, entry and account around one row per entry line. The constructor turns the
 * parameter object into flags and uses them to show, hide or un-key each group section. During
 * rendering, the engine raises Format events. The handlers read the current group key from a
 * hidden text box, filter the whole DataSource list on that key, sum charges and credits, and pass
 * the sums to FormatearCajas, which blanks zeros and colours negatives red. DataSource must cast
 * to IList<dynamic>, and its items must expose every property the handlers read. The report footer
 * counts entries and leaf-account rows and prints the grand totals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

using System.Web.UI;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorPolizas.
    /// </summary>
    public partial class rptVerificadorPolizas : ActiveReport
    {
        #region propiedades
        /// <summary>
        /// Printed in the page header and compared with each company header's name in
        /// ghEmpresa_Format.
        /// </summary>
        string _nombreEmpresa;
        rptVerificadorPolizasUI _parametros;
        /// <summary>
        /// Set once in the constructor: _esEmpSuc when Orden is 1, _ordenadoCuenta when OrdenadoPor
        /// is 2, and _esDetalle when Contenido is 1 or 4. The Format handlers read these flags for
        /// every section they render.
        /// </summary>
        bool _esEmpSuc,_ordenadoCuenta,_esDetalle;
        int _count;
        #endregion
        /// <summary>
        /// Runs before any section formats, so every visibility and DataField choice below is fixed
        /// for the whole run; parametros is dereferenced and must not be null.
        /// </summary>
        public rptVerificadorPolizas(string nombreEmpresa,rptVerificadorPolizasUI parametros)
        {
            InitializeComponent();
            _nombreEmpresa = nombreEmpresa;
            _parametros = parametros;
            _esEmpSuc = _parametros.Orden == 1;
            _ordenadoCuenta = _parametros.OrdenadoPor == 2;
            // Any Contenido other than 1 or 4 prints balances only. The detail rows and entry
            // footer are hidden, and the entry header shows its own sums in their place.
            _esDetalle = _parametros.Contenido == 1 || _parametros.Contenido ==4;
            this.detail.Visible = _esDetalle;
            this.gfCapturaPoliza.Visible = _esDetalle;//SE VISUALIZA SOLO EN DETALLE
            this.txtCapturaPolizaDebe.Visible = !_esDetalle;//SOLO VISUALIZA EN SALDOS
            this.txtCapturaPolizaHaber.Visible = !_esDetalle;//SOLO VISUALIZA EN SALDOS
            //EMPRESA Y SUCURSAL
            this.ghEmpresa.Visible = _esEmpSuc;
            this.gfEmpresa.Visible = _esEmpSuc;
            // An empty DataField keeps a hidden group from breaking on that field, so turned-off
            // groups do not split the data.
            this.ghEmpresa.DataField = _esEmpSuc ? "EmpresaId" : "";
            // Contenido 4 forces company grouping on whatever Orden is, but _esEmpSuc keeps its
            // value. In that case ghEmpresa_Format skips its name check and the branch group stays
            // off.
            if (parametros.Contenido == 4)
            {
                this.ghEmpresa.Visible = true;
                this.gfEmpresa.Visible = true;
                this.ghEmpresa.DataField = "EmpresaId";
            }
            this.ghSucursal.Visible = _esEmpSuc;
            this.gfSucursal.Visible = _esEmpSuc;
            this.ghSucursal.DataField = _esEmpSuc ? "SucursalId" : "";
            //CUENTA 
            this.ghCuentaContable.Visible = _ordenadoCuenta && _esDetalle;
            // The account footer shows whenever the report is ordered by account, even in balance
            // mode; the header needs detail mode too.
            this.gfCuentaContable.Visible = _ordenadoCuenta;
            this.ghCuentaContable.DataField = _ordenadoCuenta ? "CuentaContableLineaImpresion" : "";
            //CAPTURAPOLIZA
            this.ghCapturaPoliza.Visible = !_ordenadoCuenta;
            // This replaces the earlier visibility set from _esDetalle. For example, OrdenadoPor 2
            // with Contenido 1 hides the entry header and footer, and shows the account header,
            // the account footer and both lines above the account subtotals.
            this.gfCapturaPoliza.Visible = !_ordenadoCuenta && _esDetalle;
            this.ghCapturaPoliza.DataField = !_ordenadoCuenta ? "CapturaPolizaId" : "";
            this.lnCuentaContableDebe.Visible = _ordenadoCuenta && _esDetalle;
            this.lnCuentaContableHaber.Visible = _ordenadoCuenta && _esDetalle;
            //mes
            this.ghMes.Visible = _parametros.OrdenadoPor == 3;
            this.ghMes.DataField = _parametros.OrdenadoPor == 3 ? "Mes" : "";
            this.gfMes.Visible = _parametros.OrdenadoPor == 3;
            //centro Costo
            this.ghCentro.Visible = _parametros.PorCentroCosto;
            this.ghCentro.DataField = _parametros.PorCentroCosto ? "CentroICGLineaImpresion" : "";
            this.gfCentro.Visible = _parametros.PorCentroCosto;

            _count = 0;
            // Stamped with the local time at construction, not when the pages render.
            lblFecha.Text = DateTime.Now.ToString();
            lblEmpresa.Text = !String.IsNullOrEmpty(nombreEmpresa)?nombreEmpresa:"SuperADMINISTRADOR";
            lblNombreReporte.Text = parametros.Titulo;
        }
        /// <summary>
        /// Acts only when Orden is 1. A company header whose printed name equals the name passed in
        /// is hidden; any other header asks for a new page before it when SaltoEmpresa is set.
        /// Nothing here sets NewPage back once it is Before.
        /// </summary>
        private void ghEmpresa_Format(object sender, EventArgs e)
        {
            if (_esEmpSuc)
            {
                ghEmpresa.Visible = txtEmpresaNombre.Text == _nombreEmpresa ? false:true;
                if (ghEmpresa.Visible)
                {
                    if (_parametros.SaltoEmpresa)
                    {
                        ghEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.Before;
                    }
                }
            }
        }

        /// <summary>
        /// Breaks the page before each branch only if the constructor left the branch header
        /// visible and SaltoSucursal is set.
        /// </summary>
        private void ghSucursal_Format(object sender, EventArgs e)
        {
            if (ghSucursal.Visible)
            {
                if (_parametros.SaltoSucursal)
                {
                    ghSucursal.NewPage = DataDynamics.ActiveReports.NewPage.Before;
                }
            }
        }
        /// <summary>
        /// Joins type and number into one label, so TipoPoliza "D" and Numero 15 print as "D15". It
        /// then sums every row in the whole list with the same CapturaPolizaId, not just the rows
        /// in this group. The header boxes showing these sums are visible only in balance mode.
        /// </summary>
        private void ghCapturaPoliza_Format(object sender, EventArgs e)
        {
            if (this.DataSource != null)
            {
                // The cast needs a list typed on object or dynamic; a list of a concrete item type
                // does not convert to IList<dynamic>.
                IList<dynamic> lista = (IList<dynamic>)this.DataSource;
                txtTipoPolizaNumero.Value = String.Format("{0}{1}", txtTipoPoliza.Value, txtNumero.Value);
                // Convert.ToInt32 turns a null value into 0.
                int _id = Convert.ToInt32(txtCapturaPolizaId.Value);
                var datos = lista.Where(f => f.CapturaPolizaId == _id).ToList();
                decimal debe = datos.Sum(f => (decimal)f.ImporteCargo);
                decimal haber = datos.Sum(f => (decimal)f.ImporteAbono);
                List<decimal> valores = new List<decimal>() { debe, haber };
                FormatearCajas(valores, new List<TextBox>() { txtCapturaPolizaDebe, txtCapturaPolizaHaber });
            }
        }
        /// <summary>
        /// Copies each row's amounts from hidden bound boxes (txtDebeValor, txtHaberValor) into
        /// unbound display boxes, so zero amounts print blank and negative amounts print red.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            if (this.DataSource != null)
            {
                decimal debe = Convert.ToDecimal(txtDebeValor.Value);
                decimal haber = Convert.ToDecimal(txtHaberValor.Value);
                List<decimal> valores = new List<decimal>() { debe, haber };
                FormatearCajas(valores, new List<TextBox>() { txtDebe, txtHaber });

                bool tieneCapturaSAT = false;
                if (txtCapturaSAT.Value != null)
                {
                    tieneCapturaSAT = !String.IsNullOrEmpty(txtCapturaSAT.Value.ToString());
                }
                // A row with non-empty CapturaSAT text swaps its column fields for the single
                // rich-text line.
                MostrarOcultarDetalle(!tieneCapturaSAT);
                if (tieneCapturaSAT)
                {
                    // Spaces become &nbsp; so HTML keeps runs of spaces and the fixed-position
                    // capture text stays aligned.
                    this.rbCapturaSAT.Html = String.Format("<font style='font-family: Arial; font-size: 8pt; font-weight: normal; letter-spacing: 1.72; text-align: left; text-decoration: none; ddo-char-set: 1;'>{0}</font>", txtCapturaSAT.Value.ToString().Replace(" ", "&nbsp;"));
                }
            }
            _count++;
        }
        /// <summary>
        /// txtGFCuentaContableCount is a Count subtotal over ghCuentaContable. In detail mode, an
        /// account with one row hides its footer, because the subtotal would repeat that row. A
        /// count of 3 keeps the footer shown. In balance mode the footer always shows.
        /// </summary>
        private void gfCuentaContable_Format(object sender, EventArgs e)
        {
            if (_ordenadoCuenta)
            {
                if (this.txtGFCuentaContableCount.Value != null)
                {
                    this.gfCuentaContable.Visible = !(Convert.ToInt32(txtGFCuentaContableCount.Value) == 1 && _esDetalle);
                }
            }
        }
        /// <summary>
        /// Same per-entry sums as the header handler, written into the footer boxes. It relies on
        /// txtCapturaPolizaId holding the id of the entry being closed.
        /// </summary>
        private void gfCapturaPoliza_Format(object sender, EventArgs e)
        {
            if (this.DataSource != null)
            {
                IList<dynamic> lista = (IList<dynamic>)this.DataSource;
                int _id = Convert.ToInt32(txtCapturaPolizaId.Value);
                var datos = lista.Where(f => f.CapturaPolizaId == _id).ToList();
                decimal cargo = datos.Sum(f => (decimal)f.ImporteCargo);
                decimal abono = datos.Sum(f => (decimal)f.ImporteAbono);
                List<decimal> valores = new List<decimal>() { cargo, abono };
                FormatearCajas(valores, new List<TextBox>() { txtImporteCargo, txtImporteAbono });
            }
        }
        private void reportFooter1_Format(object sender, EventArgs e)
        {
            IList<dynamic> lista = (IList<dynamic>)this.DataSource;
            if (lista != null)
            {
                var lista2 = lista.Where(f => f.CuentaContableNumeroHijos == 0).ToList();
                var lista3 = lista.Select(f => f.CapturaPolizaId).Distinct().ToList();
                int polizas = lista3.Count;
                int renglones = lista2.Count;
                txtTotalPolizasRenglones.Value = String.Format("PÓLIZAS = {0}     Renglones = {1}", polizas.ToString("#,##0"), renglones.ToString("#,##0"));
                txtTOTALImporteCargo.Value = lista2.Select(f => (decimal)f.ImporteCargo).Sum();
                txtTOTALImporteAbono.Value = lista2.Select(f => (decimal)f.ImporteAbono).Sum();
            }
        }
        #region metodos
        /// <summary>
        /// Toggles between the column boxes and the rich-text line; the two are mutually exclusive.
        /// </summary>
        private void MostrarOcultarDetalle(bool mostrar)
        {
            this.txtCuentaContableLineaImpresion.Visible = mostrar;
            this.txtCentroICGLineaImpresion.Visible = mostrar;
            this.txtCuentaContableNombre.Visible = mostrar;
            this.txtConcepto.Visible = mostrar;
            this.txtTipoPolizaNumeroDetalle.Visible = mostrar;
            this.txtDebe.Visible = mostrar;
            this.txtHaber.Visible = mostrar;
            this.rbCapturaSAT.Visible = !mostrar;
            // The unboxing cast needs CapturaPolizaFecha to be a non-null DateTime.
            // DateTime.MinValue hides the emission date.
            this.txtFechaEmisionDetalle.Visible = (DateTime)txtFechaEmisionDetalle.Value != DateTime.MinValue;
        }
        /// <summary>
        /// Pairs values with boxes by index, so _cajas needs at least as many entries as _valores.
        /// Each box is first reset to black, empty and unformatted.
        /// </summary>
        private void FormatearCajas(List<decimal> _valores, List<TextBox> _cajas)
        {
            for (int i = 0; i < _valores.Count; i++)
            {
                _cajas[i].ForeColor = System.Drawing.Color.Black;
                _cajas[i].OutputFormat = "";
                _cajas[i].Value = "";
                if (_valores[i] != Convert.ToDecimal("0.00"))
                {
                    // Only non-zero values get the "#,##0.00" format and a value. For example,
                    // -1234.5 prints "-1,234.50" in red, and 0 leaves the box empty.
                    _cajas[i].OutputFormat = "#,##0.00";
                    _cajas[i].ForeColor = _valores[i] > Convert.ToDecimal("0.00") ? System.Drawing.Color.Black : System.Drawing.Color.Red;
                    _cajas[i].Value = _valores[i];
                }
            }
        }
        /// <summary>
        /// Filters on Mes alone, so the month total covers every row in the list with that month
        /// value.
        /// </summary>
        private void gfMes_Format(object sender, EventArgs e)
        {
            if (this.DataSource != null)
            {
                IList<dynamic> lista = (IList<dynamic>)this.DataSource;
                int _mes = Convert.ToInt32(txtMesValue.Value);
                var datos = lista.Where(f => f.Mes == _mes).ToList();
                decimal cargo = datos.Sum(f => (decimal)f.ImporteCargo);
                decimal abono = datos.Sum(f => (decimal)f.ImporteAbono);
                List<decimal> valores = new List<decimal>() { cargo, abono };
                FormatearCajas(valores, new List<TextBox>() { txtImporteCargoMes, txtImporteAbonoMes });
            }
        }

        private void ghTitulos_Format(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This is the handler wired to reportFooter1. Entries are counted as distinct
        /// CapturaPolizaId values over all rows, while lines and totals use only rows whose
        /// CuentaContableNumeroHijos is 0. For example, one entry with rows having 0, 0 and 2
        /// children prints 1 entry and 2 lines, and totals only the first two rows. A null list
        /// leaves the footer boxes unset.
        /// </summary>
        private void reportFooter1_Format_1(object sender, EventArgs e)
        {
            IList<dynamic> lista = (IList<dynamic>)this.DataSource;
            if (lista != null)
            {
                var lista2 = lista.Where(f => f.CuentaContableNumeroHijos == 0).ToList();
                var lista3 = lista.Select(f => f.CapturaPolizaId).Distinct().ToList();
                int polizas = lista3.Count;
                int renglones = lista2.Count;
                txtTotalPolizasRenglones.Value = String.Format("PÓLIZAS = {0}     Renglones = {1}", polizas.ToString("#,##0"), renglones.ToString("#,##0"));
                txtTOTALImporteCargo.Value = lista2.Select(f => (decimal)f.ImporteCargo).Sum();
                txtTOTALImporteAbono.Value = lista2.Select(f => (decimal)f.ImporteAbono).Sum();
            }
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }
        #region ActiveReports Designer generated code
        private Detail detail;
        private DataDynamics.ActiveReports.GroupHeader ghEmpresa;
        private DataDynamics.ActiveReports.GroupFooter gfEmpresa;
        private DataDynamics.ActiveReports.GroupHeader ghSucursal;
        private DataDynamics.ActiveReports.GroupFooter gfSucursal;
        private DataDynamics.ActiveReports.GroupHeader ghCapturaPoliza;
        private DataDynamics.ActiveReports.GroupFooter gfCapturaPoliza;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox1;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox txtEmpresaNombre;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox txtTipoPolizaNumero;
        private TextBox textBox16;
        private TextBox textBox17;
        private TextBox txtNumero;
        private TextBox txtTipoPoliza;
        private TextBox textBox15;
        private TextBox textBox20;
        private TextBox txtCuentaContableLineaImpresion;
        private TextBox txtCuentaContableNombre;
        private TextBox txtDebeValor;
        private TextBox txtHaberValor;
        private TextBox txtImporteCargo;
        private TextBox txtImporteAbono;
        private TextBox txtConcepto;
        private TextBox textBox18;
        private TextBox txtDebe;
        private TextBox txtHaber;
        private TextBox txtCentroICGLineaImpresion;
        private TextBox txtDetalleEspacio;
        private TextBox textBox24;
        private TextBox textBox27;
        private TextBox textBox28;
        private TextBox textBox31;
        private TextBox textBox32;
        private TextBox txtCapturaPolizaId;
        private TextBox txtCapturaPolizaDebe;
        private TextBox txtCapturaPolizaHaber;
        private TextBox textBox35;
        private Line line1;
        private Line line2;
        /// <summary>
        /// Public, with Report left null in InitializeComponent; nothing in this class assigns the
        /// subreport.
        /// </summary>
        public SubReport subTiposPolizaTotales;
        private TextBox txtTOTALImporteCargo;
        private TextBox txtTOTALImporteAbono;
        private TextBox textBox34;
        private Line line3;
        private Line line4;
        private TextBox textBox36;
        private DataDynamics.ActiveReports.GroupHeader ghCuentaContable;
        private DataDynamics.ActiveReports.GroupFooter gfCuentaContable;
        private TextBox textBox37;
        private TextBox textBox9;
        private TextBox textBox38;
        private Line lnCuentaContableDebe;
        private Line lnCuentaContableHaber;
        private TextBox textBox39;
        private TextBox textBox40;
        private TextBox textBox41;
        private TextBox textBox42;
        private TextBox txtGFCuentaContableCount;
        private TextBox txtTotalPolizasRenglones;
        private TextBox textBox25;
        private TextBox txtCapturaSAT;
        private RichTextBox rbCapturaSAT;
        private TextBox textBox19;
        private TextBox textBox21;
        private TextBox txtTipoPolizaNumeroDetalle;
        private TextBox txtFechaEmisionDetalle;
        private DataDynamics.ActiveReports.GroupHeader ghMes;
        private DataDynamics.ActiveReports.GroupFooter gfMes;
        private TextBox textBox22;
        private TextBox txtImporteCargoMes;
        private TextBox txtImporteAbonoMes;
        private TextBox textBox29;
        private Line line5;
        private Line line6;
        private TextBox txtMesValue;
        private TextBox textBox23;
        private DataDynamics.ActiveReports.GroupHeader ghCentro;
        private DataDynamics.ActiveReports.GroupFooter gfCentro;
        private TextBox textBox26;
        private TextBox lblEmpresa;
        private Label lblNombreReporte;
        private Label lblFecha;
        private Label label2;
        private TextBox txtN;
        private Label label1;
        private TextBox txtM;
        private TextBox textBox33;
        private TextBox textBox30;
        private PageHeader pageHeader1;
        private PageFooter pageFooter1;
        private ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        #endregion

        /// <summary>
        /// The order of Sections.Add below sets the nesting: company, branch, cost center, month,
        /// entry, account, then detail, with footers in reverse order. The constructor's choices
        /// toggle sections within this fixed order.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorPolizas));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtCapturaSAT = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaContableLineaImpresion = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaContableNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtDebeValor = new DataDynamics.ActiveReports.TextBox();
            this.txtHaberValor = new DataDynamics.ActiveReports.TextBox();
            this.txtConcepto = new DataDynamics.ActiveReports.TextBox();
            this.txtDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtHaber = new DataDynamics.ActiveReports.TextBox();
            this.txtCentroICGLineaImpresion = new DataDynamics.ActiveReports.TextBox();
            this.txtDetalleEspacio = new DataDynamics.ActiveReports.TextBox();
            this.txtTipoPolizaNumeroDetalle = new DataDynamics.ActiveReports.TextBox();
            this.txtFechaEmisionDetalle = new DataDynamics.ActiveReports.TextBox();
            this.rbCapturaSAT = new DataDynamics.ActiveReports.RichTextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.subTiposPolizaTotales = new DataDynamics.ActiveReports.SubReport();
            this.txtTOTALImporteCargo = new DataDynamics.ActiveReports.TextBox();
            this.txtTOTALImporteAbono = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalPolizasRenglones = new DataDynamics.ActiveReports.TextBox();
            this.ghEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.gfEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.ghSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.ghCapturaPoliza = new DataDynamics.ActiveReports.GroupHeader();
            this.txtTipoPolizaNumero = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtNumero = new DataDynamics.ActiveReports.TextBox();
            this.txtTipoPoliza = new DataDynamics.ActiveReports.TextBox();
            this.txtCapturaPolizaId = new DataDynamics.ActiveReports.TextBox();
            this.txtCapturaPolizaDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtCapturaPolizaHaber = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.gfCapturaPoliza = new DataDynamics.ActiveReports.GroupFooter();
            this.txtImporteCargo = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteAbono = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.ghCuentaContable = new DataDynamics.ActiveReports.GroupHeader();
            this.gfCuentaContable = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.lnCuentaContableDebe = new DataDynamics.ActiveReports.Line();
            this.lnCuentaContableHaber = new DataDynamics.ActiveReports.Line();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.txtGFCuentaContableCount = new DataDynamics.ActiveReports.TextBox();
            this.ghMes = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.txtMesValue = new DataDynamics.ActiveReports.TextBox();
            this.gfMes = new DataDynamics.ActiveReports.GroupFooter();
            this.txtImporteCargoMes = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteAbonoMes = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.ghCentro = new DataDynamics.ActiveReports.GroupHeader();
            this.gfCentro = new DataDynamics.ActiveReports.GroupFooter();
            this.lblEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.lblNombreReporte = new DataDynamics.ActiveReports.Label();
            this.lblFecha = new DataDynamics.ActiveReports.Label();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.txtN = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.txtM = new DataDynamics.ActiveReports.TextBox();
            this.pageHeader1 = new DataDynamics.ActiveReports.PageHeader();
            this.pageFooter1 = new DataDynamics.ActiveReports.PageFooter();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            ((System.ComponentModel.ISupportInitialize)(this.txtCapturaSAT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableLineaImpresion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebeValor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHaberValor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCentroICGLineaImpresion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetalleEspacio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoPolizaNumeroDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEmisionDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALImporteCargo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALImporteAbono)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizasRenglones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoPolizaNumero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoPoliza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCapturaPolizaId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCapturaPolizaDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCapturaPolizaHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCargo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteAbono)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGFCuentaContableCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMesValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCargoMes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteAbonoMes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNombreReporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCapturaSAT,
            this.txtCuentaContableLineaImpresion,
            this.txtCuentaContableNombre,
            this.txtDebeValor,
            this.txtHaberValor,
            this.txtConcepto,
            this.txtDebe,
            this.txtHaber,
            this.txtCentroICGLineaImpresion,
            this.txtDetalleEspacio,
            this.txtTipoPolizaNumeroDetalle,
            this.txtFechaEmisionDetalle,
            this.rbCapturaSAT,
            this.textBox33});
            this.detail.Height = 0.14F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtCapturaSAT
            // 
            this.txtCapturaSAT.DataField = "CapturaSAT";
            this.txtCapturaSAT.Height = 0.14F;
            this.txtCapturaSAT.Left = 0F;
            this.txtCapturaSAT.Name = "txtCapturaSAT";
            this.txtCapturaSAT.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 0";
            this.txtCapturaSAT.Text = null;
            this.txtCapturaSAT.Top = 0.6300001F;
            this.txtCapturaSAT.Visible = false;
            this.txtCapturaSAT.Width = 8.165F;
            // 
            // txtCuentaContableLineaImpresion
            // 
            this.txtCuentaContableLineaImpresion.DataField = "CuentaContableLineaImpresion";
            this.txtCuentaContableLineaImpresion.Height = 0.14F;
            this.txtCuentaContableLineaImpresion.Left = 0F;
            this.txtCuentaContableLineaImpresion.Name = "txtCuentaContableLineaImpresion";
            this.txtCuentaContableLineaImpresion.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-de" +
                "coration: none";
            this.txtCuentaContableLineaImpresion.Text = null;
            this.txtCuentaContableLineaImpresion.Top = 0F;
            this.txtCuentaContableLineaImpresion.Width = 1.394F;
            // 
            // txtCuentaContableNombre
            // 
            this.txtCuentaContableNombre.CanGrow = false;
            this.txtCuentaContableNombre.CanShrink = true;
            this.txtCuentaContableNombre.DataField = "CuentaContableNombre";
            this.txtCuentaContableNombre.Height = 0.14F;
            this.txtCuentaContableNombre.Left = 2.135F;
            this.txtCuentaContableNombre.Name = "txtCuentaContableNombre";
            this.txtCuentaContableNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-de" +
                "coration: none";
            this.txtCuentaContableNombre.Text = "123456789012345678";
            this.txtCuentaContableNombre.Top = 0F;
            this.txtCuentaContableNombre.Width = 1.323F;
            // 
            // txtDebeValor
            // 
            this.txtDebeValor.DataField = "ImporteCargo";
            this.txtDebeValor.Height = 0.14F;
            this.txtDebeValor.Left = 6.66F;
            this.txtDebeValor.Name = "txtDebeValor";
            this.txtDebeValor.OutputFormat = resources.GetString("txtDebeValor.OutputFormat");
            this.txtDebeValor.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtDebeValor.Text = null;
            this.txtDebeValor.Top = 1.114F;
            this.txtDebeValor.Width = 0.7680001F;
            // 
            // txtHaberValor
            // 
            this.txtHaberValor.DataField = "ImporteAbono";
            this.txtHaberValor.Height = 0.14F;
            this.txtHaberValor.Left = 7.448F;
            this.txtHaberValor.Name = "txtHaberValor";
            this.txtHaberValor.OutputFormat = resources.GetString("txtHaberValor.OutputFormat");
            this.txtHaberValor.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtHaberValor.Text = null;
            this.txtHaberValor.Top = 1.114F;
            this.txtHaberValor.Width = 0.7169998F;
            // 
            // txtConcepto
            // 
            this.txtConcepto.CanGrow = false;
            this.txtConcepto.CanShrink = true;
            this.txtConcepto.DataField = "Concepto";
            this.txtConcepto.Height = 0.14F;
            this.txtConcepto.Left = 3.521F;
            this.txtConcepto.Name = "txtConcepto";
            this.txtConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-de" +
                "coration: none";
            this.txtConcepto.Text = null;
            this.txtConcepto.Top = 0F;
            this.txtConcepto.Width = 1.818F;
            // 
            // txtDebe
            // 
            this.txtDebe.Height = 0.14F;
            this.txtDebe.Left = 7.195F;
            this.txtDebe.Name = "txtDebe";
            this.txtDebe.OutputFormat = resources.GetString("txtDebe.OutputFormat");
            this.txtDebe.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtDebe.Text = null;
            this.txtDebe.Top = 0F;
            this.txtDebe.Width = 0.8420005F;
            // 
            // txtHaber
            // 
            this.txtHaber.Height = 0.14F;
            this.txtHaber.Left = 8.077002F;
            this.txtHaber.Name = "txtHaber";
            this.txtHaber.OutputFormat = resources.GetString("txtHaber.OutputFormat");
            this.txtHaber.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtHaber.Text = null;
            this.txtHaber.Top = 0F;
            this.txtHaber.Width = 0.8419999F;
            // 
            // txtCentroICGLineaImpresion
            // 
            this.txtCentroICGLineaImpresion.DataField = "CentroICGLineaImpresion";
            this.txtCentroICGLineaImpresion.Height = 0.14F;
            this.txtCentroICGLineaImpresion.Left = 1.474F;
            this.txtCentroICGLineaImpresion.Name = "txtCentroICGLineaImpresion";
            this.txtCentroICGLineaImpresion.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.txtCentroICGLineaImpresion.Text = null;
            this.txtCentroICGLineaImpresion.Top = 0F;
            this.txtCentroICGLineaImpresion.Width = 0.6009997F;
            // 
            // txtDetalleEspacio
            // 
            this.txtDetalleEspacio.Height = 0.14F;
            this.txtDetalleEspacio.Left = 8.939F;
            this.txtDetalleEspacio.Name = "txtDetalleEspacio";
            this.txtDetalleEspacio.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.txtDetalleEspacio.Text = "r";
            this.txtDetalleEspacio.Top = 0F;
            this.txtDetalleEspacio.Width = 0.07100035F;
            // 
            // txtTipoPolizaNumeroDetalle
            // 
            this.txtTipoPolizaNumeroDetalle.DataField = "PolizaRender";
            this.txtTipoPolizaNumeroDetalle.Height = 0.14F;
            this.txtTipoPolizaNumeroDetalle.Left = 5.401F;
            this.txtTipoPolizaNumeroDetalle.Name = "txtTipoPolizaNumeroDetalle";
            this.txtTipoPolizaNumeroDetalle.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none";
            this.txtTipoPolizaNumeroDetalle.Text = null;
            this.txtTipoPolizaNumeroDetalle.Top = 0F;
            this.txtTipoPolizaNumeroDetalle.Width = 0.5770001F;
            // 
            // txtFechaEmisionDetalle
            // 
            this.txtFechaEmisionDetalle.DataField = "CapturaPolizaFecha";
            this.txtFechaEmisionDetalle.Height = 0.14F;
            this.txtFechaEmisionDetalle.Left = 6.695F;
            this.txtFechaEmisionDetalle.Name = "txtFechaEmisionDetalle";
            this.txtFechaEmisionDetalle.OutputFormat = resources.GetString("txtFechaEmisionDetalle.OutputFormat");
            this.txtFechaEmisionDetalle.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none";
            this.txtFechaEmisionDetalle.Text = null;
            this.txtFechaEmisionDetalle.Top = 0F;
            this.txtFechaEmisionDetalle.Width = 0.46F;
            // 
            // rbCapturaSAT
            // 
            this.rbCapturaSAT.AutoReplaceFields = true;
            this.rbCapturaSAT.Font = new System.Drawing.Font("Arial", 10F);
            this.rbCapturaSAT.Height = 0.1400001F;
            this.rbCapturaSAT.Left = 0F;
            this.rbCapturaSAT.Name = "rbCapturaSAT";
            this.rbCapturaSAT.RTF = resources.GetString("rbCapturaSAT.RTF");
            this.rbCapturaSAT.Top = 0F;
            this.rbCapturaSAT.Width = 8.919001F;
            // 
            // textBox33
            // 
            this.textBox33.DataField = "ReferenciaConciliacion";
            this.textBox33.Height = 0.14F;
            this.textBox33.Left = 5.998F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none";
            this.textBox33.Text = null;
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.6620001F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "EmpresaClave";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 7.450581E-08F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none";
            this.textBox13.Text = null;
            this.textBox13.Top = 0.04F;
            this.textBox13.Width = 0.239F;
            // 
            // textBox14
            // 
            this.textBox14.DataField = "SucursalClave";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 0.2790001F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none";
            this.textBox14.Text = null;
            this.textBox14.Top = 0.04F;
            this.textBox14.Width = 0.219F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 2.384186E-07F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none";
            this.textBox2.Text = "Cuenta Contable";
            this.textBox2.Top = 0.6799999F;
            this.textBox2.Width = 1.394F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 2.135F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none";
            this.textBox3.Text = "C á t a l o g o";
            this.textBox3.Top = 0.6799999F;
            this.textBox3.Width = 1.323F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 2.135F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none";
            this.textBox1.Text = "Fecha";
            this.textBox1.Top = 0.52F;
            this.textBox1.Width = 1.323F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 7.195001F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.textBox4.Text = "D  e  b  e";
            this.textBox4.Top = 0.6799999F;
            this.textBox4.Width = 0.842F;
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 8.077002F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.textBox5.Text = "H  a  b  e  r";
            this.textBox5.Top = 0.6799999F;
            this.textBox5.Width = 0.8420005F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 0.5380002F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none";
            this.textBox6.Text = "Póliza";
            this.textBox6.Top = 0.52F;
            this.textBox6.Width = 1.537F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 3.521F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none";
            this.textBox7.Text = "C o n c e p t o";
            this.textBox7.Top = 0.52F;
            this.textBox7.Width = 5.398001F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 0F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; text" +
                "-decoration: none";
            this.textBox15.Text = "Emp";
            this.textBox15.Top = 0.48F;
            this.textBox15.Width = 0.239F;
            // 
            // textBox20
            // 
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 0.2790003F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; text" +
                "-decoration: none";
            this.textBox20.Text = "Suc";
            this.textBox20.Top = 0.52F;
            this.textBox20.Width = 0.2190001F;
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 3.521F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none";
            this.textBox18.Text = "C o n c e p t o";
            this.textBox18.Top = 0.6799999F;
            this.textBox18.Width = 1.818F;
            // 
            // textBox24
            // 
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 8.939003F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox24.Text = "r";
            this.textBox24.Top = 0.64F;
            this.textBox24.Width = 0.07100034F;
            // 
            // textBox32
            // 
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 1.474F;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
                "decoration: none";
            this.textBox32.Text = "Centro ICG";
            this.textBox32.Top = 0.6799999F;
            this.textBox32.Width = 0.601F;
            // 
            // textBox25
            // 
            this.textBox25.Height = 0.14F;
            this.textBox25.Left = 8.939F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox25.Text = "r";
            this.textBox25.Top = 0.48F;
            this.textBox25.Width = 0.07100035F;
            // 
            // textBox19
            // 
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 5.401F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none";
            this.textBox19.Text = "Póliza";
            this.textBox19.Top = 0.6799999F;
            this.textBox19.Width = 0.5770008F;
            // 
            // textBox21
            // 
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 6.695001F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none";
            this.textBox21.Text = "Emisión";
            this.textBox21.Top = 0.6799999F;
            this.textBox21.Width = 0.46F;
            // 
            // textBox30
            // 
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 5.998F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none";
            this.textBox30.Text = "Ref.Conc.";
            this.textBox30.Top = 0.6799999F;
            this.textBox30.Width = 0.6619999F;
            // 
            // subTiposPolizaTotales
            // 
            this.subTiposPolizaTotales.CloseBorder = false;
            this.subTiposPolizaTotales.Height = 0.281F;
            this.subTiposPolizaTotales.Left = 0F;
            this.subTiposPolizaTotales.Name = "subTiposPolizaTotales";
            this.subTiposPolizaTotales.Report = null;
            this.subTiposPolizaTotales.ReportName = "subTiposPolizaTotales";
            this.subTiposPolizaTotales.Top = 0.08000006F;
            this.subTiposPolizaTotales.Width = 9.01F;
            // 
            // txtTOTALImporteCargo
            // 
            this.txtTOTALImporteCargo.Height = 0.14F;
            this.txtTOTALImporteCargo.Left = 7.195F;
            this.txtTOTALImporteCargo.Name = "txtTOTALImporteCargo";
            this.txtTOTALImporteCargo.OutputFormat = resources.GetString("txtTOTALImporteCargo.OutputFormat");
            this.txtTOTALImporteCargo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtTOTALImporteCargo.Text = null;
            this.txtTOTALImporteCargo.Top = 0.411F;
            this.txtTOTALImporteCargo.Width = 0.842F;
            // 
            // txtTOTALImporteAbono
            // 
            this.txtTOTALImporteAbono.Height = 0.14F;
            this.txtTOTALImporteAbono.Left = 8.077002F;
            this.txtTOTALImporteAbono.Name = "txtTOTALImporteAbono";
            this.txtTOTALImporteAbono.OutputFormat = resources.GetString("txtTOTALImporteAbono.OutputFormat");
            this.txtTOTALImporteAbono.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtTOTALImporteAbono.Text = null;
            this.txtTOTALImporteAbono.Top = 0.411F;
            this.txtTOTALImporteAbono.Width = 0.842F;
            // 
            // textBox34
            // 
            this.textBox34.Height = 0.14F;
            this.textBox34.Left = 8.939F;
            this.textBox34.Name = "textBox34";
            this.textBox34.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox34.Text = "r";
            this.textBox34.Top = 0.411F;
            this.textBox34.Width = 0.07100035F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 7.269F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.411F;
            this.line3.Width = 0.7679987F;
            this.line3.X1 = 7.269F;
            this.line3.X2 = 8.036999F;
            this.line3.Y1 = 0.411F;
            this.line3.Y2 = 0.411F;
            // 
            // line4
            // 
            this.line4.Height = 0F;
            this.line4.Left = 8.077002F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0.411F;
            this.line4.Width = 0.842F;
            this.line4.X1 = 8.077002F;
            this.line4.X2 = 8.919002F;
            this.line4.Y1 = 0.411F;
            this.line4.Y2 = 0.411F;
            // 
            // textBox36
            // 
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 3.521F;
            this.textBox36.Name = "textBox36";
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.textBox36.Text = "G R A N   T O T A L ";
            this.textBox36.Top = 0.4109999F;
            this.textBox36.Width = 3.634001F;
            // 
            // txtTotalPolizasRenglones
            // 
            this.txtTotalPolizasRenglones.Height = 0.14F;
            this.txtTotalPolizasRenglones.Left = 0.239F;
            this.txtTotalPolizasRenglones.Name = "txtTotalPolizasRenglones";
            this.txtTotalPolizasRenglones.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtTotalPolizasRenglones.Text = null;
            this.txtTotalPolizasRenglones.Top = 0.411F;
            this.txtTotalPolizasRenglones.Width = 3.219F;
            // 
            // ghEmpresa
            // 
            this.ghEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.txtEmpresaNombre,
            this.textBox27});
            this.ghEmpresa.DataField = "EmpresaId";
            this.ghEmpresa.Height = 0.16F;
            this.ghEmpresa.Name = "ghEmpresa";
            this.ghEmpresa.Format += new System.EventHandler(this.ghEmpresa_Format);
            // 
            // textBox8
            // 
            this.textBox8.DataField = "EmpresaClave";
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 0F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none";
            this.textBox8.Text = "999";
            this.textBox8.Top = 0.02F;
            this.textBox8.Width = 0.239F;
            // 
            // txtEmpresaNombre
            // 
            this.txtEmpresaNombre.DataField = "EmpresaNombre";
            this.txtEmpresaNombre.Height = 0.14F;
            this.txtEmpresaNombre.Left = 0.279F;
            this.txtEmpresaNombre.Name = "txtEmpresaNombre";
            this.txtEmpresaNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none";
            this.txtEmpresaNombre.Text = "DEMOSTRACIÓN VELLELIO";
            this.txtEmpresaNombre.Top = 0.02F;
            this.txtEmpresaNombre.Width = 8.640001F;
            // 
            // textBox27
            // 
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 8.939F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox27.Text = "r";
            this.textBox27.Top = 0.02F;
            this.textBox27.Width = 0.07100035F;
            // 
            // gfEmpresa
            // 
            this.gfEmpresa.Height = 0F;
            this.gfEmpresa.Name = "gfEmpresa";
            // 
            // ghSucursal
            // 
            this.ghSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox10,
            this.textBox11,
            this.textBox12,
            this.textBox28});
            this.ghSucursal.DataField = "SucursalId";
            this.ghSucursal.Height = 0.16F;
            this.ghSucursal.Name = "ghSucursal";
            this.ghSucursal.Format += new System.EventHandler(this.ghSucursal_Format);
            // 
            // textBox10
            // 
            this.textBox10.DataField = "EmpresaClave";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 0F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none";
            this.textBox10.Text = null;
            this.textBox10.Top = 0.02F;
            this.textBox10.Width = 0.239F;
            // 
            // textBox11
            // 
            this.textBox11.DataField = "SucursalNombre";
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 0.518F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none";
            this.textBox11.Text = null;
            this.textBox11.Top = 0.02F;
            this.textBox11.Width = 8.401001F;
            // 
            // textBox12
            // 
            this.textBox12.DataField = "SucursalClave";
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 0.279F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none";
            this.textBox12.Text = null;
            this.textBox12.Top = 0.02F;
            this.textBox12.Width = 0.219F;
            // 
            // textBox28
            // 
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 8.939F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox28.Text = "r";
            this.textBox28.Top = 0.02F;
            this.textBox28.Width = 0.07100035F;
            // 
            // gfSucursal
            // 
            this.gfSucursal.Height = 0F;
            this.gfSucursal.Name = "gfSucursal";
            // 
            // ghCapturaPoliza
            // 
            this.ghCapturaPoliza.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTipoPolizaNumero,
            this.textBox16,
            this.textBox17,
            this.txtNumero,
            this.txtTipoPoliza,
            this.textBox14,
            this.textBox13,
            this.txtCapturaPolizaId,
            this.txtCapturaPolizaDebe,
            this.txtCapturaPolizaHaber,
            this.textBox35});
            this.ghCapturaPoliza.DataField = "CapturaPolizaId";
            this.ghCapturaPoliza.Height = 0.25F;
            this.ghCapturaPoliza.Name = "ghCapturaPoliza";
            this.ghCapturaPoliza.Format += new System.EventHandler(this.ghCapturaPoliza_Format);
            // 
            // txtTipoPolizaNumero
            // 
            this.txtTipoPolizaNumero.Height = 0.14F;
            this.txtTipoPolizaNumero.Left = 0.538F;
            this.txtTipoPolizaNumero.Name = "txtTipoPolizaNumero";
            this.txtTipoPolizaNumero.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none";
            this.txtTipoPolizaNumero.Text = null;
            this.txtTipoPolizaNumero.Top = 0.04F;
            this.txtTipoPolizaNumero.Width = 1.537F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "CapturaPolizaFecha";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 2.135F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: none";
            this.textBox16.Text = null;
            this.textBox16.Top = 0.04F;
            this.textBox16.Width = 1.323F;
            // 
            // textBox17
            // 
            this.textBox17.DataField = "CapturaPolizaConcepto";
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 3.521F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none";
            this.textBox17.Text = null;
            this.textBox17.Top = 0.04F;
            this.textBox17.Width = 2.957F;
            // 
            // txtNumero
            // 
            this.txtNumero.DataField = "Numero";
            this.txtNumero.Height = 0.14F;
            this.txtNumero.Left = 0F;
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: cente" +
                "r; text-decoration: none";
            this.txtNumero.Text = null;
            this.txtNumero.Top = 1.15F;
            this.txtNumero.Visible = false;
            this.txtNumero.Width = 0.958F;
            // 
            // txtTipoPoliza
            // 
            this.txtTipoPoliza.DataField = "TipoPoliza";
            this.txtTipoPoliza.Height = 0.14F;
            this.txtTipoPoliza.Left = 0F;
            this.txtTipoPoliza.Name = "txtTipoPoliza";
            this.txtTipoPoliza.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: cente" +
                "r; text-decoration: none";
            this.txtTipoPoliza.Text = null;
            this.txtTipoPoliza.Top = 0.987F;
            this.txtTipoPoliza.Visible = false;
            this.txtTipoPoliza.Width = 0.958F;
            // 
            // txtCapturaPolizaId
            // 
            this.txtCapturaPolizaId.DataField = "CapturaPolizaId";
            this.txtCapturaPolizaId.Height = 0.14F;
            this.txtCapturaPolizaId.Left = 0F;
            this.txtCapturaPolizaId.Name = "txtCapturaPolizaId";
            this.txtCapturaPolizaId.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: cente" +
                "r; text-decoration: none";
            this.txtCapturaPolizaId.Text = null;
            this.txtCapturaPolizaId.Top = 0.811F;
            this.txtCapturaPolizaId.Visible = false;
            this.txtCapturaPolizaId.Width = 0.958F;
            // 
            // txtCapturaPolizaDebe
            // 
            this.txtCapturaPolizaDebe.Height = 0.14F;
            this.txtCapturaPolizaDebe.Left = 7.195F;
            this.txtCapturaPolizaDebe.Name = "txtCapturaPolizaDebe";
            this.txtCapturaPolizaDebe.OutputFormat = resources.GetString("txtCapturaPolizaDebe.OutputFormat");
            this.txtCapturaPolizaDebe.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtCapturaPolizaDebe.Text = null;
            this.txtCapturaPolizaDebe.Top = 0.04F;
            this.txtCapturaPolizaDebe.Width = 0.842F;
            // 
            // txtCapturaPolizaHaber
            // 
            this.txtCapturaPolizaHaber.Height = 0.14F;
            this.txtCapturaPolizaHaber.Left = 8.077001F;
            this.txtCapturaPolizaHaber.Name = "txtCapturaPolizaHaber";
            this.txtCapturaPolizaHaber.OutputFormat = resources.GetString("txtCapturaPolizaHaber.OutputFormat");
            this.txtCapturaPolizaHaber.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtCapturaPolizaHaber.Text = null;
            this.txtCapturaPolizaHaber.Top = 0.04F;
            this.txtCapturaPolizaHaber.Width = 0.842F;
            // 
            // textBox35
            // 
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 8.938999F;
            this.textBox35.Name = "textBox35";
            this.textBox35.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox35.Text = "r";
            this.textBox35.Top = 0.04F;
            this.textBox35.Width = 0.07100035F;
            // 
            // gfCapturaPoliza
            // 
            this.gfCapturaPoliza.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtImporteCargo,
            this.txtImporteAbono,
            this.textBox31,
            this.line1,
            this.line2,
            this.textBox26});
            this.gfCapturaPoliza.Height = 0.2F;
            this.gfCapturaPoliza.Name = "gfCapturaPoliza";
            this.gfCapturaPoliza.Format += new System.EventHandler(this.gfCapturaPoliza_Format);
            // 
            // txtImporteCargo
            // 
            this.txtImporteCargo.Height = 0.14F;
            this.txtImporteCargo.Left = 7.195F;
            this.txtImporteCargo.Name = "txtImporteCargo";
            this.txtImporteCargo.OutputFormat = resources.GetString("txtImporteCargo.OutputFormat");
            this.txtImporteCargo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtImporteCargo.Text = null;
            this.txtImporteCargo.Top = 0F;
            this.txtImporteCargo.Width = 0.842F;
            // 
            // txtImporteAbono
            // 
            this.txtImporteAbono.Height = 0.14F;
            this.txtImporteAbono.Left = 8.077002F;
            this.txtImporteAbono.Name = "txtImporteAbono";
            this.txtImporteAbono.OutputFormat = resources.GetString("txtImporteAbono.OutputFormat");
            this.txtImporteAbono.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtImporteAbono.Text = null;
            this.txtImporteAbono.Top = 0F;
            this.txtImporteAbono.Width = 0.8419995F;
            // 
            // textBox31
            // 
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 8.939F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox31.Text = "r";
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.07100035F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 7.195F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0F;
            this.line1.Width = 0.8419986F;
            this.line1.X1 = 7.195F;
            this.line1.X2 = 8.036999F;
            this.line1.Y1 = 0F;
            this.line1.Y2 = 0F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 8.077002F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0F;
            this.line2.Width = 0.8419991F;
            this.line2.X1 = 8.077002F;
            this.line2.X2 = 8.919001F;
            this.line2.Y1 = 0F;
            this.line2.Y2 = 0F;
            // 
            // textBox26
            // 
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 0F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.textBox26.Text = "Total Póliza:";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 7.155F;
            // 
            // ghCuentaContable
            // 
            this.ghCuentaContable.DataField = "CuentaContableLineaImpresion";
            this.ghCuentaContable.Height = 0F;
            this.ghCuentaContable.Name = "ghCuentaContable";
            // 
            // gfCuentaContable
            // 
            this.gfCuentaContable.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox37,
            this.textBox9,
            this.textBox38,
            this.lnCuentaContableDebe,
            this.lnCuentaContableHaber,
            this.textBox39,
            this.textBox40,
            this.textBox41,
            this.textBox42,
            this.txtGFCuentaContableCount});
            this.gfCuentaContable.Height = 0.25F;
            this.gfCuentaContable.Name = "gfCuentaContable";
            this.gfCuentaContable.Format += new System.EventHandler(this.gfCuentaContable_Format);
            // 
            // textBox37
            // 
            this.textBox37.DataField = "ImporteAbono";
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 8.077001F;
            this.textBox37.Name = "textBox37";
            this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.textBox37.SummaryGroup = "ghCuentaContable";
            this.textBox37.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox37.Text = null;
            this.textBox37.Top = 0.04F;
            this.textBox37.Width = 0.8419995F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "ImporteCargo";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 7.195F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.textBox9.SummaryGroup = "ghCuentaContable";
            this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox9.Text = null;
            this.textBox9.Top = 0.04F;
            this.textBox9.Width = 0.842F;
            // 
            // textBox38
            // 
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 8.938999F;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox38.Text = "r";
            this.textBox38.Top = 0.04F;
            this.textBox38.Width = 0.07100035F;
            // 
            // lnCuentaContableDebe
            // 
            this.lnCuentaContableDebe.Height = 0F;
            this.lnCuentaContableDebe.Left = 7.195F;
            this.lnCuentaContableDebe.LineWeight = 1F;
            this.lnCuentaContableDebe.Name = "lnCuentaContableDebe";
            this.lnCuentaContableDebe.Top = 0.04F;
            this.lnCuentaContableDebe.Width = 0.8419986F;
            this.lnCuentaContableDebe.X1 = 7.195F;
            this.lnCuentaContableDebe.X2 = 8.036999F;
            this.lnCuentaContableDebe.Y1 = 0.04F;
            this.lnCuentaContableDebe.Y2 = 0.04F;
            // 
            // lnCuentaContableHaber
            // 
            this.lnCuentaContableHaber.Height = 0F;
            this.lnCuentaContableHaber.Left = 8.077001F;
            this.lnCuentaContableHaber.LineWeight = 1F;
            this.lnCuentaContableHaber.Name = "lnCuentaContableHaber";
            this.lnCuentaContableHaber.Top = 0.04F;
            this.lnCuentaContableHaber.Width = 0.842F;
            this.lnCuentaContableHaber.X1 = 8.077001F;
            this.lnCuentaContableHaber.X2 = 8.919001F;
            this.lnCuentaContableHaber.Y1 = 0.04F;
            this.lnCuentaContableHaber.Y2 = 0.04F;
            // 
            // textBox39
            // 
            this.textBox39.DataField = "CuentaContableLineaImpresion";
            this.textBox39.Height = 0.14F;
            this.textBox39.Left = 0F;
            this.textBox39.Name = "textBox39";
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none";
            this.textBox39.Text = null;
            this.textBox39.Top = 0.04F;
            this.textBox39.Width = 1.394F;
            // 
            // textBox40
            // 
            this.textBox40.DataField = "CentroICGLineaImpresion";
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 1.474F;
            this.textBox40.Name = "textBox40";
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.textBox40.Text = null;
            this.textBox40.Top = 0.04F;
            this.textBox40.Width = 0.601F;
            // 
            // textBox41
            // 
            this.textBox41.CanGrow = false;
            this.textBox41.CanShrink = true;
            this.textBox41.DataField = "CuentaContableNombre";
            this.textBox41.Height = 0.14F;
            this.textBox41.Left = 2.135F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none";
            this.textBox41.Text = null;
            this.textBox41.Top = 0.04F;
            this.textBox41.Width = 1.323F;
            // 
            // textBox42
            // 
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 3.521F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.textBox42.Text = "Total Renglones:";
            this.textBox42.Top = 0.04F;
            this.textBox42.Width = 1.818F;
            // 
            // txtGFCuentaContableCount
            // 
            this.txtGFCuentaContableCount.DataField = "CuentaContableLineaImpresion";
            this.txtGFCuentaContableCount.Height = 0.14F;
            this.txtGFCuentaContableCount.Left = 5.401F;
            this.txtGFCuentaContableCount.Name = "txtGFCuentaContableCount";
            this.txtGFCuentaContableCount.OutputFormat = resources.GetString("txtGFCuentaContableCount.OutputFormat");
            this.txtGFCuentaContableCount.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtGFCuentaContableCount.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtGFCuentaContableCount.SummaryGroup = "ghCuentaContable";
            this.txtGFCuentaContableCount.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtGFCuentaContableCount.Text = null;
            this.txtGFCuentaContableCount.Top = 0.04F;
            this.txtGFCuentaContableCount.Width = 0.5770001F;
            // 
            // ghMes
            // 
            this.ghMes.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox22,
            this.txtMesValue});
            this.ghMes.Height = 0.25F;
            this.ghMes.Name = "ghMes";
            // 
            // textBox22
            // 
            this.textBox22.DataField = "MesNombre";
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 0.279F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none";
            this.textBox22.Text = "DEMOSTRACIÓN VELLELIO";
            this.textBox22.Top = 0.02F;
            this.textBox22.Width = 8.640001F;
            // 
            // txtMesValue
            // 
            this.txtMesValue.DataField = "Mes";
            this.txtMesValue.Height = 0.14F;
            this.txtMesValue.Left = 0.279F;
            this.txtMesValue.Name = "txtMesValue";
            this.txtMesValue.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none";
            this.txtMesValue.Text = "DEMOSTRACIÓN VELLELIO";
            this.txtMesValue.Top = 0.452F;
            this.txtMesValue.Visible = false;
            this.txtMesValue.Width = 6.268001F;
            // 
            // gfMes
            // 
            this.gfMes.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtImporteCargoMes,
            this.txtImporteAbonoMes,
            this.textBox29,
            this.line5,
            this.line6,
            this.textBox23});
            this.gfMes.Height = 0.25F;
            this.gfMes.Name = "gfMes";
            this.gfMes.Format += new System.EventHandler(this.gfMes_Format);
            // 
            // txtImporteCargoMes
            // 
            this.txtImporteCargoMes.Height = 0.14F;
            this.txtImporteCargoMes.Left = 7.195F;
            this.txtImporteCargoMes.Name = "txtImporteCargoMes";
            this.txtImporteCargoMes.OutputFormat = resources.GetString("txtImporteCargoMes.OutputFormat");
            this.txtImporteCargoMes.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtImporteCargoMes.Text = null;
            this.txtImporteCargoMes.Top = 0.04F;
            this.txtImporteCargoMes.Width = 0.842F;
            // 
            // txtImporteAbonoMes
            // 
            this.txtImporteAbonoMes.Height = 0.14F;
            this.txtImporteAbonoMes.Left = 8.077002F;
            this.txtImporteAbonoMes.Name = "txtImporteAbonoMes";
            this.txtImporteAbonoMes.OutputFormat = resources.GetString("txtImporteAbonoMes.OutputFormat");
            this.txtImporteAbonoMes.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.txtImporteAbonoMes.Text = null;
            this.txtImporteAbonoMes.Top = 0.04F;
            this.txtImporteAbonoMes.Width = 0.8419993F;
            // 
            // textBox29
            // 
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 8.939F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: none";
            this.textBox29.Text = "r";
            this.textBox29.Top = 0.04F;
            this.textBox29.Width = 0.07100035F;
            // 
            // line5
            // 
            this.line5.Height = 0F;
            this.line5.Left = 7.195F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0.04F;
            this.line5.Width = 0.8420005F;
            this.line5.X1 = 7.195F;
            this.line5.X2 = 8.037001F;
            this.line5.Y1 = 0.04F;
            this.line5.Y2 = 0.04F;
            // 
            // line6
            // 
            this.line6.Height = 0F;
            this.line6.Left = 8.077002F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0.04F;
            this.line6.Width = 0.8419991F;
            this.line6.X1 = 8.077002F;
            this.line6.X2 = 8.919001F;
            this.line6.Y1 = 0.04F;
            this.line6.Y2 = 0.04F;
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 3.521F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: none";
            this.textBox23.Text = "Total MES:";
            this.textBox23.Top = 0.04F;
            this.textBox23.Width = 3.634F;
            // 
            // ghCentro
            // 
            this.ghCentro.DataField = "CentroICGLineaImpresion";
            this.ghCentro.Height = 0F;
            this.ghCentro.Name = "ghCentro";
            // 
            // gfCentro
            // 
            this.gfCentro.Height = 0F;
            this.gfCentro.Name = "gfCentro";
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.CanShrink = true;
            this.lblEmpresa.Height = 0.15F;
            this.lblEmpresa.Left = 0F;
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.lblEmpresa.Text = "Nombre de la Empresa";
            this.lblEmpresa.Top = 0.04F;
            this.lblEmpresa.Width = 9.01F;
            // 
            // lblNombreReporte
            // 
            this.lblNombreReporte.Height = 0.15F;
            this.lblNombreReporte.HyperLink = null;
            this.lblNombreReporte.Left = 0F;
            this.lblNombreReporte.Name = "lblNombreReporte";
            this.lblNombreReporte.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.lblNombreReporte.Text = "NOMBRE DEL REPORTE";
            this.lblNombreReporte.Top = 0.25F;
            this.lblNombreReporte.Width = 9.01F;
            // 
            // lblFecha
            // 
            this.lblFecha.Height = 0.15F;
            this.lblFecha.HyperLink = null;
            this.lblFecha.Left = 0F;
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.lblFecha.Text = "09/09/2009 03:30 pm";
            this.lblFecha.Top = 0.14F;
            this.lblFecha.Width = 1.591F;
            // 
            // label2
            // 
            this.label2.Height = 0.15F;
            this.label2.HyperLink = null;
            this.label2.Left = 7.428F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.label2.Text = "Hoja:";
            this.label2.Top = 0.14F;
            this.label2.Width = 0.5749999F;
            // 
            // txtN
            // 
            this.txtN.Height = 0.15F;
            this.txtN.Left = 8.023001F;
            this.txtN.Name = "txtN";
            this.txtN.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtN.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtN.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtN.Text = "1234#";
            this.txtN.Top = 0.14F;
            this.txtN.Width = 0.32F;
            // 
            // label1
            // 
            this.label1.Height = 0.15F;
            this.label1.HyperLink = null;
            this.label1.Left = 8.363001F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.label1.Text = "de";
            this.label1.Top = 0.14F;
            this.label1.Width = 0.207F;
            // 
            // txtM
            // 
            this.txtM.Height = 0.15F;
            this.txtM.Left = 8.59F;
            this.txtM.Name = "txtM";
            this.txtM.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtM.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtM.Text = "#";
            this.txtM.Top = 0.14F;
            this.txtM.Width = 0.405F;
            // 
            // pageHeader1
            // 
            this.pageHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblEmpresa,
            this.lblNombreReporte,
            this.lblFecha,
            this.label2,
            this.txtN,
            this.label1,
            this.txtM,
            this.textBox7,
            this.textBox3,
            this.textBox1,
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.textBox2,
            this.textBox20,
            this.textBox18,
            this.textBox24,
            this.textBox32,
            this.textBox25,
            this.textBox19,
            this.textBox21,
            this.textBox30,
            this.textBox15});
            this.pageHeader1.Height = 0.95F;
            this.pageHeader1.Name = "pageHeader1";
            // 
            // pageFooter1
            // 
            this.pageFooter1.Height = 0F;
            this.pageFooter1.Name = "pageFooter1";
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTOTALImporteAbono,
            this.txtTOTALImporteCargo,
            this.subTiposPolizaTotales,
            this.textBox34,
            this.line3,
            this.line4,
            this.textBox36,
            this.txtTotalPolizasRenglones});
            this.reportFooter1.Height = 0.551F;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format_1);
            // 
            // rptVerificadorPolizas
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0.5F;
            this.PageSettings.Margins.Left = 0.5F;
            this.PageSettings.Margins.Right = 0.5F;
            this.PageSettings.Margins.Top = 0.5F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 9.028833F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader1);
            this.Sections.Add(this.ghEmpresa);
            this.Sections.Add(this.ghSucursal);
            this.Sections.Add(this.ghCentro);
            this.Sections.Add(this.ghMes);
            this.Sections.Add(this.ghCapturaPoliza);
            this.Sections.Add(this.ghCuentaContable);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfCuentaContable);
            this.Sections.Add(this.gfCapturaPoliza);
            this.Sections.Add(this.gfMes);
            this.Sections.Add(this.gfCentro);
            this.Sections.Add(this.gfSucursal);
            this.Sections.Add(this.gfEmpresa);
            this.Sections.Add(this.pageFooter1);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
                        "size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtCapturaSAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableLineaImpresion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebeValor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHaberValor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCentroICGLineaImpresion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetalleEspacio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoPolizaNumeroDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEmisionDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALImporteCargo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTOTALImporteAbono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizasRenglones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoPolizaNumero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoPoliza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCapturaPolizaId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCapturaPolizaDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCapturaPolizaHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCargo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteAbono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGFCuentaContableCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMesValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCargoMes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteAbonoMes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNombreReporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
