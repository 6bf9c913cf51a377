/*
 * Lays out an ActiveReports ledger of accounts with columns for previous balance, debit, credit
 * and current balance, optionally grouped by company and branch. The constructor reads the
 * parameter object to fix the grouping, the font size and the compact layout used when only the
 * current balance is shown. As the engine renders, each section's Format handler restyles the
 * shared controls for the current row. detail_Format carries state between rows in _nivelAnterior
 * and _primerCuentaMayor, so its results depend on row order. The footers total level-1 rows of
 * the whole DataSource with LINQ, filtered by the current company and branch ids, and write the
 * totals through FormatearCajas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptRelacionesAnaliticasContabilidad.
    /// </summary>
    public class rptRelacionesAnaliticasContabilidad : ActiveReport
    {
        private string _nombreEmpresa;
        private string _tituloReporte;
        /// <summary>
        /// Report options; every Format handler reads its flags on each call.
        /// </summary>
        private rptRelacionesAnaliticasUI _parametros;
        /// <summary>
        /// True only when parametros.Orden is 1, which turns on the company and branch group
        /// headers and footers.
        /// </summary>
        private bool _esEmpresaSucursal;
        /// <summary>
        /// Level of the previously formatted detail row. It starts at 3, so a first row of level 2
        /// already counts as a drop in level (2 &lt; 3) and gets the spaced layout.
        /// </summary>
        private int _nivelAnterior;
        /// <summary>
        /// 9 pt in the current-balance-only layout and 8 pt otherwise; applied to titles and detail
        /// rows.
        /// </summary>
        private float _fontSize;
        /// <summary>
        /// Stays false until the first visible level-1 separator line is formatted. After that,
        /// every later level-1 row gets the taller 0.57 layout.
        /// </summary>
        private bool _primerCuentaMayor;

        public rptRelacionesAnaliticasContabilidad(string nombreEmpresa, rptRelacionesAnaliticasUI parametros, string tituloReporte)
        {
            InitializeComponent();

            _nombreEmpresa = nombreEmpresa;
            _parametros = parametros;
            // Orden 1 means company/branch grouping. Its visibility and grouping field are
            // switched together below.
            _esEmpresaSucursal = parametros.Orden == 1;
            _tituloReporte = tituloReporte;
            // Only the compact layout changes the size: 9 pt instead of 8.
            _fontSize = _parametros.MostrarSoloSaldoActual ? 9 : 8;
            _primerCuentaMayor = false;

            //Encabezado General
            ghEmpresa.Visible = _esEmpresaSucursal;
            gfEmpresa.Visible = _esEmpresaSucursal;
            ghEmpresa.DataField = (_esEmpresaSucursal) ? "EmpresaId" : "";

             ghSucursal.Visible = _esEmpresaSucursal;
            gfSucursal.Visible = _esEmpresaSucursal;
            ghSucursal.DataField = (_esEmpresaSucursal) ? "SucursalId" : "";

            // Seeded above the usual top levels so the drop-in-level test in detail_Format works
            // for the first row.
            _nivelAnterior = 3;
            
            //Encabezado para cuando se imprimé solo saldo actual
            ghEncabezado.Visible = _parametros.MostrarSoloSaldoActual;
            gfEncabezado.Visible = _parametros.MostrarSoloSaldoActual;
            txtEncabezadoEmpresa.Value = _nombreEmpresa;
            txtEncabezadoTitulo.Value = tituloReporte;

            //Movemos cuenta contable, saldo actual y cuenta contable clave.
            if (_parametros.MostrarSoloSaldoActual)
            {
                this.txtEncabezadoEmpresa.Width = 5.359F;
                this.txtEncabezadoTitulo.Width = 5.359F;
                
                this.txtTituloSaldoActual.Location = new System.Drawing.PointF(4.526F, this.txtTituloSaldoActual.Location.Y);
                this.txtSaldoActual.Location = new System.Drawing.PointF(4.526F, this.txtSaldoActual.Location.Y);

                this.txtCuentaContableClave.Size = new System.Drawing.SizeF(1.439F, this.txtCuentaContableClave.Size.Height);
                this.txtCuentaContableClave.Location = new System.Drawing.PointF(0.247F, this.txtCuentaContableClave.Location.Y);

                this.txtT01.Size = new System.Drawing.SizeF(1.439F, this.txtT01.Size.Height);
                this.txtT01.Location = new System.Drawing.PointF(0.247F, this.txtT01.Location.Y);
            }
        }

        /// <summary>
        /// Runs for the column-title header, which repeats on each page. It hides the three
        /// non-current amount titles in the compact layout. It then sets a bold Arial font at
        /// _fontSize on the controls whose name contains "txt", so textBox10 keeps its designer
        /// style.
        /// </summary>
        private void ghTitulos_Format(object sender, EventArgs e)
        {
            List<TextBox> _ctrlParaVisibilidad = new List<TextBox>()
            {
                txtTituloSaldoAnterior, //Saldo anterior
                txtTituloSaldoAnterior, //Saldo anterior inverso
                txtTituloDebe, //Debe
                txtTituloHaber, //Haber
                
            };
            foreach (TextBox _control in _ctrlParaVisibilidad)
                _control.Visible = !_parametros.MostrarSoloSaldoActual;

            
            //Cambiar el tamaño de la fuente
            foreach (ARControl _cajaTexto in ghTitulos.Controls)
            {
                // Only controls named with "txt" are cast to TextBox and restyled.
                if (_cajaTexto.Name.Contains("txt"))
                {
                    TextBox _control = (TextBox)_cajaTexto;
                    _control.Font = new System.Drawing.Font("Arial", _fontSize, System.Drawing.FontStyle.Bold);
                }
            }

        }

        /// <summary>
        /// Shows the company header only when grouping is on and the bound company name differs
        /// from the name passed to the constructor. When SaltoEmpresa is set, a visible header
        /// starts a new page.
        /// </summary>
        private void ghEmpresa_Format(object sender, EventArgs e)
        {
            List<RelacionAnaliticaContabilidad> dataSource = (List<RelacionAnaliticaContabilidad>)this.DataSource;

            if (dataSource != null)
            {
                if (dataSource.Count > 0)
                {
                    ghEmpresa.Visible = _esEmpresaSucursal && ((Object)txtEmpresaNombre.Value).ToString() != _nombreEmpresa;

                    if (ghEmpresa.Visible)
                    {
                        if (_parametros.SaltoEmpresa)
                            ghEmpresa.NewPage = NewPage.Before;
                    }
                }
            }
        }

        /// <summary>
        /// With SaltoSucursal set, each visible branch header starts a new page. Visibility itself
        /// comes from the constructor.
        /// </summary>
        private void ghSucursal_Format(object sender, EventArgs e)
        {
            List<RelacionAnaliticaContabilidad> dataSource = (List<RelacionAnaliticaContabilidad>)this.DataSource;

            if (dataSource != null)
            {
                if (dataSource.Count > 0)
                {
                    if (ghSucursal.Visible)
                    {
                        if (_parametros.SaltoSucursal)
                            ghSucursal.NewPage = NewPage.Before;
                    }
                }
            }
        }

        /// <summary>
        /// Formats one account row. The same controls serve every row, so each position, font,
        /// style and visibility set here must be set again on every call or it carries over from
        /// the previous row.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            //Manejar visibilidad de encabezado
            List<RelacionAnaliticaContabilidad> dataSource = (List<RelacionAnaliticaContabilidad>)this.DataSource;
            // The title header's visibility follows NoEncabezados and is refreshed on each row.
            ghTitulos.Visible = !_parametros.NoEncabezados;

            if (dataSource != null)
            {
                if (dataSource.Count > 0)
                {
                    // Resetting these tops to 0.04 undoes the 0.4 offset that a previous level-1
                    // row may have applied further down.
                    List<TextBox> _ctrlParaFormatear = new List<TextBox>()
                    { 
                        txtCuentaContableClave, //Cuenta contable clave
                        txtCuentaContableNombre, //Cuenta contable nombre
                        txtSaldoAnterior, // Saldo anterior
                        txtDebe, //Debe
                        txtHaber, //Haber
                        txtSaldoActual, //Saldo actual
                        txtEspacio2 //Espacio
                    };

                      //Reposicionar hacia arriba
                      foreach(TextBox _txt in _ctrlParaFormatear)
                             _txt.Location = new System.Drawing.PointF(_txt.Location.X, 0.04F);

                    // Level and child count come from hidden controls bound to CuentaContableNivel
                    // and CuentaContableNumeroHijos.
                    int nivel = Convert.ToInt32(cajaCuentaContableNivel.Value);
                    int numeroHijos = Convert.ToInt32(txtCuentaContableNumeroHijos.Value);

                    //En caso de ser primer nivel, hacer el corte de página
                    if (nivel == 1 && _parametros.SaltoCuentaMayor)
                        detail.NewPage = NewPage.Before;
                    else
                        detail.NewPage = NewPage.None;
                    
                    //Si el campo es total, mover hacia arriba
                    bool esTotal = Convert.ToBoolean(txtEsTotales.Value);
                    // Despite its name this flag changes no font style. It picks the row's
                    // vertical offset (0.04 against 0) and height (0.21 against 0.16).
                    bool _cursivas = nivel == 1;

                    //Validar cursivas por posible ordenación de nivel 2 a 1
                    if (nivel > 1 && !_cursivas)
                    {
                        // A rise back up the tree gets the spaced layout. For example, previous
                        // level 3 and current level 2 gives 2 < 3, so the flag is set. Going from
                        // 2 to 3 does not set it.
                        if (nivel < _nivelAnterior)
                            _cursivas = true;
                    }
                    _nivelAnterior = nivel;

                    //Cambiar el tamaño de la fuente
                    foreach (ARControl _cajaTexto in detail.Controls)
                    {
                        if (_cajaTexto.Name.Contains("txt"))
                        {
                            TextBox _control = (TextBox)_cajaTexto;

                            _control.Location = new System.Drawing.PointF(_control.Location.X, (_cursivas) ? 0.04F : 0);
                            if (numeroHijos > 0)
                                _control.Font = new System.Drawing.Font("Arial", _fontSize, System.Drawing.FontStyle.Bold);
                            else
                                _control.Font = new System.Drawing.Font("Arial", _fontSize, System.Drawing.FontStyle.Regular);
                        }
                    }

                    //Líneas de acuerdo al nivel de cuenta contable
                    this.lnNivel1.Visible = (nivel == 1);
                    // This may be overridden to 0.57 further down for level-1 rows after the
                    // first.
                    this.detail.Height = (_cursivas) ? 0.21F : 0.16F;
                    
                    
                    //Aplicar formato de miles a cajas
                    decimal _cajaSaldoAnteriorValueNumeric = Convert.ToDecimal(_cajaSaldoAnteriorValue.Value);
                    decimal _cajaDebeValueNumeric = Convert.ToDecimal(_cajaDebeValue.Value);
                    decimal _cajaHaberValueNumeric = Convert.ToDecimal(_cajaHaberValue.Value);
                    decimal _cajaSaldoActualValueNumeric = Convert.ToDecimal(_cajaSaldoActualValue.Value);

                    List<decimal> _valores = new List<decimal>()
                    { 
                        _cajaSaldoAnteriorValueNumeric,
                        _cajaDebeValueNumeric,
                        _cajaHaberValueNumeric,
                        _cajaSaldoActualValueNumeric
                    };

                    // Must keep the same order as _valores, since FormatearCajas pairs the two
                    // lists by index.
                    List<TextBox> _cajas = new List<TextBox>()
                    { 
                        txtSaldoAnterior,
                        txtDebe,
                        txtHaber,
                        txtSaldoActual
                    };
                    
                    //Aplicar formato
                    FormatearCajas(_valores, _cajas);


                    //Manejar visibilidad de encabezado
                    List<TextBox> _ctrlParaVisibilidad = new List<TextBox>()
                    { 
                        txtSaldoAnterior, //Saldo anterior
                        txtDebe, //Debe
                        txtHaber //Haber
                    };
                    bool visible = !_parametros.MostrarSoloSaldoActual;

                    // The level-1 separator line is never drawn in the compact layout.
                    if (_parametros.MostrarSoloSaldoActual)
                        lnNivel1.Visible = false;

                    foreach (TextBox _control in _ctrlParaVisibilidad)
                        _control.Visible = visible;

                    // For a totals row the key is hidden, the name is centred and both total rules
                    // are drawn.
                    txtCuentaContableClave.Visible = !esTotal;
                    txtCuentaContableNombre.Alignment = (esTotal) ? TextAlignment.Center : TextAlignment.Left;
                    lnTotales1.Visible = esTotal;
                    lnTotales2.Visible = esTotal; 

                    //Cuando muestre solo saldo actual, activar la subrayado
                    string _antesSubrayado = "text-decoration: underline";
                    string _despuesSubrayado = "text-decoration: none";

                    //Sobreescribir subrayado global y local
                    txtCuentaContableClave.Style = txtCuentaContableClave.Style.Replace(_antesSubrayado, _despuesSubrayado); 
                    txtCuentaContableNombre.Style = txtCuentaContableNombre.Style.Replace(_antesSubrayado, _despuesSubrayado);

                    if (_parametros.MostrarSoloSaldoActual)
                    {
                        if (nivel == 1 && !esTotal)
                        {
                            txtCuentaContableClave.Style = txtCuentaContableClave.Style.Replace(_despuesSubrayado, _antesSubrayado);
                            txtCuentaContableNombre.Style = txtCuentaContableNombre.Style.Replace(_despuesSubrayado, _antesSubrayado);                            
                        }
                    }

                    //Modificar visibilidad de cuestas contables y saldo actual cuando es solo saldo actual
                    txtSaldoActual.Visible = (_parametros.MostrarSoloSaldoActual && nivel == 1) ? esTotal : true;

                    // A separator row other than the first gets a 0.57 height with its text pushed
                    // to 0.4. This leaves a gap above each new major account, with the 0.22 line
                    // drawn above the text.
                    if (lnNivel1.Visible)
                    {
                        if(_primerCuentaMayor)
                        {
                            this.detail.Height = 0.57F;

                            List<TextBox> _controles = new List<TextBox>()
                            { 
                                txtCuentaContableClave,
                                txtCuentaContableNombre,
                                txtSaldoAnterior,
                                txtDebe,
                                txtHaber,
                                txtSaldoActual,
                            };
                            foreach(TextBox _txt in _ctrlParaFormatear)
                                _txt.Location = new System.Drawing.PointF(_txt.Location.X, 0.4F);
                        }

                        _primerCuentaMayor = true;
                    }

                }
            }

        }

        /// <summary>
        /// Writes each value into the box at the same index, so _cajas needs at least as many
        /// entries as _valores. Each box is first cleared to an empty format, an empty value and
        /// black text. A zero amount therefore leaves the box blank. Any other amount gets a
        /// thousands format with no decimals in the compact layout, or two decimals otherwise, and
        /// is shown in red when negative. For example, 1234.56 shows as "1,234.56", or "1,235" in
        /// the compact layout.
        /// </summary>
        private void FormatearCajas(List<decimal> _valores, List<TextBox> _cajas)
        {
            //Aplicar formato
            for (int _i = 0; _i < _valores.Count; _i++)
            {
                _cajas[_i].OutputFormat = ""; 
                _cajas[_i].Value = "";
                _cajas[_i].ForeColor = System.Drawing.Color.Black;

                if (_valores[_i] != Convert.ToDecimal("0.00"))
                {
                    _cajas[_i].OutputFormat = (_parametros.MostrarSoloSaldoActual) ? "#,##0" : "#,##0.00";
                    _cajas[_i].Value = _valores[_i];

                    _cajas[_i].ForeColor = (_valores[_i] < Convert.ToDecimal("0.00")) ? System.Drawing.Color.Red : System.Drawing.Color.Black;
                }
            }
        }

        /// <summary>
        /// Branch footer, shown only when grouping is on and more than one distinct Id exists among
        /// the rows of the current branch. Previous and current balances are summed separately for
        /// level-1 rows of nature "D" and "A", giving two lines each. Debit and credit are summed
        /// over all level-1 rows of the branch. For example, level-1 previous balances of D 100 and
        /// A -40 fill the D box with 100 and the A box with a red -40. The footer is then hidden
        /// anyway in the compact layout.
        /// </summary>
        private void gfSucursal_Format(object sender, EventArgs e)
        {
            var dataSource = (IList<RelacionAnaliticaContabilidad>)this.DataSource;

            if (_esEmpresaSucursal)
            {
                if (dataSource != null)
                {
                    if (dataSource.Count > 0)
                    {
                        //Validar si es un listado de una sola sucursal
                        gfSucursal.Visible = dataSource.Where(f => f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Select(f => new { Id = f.Id }).Distinct().Count() > 1;

                        if (gfSucursal.Visible)
                        {
                            // The company and branch ids are read from the group header boxes on
                            // each row test, so these sums cover only the branch being closed.
                            var _debeInicial = dataSource.Where(f => f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Sum(f => f.SaldoAnterior);
                            var _haberInicial = dataSource.Where(f => f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Sum(f => f.SaldoAnterior);

                            var _debe = dataSource.Where(f => f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Sum(f => f.Debe);
                            var _haber = dataSource.Where(f => f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Sum(f => f.Haber);

                            var _debeSaldoActual = dataSource.Where(f => f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Sum(f => f.SaldoActual);
                            var _haberSaldoActual = dataSource.Where(f => f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).Sum(f => f.SaldoActual);
                            

                            // Order matters here, because it must match the six footer boxes below
                            // (D and A previous balance, debit, credit, D and A current balance).
                            List<decimal> _valores = new List<decimal>()
                            { 
                                _debeInicial,
                                _haberInicial,
                                _debe,
                                _haber,
                                _debeSaldoActual,
                                _haberSaldoActual
                            };

                            List<TextBox> _cajas = new List<TextBox>()
                            { 
                                txtSucursalDSaldoAnterior,
                                txtSucursalASaldoAnterior,
                                txtSucursalDebe,
                                txtSucursalHaber,
                                txtSucursalDSaldoActual,
                                txtSucursalASaldoActual
                            };

                            //Aplicar formato
                            FormatearCajas(_valores, _cajas);

                            //Manejar visibilidad
                            bool _visible = !_parametros.MostrarSoloSaldoActual;
                            gfSucursal.Visible = _visible;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Company footer, with the same totals as the branch footer but filtered only by the
        /// company id. It is shown only when the company's rows span more than one distinct branch,
        /// and never in the compact layout.
        /// </summary>
        private void gfEmpresa_Format(object sender, EventArgs e)
        {
            List<RelacionAnaliticaContabilidad> dataSource = (List<RelacionAnaliticaContabilidad>)this.DataSource;

            if (_esEmpresaSucursal)
            {
                if (dataSource != null)
                {
                    if (dataSource.Count > 0)
                    {
                        //Validar si es un listado de una sola Empresa
                        gfEmpresa.Visible = dataSource.Where(f => f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Select(f => new { Id = f.SucursalId }).Distinct().Count() > 1;

                        if (gfEmpresa.Visible)
                        {
                            var _debeInicial = dataSource.Where(f => f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.SaldoAnterior);
                            var _haberInicial = dataSource.Where(f => f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.SaldoAnterior);

                            var _debe = dataSource.Where(f => f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.Debe);
                            var _haber = dataSource.Where(f => f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.Haber);

                            var _debeSaldoActual = dataSource.Where(f => f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.SaldoActual);
                            var _haberSaldoActual = dataSource.Where(f => f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1 && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).Sum(f => f.SaldoActual);
                            

                            List<decimal> _valores = new List<decimal>()
                            { 
                                _debeInicial,
                                _haberInicial,
                                _debe,
                                _haber,
                                _debeSaldoActual,
                                _haberSaldoActual
                            };

                            List<TextBox> _cajas = new List<TextBox>()
                            { 
                                txtEmpresaDSaldoAnterior,
                                txtEmpresaASaldoAnterior,
                                txtEmpresaDebe,
                                txtEmpresaHaber,
                                txtEmpresaDSaldoActual,
                                txtEmpresaASaldoActual
                            };

                            //Aplicar formato
                            FormatearCajas(_valores, _cajas);

                            //Manejar visibilidad
                            bool _visible = !_parametros.MostrarSoloSaldoActual;
                            gfEmpresa.Visible = _visible;

                        }
                    }

                }
            }
        }

        /// <summary>
        /// Grand-total footer over the level-1 rows of the whole data source, split by nature "D"
        /// and "A" like the group footers. With grouping on it is shown only when more than one
        /// distinct company is present. Without grouping its visibility is not changed before the
        /// check. In the compact layout it ends hidden.
        /// </summary>
        private void reportFooter1_Format(object sender, EventArgs e)
        {
            List<RelacionAnaliticaContabilidad> dataSource = (List<RelacionAnaliticaContabilidad>)this.DataSource;

            if (dataSource != null)
            {
                if (dataSource.Count > 0)
                {
                    if(_esEmpresaSucursal)
                        reportFooter1.Visible = dataSource.Select(f => new { Id = f.EmpresaId }).Distinct().Count() > 1;

                    if (reportFooter1.Visible)
                    {
                        var _debeInicial = dataSource.Where(f => f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1).Sum(f => f.SaldoAnterior);
                        var _haberInicial = dataSource.Where(f => f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1).Sum(f => f.SaldoAnterior);

                        var _debe = dataSource.Where(f => f.CuentaContableNivel == 1).Sum(f => f.Debe);
                        var _haber = dataSource.Where(f => f.CuentaContableNivel == 1).Sum(f => f.Haber);

                        var _debeSaldoActual = dataSource.Where(f => f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1).Sum(f => f.SaldoActual);
                        var _haberSaldoActual = dataSource.Where(f => f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1).Sum(f => f.SaldoActual);

                        List<decimal> _valores = new List<decimal>()
                        { 
                            _debeInicial,
                            _haberInicial,
                            _debe,
                            _haber,
                            _debeSaldoActual,
                            _haberSaldoActual
                        };

                        List<TextBox> _cajas = new List<TextBox>()
                        { 
                            txtTOTALDSaldoAnterior,
                            txtTOTALASaldoAnterior,
                            txtTOTALDebe,
                            txtTOTALHaber,
                            txtTOTALDSaldoActual,
                            txtTOTALASaldoActual
                        };

                        //Aplicar formato
                        FormatearCajas(_valores, _cajas);

                        //Manejar visibilidad
                        bool _visible = !_parametros.MostrarSoloSaldoActual;
                        reportFooter1.Visible = _visible;
                    }

                }
            }   
        }

        /// <summary>
        /// Handler for the page header. Its text and visibility are set in the constructor, so it
        /// does nothing on format.
        /// </summary>
        private void ghEncabezado_Format(object sender, EventArgs e)
        {

        }

        #region ActiveReports Designer generated code

        // NOTE: The following procedure is required by the ActiveReports Designer
        // It can be modified using the ActiveReports Designer.
        // Do not modify it using the code editor.
        protected override void Dispose(bool disposing)
        {
            // No extra resources are held, so only the base report is disposed.
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every section and control, binds the hidden level, child-count, totals-flag and
        /// amount boxes to their data fields, and wires the Format handlers. It then adds the
        /// sections in nesting order: page header, titles, company, branch, detail, then their
        /// footers in reverse and the report footer.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptRelacionesAnaliticasContabilidad));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaContableNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaContableClave = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtHaber = new DataDynamics.ActiveReports.TextBox();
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
            this.ghTitulos = new DataDynamics.ActiveReports.GroupHeader();
            this.txtTituloSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.txtT01 = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloHaber = new DataDynamics.ActiveReports.TextBox();
            this.txtT02 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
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
            this.ghEncabezado = new DataDynamics.ActiveReports.GroupHeader();
            this.txtEncabezadoEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEncabezadoTitulo = new DataDynamics.ActiveReports.TextBox();
            this.gfEncabezado = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEspacio2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cajaCuentaContableNivel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaSaldoAnteriorValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaDebeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaHaberValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaSaldoActualValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNumeroHijos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsTotales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloSaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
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
            this.txtSaldoAnterior,
            this.txtDebe,
            this.txtHaber,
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
            this.lnNivel1});
            this.detail.Height = 0.57F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtSaldoActual
            // 
            this.txtSaldoActual.Height = 0.16F;
            this.txtSaldoActual.Left = 7.145F;
            this.txtSaldoActual.Name = "txtSaldoActual";
            this.txtSaldoActual.OutputFormat = resources.GetString("txtSaldoActual.OutputFormat");
            this.txtSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSaldoActual.Text = "999,999,999";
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
            this.txtCuentaContableNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtCuentaContableNombre.Text = "GARCIA ROJAS ANA LUCIA";
            this.txtCuentaContableNombre.Top = 0.04F;
            this.txtCuentaContableNombre.Width = 2.706F;
            // 
            // txtCuentaContableClave
            // 
            this.txtCuentaContableClave.DataField = "CuentaContableClave";
            this.txtCuentaContableClave.Height = 0.16F;
            this.txtCuentaContableClave.Left = 0.112F;
            this.txtCuentaContableClave.Name = "txtCuentaContableClave";
            this.txtCuentaContableClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtCuentaContableClave.Text = "9999 99999 99999 99999";
            this.txtCuentaContableClave.Top = 0.04F;
            this.txtCuentaContableClave.Width = 1.558F;
            // 
            // txtSaldoAnterior
            // 
            this.txtSaldoAnterior.Height = 0.16F;
            this.txtSaldoAnterior.Left = 4.526F;
            this.txtSaldoAnterior.Name = "txtSaldoAnterior";
            this.txtSaldoAnterior.OutputFormat = resources.GetString("txtSaldoAnterior.OutputFormat");
            this.txtSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSaldoAnterior.Text = "999,999,999";
            this.txtSaldoAnterior.Top = 0.04F;
            this.txtSaldoAnterior.Width = 0.853F;
            // 
            // txtDebe
            // 
            this.txtDebe.Height = 0.16F;
            this.txtDebe.Left = 5.399F;
            this.txtDebe.Name = "txtDebe";
            this.txtDebe.OutputFormat = resources.GetString("txtDebe.OutputFormat");
            this.txtDebe.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtDebe.Text = "999,999,999";
            this.txtDebe.Top = 0.04F;
            this.txtDebe.Width = 0.8530007F;
            // 
            // txtHaber
            // 
            this.txtHaber.Height = 0.16F;
            this.txtHaber.Left = 6.272F;
            this.txtHaber.Name = "txtHaber";
            this.txtHaber.OutputFormat = resources.GetString("txtHaber.OutputFormat");
            this.txtHaber.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtHaber.Text = "999,999,999";
            this.txtHaber.Top = 0.04F;
            this.txtHaber.Width = 0.8530007F;
            // 
            // txtEspacio2
            // 
            this.txtEspacio2.Height = 0.16F;
            this.txtEspacio2.Left = 8.018F;
            this.txtEspacio2.Name = "txtEspacio2";
            this.txtEspacio2.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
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
            this.cajaCuentaContableNivel.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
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
            this._cajaSaldoAnteriorValue.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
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
            this._cajaDebeValue.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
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
            this._cajaHaberValue.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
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
            this._cajaSaldoActualValue.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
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
            this.txtCuentaContableNumeroHijos.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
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
            this.txtEsTotales.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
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
            this.lnTotales1.Top = 0.04F;
            this.lnTotales1.Width = 0.8530002F;
            this.lnTotales1.X1 = 4.526F;
            this.lnTotales1.X2 = 5.379F;
            this.lnTotales1.Y1 = 0.04F;
            this.lnTotales1.Y2 = 0.04F;
            // 
            // lnTotales2
            // 
            this.lnTotales2.Height = 0F;
            this.lnTotales2.Left = 4.526F;
            this.lnTotales2.LineWeight = 2F;
            this.lnTotales2.Name = "lnTotales2";
            this.lnTotales2.Top = 0.2F;
            this.lnTotales2.Visible = false;
            this.lnTotales2.Width = 0.8530011F;
            this.lnTotales2.X1 = 4.526F;
            this.lnTotales2.X2 = 5.379001F;
            this.lnTotales2.Y1 = 0.2F;
            this.lnTotales2.Y2 = 0.2F;
            // 
            // lnNivel1
            // 
            this.lnNivel1.Height = 0F;
            this.lnNivel1.Left = 0.02F;
            this.lnNivel1.LineWeight = 1F;
            this.lnNivel1.Name = "lnNivel1";
            this.lnNivel1.Top = 0.22F;
            this.lnNivel1.Visible = false;
            this.lnNivel1.Width = 7.978001F;
            this.lnNivel1.X1 = 0.02F;
            this.lnNivel1.X2 = 7.998001F;
            this.lnNivel1.Y1 = 0.22F;
            this.lnNivel1.Y2 = 0.22F;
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
            this.textBox10});
            this.ghTitulos.Height = 0.18F;
            this.ghTitulos.Name = "ghTitulos";
            this.ghTitulos.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            this.ghTitulos.Format += new System.EventHandler(this.ghTitulos_Format);
            // 
            // txtTituloSaldoActual
            // 
            this.txtTituloSaldoActual.Height = 0.14F;
            this.txtTituloSaldoActual.Left = 7.145F;
            this.txtTituloSaldoActual.Name = "txtTituloSaldoActual";
            this.txtTituloSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTituloSaldoActual.Text = "Saldo ACTUAL";
            this.txtTituloSaldoActual.Top = 0.02F;
            this.txtTituloSaldoActual.Width = 0.8529992F;
            // 
            // txtT01
            // 
            this.txtT01.Height = 0.14F;
            this.txtT01.Left = 0.02F;
            this.txtT01.Name = "txtT01";
            this.txtT01.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none";
            this.txtT01.Text = "Cuenta";
            this.txtT01.Top = 0.02F;
            this.txtT01.Width = 1.65F;
            // 
            // txtTituloSaldoAnterior
            // 
            this.txtTituloSaldoAnterior.Height = 0.14F;
            this.txtTituloSaldoAnterior.Left = 4.526F;
            this.txtTituloSaldoAnterior.Name = "txtTituloSaldoAnterior";
            this.txtTituloSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTituloSaldoAnterior.Text = "Saldo ANTERIOR";
            this.txtTituloSaldoAnterior.Top = 0.02F;
            this.txtTituloSaldoAnterior.Width = 0.8530007F;
            // 
            // txtTituloDebe
            // 
            this.txtTituloDebe.Height = 0.14F;
            this.txtTituloDebe.Left = 5.399002F;
            this.txtTituloDebe.Name = "txtTituloDebe";
            this.txtTituloDebe.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTituloDebe.Text = "D E B E";
            this.txtTituloDebe.Top = 0.02F;
            this.txtTituloDebe.Width = 0.853F;
            // 
            // txtTituloHaber
            // 
            this.txtTituloHaber.Height = 0.14F;
            this.txtTituloHaber.Left = 6.272F;
            this.txtTituloHaber.Name = "txtTituloHaber";
            this.txtTituloHaber.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTituloHaber.Text = "H A B E R";
            this.txtTituloHaber.Top = 0.02F;
            this.txtTituloHaber.Width = 0.853F;
            // 
            // txtT02
            // 
            this.txtT02.Height = 0.14F;
            this.txtT02.Left = 1.737F;
            this.txtT02.Name = "txtT02";
            this.txtT02.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none";
            this.txtT02.Text = "C A T Á L O G O";
            this.txtT02.Top = 0.02F;
            this.txtT02.Width = 2.706F;
            // 
            // textBox10
            // 
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 8.018F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox10.Text = "r";
            this.textBox10.Top = 0.02F;
            this.textBox10.Width = 0.07200035F;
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
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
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
            this.txtEmpresaNombre.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none";
            this.txtEmpresaNombre.Text = null;
            this.txtEmpresaNombre.Top = 0F;
            this.txtEmpresaNombre.Width = 7.698F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 8.018F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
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
            this.txtEmpresaId.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none";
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
            this.gfEmpresa.Format += new System.EventHandler(this.gfEmpresa_Format);
            // 
            // txtEmpresaDSaldoAnterior
            // 
            this.txtEmpresaDSaldoAnterior.Height = 0.14F;
            this.txtEmpresaDSaldoAnterior.Left = 4.526F;
            this.txtEmpresaDSaldoAnterior.Name = "txtEmpresaDSaldoAnterior";
            this.txtEmpresaDSaldoAnterior.OutputFormat = resources.GetString("txtEmpresaDSaldoAnterior.OutputFormat");
            this.txtEmpresaDSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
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
            this.txtEmpresaDebe.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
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
            this.txtEmpresaHaber.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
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
            this.txtEmpresaDSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtEmpresaDSaldoActual.Text = null;
            this.txtEmpresaDSaldoActual.Top = 0.15F;
            this.txtEmpresaDSaldoActual.Width = 0.8530007F;
            // 
            // textBox28
            // 
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 8.018F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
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
            this.txtEmpresaASaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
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
            this.txtEmpresaASaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtEmpresaASaldoActual.Text = null;
            this.txtEmpresaASaldoActual.Top = 0.31F;
            this.txtEmpresaASaldoActual.Width = 0.8530007F;
            // 
            // textBox31
            // 
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 8.018F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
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
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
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
            this.textBox11.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none";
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
            this.txtSucursalNombre.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none";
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
            this.textBox13.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.26F;
            // 
            // textBox27
            // 
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 8.018F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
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
            this.txtSucursalId.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none";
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
            this.gfSucursal.Format += new System.EventHandler(this.gfSucursal_Format);
            // 
            // txtSucursalDSaldoAnterior
            // 
            this.txtSucursalDSaldoAnterior.Height = 0.14F;
            this.txtSucursalDSaldoAnterior.Left = 4.526F;
            this.txtSucursalDSaldoAnterior.Name = "txtSucursalDSaldoAnterior";
            this.txtSucursalDSaldoAnterior.OutputFormat = resources.GetString("txtSucursalDSaldoAnterior.OutputFormat");
            this.txtSucursalDSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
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
            this.txtSucursalDebe.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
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
            this.txtSucursalHaber.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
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
            this.txtSucursalDSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtSucursalDSaldoActual.Text = null;
            this.txtSucursalDSaldoActual.Top = 0.15F;
            this.txtSucursalDSaldoActual.Width = 0.8530007F;
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 8.018F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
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
            this.txtSucursalASaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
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
            this.txtSucursalASaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtSucursalASaldoActual.Text = null;
            this.txtSucursalASaldoActual.Top = 0.31F;
            this.txtSucursalASaldoActual.Width = 0.8530007F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 8.018F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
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
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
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
            this.textBox7});
            this.reportFooter1.Height = 0.4F;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 0.0200001F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none";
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
            this.txtTOTALDSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTOTALDSaldoAnterior.Text = null;
            this.txtTOTALDSaldoAnterior.Top = 0.1F;
            this.txtTOTALDSaldoAnterior.Width = 0.853F;
            // 
            // txtTOTALDebe
            // 
            this.txtTOTALDebe.Height = 0.14F;
            this.txtTOTALDebe.Left = 5.399F;
            this.txtTOTALDebe.Name = "txtTOTALDebe";
            this.txtTOTALDebe.OutputFormat = resources.GetString("txtTOTALDebe.OutputFormat");
            this.txtTOTALDebe.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTOTALDebe.Text = null;
            this.txtTOTALDebe.Top = 0.1F;
            this.txtTOTALDebe.Width = 0.8530007F;
            // 
            // txtTOTALHaber
            // 
            this.txtTOTALHaber.Height = 0.14F;
            this.txtTOTALHaber.Left = 6.272F;
            this.txtTOTALHaber.Name = "txtTOTALHaber";
            this.txtTOTALHaber.OutputFormat = resources.GetString("txtTOTALHaber.OutputFormat");
            this.txtTOTALHaber.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTOTALHaber.Text = null;
            this.txtTOTALHaber.Top = 0.1F;
            this.txtTOTALHaber.Width = 0.8530007F;
            // 
            // txtTOTALDSaldoActual
            // 
            this.txtTOTALDSaldoActual.Height = 0.14F;
            this.txtTOTALDSaldoActual.Left = 7.145F;
            this.txtTOTALDSaldoActual.Name = "txtTOTALDSaldoActual";
            this.txtTOTALDSaldoActual.OutputFormat = resources.GetString("txtTOTALDSaldoActual.OutputFormat");
            this.txtTOTALDSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTOTALDSaldoActual.Text = null;
            this.txtTOTALDSaldoActual.Top = 0.1F;
            this.txtTOTALDSaldoActual.Width = 0.8530007F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 8.018F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox17.Text = "r";
            this.textBox17.Top = 0.1F;
            this.textBox17.Width = 0.07200035F;
            // 
            // txtTOTALASaldoAnterior
            // 
            this.txtTOTALASaldoAnterior.Height = 0.14F;
            this.txtTOTALASaldoAnterior.Left = 4.526F;
            this.txtTOTALASaldoAnterior.Name = "txtTOTALASaldoAnterior";
            this.txtTOTALASaldoAnterior.OutputFormat = resources.GetString("txtTOTALASaldoAnterior.OutputFormat");
            this.txtTOTALASaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTOTALASaldoAnterior.Text = null;
            this.txtTOTALASaldoAnterior.Top = 0.26F;
            this.txtTOTALASaldoAnterior.Width = 0.853F;
            // 
            // txtTOTALASaldoActual
            // 
            this.txtTOTALASaldoActual.Height = 0.14F;
            this.txtTOTALASaldoActual.Left = 7.145F;
            this.txtTOTALASaldoActual.Name = "txtTOTALASaldoActual";
            this.txtTOTALASaldoActual.OutputFormat = resources.GetString("txtTOTALASaldoActual.OutputFormat");
            this.txtTOTALASaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.txtTOTALASaldoActual.Text = null;
            this.txtTOTALASaldoActual.Top = 0.26F;
            this.txtTOTALASaldoActual.Width = 0.8530007F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 8.018001F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox7.Text = "r";
            this.textBox7.Top = 0.26F;
            this.textBox7.Width = 0.07200035F;
            // 
            // ghEncabezado
            // 
            this.ghEncabezado.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEncabezadoEmpresa,
            this.txtEncabezadoTitulo});
            this.ghEncabezado.Height = 0.36F;
            this.ghEncabezado.Name = "ghEncabezado";
            this.ghEncabezado.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            this.ghEncabezado.Format += new System.EventHandler(this.ghEncabezado_Format);
            // 
            // txtEncabezadoEmpresa
            // 
            this.txtEncabezadoEmpresa.Height = 0.16F;
            this.txtEncabezadoEmpresa.Left = 0.02F;
            this.txtEncabezadoEmpresa.Name = "txtEncabezadoEmpresa";
            this.txtEncabezadoEmpresa.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; text-align: center; text-decoration: none";
            this.txtEncabezadoEmpresa.Text = "DEMOSTRACION EMPRESA MODELO, SA DE CV";
            this.txtEncabezadoEmpresa.Top = 0F;
            this.txtEncabezadoEmpresa.Width = 7.978F;
            // 
            // txtEncabezadoTitulo
            // 
            this.txtEncabezadoTitulo.Height = 0.16F;
            this.txtEncabezadoTitulo.Left = 0.02F;
            this.txtEncabezadoTitulo.Name = "txtEncabezadoTitulo";
            this.txtEncabezadoTitulo.Style = "font-family: Arial; font-size: 9pt; font-weight: bold; text-align: center; text-decoration: none";
            this.txtEncabezadoTitulo.Text = "RELACIONES ANÁLITICAS DEL 01 AL 31 DE OCTUBRE DEL 2017";
            this.txtEncabezadoTitulo.Top = 0.18F;
            this.txtEncabezadoTitulo.Width = 7.978F;
            // 
            // gfEncabezado
            // 
            this.gfEncabezado.Height = 0F;
            this.gfEncabezado.Name = "gfEncabezado";
            // 
            // rptRelacionesAnaliticasContabilidad
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0.05F;
            this.PageSettings.Margins.Right = 0.5F;
            this.PageSettings.Margins.Top = 0.05F;
            this.PageSettings.Orientation = DataDynamics.ActiveReports.Document.PageOrientation.Portrait;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.4F;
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEspacio2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cajaCuentaContableNivel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaSaldoAnteriorValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaDebeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaHaberValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaSaldoActualValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNumeroHijos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsTotales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloSaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloSaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtEncabezadoEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncabezadoTitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
        private DataDynamics.ActiveReports.Detail detail;
        /// <summary>
        /// Column-title header, repeated on each page.
        /// </summary>
        private GroupHeader ghTitulos;
        private GroupFooter gfTitulos;
        private GroupHeader ghEmpresa;
        private GroupFooter gfEmpresa;
        private GroupHeader ghSucursal;
        private GroupFooter gfSucursal;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        private TextBox txtT01;
        private TextBox txtTituloSaldoAnterior;
        private TextBox txtTituloDebe;
        private TextBox txtTituloHaber;
        private TextBox txtTituloSaldoActual;
        private TextBox txtT02;
        /// <summary>
        /// White "r" text at the right edge, the same as the other white spacer boxes in each
        /// section.
        /// </summary>
        private TextBox textBox10;
        private TextBox textBox1;
        private TextBox txtEmpresaNombre;
        private TextBox textBox12;
        private TextBox textBox11;
        private TextBox txtSucursalNombre;
        private TextBox textBox13;
        private TextBox textBox27;
        private TextBox txtCuentaContableClave;
        private TextBox txtCuentaContableNombre;
        private TextBox txtSaldoAnterior;
        private TextBox txtDebe;
        private TextBox txtHaber;
        private TextBox txtEspacio2;
        /// <summary>
        /// Hidden and bound to CuentaContableNivel. Its name lacks "txt", so the detail
        /// font/position loop skips it.
        /// </summary>
        private TextBox cajaCuentaContableNivel;
        /// <summary>
        /// Separator under level-1 rows, shown only outside the compact layout.
        /// </summary>
        private Line lnNivel1;
        private TextBox textBox2;
        private TextBox txtTOTALDSaldoAnterior;
        private TextBox txtTOTALDebe;
        private TextBox txtTOTALHaber;
        private TextBox txtTOTALDSaldoActual;
        private TextBox textBox17;
        private TextBox txtTOTALASaldoAnterior;
        private TextBox txtTOTALASaldoActual;
        private TextBox textBox7;
        private TextBox txtEmpresaDSaldoAnterior;
        private TextBox txtEmpresaDebe;
        private TextBox txtEmpresaHaber;
        private TextBox txtEmpresaDSaldoActual;
        private TextBox textBox28;
        private TextBox txtEmpresaASaldoAnterior;
        private TextBox txtEmpresaASaldoActual;
        private TextBox textBox31;
        private TextBox txtSucursalDSaldoAnterior;
        private TextBox txtSucursalDebe;
        private TextBox txtSucursalHaber;
        private TextBox txtSucursalDSaldoActual;
        private TextBox textBox18;
        private TextBox txtSucursalASaldoAnterior;
        private TextBox txtSucursalASaldoActual;
        private TextBox textBox22;
        private TextBox textBox32;
        private TextBox textBox33;
        /// <summary>
        /// Bound to EmpresaId. The footer handlers read it to filter their totals to the current
        /// company.
        /// </summary>
        private TextBox txtEmpresaId;
        /// <summary>
        /// Bound to SucursalId. It feeds the branch footer's filter and its distinct-Id check.
        /// </summary>
        private TextBox txtSucursalId;
        /// <summary>
        /// These four hidden boxes hold the unformatted bound amounts that detail_Format reads
        /// before restyling the visible ones.
        /// </summary>
        private TextBox _cajaSaldoAnteriorValue;
        private TextBox _cajaDebeValue;
        private TextBox _cajaHaberValue;
        private TextBox _cajaSaldoActualValue;
        private TextBox txtSaldoActual;
        /// <summary>
        /// Bound child count; a value above zero makes the whole row bold.
        /// </summary>
        private TextBox txtCuentaContableNumeroHijos;
        /// <summary>
        /// Company-name and title header, shown only in the compact layout and repeated on each
        /// page.
        /// </summary>
        private GroupHeader ghEncabezado;
        private TextBox txtEncabezadoEmpresa;
        private TextBox txtEncabezadoTitulo;
        private GroupFooter gfEncabezado;
        /// <summary>
        /// Bound flag that switches a detail row to the totals style.
        /// </summary>
        private TextBox txtEsTotales;
        /// <summary>
        /// Rules drawn above and below a totals row's amounts.
        /// </summary>
        private Line lnTotales1;
        private Line lnTotales2;
    }
}
