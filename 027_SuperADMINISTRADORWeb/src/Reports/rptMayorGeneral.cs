/*
 * Lays out and fills a general ledger report built on ActiveReports: the constructor turns the
 * company, branch and cost-center group sections on or off from the parameters, and the engine
 * then calls the Format handlers as it lays out each section. detail_Format reads hidden bound
 * boxes (account level, poliza key, auxiliary and label flags) and writes the visible boxes,
 * choosing spacing, bold, height and number formats row by row. It keeps the previous row's level
 * in a field, so rows must be formatted in data order. The branch, company and grand-total footers
 * do not use bound sums; they recompute totals with LINQ over DataSource, which must be an
 * IList<MayorGeneralContabilidad>.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for MayorGeneral.
    /// </summary>
    public partial class rptMayorGeneral : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Company name printed in every page header; ghEmpresa_Format also compares each company
        /// group's name to it.
        /// </summary>
        private string _nombreEmpresa;
        private rptMayorGeneralUI _parametros;
        /// <summary>
        /// True only when parametros.Orden is 1; it enables the company and branch groups and their
        /// LINQ footers.
        /// </summary>
        private bool _esEmpresaSucursal;
        /// <summary>
        /// Account level of the previously formatted detail row, used to detect a level change; it
        /// starts at 3.
        /// </summary>
        private int _nivelAnterior;
        private bool _polizaAnterior;
        /// <summary>
        /// When this is 0 or less, the group header and detail handlers skip all their work.
        /// </summary>
        int _totalRegistros;

        #region Constructor
        /// <summary>
        /// InitializeComponent must run first because it creates the sections and controls that the
        /// following assignments override.
        /// </summary>
        public rptMayorGeneral(string nombreEmpresa, rptMayorGeneralUI parametros, int totalRegistros)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            _nombreEmpresa = nombreEmpresa;
            _parametros = parametros;
            // Example: Orden 1 groups by EmpresaId then SucursalId; any other value hides those
            // four sections and clears their grouping fields.
            _esEmpresaSucursal = (parametros.Orden == 1);
            _totalRegistros = totalRegistros;
            //****************************** E N C A B E Z A D O S ***********************//
            ghEmpresa.Visible = _esEmpresaSucursal;
            gfEmpresa.Visible = _esEmpresaSucursal;
            ghEmpresa.DataField = (_esEmpresaSucursal ? "EmpresaId" : "");
            ghSucursal.Visible = _esEmpresaSucursal;
            gfSucursal.Visible = _esEmpresaSucursal;
            ghSucursal.DataField = (_esEmpresaSucursal ? "SucursalId" : "");
            // With a start value of 3, a first detail row of level 2 counts as a level change and
            // gets extra spacing, but a first row of level 3 does not.
            _nivelAnterior = 3;
            _polizaAnterior = false;
            //********* Propiedad para ajustar la longitud de la variable de nombre.
            txtCuentaContableNombre.CanGrow = _parametros.ConceptoCompleto;
            txtCuentaContableNombre.CanShrink = (! _parametros.ConceptoCompleto);
            //********* Las lineas de los titulos con contabilidad electronica no deben de aparecer.
            ghCentroCosto.DataField = "";
            ghCentroCosto.Visible = false;
            gfCentroCosto.Visible = false;
        }
        #endregion

        #region Eventos del Page Header
        /// <summary>
        /// Runs once per page, so each page shows the time at which that page was formatted.
        /// </summary>
        private void pageHeader1_Format(object sender, EventArgs e)
        {
            txtNombreEmpresa.Value = _nombreEmpresa;
            txtNombreReporte.Value = _parametros.NombreReporte;
            lblFecha.Value = DateTime.Now.ToString();
        }
        #endregion

        #region Eventos de los GroupsHeader
        /// <summary>
        /// Hides the company header when the group's name equals the name already printed in the
        /// page header. When it stays visible and SaltoEmpresa is set, each company starts on a new
        /// page.
        /// </summary>
        private void ghEmpresa_Format(object sender, EventArgs e)
        {
            if (_totalRegistros > 0)
            {
                ghEmpresa.Visible = (_esEmpresaSucursal && txtEmpresaNombre.Value.ToString() != _nombreEmpresa);
                if (ghEmpresa.Visible)
                {
                    if (_parametros.SaltoEmpresa)
                    {
                        ghEmpresa.NewPage = NewPage.Before;
                    }
                }
            }
        }

        /// <summary>
        /// Visibility comes from the constructor; with SaltoSucursal set, every visible branch
        /// header starts a new page.
        /// </summary>
        private void ghSucursal_Format(object sender, EventArgs e)
        {
            if (_totalRegistros > 0)
            {
                if (ghSucursal.Visible)
                {
                    if (_parametros.SaltoSucursal)
                    {
                        ghSucursal.NewPage = NewPage.Before;
                    }
                }
            }
        }

        private void ghCentroCosto_Format(object sender, EventArgs e)
        {

        }
        #endregion

        #region Eventos del Detail
        /// <summary>
        /// Formats one data row. The caja* boxes are bound but hidden, and the visible txt* boxes
        /// are filled from them. Spacing, bold and height depend on the account level, whether the
        /// row carries a poliza (Clave &gt; 0), and the previous row's level.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            // The column-title header is switched on or off from NoEncabezados on every row.
            ghTitulos.Visible = (!_parametros.NoEncabezados);
            
            if (_totalRegistros > 0)
            {
                #region Declaracion de variables
                int _nivel = Convert.ToInt32(cajaCuentaContableNivel.Value);
                bool _tienePoliza = Convert.ToInt32(cajaClave.Value) > 0;
                bool _esAuxiliar = Convert.ToBoolean(txtEsAuxiliar.Value);
                bool _esEtiqueta = Convert.ToBoolean(txtEsEtiqueta.Value);
                bool _datosNegritas = false;
                float _espacioArriba = 0;
                bool _cambioDeParte = false;
                // These seven visible columns are hidden on label rows at the end of the method.
                List<TextBox> _cajas = new List<TextBox>
                {
                  txtCuentaContableClave
                , txtCuentaContableNombre
                , txtPolizaClave
                , txtSaldoAnteriorFecha
                , txtDebe
                , txtHaber
                , txtSaldoActual
                };
                #endregion

                #region Obtencion de parametros de entrada
                // Label rows show only the centered title.
                txtTitulo.Visible = _esEtiqueta;
                // NewPage is a property of the shared detail section, so it must be reset to None
                // on other rows. Otherwise one level-1 break would repeat on every following row.
                if (_nivel == 1 && _parametros.SaltoCuentaMayor)
                {
                    detail.NewPage = NewPage.Before;
                }
                else
                {
                    detail.NewPage = NewPage.None;
                }
                #endregion

                #region Busqueda si banderas de salto de linea y espacio
                // A level-1 row with no positive poliza key starts a new part with 0.1 of top
                // space.
                if ((_nivel == 1) && 
                    ((txtPolizaClave.Value == null) || 
                     (Convert.ToInt32(cajaClave.Value) <= 0)))
                {
                    _cambioDeParte = true;
                    _espacioArriba = 0.100f;
                }
                // A deeper row whose level differs from the previous row's also starts a part.
                // Example: previous level 2, this row level 3.
                if (_nivel > 1 && ! _cambioDeParte && _nivel != _nivelAnterior)
                {
                    _cambioDeParte = true;
                    _espacioArriba = 0.100f;
                }
                // Level-1 rows named after a month keep the 0.1 spacing but are not treated as a
                // part change, so they are not bold and get no rule line.
                if (_cambioDeParte && esMes(txtCuentaContableNombre.Value.ToString().Trim()) && _nivel == 1)
                {
                    _cambioDeParte = false;
                    _espacioArriba = 0.100f;
                }
                // Bold follows the part-change decision made so far. The next rule then forces
                // bold and 0.05 spacing for deeper rows without a poliza.
                _datosNegritas = _cambioDeParte;
                if (_nivel > 1 && ! _cambioDeParte && ! _tienePoliza)
                {
                    _cambioDeParte = true;
                    _datosNegritas = true;
                    _espacioArriba = 0.050f;
                }
                // SaldoAlFinal removes the top space but keeps the bold and height decisions. A
                // part-change row then gets height 0.2 instead of 0.3.
                if (_parametros.SaldoAlFinal)
                {
                    _espacioArriba = 0;
                }
                #endregion

                // Saved for the next row's level-change test.
                _nivelAnterior = _nivel;
                _polizaAnterior = _tienePoliza;
                // Auxiliary accounts are never bold, even when they start a part.
                if (_esAuxiliar) 
                {
                    _datosNegritas = false;
                }

                #region Ajuste de texto en cajas
                // Matches every control whose name contains "txt" except the title, including the
                // hidden flag boxes, txtCentroCosto and txtEspacio. Each is moved to the chosen
                // top offset and set to 6.5pt Arial, overriding the designer sizes. The caja*
                // source boxes are not touched.
                foreach (ARControl _caja in detail.Controls)
                {
                    if (_caja.Name.Contains("txt") && _caja.Name != "txtTitulo")
                    {
                        TextBox _cajaTexto = (TextBox)_caja;
                        _cajaTexto.Location = new PointF(_cajaTexto.Location.X, _espacioArriba);
                        _cajaTexto.Font = _datosNegritas ? new Font("Arial", 6.5f, FontStyle.Bold) : new Font("Arial", 6.5f, FontStyle.Regular);
                    }
                }
                // The full-width rule is drawn only above level-1 part changes that have no
                // poliza.
                lnNivel1.Visible = (_cambioDeParte && _nivel == 1 && ((txtPolizaClave.Value == null) || (! (Convert.ToInt32(cajaClave.Value) > 0))));
                #endregion

                #region Ajuste de alturas de la linea de detalle
                // Example heights: a part change with 0.1 spacing is 0.3, a part change with 0.05
                // or 0 spacing is 0.2, and any other row is 0.15.
                detail.Height = (_cambioDeParte 
                                    ? (_espacioArriba == 0.100f ? 0.300f : 0.200f)
                                    : 0.150f);
                // Month-name rows get the tall height even though they are not part changes; a
                // null name is treated as "".
                if (! _cambioDeParte && esMes((txtCuentaContableNombre.Value == null ? "" : txtCuentaContableNombre.Value.ToString().Trim())))
                {
                    detail.Height = 0.300f;
                }
                #endregion

                #region Ajustes de casillas y colores
                // Poliza column joins type and key, e.g. type "D" with key 15 gives "D15", and is
                // empty when the key is not positive. After this line the value is never null, so
                // the next condition is decided by cajaClave.
                txtPolizaClave.Value = ((txtPolizaClave.Value == null || (Convert.ToInt32(cajaClave.Value) <= 0)) ? "" : string.Format("{0}{1}", cajaTipoPolizaClave.Value, cajaClave.Value));
                txtSaldoAnteriorFecha.OutputFormat = "";
                // Rows without a poliza show the previous balance in this column. Poliza rows show
                // the movement date as a two-digit day, the first three characters of the month
                // name from Tools.ObtenerMesNombre, and the year, e.g. day 5 gives "05".
                txtSaldoAnteriorFecha.Value = 
                    ((txtPolizaClave.Value == null || (Convert.ToInt32(cajaClave.Value) <= 0))
                         ? Convert.ToDecimal(cajaSaldoAnterior.Value).ToString("#,##0.00")
                         : String.Format("{0}{1}{2}", ((DateTime)cajaFechaMovimiento.Value).Day.ToString("0#") , Tools.ObtenerMesNombre(((DateTime)cajaFechaMovimiento.Value).Month, false).Substring(0, 3), ((DateTime)cajaFechaMovimiento.Value).Year));
                // A numeric balance parses after commas are removed, and 0 is blanked while other
                // values get thousands formatting. A date string containing month letters fails
                // the parse and is left as built.
                decimal result = 00.0M;
                if (Decimal.TryParse(txtSaldoAnteriorFecha.Value.ToString().Replace(",", ""), out result))
                {
                    if (result == 0.0M)
                    {
                        txtSaldoAnteriorFecha.OutputFormat = "";
                        txtSaldoAnteriorFecha.Value = "";
                    }
                    else
                    {
                        txtSaldoAnteriorFecha.OutputFormat = "#,##0.00";
                        txtSaldoAnteriorFecha.Value = result;

                    }
                }
                // Convert.ToDecimal turns a null value into 0, so null and zero amounts both show
                // as blank rather than 0.00.
                if (Convert.ToDecimal(cajaDebeValue.Value) == 0)
                {
                    txtDebe.OutputFormat = "";
                    txtDebe.Value = "";
                }
                else
                {
                    txtDebe.OutputFormat = "#,##0.00";
                    txtDebe.Value = Convert.ToDecimal(cajaDebeValue.Value);
                }
                if (Convert.ToDecimal(cajaHaberValue.Value) == 0)
                {
                    txtHaber.OutputFormat = "";
                    txtHaber.Value = "";
                }
                else
                {
                    txtHaber.OutputFormat = "#,##0.00";
                    txtHaber.Value = Convert.ToDecimal(cajaHaberValue.Value);
                }
                if (Convert.ToDecimal(cajaSaldoActualValue.Value) == 0)
                {
                    txtSaldoActual.OutputFormat = "";
                    txtSaldoActual.Value = "";
                }
                else
                {
                    txtSaldoActual.OutputFormat = "#,##0.00";
                    txtSaldoActual.Value = Convert.ToDecimal(cajaSaldoActualValue.Value);
                }
                // Negative amounts in the four money columns are painted red; all others are set
                // back to black.
                List<TextBox> _cajasImporte = new List<TextBox> { txtSaldoAnteriorFecha, txtDebe, txtHaber, txtSaldoActual };
                foreach (TextBox _caja in _cajasImporte)
                {
                    ColorearNegativo(_caja);
                }
                // Label rows hide the data columns so only txtTitulo prints.
                foreach (TextBox _caja in _cajas)
                {
                    _caja.Visible = (! _esEtiqueta);
                }
                #endregion
            }
        }
        #endregion

        #region Eventos del GroupFooter
        /// <summary>
        /// Branch totals come from the whole data list, filtered by the EmpresaId and SucursalId
        /// values held in the header boxes.
        /// </summary>
        private void gfSucursal_Format(object sender, EventArgs e)
        {
            IList<MayorGeneralContabilidad> _lista = (IList<MayorGeneralContabilidad>)this.DataSource;
            if (_esEmpresaSucursal && _lista != null)
            {
                if (((IList<MayorGeneralContabilidad>)_lista).Count > 0)
                {
                    // The footer shows only when the branch has more than one distinct Id.
                    // Example: all rows of a branch sharing Id 4 give one distinct value, which
                    // hides it.
                    gfSucursal.Visible = ((IList<MayorGeneralContabilidad>)_lista).Where(f => f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Select(f => new { f.Id }).Distinct().Count() > 1;
                    if (gfSucursal.Visible)
                    {
                        // Only leaf accounts (no children) without a poliza key are summed, so
                        // parent and movement rows are not double counted. Deudor and acreedor
                        // split by nature "D" or "A".
                        txtSucursalSaldoAnteriorDeudor.Value = ((IList<MayorGeneralContabilidad>)_lista).Where(f => f.CuentaContableNaturaleza == "D" && !f.EsMes && f.CuentaContableNumeroHijos == 0 && f.Clave == 0 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Sum(f => f.SaldoAnterior);
                        txtSucursalSaldoAnteriorAcreedor.Value = ((IList<MayorGeneralContabilidad>)_lista).Where(f => f.CuentaContableNaturaleza == "A" && f.CuentaContableNumeroHijos == 0 && f.Clave == 0 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Sum(f => f.SaldoAnterior);
                        // Debe and haber sums do not split by account nature.
                        txtSucursalDebe.Value = ((IList<MayorGeneralContabilidad>)_lista).Where(f => f.CuentaContableNumeroHijos == 0 && f.Clave == 0 && !f.EsMes && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Sum(f => f.Debe);
                        txtSucursalHaber.Value = ((IList<MayorGeneralContabilidad>)_lista).Where(f => f.CuentaContableNumeroHijos == 0 && f.Clave == 0 && !f.EsMes && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Sum(f => f.Haber);
                        txtSucursalSaldoActualDeudor.Value = ((IList<MayorGeneralContabilidad>)_lista).Where(f => f.CuentaContableNaturaleza == "D" && !f.EsMes && f.CuentaContableNumeroHijos == 0 && f.Clave == 0 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Sum(f => f.SaldoActual);
                        txtSucursalSaldoActualAcreedor.Value = ((IList<MayorGeneralContabilidad>)_lista).Where(f => f.CuentaContableNaturaleza == "A" && !f.EsMes && f.CuentaContableNumeroHijos == 0 && f.Clave == 0 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Sum(f => f.SaldoActual);

                        List<TextBox> _cajas = new List<TextBox> { txtSucursalSaldoAnteriorDeudor, txtSucursalSaldoAnteriorAcreedor, txtSucursalDebe, txtSucursalHaber, txtSucursalSaldoActualDeudor, txtSucursalSaldoActualAcreedor };
                        foreach (TextBox _caja in _cajas)
                        {
                            ColorearNegativo(_caja);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// The company footer shows only when the company has more than one distinct SucursalId,
        /// e.g. two branches; a single-branch company relies on its branch footer.
        /// </summary>
        private void gfEmpresa_Format(object sender, EventArgs e)
        {
            IList<MayorGeneralContabilidad> _lista = (IList<MayorGeneralContabilidad>)this.DataSource;
            if (_esEmpresaSucursal && _lista != null)
            {
                if (((IList<MayorGeneralContabilidad>)_lista).Count > 0)
                {
                    gfEmpresa.Visible = ((IList<MayorGeneralContabilidad>)_lista).Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Select(f => new { f.SucursalId }).Distinct().Count() > 1;
                    if (gfEmpresa.Visible)
                    {
                        // Uses the same leaf-account, no-poliza, non-month filters as the branch
                        // totals, restricted only by EmpresaId.
                        txtEmpresaSaldoAnteriorDeudor.Value = ((IList<MayorGeneralContabilidad>)_lista).Where(f => f.CuentaContableNaturaleza == "D" && !f.EsMes && f.CuentaContableNumeroHijos == 0 && f.Clave == 0 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.SaldoAnterior);
                        txtEmpresaSaldoAnteriorAcreedor.Value = ((IList<MayorGeneralContabilidad>)_lista).Where(f => f.CuentaContableNaturaleza == "A" && !f.EsMes && f.CuentaContableNumeroHijos == 0 && f.Clave == 0 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.SaldoAnterior);
                        txtEmpresaDebe.Value = ((IList<MayorGeneralContabilidad>)_lista).Where(f => f.CuentaContableNumeroHijos == 0 && f.Clave == 0 && !f.EsMes && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.Debe);
                        txtEmpresaHaber.Value = ((IList<MayorGeneralContabilidad>)_lista).Where(f => f.CuentaContableNumeroHijos == 0 && f.Clave == 0 && !f.EsMes && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.Haber);
                        txtEmpresaSaldoActualDeudor.Value = ((IList<MayorGeneralContabilidad>)_lista).Where(f => f.CuentaContableNaturaleza == "D" && !f.EsMes && f.CuentaContableNumeroHijos == 0 && f.Clave == 0 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.SaldoActual);
                        txtEmpresaSaldoActualAcreedor.Value = ((IList<MayorGeneralContabilidad>)_lista).Where(f => f.CuentaContableNaturaleza == "A" && !f.EsMes && f.CuentaContableNumeroHijos == 0 && f.Clave == 0 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.SaldoActual);

                        List<TextBox> _cajas = new List<TextBox> { txtEmpresaSaldoAnteriorDeudor, txtEmpresaSaldoAnteriorAcreedor, txtEmpresaDebe, txtEmpresaHaber, txtEmpresaSaldoActualDeudor, txtEmpresaSaldoActualAcreedor };
                        foreach (TextBox _caja in _cajas)
                        {
                            ColorearNegativo(_caja);
                        }
                    }

                }
            }
        }
        #endregion

        #region Eventos del ReportFooter
        /// <summary>
        /// Grand totals over the whole list. When grouping by company, the footer appears only with
        /// more than one distinct EmpresaId; otherwise it keeps its current visibility.
        /// </summary>
        private void reportFooter1_Format(object sender, EventArgs e)
        {
            IList<MayorGeneralContabilidad> _lista = (IList<MayorGeneralContabilidad>)this.DataSource;
            if (_lista != null)
            {
                if (((IList<MayorGeneralContabilidad>)_lista).Count > 0)
                {
                    if (_esEmpresaSucursal)
                    {
                        this.reportFooter1.Visible = ((IList<MayorGeneralContabilidad>)_lista).Select(f => new { f.EmpresaId }).Distinct().Count() > 1;
                    }
                    if (this.reportFooter1.Visible)
                    {
                        txtTOTALSaldoAnteriorDeudor.Value = ((IList<MayorGeneralContabilidad>)_lista).Where(f => f.CuentaContableNaturaleza == "D" && !f.EsMes && f.CuentaContableNumeroHijos == 0 && f.Clave == 0).Sum(f => f.SaldoAnterior);
                        txtTOTALSaldoAnteriorAcreedor.Value = ((IList<MayorGeneralContabilidad>)_lista).Where(f => f.CuentaContableNaturaleza == "A" && !f.EsMes && f.CuentaContableNumeroHijos == 0 && f.Clave == 0).Sum(f => f.SaldoAnterior);
                        txtTOTALDebe.Value = ((IList<MayorGeneralContabilidad>)_lista).Where(f => f.CuentaContableNumeroHijos == 0 && !f.EsMes && f.Clave == 0).Sum(f => f.Debe);
                        txtTOTALHaber.Value = ((IList<MayorGeneralContabilidad>)_lista).Where(f => f.CuentaContableNumeroHijos == 0 && !f.EsMes && f.Clave == 0).Sum(f => f.Haber);
                        // Unlike the lines above, the current-balance totals do not filter on
                        // Clave.
                        txtTOTALSaldoActualDeudor.Value = ((IList<MayorGeneralContabilidad>)_lista).Where(f => f.CuentaContableNaturaleza == "D" && !f.EsMes && f.CuentaContableNumeroHijos == 0).Sum(f => f.SaldoActual);
                        txtTOTALSaldoActualAcreedor.Value = ((IList<MayorGeneralContabilidad>)_lista).Where(f => f.CuentaContableNaturaleza == "A" && !f.EsMes && f.CuentaContableNumeroHijos == 0).Sum(f => f.SaldoActual);

                        List<TextBox> _cajas = new List<TextBox> {txtTOTALSaldoAnteriorDeudor, txtTOTALSaldoAnteriorAcreedor, txtTOTALDebe, txtTOTALHaber, txtTOTALSaldoActualDeudor, txtTOTALSaldoActualAcreedor };
                        foreach (TextBox _caja in _cajas)
                        {
                            ColorearNegativo(_caja);
                        }
                        // The footer is hidden when the six totals add up to zero. Example: deudor
                        // 500 and acreedor -500 with no debe or haber sum to 0 and hide it.
                        this.reportFooter1.Visible = (Convert.ToDecimal(txtTOTALSaldoAnteriorDeudor.Value) +
                                                        Convert.ToDecimal(txtTOTALSaldoAnteriorAcreedor.Value) +
                                                        Convert.ToDecimal(txtTOTALDebe.Value) +
                                                        Convert.ToDecimal(txtTOTALHaber.Value) +
                                                        Convert.ToDecimal(txtTOTALSaldoActualDeudor.Value) +
                                                        Convert.ToDecimal(txtTOTALSaldoActualAcreedor.Value) != 0);
                    }
                }
            }
        }
        #endregion

        #region Metodos privados
        /// <summary>
        /// Black is set first because the same control is reused for every row, so a red value
        /// would otherwise carry over. TryParse on the comma-free text keeps blanks and date
        /// strings away from Convert.ToDecimal.
        /// </summary>
        private void ColorearNegativo(TextBox _caja)
        {
            _caja.ForeColor = System.Drawing.Color.Black;
            if (_caja.Value != null)
            {
                decimal m = 00.0M;
                if (Decimal.TryParse(_caja.Value.ToString().Replace(",", ""), out m))
                {
                    _caja.ForeColor = (Convert.ToDecimal(_caja.Value) < 0.00M ? Color.Red : Color.Black);
                }
            }
        }

        /// <summary>
        /// Case-insensitive exact match against the twelve Spanish month names; callers trim the
        /// name first, e.g. "Marzo" matches and "Marzo 2" does not.
        /// </summary>
        private bool esMes(string _nombreMes)
        {
            return _nombreMes.ToLower().Equals("enero")
                   || _nombreMes.ToLower().Equals("febrero")
                   || _nombreMes.ToLower().Equals("marzo")
                   || _nombreMes.ToLower().Equals("abril")
                   || _nombreMes.ToLower().Equals("mayo")
                   || _nombreMes.ToLower().Equals("junio")
                   || _nombreMes.ToLower().Equals("julio")
                   || _nombreMes.ToLower().Equals("agosto")
                   || _nombreMes.ToLower().Equals("septiembre")
                   || _nombreMes.ToLower().Equals("octubre")
                   || _nombreMes.ToLower().Equals("noviembre")
                   || _nombreMes.ToLower().Equals("diciembre");
        }
        #endregion
    }
}
