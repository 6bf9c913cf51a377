/*
 * Builds a general-ledger report in ActiveReports whose detail rows are bound to
 * MayorGeneralContabilidad records and whose group and report footers hold totals computed in
 * code. When the caller's Orden is 1, the constructor turns on company and branch grouping.
 * Otherwise those two header and footer pairs stay hidden and only the report footer totals
 * remain. During rendering, detail_Format moves each row, blanks zero amounts and formats the
 * rest. The footer Format handlers re-query the whole DataSource list to sum level-1 accounts, and
 * ColorearNegativo paints negative results red.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using SuperADMINISTRADOR.Core;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Reporte de mayor general sin auxiliares.
    /// </summary>
    public class rptMayorGeneralSinAuxialiares : ActiveReport
    {
        /// <summary>
        /// Shared 7pt Arial styles handed to ConfigurarCaja; they differ only in weight and
        /// alignment, so column alignment is chosen by picking one of them.
        /// </summary>
        private const string EstiloNormalIzquierda = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
        private const string EstiloNormalDerecha = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
        private const string EstiloNormalCentro = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; text-decoration: none";
        private const string EstiloNegritaIzquierda = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none";
        private const string EstiloNegritaDerecha = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none";
        private const string EstiloNegritaCentro = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none";
        /// <summary>
        /// White text on the spacer boxes at the right edge, each of which holds the letter "r", so
        /// the box takes space but its text does not stand out on a white page.
        /// </summary>
        private const string EstiloEspacio = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
        /// <summary>
        /// Default text of the three footer label boxes; the company and branch labels also get a
        /// DataField expression, while the report footer label has none.
        /// </summary>
        private const string TextoGranTotal = "G r a n   T O T A  L";

        /// <summary>
        /// Report sections, created and ordered in InitializeComponent; their Visible and NewPage
        /// flags are changed at run time by the constructor and the Format handlers.
        /// </summary>
        private Detail detail;
        private GroupHeader ghTitulos;
        private GroupFooter gfTitulos;
        private GroupHeader ghEmpresa;
        private GroupFooter gfEmpresa;
        private GroupHeader ghSucursal;
        private GroupFooter gfSucursal;
        private ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        /// <summary>
        /// Caption, spacer and key boxes in the headers and footers, named only by number;
        /// InitializeComponent sets their text, binding and position.
        /// </summary>
        private TextBox textBox15;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox20;
        private TextBox textBox10;
        private TextBox textBox1;
        private TextBox textBox7;
        private TextBox txtEmpresaNombre;
        private TextBox textBox14;
        private TextBox txtEmpresaId;
        private TextBox textBox16;
        private TextBox txtSucursalNombre;
        private TextBox textBox17;
        private TextBox textBox27;
        private TextBox txtSucursalId;
        /// <summary>
        /// Visible detail boxes: the clave, nombre and mes boxes show their bound fields directly,
        /// while the four amount boxes are overwritten in detail_Format with formatted text.
        /// </summary>
        private TextBox txtCuentaContableClave;
        private TextBox txtSaldoAnterior;
        private TextBox txtDebe;
        private TextBox txtHaber;
        private TextBox txtSaldoActual;
        private TextBox txtMes;
        private TextBox txtEspacio;
        private TextBox txtCuentaContableNombre;
        /// <summary>
        /// Footer total boxes have no DataField; their values come only from the sums in the footer
        /// Format handlers.
        /// </summary>
        private TextBox txtSucursalSaldoActualDeudor;
        private TextBox txtSucursalHaber;
        private TextBox txtSucursalDebe;
        private TextBox txtSucursalSaldoAnteriorDeudor;
        private TextBox textBox21;
        private TextBox textBox22;
        private TextBox txtSucursalSaldoAnteriorAcreedor;
        private TextBox txtSucursalSaldoActualAcreedor;
        private TextBox textBox23;
        private TextBox textBox29;
        private TextBox txtEmpresaHaber;
        private TextBox txtEmpresaDebe;
        private TextBox txtEmpresaSaldoAnteriorDeudor;
        private TextBox textBox28;
        private TextBox txtEmpresaSaldoActualDeudor;
        private TextBox txtEmpresaSaldoAnteriorAcreedor;
        private TextBox txtEmpresaSaldoActualAcreedor;
        private TextBox textBox24;
        private TextBox txtTOTALSaldoActualDeudor;
        private TextBox txtTOTALHaber;
        private TextBox txtTOTALDebe;
        private TextBox txtTOTALSaldoAnteriorDeudor;
        private TextBox textBox25;
        private TextBox textBox26;
        private TextBox txtTOTALSaldoAnteriorAcreedor;
        private TextBox txtTOTALSaldoActualAcreedor;
        private TextBox textBox30;
        /// <summary>
        /// Second set of detail boxes bound to the same amount fields; detail_Format reads the
        /// numeric values from these, so the visible boxes can take blank or formatted strings.
        /// </summary>
        private TextBox cajaSaldoAnterior;
        private TextBox cajaDebeValue;
        private TextBox cajaHaberValue;
        private TextBox cajaSaldoActualValue;
        private TextBox cajaFechaMovimiento;

        /// <summary>
        /// Compared in ghEmpresa_Format with the company name of each group; a company whose name
        /// matches this value does not get its header shown.
        /// </summary>
        private string _nombreEmpresa;
        private rptMayorGeneralUI _parametros;
        /// <summary>
        /// True only when parametros.Orden is 1; it controls the company and branch grouping and
        /// the visibility rules of both group footers and the report footer.
        /// </summary>
        private bool _esEmpresaSucursal;
        /// <summary>
        /// Constructor del reporte
        /// </summary>
        public rptMayorGeneralSinAuxialiares(string nombreEmpresa, rptMayorGeneralUI parametros)
        {
            // Must run first, because every section and box it creates is used by the lines below.
            InitializeComponent();
            _nombreEmpresa = nombreEmpresa;
            _parametros = parametros;
            // Any Orden other than 1, including 0 or negative values, leaves grouping off.
            _esEmpresaSucursal = parametros.Orden == 1;

            ghEmpresa.Visible = _esEmpresaSucursal;
            // An empty DataField gives the header no key to break on, so without grouping all rows
            // fall into one group; the same is done for the branch header below.
            ghEmpresa.DataField = (_esEmpresaSucursal) ? "EmpresaId" : "";
            gfEmpresa.Visible = _esEmpresaSucursal;
            ghSucursal.Visible = _esEmpresaSucursal;
            ghSucursal.DataField = (_esEmpresaSucursal) ? "SucursalId" : "";
            gfSucursal.Visible = _esEmpresaSucursal;
        }

        /// <summary>
        /// evento para visualizar la cabecera de empresa solo la primera vez
        /// </summary>
        private void ghEmpresa_Format(object sender, EventArgs e)
        {
            // Re-evaluated for every company group: with nombreEmpresa "A", groups of company "A"
            // get no header line, and all others do when grouping is on.
            ghEmpresa.Visible = (_esEmpresaSucursal && txtEmpresaNombre.Value.ToString() != _nombreEmpresa);
            if (ghEmpresa.Visible)
            {
                if (_parametros.SaltoEmpresa)
                {
                    // NewPage is only set to Before here and not reset, so once a visible header
                    // requests a page break, the section keeps that setting for later groups.
                    ghEmpresa.NewPage = NewPage.Before;
                }
            }
        }
        /// <summary>
        /// evento para aplicar el salto de página por sucursal
        /// </summary>
        private void ghSucursal_Format(object sender, EventArgs e)
        {
            // Visibility comes from the constructor alone, so with grouping on every branch header
            // may start a new page when SaltoSucursal is set.
            if (ghSucursal.Visible)
            {
                if (_parametros.SaltoSucursal)
                {
                    ghSucursal.NewPage = NewPage.Before;
                }
            }
        }
        /// <summary>
        /// evento para dar formato a las cajas del detalle
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            // Rows without an account name, or with a null one, are treated as continuation rows
            // and drawn compactly.
            bool esNombreCuenta = false;

            ghTitulos.Visible = false;
            if (txtCuentaContableNombre.Value != null)
            {
                esNombreCuenta = !string.IsNullOrEmpty(txtCuentaContableNombre.Value.ToString());
            }
            // Only boxes whose name contains "txt" are moved; the hidden "caja" copies keep their
            // original position.
            foreach (ARControl item in detail.Controls)
            {
                if (item.Name.Contains("txt"))
                {
                    TextBox _caja = (TextBox)item;
                    _caja.Location = (new PointF(_caja.Location.X, ((!esNombreCuenta) ? 0F : 0.1F)));
                }
            }
            // Named rows sit 0.1 in lower inside a 0.26-high section; unnamed rows sit at the top
            // of a 0.15-high section, which tightens the rows under an account.
            detail.Height = (esNombreCuenta) ? 0.26F : 0.15F;

            //Formatear a las cajas de texto en dos decimales
            txtSaldoAnterior.Value = (Convert.ToDecimal(cajaSaldoAnterior.Value) == 0) ? "" : Convert.ToDecimal(cajaSaldoAnterior.Value).ToString("#,##0.00");
            // Same rule as the saldo anterior line above: a zero or null source value prints as an
            // empty box, and any other value prints with thousands separators and two decimals,
            // e.g. -1234.5 becomes "-1,234.50".
            txtDebe.Value = (Convert.ToDecimal(cajaDebeValue.Value) == 0) ? "" : Convert.ToDecimal(cajaDebeValue.Value).ToString("#,##0.00");
            txtHaber.Value = (Convert.ToDecimal(cajaHaberValue.Value) == 0) ? "" : Convert.ToDecimal(cajaHaberValue.Value).ToString("#,##0.00");
            txtSaldoActual.Value = (Convert.ToDecimal(cajaSaldoActualValue.Value) == 0) ? "" : Convert.ToDecimal(cajaSaldoActualValue.Value).ToString("#,##0.00");

            // Coloring runs after formatting, so ColorearNegativo sees the formatted strings, and
            // blank boxes stay black.
            List<TextBox> _listCajasTotalVertical = new List<TextBox>
            {
                txtSaldoAnterior,
                txtDebe,
                txtHaber,
                txtSaldoActual
            };

            foreach (TextBox _caja in _listCajasTotalVertical)
            {
                ColorearNegativo(_caja);
            }
        }

        private void gfSucursal_Format(object sender, EventArgs e)
        {
            // DataSource must be an IList of MayorGeneralContabilidad or this cast throws; a null
            // source skips the block and leaves the footer's Visible value unchanged.
            var detalle = (IList<SuperADMINISTRADOR.Core.MayorGeneralContabilidad>)DataSource;
            if (_esEmpresaSucursal && detalle != null)
            {
                // The branch footer shows only when that branch has more than one distinct Id in
                // the whole data source; a branch with a single row id gets no subtotal.
                gfSucursal.Visible = detalle.Where(f => f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Select(f => new { f.Id }).Distinct().Count() > 1;
                if (gfSucursal.Visible)
                {
                    //grupo de sucursal
                    txtSucursalSaldoAnteriorDeudor.Value = detalle.Where(f => f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value) && !string.IsNullOrEmpty(f.CuentaContableNombre)).Sum(f => f.SaldoAnterior);
                    // Opening balance is split by nature: rows marked "D" add to the debtor box
                    // and "A" to the creditor box, counting only level-1 accounts that have a
                    // name, for the current company and branch.
                    txtSucursalSaldoAnteriorAcreedor.Value = detalle.Where(f => f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value) && !string.IsNullOrEmpty(f.CuentaContableNombre)).Sum(f => f.SaldoAnterior);
                    // Debe and Haber sum every level-1 row of this company and branch except those
                    // whose Mes is "S u m a"; unlike the balance sums they do not require an
                    // account name.
                    txtSucursalDebe.Value = detalle.Where(f => f.CuentaContableNivel == 1 && f.Mes != "S u m a" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Sum(f => f.Debe);
                    txtSucursalHaber.Value = detalle.Where(f => f.CuentaContableNivel == 1 && f.Mes != "S u m a" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Sum(f => f.Haber);
                    txtSucursalSaldoActualDeudor.Value = detalle.Where(f => f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value) && !string.IsNullOrEmpty(f.CuentaContableNombre)).Sum(f => f.SaldoActual);
                    txtSucursalSaldoActualAcreedor.Value = detalle.Where(f => f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value) && !string.IsNullOrEmpty(f.CuentaContableNombre)).Sum(f => f.SaldoActual);

                    List<TextBox> _listCajasTotalVertical = new List<TextBox>
                    {
                        txtSucursalSaldoAnteriorDeudor,
                        txtSucursalSaldoAnteriorAcreedor,
                        txtSucursalDebe,
                        txtSucursalHaber,
                        txtSucursalSaldoActualDeudor,
                        txtSucursalSaldoActualAcreedor
                    };

                    // Sums are set as numbers, so the coloring check parses them directly and
                    // paints negative subtotals red.
                    foreach (TextBox _caja in _listCajasTotalVertical)
                    {
                        ColorearNegativo(_caja);
                    }
                }
            }
        }
        private void gfEmpresa_Format(object sender, EventArgs e)
        {
            // Same cast rule as the branch footer: a null source skips both the visibility
            // decision and the sums.
            var detalle = (IList<SuperADMINISTRADOR.Core.MayorGeneralContabilidad>)DataSource;

            if (_esEmpresaSucursal && detalle != null)
            {
                // The company footer appears only when the company has more than one distinct
                // SucursalId; a single-branch company relies on that branch footer instead.
                gfEmpresa.Visible = detalle.Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Select(f => new { f.SucursalId }).Distinct().Count() > 1;
                if (gfEmpresa.Visible)
                {
                    //grupo de empresa
                    txtEmpresaSaldoAnteriorDeudor.Value = detalle.Where(f => f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && !string.IsNullOrEmpty(f.CuentaContableNombre)).Sum(f => f.SaldoAnterior);
                    // Same D/A, level-1, named-account filters as the branch footer, but grouped
                    // only by the company id read from txtEmpresaId.
                    txtEmpresaSaldoAnteriorAcreedor.Value = detalle.Where(f => f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && !string.IsNullOrEmpty(f.CuentaContableNombre)).Sum(f => f.SaldoAnterior);
                    // Excludes "S u m a" rows exactly as the branch Debe and Haber sums do, so
                    // company totals use the same row set as branch totals.
                    txtEmpresaDebe.Value = detalle.Where(f => f.CuentaContableNivel == 1 && f.Mes != "S u m a" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.Debe);
                    txtEmpresaHaber.Value = detalle.Where(f => f.CuentaContableNivel == 1 && f.Mes != "S u m a" && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.Haber);
                    txtEmpresaSaldoActualDeudor.Value = detalle.Where(f => f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && !string.IsNullOrEmpty(f.CuentaContableNombre)).Sum(f => f.SaldoActual);
                    txtEmpresaSaldoActualAcreedor.Value = detalle.Where(f => f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && !string.IsNullOrEmpty(f.CuentaContableNombre)).Sum(f => f.SaldoActual);

                    List<TextBox> _listCajasTotalVertical = new List<TextBox>
                    {
                        txtEmpresaSaldoAnteriorDeudor,
                        txtEmpresaSaldoAnteriorAcreedor,
                        txtEmpresaDebe,
                        txtEmpresaHaber,
                        txtEmpresaSaldoActualDeudor,
                        txtEmpresaSaldoActualAcreedor
                    };

                    foreach (TextBox _caja in _listCajasTotalVertical)
                    {
                        ColorearNegativo(_caja);
                    }
                }
            }
        }
        private void reportFooter1_Format(object sender, EventArgs e)
        {
            var detalle = (IList<SuperADMINISTRADOR.Core.MayorGeneralContabilidad>)DataSource;
            if (detalle != null)
            {
                if (_esEmpresaSucursal)
                {
                    // With grouping on, the grand total prints only when more than one company
                    // appears; with grouping off, the footer's Visible value is not changed here.
                    reportFooter1.Visible = detalle.Select(f => new { f.EmpresaId }).Distinct().Count() > 1;
                }

                if (reportFooter1.Visible)
                {
                    // Grand totals apply the same level, nature and name filters with no company
                    // or branch filter, so they cover every row in the data source.
                    txtTOTALSaldoAnteriorDeudor.Value = detalle.Where(f => f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1 && !string.IsNullOrEmpty(f.CuentaContableNombre) && !string.IsNullOrEmpty(f.CuentaContableNombre)).Sum(f => f.SaldoAnterior);
                    txtTOTALSaldoAnteriorAcreedor.Value = detalle.Where(f => f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1 && !string.IsNullOrEmpty(f.CuentaContableNombre)).Sum(f => f.SaldoAnterior);
                    txtTOTALDebe.Value = detalle.Where(f => f.CuentaContableNivel == 1 && f.Mes != "S u m a").Sum(f => f.Debe);
                    txtTOTALHaber.Value = detalle.Where(f => f.CuentaContableNivel == 1 && f.Mes != "S u m a").Sum(f => f.Haber);
                    txtTOTALSaldoActualDeudor.Value = detalle.Where(f => f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1 && !string.IsNullOrEmpty(f.CuentaContableNombre)).Sum(f => f.SaldoActual);
                    txtTOTALSaldoActualAcreedor.Value = detalle.Where(f => f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1 && !string.IsNullOrEmpty(f.CuentaContableNombre)).Sum(f => f.SaldoActual);
                    List<TextBox> _listCajasTotalVertical = new List<TextBox>
                    {
                        txtTOTALSaldoAnteriorDeudor,
                        txtTOTALSaldoAnteriorAcreedor,
                        txtTOTALDebe,
                        txtTOTALHaber,
                        txtTOTALSaldoActualDeudor,
                        txtTOTALSaldoActualAcreedor
                    };

                    foreach (TextBox _caja in _listCajasTotalVertical)
                    {
                        ColorearNegativo(_caja);
                    }
                }
            }
        }
        private void ColorearNegativo(TextBox _caja)
        {
            // Reset to black first, so a box reused for a later row or group does not keep the red
            // of an earlier negative value.
            _caja.ForeColor = Color.Black;
            if (_caja.Value != null)
            {
                decimal _valorDecimal = 0;
                // Commas are stripped before TryParse; empty strings, as produced for zero
                // amounts, fail the parse and stay black.
                if (decimal.TryParse(_caja.Value.ToString().Replace(",", ""), out _valorDecimal))
                {
                    // Converts the original Value again, so the sign is taken from the box's own
                    // content, e.g. "-1,234.50" turns red and "0.00" stays black.
                    _caja.ForeColor = (Convert.ToDecimal(_caja.Value) < 0) ? Color.Red : Color.Black;
                }
            }
        }
        private bool esMes(string _nombreMes)
        {
            // Lower-cases once per comparison and returns true only for the twelve Spanish month
            // names; a null argument throws when ToLower is called.
            return _nombreMes.ToLower().Equals("enero") ||
                _nombreMes.ToLower().Equals("febrero") ||
                _nombreMes.ToLower().Equals("marzo") ||
                _nombreMes.ToLower().Equals("abril") ||
                _nombreMes.ToLower().Equals("mayo") ||
                _nombreMes.ToLower().Equals("junio") ||
                _nombreMes.ToLower().Equals("julio") ||
                _nombreMes.ToLower().Equals("agosto") ||
                _nombreMes.ToLower().Equals("septiembre") ||
                _nombreMes.ToLower().Equals("octubre") ||
                _nombreMes.ToLower().Equals("noviembre") ||
                _nombreMes.ToLower().Equals("diciembre");
        }

        protected override void Dispose(bool disposing)
        {
            // Adds nothing to the base disposal of the report and its controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Asigna las propiedades comunes de una caja de texto del reporte
        /// </summary>
        private static void ConfigurarCaja(TextBox caja, string nombre, string campo, float izquierda, float arriba, float ancho, string estilo, string texto)
        {
            // A null campo leaves any existing DataField in place, which is how caption and total
            // boxes stay unbound.
            if (campo != null)
            {
                caja.DataField = campo;
            }
            // Every box gets the same 0.14 height, so section heights and top offsets set
            // elsewhere decide the vertical spacing.
            caja.Height = 0.14F;
            caja.Left = izquierda;
            caja.Name = nombre;
            caja.Style = estilo;
            caja.Text = texto;
            caja.Top = arriba;
            caja.Width = ancho;
        }

        /// <summary>
        /// Creates all sections and boxes, wraps their setup in BeginInit and EndInit, and adds
        /// sections in nesting order: report header, titles, company, branch, detail, then the
        /// footers in reverse. OutputFormat strings are looked up in resources under each box's
        /// Name plus ".OutputFormat", so renaming a box changes which resource entry is read.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptMayorGeneralSinAuxialiares));
            detail = new Detail();
            txtCuentaContableClave = new TextBox();
            txtSaldoAnterior = new TextBox();
            txtDebe = new TextBox();
            txtHaber = new TextBox();
            txtSaldoActual = new TextBox();
            txtMes = new TextBox();
            txtEspacio = new TextBox();
            txtCuentaContableNombre = new TextBox();
            cajaSaldoAnterior = new TextBox();
            cajaDebeValue = new TextBox();
            cajaHaberValue = new TextBox();
            cajaSaldoActualValue = new TextBox();
            cajaFechaMovimiento = new TextBox();
            ghTitulos = new GroupHeader();
            textBox15 = new TextBox();
            textBox3 = new TextBox();
            textBox4 = new TextBox();
            textBox5 = new TextBox();
            textBox6 = new TextBox();
            textBox20 = new TextBox();
            textBox10 = new TextBox();
            textBox1 = new TextBox();
            gfTitulos = new GroupFooter();
            ghEmpresa = new GroupHeader();
            textBox7 = new TextBox();
            txtEmpresaNombre = new TextBox();
            textBox14 = new TextBox();
            txtEmpresaId = new TextBox();
            gfEmpresa = new GroupFooter();
            textBox29 = new TextBox();
            txtEmpresaHaber = new TextBox();
            txtEmpresaDebe = new TextBox();
            txtEmpresaSaldoAnteriorDeudor = new TextBox();
            textBox28 = new TextBox();
            txtEmpresaSaldoActualDeudor = new TextBox();
            txtEmpresaSaldoAnteriorAcreedor = new TextBox();
            txtEmpresaSaldoActualAcreedor = new TextBox();
            textBox24 = new TextBox();
            ghSucursal = new GroupHeader();
            textBox16 = new TextBox();
            txtSucursalNombre = new TextBox();
            textBox17 = new TextBox();
            textBox27 = new TextBox();
            txtSucursalId = new TextBox();
            gfSucursal = new GroupFooter();
            txtSucursalSaldoActualDeudor = new TextBox();
            txtSucursalHaber = new TextBox();
            txtSucursalDebe = new TextBox();
            txtSucursalSaldoAnteriorDeudor = new TextBox();
            textBox21 = new TextBox();
            textBox22 = new TextBox();
            txtSucursalSaldoAnteriorAcreedor = new TextBox();
            txtSucursalSaldoActualAcreedor = new TextBox();
            textBox23 = new TextBox();
            reportHeader1 = new ReportHeader();
            reportFooter1 = new ReportFooter();
            txtTOTALSaldoActualDeudor = new TextBox();
            txtTOTALHaber = new TextBox();
            txtTOTALDebe = new TextBox();
            txtTOTALSaldoAnteriorDeudor = new TextBox();
            textBox25 = new TextBox();
            textBox26 = new TextBox();
            txtTOTALSaldoAnteriorAcreedor = new TextBox();
            txtTOTALSaldoActualAcreedor = new TextBox();
            textBox30 = new TextBox();

            TextBox[] cajas = new TextBox[]
            {
                txtCuentaContableClave, txtSaldoAnterior, txtDebe, txtHaber, txtSaldoActual, txtMes, txtEspacio,
                txtCuentaContableNombre, cajaSaldoAnterior, cajaDebeValue, cajaHaberValue, cajaSaldoActualValue,
                cajaFechaMovimiento, textBox15, textBox3, textBox4, textBox5, textBox6, textBox20, textBox10, textBox1,
                textBox7, txtEmpresaNombre, textBox14, txtEmpresaId, textBox29, txtEmpresaHaber, txtEmpresaDebe,
                txtEmpresaSaldoAnteriorDeudor, textBox28, txtEmpresaSaldoActualDeudor, txtEmpresaSaldoAnteriorAcreedor,
                txtEmpresaSaldoActualAcreedor, textBox24, textBox16, txtSucursalNombre, textBox17, textBox27, txtSucursalId,
                txtSucursalSaldoActualDeudor, txtSucursalHaber, txtSucursalDebe, txtSucursalSaldoAnteriorDeudor, textBox21,
                textBox22, txtSucursalSaldoAnteriorAcreedor, txtSucursalSaldoActualAcreedor, textBox23,
                txtTOTALSaldoActualDeudor, txtTOTALHaber, txtTOTALDebe, txtTOTALSaldoAnteriorDeudor, textBox25, textBox26,
                txtTOTALSaldoAnteriorAcreedor, txtTOTALSaldoActualAcreedor, textBox30
            };
            foreach (TextBox caja in cajas)
            {
                ((ISupportInitialize)caja).BeginInit();
            }
            ((ISupportInitialize)this).BeginInit();

            // detail
            detail.ColumnSpacing = 0F;
            detail.Controls.AddRange(new ARControl[]
            {
                txtCuentaContableClave, txtSaldoAnterior, txtDebe, txtHaber, txtSaldoActual, txtMes, txtEspacio,
                txtCuentaContableNombre, cajaSaldoAnterior, cajaDebeValue, cajaHaberValue, cajaSaldoActualValue,
                cajaFechaMovimiento
            });
            detail.Height = 0.26F;
            detail.Name = "detail";
            detail.Format += new EventHandler(detail_Format);
            ConfigurarCaja(txtCuentaContableClave, "txtCuentaContableClave", "CuentaContableClave", 0F, 0.12F, 0.842F, EstiloNormalIzquierda, null);
            ConfigurarCaja(txtSaldoAnterior, "txtSaldoAnterior", "SaldoAnterior", 4.796F, 0.12F, 0.8530007F, EstiloNormalDerecha, null);
            ConfigurarCaja(txtDebe, "txtDebe", "Debe", 5.669002F, 0.12F, 0.853F, EstiloNormalDerecha, null);
            ConfigurarCaja(txtHaber, "txtHaber", "Haber", 6.542F, 0.12F, 0.853F, EstiloNormalDerecha, null);
            ConfigurarCaja(txtSaldoActual, "txtSaldoActual", "SaldoActual", 7.415F, 0.12F, 0.853F, EstiloNormalDerecha, null);
            ConfigurarCaja(txtMes, "txtMes", "Mes", 4.082F, 0.12F, 0.6940003F, EstiloNormalCentro, null);
            ConfigurarCaja(txtEspacio, "txtEspacio", null, 8.288F, 0.12F, 0.07200035F, EstiloEspacio, "r");
            ConfigurarCaja(txtCuentaContableNombre, "txtCuentaContableNombre", "CuentaContableNombre", 0.862F, 0.12F, 3.200001F, EstiloNormalIzquierda, null);
            ConfigurarCaja(cajaSaldoAnterior, "cajaSaldoAnterior", "SaldoAnterior", 4.846F, 0.7500001F, 0.8530007F, EstiloNormalDerecha, null);
            cajaSaldoAnterior.Visible = false;
            ConfigurarCaja(cajaDebeValue, "cajaDebeValue", "Debe", 5.719001F, 0.7500001F, 0.853F, EstiloNormalDerecha, null);
            ConfigurarCaja(cajaHaberValue, "cajaHaberValue", "Haber", 6.592F, 0.7500001F, 0.853F, EstiloNormalDerecha, null);
            ConfigurarCaja(cajaSaldoActualValue, "cajaSaldoActualValue", "SaldoActual", 7.465F, 0.7500001F, 0.853F, EstiloNormalDerecha, null);
            ConfigurarCaja(cajaFechaMovimiento, "cajaFechaMovimiento", "FechaMovimiento", 4.846F, 0.9100001F, 0.8530007F, EstiloNormalDerecha, null);
            cajaFechaMovimiento.Visible = false;

            // ghTitulos
            ghTitulos.Controls.AddRange(new ARControl[]
            {
                textBox15, textBox3, textBox4, textBox5, textBox6, textBox20, textBox10, textBox1
            });
            ghTitulos.Height = 0.24F;
            ghTitulos.Name = "ghTitulos";
            ghTitulos.RepeatStyle = RepeatStyle.OnPage;
            ConfigurarCaja(textBox15, "textBox15", null, 0F, 0.1F, 0.8420001F, EstiloNegritaIzquierda, "Cuenta Mayor");
            ConfigurarCaja(textBox3, "textBox3", null, 4.796F, 0.1F, 0.8530007F, EstiloNegritaDerecha, "Saldo ANTERIOR");
            ConfigurarCaja(textBox4, "textBox4", null, 5.669002F, 0.1F, 0.853F, EstiloNegritaDerecha, "D E B E");
            ConfigurarCaja(textBox5, "textBox5", null, 6.542F, 0.1F, 0.853F, EstiloNegritaDerecha, "H A B E R");
            ConfigurarCaja(textBox6, "textBox6", null, 7.415F, 0.1F, 0.853F, EstiloNegritaDerecha, "Saldo ACTUAL");
            ConfigurarCaja(textBox20, "textBox20", null, 4.082F, 0.1F, 0.6940002F, EstiloNegritaCentro, "Mes");
            ConfigurarCaja(textBox10, "textBox10", null, 8.288F, 0.1F, 0.07200035F, EstiloEspacio, "r");
            ConfigurarCaja(textBox1, "textBox1", null, 0.862F, 0.1F, 3.2F, EstiloNegritaIzquierda, "Descripción");

            // gfTitulos
            gfTitulos.Height = 0F;
            gfTitulos.Name = "gfTitulos";

            // ghEmpresa
            ghEmpresa.Controls.AddRange(new ARControl[]
            {
                textBox7, txtEmpresaNombre, textBox14, txtEmpresaId
            });
            ghEmpresa.Height = 0.18F;
            ghEmpresa.Name = "ghEmpresa";
            ghEmpresa.Format += new EventHandler(ghEmpresa_Format);
            ConfigurarCaja(textBox7, "textBox7", "EmpresaClave", 4.284084E-08F, 0F, 0.207F, EstiloNegritaCentro, null);
            ConfigurarCaja(txtEmpresaNombre, "txtEmpresaNombre", "EmpresaNombre", 0.227F, 0F, 8.041F, EstiloNegritaIzquierda, null);
            ConfigurarCaja(textBox14, "textBox14", null, 8.288F, 0F, 0.07200035F, EstiloEspacio, "r");
            ConfigurarCaja(txtEmpresaId, "txtEmpresaId", "EmpresaId", 2.980232E-08F, 1.271F, 0.207F, EstiloNegritaCentro, null);

            // gfEmpresa
            gfEmpresa.Controls.AddRange(new ARControl[]
            {
                textBox29, txtEmpresaHaber, txtEmpresaDebe, txtEmpresaSaldoAnteriorDeudor, textBox28,
                txtEmpresaSaldoActualDeudor, txtEmpresaSaldoAnteriorAcreedor, txtEmpresaSaldoActualAcreedor, textBox24
            });
            gfEmpresa.Height = 0.4000001F;
            gfEmpresa.Name = "gfEmpresa";
            gfEmpresa.Format += new EventHandler(gfEmpresa_Format);
            ConfigurarCaja(textBox29, "textBox29", "= \"Total Empresa \" + EmpresaNombre + \":\"", 0F, 0.1F, 4.776F, EstiloNegritaDerecha, TextoGranTotal);
            ConfigurarCaja(txtEmpresaHaber, "txtEmpresaHaber", null, 6.542001F, 0.1F, 0.853F, EstiloNormalDerecha, null);
            ConfigurarCaja(txtEmpresaDebe, "txtEmpresaDebe", null, 5.669001F, 0.1F, 0.853F, EstiloNormalDerecha, null);
            ConfigurarCaja(txtEmpresaSaldoAnteriorDeudor, "txtEmpresaSaldoAnteriorDeudor", null, 4.796F, 0.1F, 0.8530007F, EstiloNormalDerecha, null);
            ConfigurarCaja(textBox28, "textBox28", null, 8.288F, 0.1F, 0.07200035F, EstiloEspacio, "r");
            ConfigurarCaja(txtEmpresaSaldoActualDeudor, "txtEmpresaSaldoActualDeudor", null, 7.415001F, 0.1F, 0.853F, EstiloNormalDerecha, null);
            ConfigurarCaja(txtEmpresaSaldoAnteriorAcreedor, "txtEmpresaSaldoAnteriorAcreedor", null, 4.796003F, 0.2600001F, 0.8530007F, EstiloNormalDerecha, null);
            ConfigurarCaja(txtEmpresaSaldoActualAcreedor, "txtEmpresaSaldoActualAcreedor", null, 7.415001F, 0.2600001F, 0.853F, EstiloNormalDerecha, null);
            ConfigurarCaja(textBox24, "textBox24", null, 8.288F, 0.2600001F, 0.07200035F, EstiloEspacio, "r");

            // ghSucursal
            ghSucursal.Controls.AddRange(new ARControl[]
            {
                textBox16, txtSucursalNombre, textBox17, textBox27, txtSucursalId
            });
            ghSucursal.Height = 0.18F;
            ghSucursal.Name = "ghSucursal";
            ghSucursal.Format += new EventHandler(ghSucursal_Format);
            ConfigurarCaja(textBox16, "textBox16", "EmpresaClave", 8.940697E-08F, 0F, 0.207F, EstiloNegritaCentro, null);
            ConfigurarCaja(txtSucursalNombre, "txtSucursalNombre", "SucursalNombre", 0.454F, 0F, 7.814001F, EstiloNegritaIzquierda, null);
            ConfigurarCaja(textBox17, "textBox17", "SucursalClave", 0.227F, 0F, 0.207F, EstiloNegritaCentro, null);
            ConfigurarCaja(textBox27, "textBox27", null, 8.288F, 0F, 0.07200035F, EstiloEspacio, "r");
            ConfigurarCaja(txtSucursalId, "txtSucursalId", "SucursalId", 0.227F, 1.51F, 0.207F, EstiloNegritaCentro, null);

            // gfSucursal
            gfSucursal.Controls.AddRange(new ARControl[]
            {
                txtSucursalSaldoActualDeudor, txtSucursalHaber, txtSucursalDebe, txtSucursalSaldoAnteriorDeudor, textBox21,
                textBox22, txtSucursalSaldoAnteriorAcreedor, txtSucursalSaldoActualAcreedor, textBox23
            });
            gfSucursal.Height = 0.4F;
            gfSucursal.Name = "gfSucursal";
            gfSucursal.Format += new EventHandler(gfSucursal_Format);
            ConfigurarCaja(txtSucursalSaldoActualDeudor, "txtSucursalSaldoActualDeudor", null, 7.415F, 0.1F, 0.853F, EstiloNormalDerecha, null);
            ConfigurarCaja(txtSucursalHaber, "txtSucursalHaber", null, 6.542001F, 0.1F, 0.853F, EstiloNormalDerecha, null);
            ConfigurarCaja(txtSucursalDebe, "txtSucursalDebe", null, 5.669001F, 0.1F, 0.853F, EstiloNormalDerecha, null);
            ConfigurarCaja(txtSucursalSaldoAnteriorDeudor, "txtSucursalSaldoAnteriorDeudor", null, 4.796F, 0.1F, 0.8530007F, EstiloNormalDerecha, null);
            ConfigurarCaja(textBox21, "textBox21", null, 8.288F, 0.1F, 0.07200035F, EstiloEspacio, "r");
            ConfigurarCaja(textBox22, "textBox22", "= \"Total Sucursal \" + SucursalNombre + \":\"", 9.536743E-07F, 0.1F, 4.775999F, EstiloNegritaDerecha, TextoGranTotal);
            ConfigurarCaja(txtSucursalSaldoAnteriorAcreedor, "txtSucursalSaldoAnteriorAcreedor", null, 4.796002F, 0.26F, 0.8530007F, EstiloNormalDerecha, null);
            ConfigurarCaja(txtSucursalSaldoActualAcreedor, "txtSucursalSaldoActualAcreedor", null, 7.415F, 0.26F, 0.853F, EstiloNormalDerecha, null);
            ConfigurarCaja(textBox23, "textBox23", null, 8.288F, 0.26F, 0.07200035F, EstiloEspacio, "r");

            // reportHeader1
            reportHeader1.Height = 0F;
            reportHeader1.Name = "reportHeader1";

            // reportFooter1
            reportFooter1.Controls.AddRange(new ARControl[]
            {
                txtTOTALSaldoActualDeudor, txtTOTALHaber, txtTOTALDebe, txtTOTALSaldoAnteriorDeudor, textBox25,
                textBox26, txtTOTALSaldoAnteriorAcreedor, txtTOTALSaldoActualAcreedor, textBox30
            });
            reportFooter1.Height = 0.4F;
            reportFooter1.Name = "reportFooter1";
            reportFooter1.Format += new EventHandler(reportFooter1_Format);
            ConfigurarCaja(txtTOTALSaldoActualDeudor, "txtTOTALSaldoActualDeudor", null, 7.415001F, 0.1F, 0.853F, EstiloNormalDerecha, null);
            ConfigurarCaja(txtTOTALHaber, "txtTOTALHaber", null, 6.542001F, 0.1F, 0.853F, EstiloNormalDerecha, null);
            ConfigurarCaja(txtTOTALDebe, "txtTOTALDebe", null, 5.669001F, 0.1F, 0.853F, EstiloNormalDerecha, null);
            ConfigurarCaja(txtTOTALSaldoAnteriorDeudor, "txtTOTALSaldoAnteriorDeudor", null, 4.796F, 0.1F, 0.8530007F, EstiloNormalDerecha, null);
            ConfigurarCaja(textBox25, "textBox25", null, 8.288F, 0.1F, 0.07200035F, EstiloEspacio, "r");
            ConfigurarCaja(textBox26, "textBox26", null, 0F, 0.1F, 4.776F, EstiloNegritaDerecha, TextoGranTotal);
            ConfigurarCaja(txtTOTALSaldoAnteriorAcreedor, "txtTOTALSaldoAnteriorAcreedor", null, 4.796001F, 0.26F, 0.8530007F, EstiloNormalDerecha, null);
            ConfigurarCaja(txtTOTALSaldoActualAcreedor, "txtTOTALSaldoActualAcreedor", null, 7.415001F, 0.26F, 0.853F, EstiloNormalDerecha, null);
            ConfigurarCaja(textBox30, "textBox30", null, 8.288F, 0.26F, 0.07200035F, EstiloEspacio, "r");

            // formatos de salida guardados en los recursos del reporte
            TextBox[] cajasConFormato = new TextBox[]
            {
                cajaDebeValue, cajaHaberValue, cajaSaldoActualValue,
                txtEmpresaHaber, txtEmpresaDebe, txtEmpresaSaldoAnteriorDeudor, txtEmpresaSaldoActualDeudor,
                txtEmpresaSaldoAnteriorAcreedor, txtEmpresaSaldoActualAcreedor,
                txtSucursalSaldoActualDeudor, txtSucursalHaber, txtSucursalDebe, txtSucursalSaldoAnteriorDeudor,
                txtSucursalSaldoAnteriorAcreedor, txtSucursalSaldoActualAcreedor,
                txtTOTALSaldoActualDeudor, txtTOTALHaber, txtTOTALDebe, txtTOTALSaldoAnteriorDeudor,
                txtTOTALSaldoAnteriorAcreedor, txtTOTALSaldoActualAcreedor
            };
            foreach (TextBox caja in cajasConFormato)
            {
                caja.OutputFormat = resources.GetString(caja.Name + ".OutputFormat");
            }

            // reporte
            MasterReport = false;
            PageSettings.PaperHeight = 11F;
            PageSettings.PaperWidth = 8.5F;
            PrintWidth = 8.410001F;
            Sections.Add(reportHeader1);
            Sections.Add(ghTitulos);
            Sections.Add(ghEmpresa);
            Sections.Add(ghSucursal);
            Sections.Add(detail);
            Sections.Add(gfSucursal);
            Sections.Add(gfEmpresa);
            Sections.Add(gfTitulos);
            Sections.Add(reportFooter1);
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));

            foreach (TextBox caja in cajas)
            {
                ((ISupportInitialize)caja).EndInit();
            }
            ((ISupportInitialize)this).EndInit();
        }
    }
}
