/*
 * Checks purchase detail rows against accounting budgets and handles serial capture for the row
 * being edited on the purchase voucher page. ValidarPresupuestoContable runs during row editing.
 * In per-row purchase-account mode it asks the server for the article's budget and account
 * balance, then caches them on the article and in _disponibleEnPresupuestos. It then warns when
 * this row plus matching rows exceeds the amount available. ValidarPresupuestoContableAlGrabar
 * repeats the comparison for every row at save time, using the balances cached on each article,
 * and returns false on any excess. It also recomputes validarComprobante, which gates the per-row
 * check, and leaves claveTipoArticuloRenglon set to the last row's type.
 */
using VelleLio.Latino;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Inventario;
using SuperADMINISTRADOR.UI;
using Divelements.SandGrid;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Librerias.QRCode.VS2008_VS2010.V10;
using SuperADMINISTRADOR.UI.Librerias;
using SuperADMINISTRADOR.UI.Almacenes;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.ToolBar;
using VelleLio.Silverlight.ToolBar.ToolBarEventArgs;


namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        #region "Presupuestos"
        /// <summary>
        /// importe is the amount being entered for the edited row. renglon is that row's 1-based
        /// position, which the accumulation loop uses to skip it. edicionCelda decides whether
        /// closing the alert returns focus to the quantity cell in column 4.
        /// </summary>
        private void ValidarPresupuestoContable(decimal importe, int renglon, bool edicionCelda)
        {
            // validarComprobante is only assigned in ValidarPresupuestoContableAlGrabar from the
            // configured voucher-type list, so both it and the budget switch must be true for
            // anything here to run.
            if (_validarPresupuestoDisponible && validarComprobante )
            {

                //obtener el presupuesto disponible del tipo de compra

                string _cuentaContable = "";          
                // Holds the sum of subtotals of the other grid rows that share this row's article
                // type (and composite account in per-row mode), excluding the edited row.
                decimal importeTiporenglon = 0;
                string cuentaContableRequerida = "";
                string cuentacompracuentamayor = "";
                string cuentacomprapartida = "";

                // The server lookup happens only in per-row account mode with no header purchase
                // account chosen; AsInt turns an empty selection into 0.
                if (_solicitarCuentadeComprasPorRenglon && AppHelper.AsInt(cboCuentaCompra.SelectedId) == 0 )//Solo obtener el presupuesto disponible si no haya un envio de cuenta de compras
                {

                    // Extra of the row account item is a space-separated string and must hold at
                    // least three tokens; the guard skips parsing when nothing is selected or
                    // Extra is empty.
                    if (panelCuentadeComprasPorRenglon.cboCuentaCompraRenglon.SelectedId != 0 && panelCuentadeComprasPorRenglon.cboCuentaCompraRenglon.SelectedItem != null && !string.IsNullOrEmpty(((ConsultaGenerica)panelCuentadeComprasPorRenglon.cboCuentaCompraRenglon.SelectedItem).Extra))
                    {
                        // Token 0 is kept as the major account and token 2 as the sub-account; for
                        // an Extra of "A B C" these become "A" and "C".
                        cuentacompracuentamayor = ((string)((ConsultaGenerica)panelCuentadeComprasPorRenglon.cboCuentaCompraRenglon.SelectedItem).Extra.Split(' ')[0]).ToString();
                        cuentacomprapartida = ((string)((ConsultaGenerica)panelCuentadeComprasPorRenglon.cboCuentaCompraRenglon.SelectedItem).Extra.Split(' ')[2]).ToString();

                    }
                    // An article with an empty key gets no budget lookup, so the cached balances
                    // and _yaCargoPresupuesto stay as they were.
                    if (ObtenerDetalleEdicion().Articulo.Clave != "")
                    {
                        // The key has '+' and '&' replaced by text markers because in form-encoded
                        // parameters '+' reads as a space and '&' splits parameters. The
                        // sub-account is sent when present, otherwise the major account, and the
                        // emission date is sent as yyyy-MM-dd.
                        AjaxRequest _request = new AjaxRequest()
                        {
                            Uri = "Inventarios/BuscarPresupuestoDisponibleArticuloPorEmpresaSucursalSL"


                            ,
                            Params = new System.Collections.Generic.Dictionary<string, object>()
                                                {
                                                {"clave", AppHelper.AsString(ObtenerDetalleEdicion().Articulo.Clave.Replace("+","_mas_").Replace("&","_ampersam_"))},
                                                {"empresa",cboEmpresa.SelectedId},
                                                {"sucursal", cboSucursal.SelectedId},
                                                {"fechaDocumento", ((System.DateTime)txtFechaEmision.Fecha).ToString("yyyy-MM-dd")},
                                                {"cuentadeCompras",string.IsNullOrEmpty(cuentacomprapartida)?cuentacompracuentamayor:cuentacomprapartida},
                                                {"cuentaMayorEnCuentadeComprasPresupuestos",_cuentaMayorEnCuentadeComprasPresupuestos},
                                                {"validarPresupuestosSolodelMes",_validarPresupuestosSolodelMes},
                                                {"listaCosto",txtListaCosto.Text}
                                            },

                            AjaxResponse = (s, a) =>
                            {
                                // The reply is expected as "accountBalance|budget". For
                                // "1000|5000" the article gets SaldoCuentaContable 1000 and
                                // SaldoPresupuestos 5000, and _disponibleEnPresupuestos becomes
                                // 4000. An empty reply or empty field changes nothing.
                                if (!string.IsNullOrEmpty(a.Result))
                                {
                                    string saldocuentacontable = a.Result.Split('|')[0];
                                    string saldo = a.Result.Split('|')[1];
                                    if (!string.IsNullOrEmpty(saldocuentacontable) && !string.IsNullOrEmpty(saldo))
                                    {

                                        decimal saldocontable = decimal.Parse(saldocuentacontable);
                                        decimal disponible = decimal.Parse(saldo);
                                        ObtenerDetalleEdicion().Articulo.SaldoCuentaContable = saldocontable;
                                        ObtenerDetalleEdicion().Articulo.SaldoPresupuestos = disponible;
                                        _disponibleEnPresupuestos = disponible - saldocontable;
                                        // Marks that a budget has been loaded; the per-row branch
                                        // below only raises its warning once this is true.
                                        _yaCargoPresupuesto = true;
                                    }
                                }

                            }
                        };
                        _request.Request(null);
                    }
                }

                // When a header purchase account is chosen, token 2 of its Extra becomes the
                // account part of the composite key.
                if (AppHelper.AsInt(cboCuentaCompra.SelectedId) > 0)
                {
                    cuentaContableRequerida = ((string)((ConsultaGenerica)cboCuentaCompra.SelectedItem).Extra.Split(' ')[2]).ToString();
                }
                // In per-row mode the row combo's token 2 replaces it; this line reads
                // SelectedItem without the null check used above.
                if (_solicitarCuentadeComprasPorRenglon && AppHelper.AsInt(cboCuentaCompra.SelectedId) == 0)//Solo validar presupuesto si no haya un envio de cuenta de compras
                {
                    cuentaContableRequerida = ((string)((ConsultaGenerica)panelCuentadeComprasPorRenglon.cboCuentaCompraRenglon.SelectedItem).Extra.Split(' ')[2]).ToString();
                }

                // Builds the composite key "account type articleAccount", e.g. "X 3 Y". It is
                // stored on the article so both validation methods can group rows that share it.
                _cuentaContable = cuentaContableRequerida + " " + ObtenerDetalleEdicion().Articulo.TipoArticulo.Clave.ToString() + " " + ObtenerDetalleEdicion().Articulo.CuentaContablePolizaCompras;

                ObtenerDetalleEdicion().Articulo.NombreCuentaContablePresupuesto = _cuentaContable;

                // Zero or negative amounts skip the comparison entirely.
                if (importe > 0)
                {
                    //Obtener el Acumulado hasta ahorita
                    ListaCompraDetalle ListaEnGrid = gridDetalle.ObtenerListaDatos();
                    string _cuentaContableCompleta = ObtenerDetalleEdicion().Articulo.NombreCuentaContablePresupuesto;

                    // Sums every other row with the same type key held in
                    // claveTipoArticuloRenglon; renglon is 1-based, so row 2 skips list index 1.
                    foreach (var item in ListaEnGrid)
                    {
                        string itemCuentaContable = item.Articulo.NombreCuentaContablePresupuesto;
                        
                        if (_solicitarCuentadeComprasPorRenglon && AppHelper.AsInt(cboCuentaCompra.SelectedId) == 0)//Solo obtener el presupuesto disponible si no haya un envio de cuenta de compras
                        {
                            // In per-row mode a row must also carry the same composite key to
                            // count toward the accumulated amount.
                            if (item.Articulo.TipoArticulo.Clave == claveTipoArticuloRenglon && itemCuentaContable == _cuentaContableCompleta && renglon != ListaEnGrid.IndexOf(item) + 1)
                            {
                                importeTiporenglon = importeTiporenglon + item.Subtotal;
                            }
                        }
                        else
                        {
                            // Without per-row accounts, rows are grouped by article type alone.
                            if (item.Articulo.TipoArticulo.Clave == claveTipoArticuloRenglon && renglon != ListaEnGrid.IndexOf(item) + 1)
                            {
                                importeTiporenglon = importeTiporenglon + item.Subtotal;
                            }
                        }
                    }



                    // Example: available 4000, entered 1500, other matching rows 3000; 4500
                    // exceeds 4000, so the alert shows Faltan 500.
                    if (_solicitarCuentadeComprasPorRenglon && AppHelper.AsInt(cboCuentaCompra.SelectedId)==0)
                    {
                        // Besides the amount test, this branch requires that a budget reply has
                        // already been stored.
                        if (_yaCargoPresupuesto && importe +importeTiporenglon > _disponibleEnPresupuestos)//Solo validar presupuesto si no trae cuenta de compras
                        {

                            string mensaje = "No hay suficiente presupuesto para este Articulo [" + ObtenerDetalleEdicion().Articulo.Clave + "] del Tipo : [" + ObtenerDetalleEdicion().Articulo.TipoArticulo.Clave.ToString() + " - " + ObtenerDetalleEdicion().Articulo.TipoArticulo.Nombre + "],\r  Cuenta Contable : [" + _cuentaContable + "] , Presupuesto Disponible: [" + _disponibleEnPresupuestos.ToString("#,###,##0.00") + "], Importe Acumulado Requerido: [" + Math.Abs((importe + importeTiporenglon)).ToString("#,###,##0.00") + "] , Faltan: [" + Math.Abs((_disponibleEnPresupuestos - (importe + importeTiporenglon))).ToString("#,###,##0.00") + "]  \r\n\r\n !! Verifique que la Cuenta de Compras  haya sido seleccionada correctamente.!!";

                            // The alert only informs; the row is not rejected, and the Yes/No
                            // callback just refocuses the quantity cell when editing from the
                            // grid.
                            CajaAlerta.Mostrar(
                                            mensaje,
                                            enumTipoAlerta.Info,
                                            enumTipoSecuenciaBotones.SiNo, (ss, aa) =>
                                            {
                                                if (edicionCelda)
                                                    ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(100);
                                            });


                        }
                    }
                    else
                    {
                        // Outside per-row mode the comparison uses whatever
                        // _disponibleEnPresupuestos currently holds, without checking
                        // _yaCargoPresupuesto.
                        if (importe + importeTiporenglon > _disponibleEnPresupuestos)
                        {
                            string mensaje = "No hay suficiente presupuesto para este Articulo [" + ObtenerDetalleEdicion().Articulo.Clave + "] del Tipo : [" + ObtenerDetalleEdicion().Articulo.TipoArticulo.Clave.ToString() + " - " + ObtenerDetalleEdicion().Articulo.TipoArticulo.Nombre + "],\r  Cuenta Contable : [" + _cuentaContable + "] , Presupuesto Disponible: [" + _disponibleEnPresupuestos.ToString("#,###,##0.00") + "], Importe Acumulado Requerido: [" + Math.Abs((importe + importeTiporenglon)).ToString("#,###,##0.00") + "] , Faltan: [" + Math.Abs((_disponibleEnPresupuestos - (importe + importeTiporenglon))).ToString("#,###,##0.00") + "]  \r\n\r\n !! Verifique que la Cuenta de Compras  haya sido seleccionada correctamente.!!";

                            // Same informational alert as the per-row branch; the edit continues
                            // regardless of the answer.
                            CajaAlerta.Mostrar(
                                            mensaje ,
                                            enumTipoAlerta.Info,
                                            enumTipoSecuenciaBotones.SiNo, (ss, aa) =>
                                            {
                                                if (edicionCelda)
                                                    ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(100);
                                            });


                        }                        
                    }
                }
                
            }            
        }

        /// <summary>
        /// Save-time budget gate. Returns true for saved vouchers (Id not 0), for voucher types not
        /// in the configured list, and when every row fits its budget; otherwise it shows one
        /// summary alert and returns false.
        /// </summary>
        private bool ValidarPresupuestoContableAlGrabar()
        {
            bool resultado=true;
            // Reset first so that an existing voucher or an unlisted type leaves the per-row check
            // disabled as well.
            validarComprobante = false;
            if (ComprobanteActual.Id == 0)
            {                
                // The setting is a comma-separated list matched exactly against the voucher combo
                // text, without trimming; "FAC,REM" with text "FAC" enables validation, but "FAC,
                // REM" would not match "REM".
                if (!string.IsNullOrEmpty(_tiposDeComprobantesAValidarPresupuestoContable))
                {
                    string[]TiposComprobantes=_tiposDeComprobantesAValidarPresupuestoContable.Split(',');
                    List<string> TiposComprobantes2 = new List<string>(TiposComprobantes);
                    validarComprobante = TiposComprobantes2.IndexOf(cboComprobante.Text)!=-1;

                }


                if (_validarPresupuestoDisponible && validarComprobante)
                {

                    //obtener el presupuesto disponible del tipo de compra            
                    decimal importe = 0;
                    decimal importeTiporenglon = 0;
                    int renglonSeleccionado = 0;
                    // Two lists from the same grid serve as the outer row being checked and the
                    // inner set of rows summed against it.
                    ListaCompraDetalle detalleGridCompleto = gridDetalle.ObtenerListaDatos();
                    ListaCompraDetalle ListaenGridCompleto = gridDetalle.ObtenerListaDatos();
                    
                    string mensaje = " ";
                    string mensajeCorreo = "";
                    // An HTML table version of the same report is built alongside the plain-text
                    // message.
                    mensajeCorreo = mensajeCorreo + "<font size=2>Tipos y Cuentas sin Presupuesto:</font> <TABLE BORDER = 1 width=600> <tbody>";
                    bool sihuboCasos = false;

                    // Types and composite accounts already reported, so a group whose rows each
                    // exceed the budget produces one message instead of one per row.
                    List<int> tiposenReporteGrid=new List<int>();
                    List<string> cuentaContablesenReporteGrid = new List<string>();

                    foreach (var item in detalleGridCompleto)
                    {
                        decimal importetipoCambio = 0;
                        decimal importeTiporenglontipoCambio = 0;
                        // Each row starts from its own subtotal; importe is reset so totals never
                        // carry over between rows.
                        importeTiporenglon = item.Subtotal;

                        decimal importeapagar = importeTiporenglon;
                        importe = 0;
                        renglonSeleccionado = 0;
                        
                        // With a currency selected and a positive rate, the subtotal is converted,
                        // e.g. 100 at rate 20 becomes 2000. decimal.Parse throws on non-numeric
                        // rate text.
                        if (cboMoneda.SelectedId>0 && !string.IsNullOrEmpty(txtTipoCambio.Text))
                        {
                            importetipoCambio=decimal.Parse(txtTipoCambio.Text);
                            if (importetipoCambio > 0)
                            {
                                importeapagar = importeapagar*importetipoCambio;
                            }
                        }
                        
                        // These assignments write page fields, so after saving,
                        // claveTipoArticuloRenglon holds the last row's type and the per-row check
                        // compares against it.
                        claveTipoArticuloRenglon=item.Articulo.TipoArticulo.Clave;
                        cuentaContableArticulo=item.Articulo.CuentaContablePolizaCompras;
                        _cuentaContableCompleta = item.Articulo.NombreCuentaContablePresupuesto;
                        

                        //Buscar los items si son del mismo tipo
                        renglonSeleccionado = detalleGridCompleto.IndexOf(item);

                        // Availability comes from the balances cached on the article by the server
                        // reply in ValidarPresupuestoContable, not from a new request.
                        _disponibleEnPresupuestos = item.Articulo.SaldoPresupuestos - item.Articulo.SaldoCuentaContable;
                        
                        // Per-row mode groups rows by the composite account key; otherwise by
                        // article type plus the article's purchase-entry account.
                        if (_solicitarCuentadeComprasPorRenglon && AppHelper.AsInt(cboCuentaCompra.SelectedId) == 0)
                        {
                            foreach (var item2 in ListaenGridCompleto)
                            {
                                string itemCuentaContable = item2.Articulo.NombreCuentaContablePresupuesto;

                                if (_cuentaContableCompleta == itemCuentaContable && renglonSeleccionado != ListaenGridCompleto.IndexOf(item2))
                                {
                                    // Each matching row's subtotal is converted with the same
                                    // exchange-rate rule before being added.
                                    importeTiporenglon = item2.Subtotal;
                                    if (cboMoneda.SelectedId > 0 && !string.IsNullOrEmpty(txtTipoCambio.Text))
                                    {
                                        importeTiporenglontipoCambio = decimal.Parse(txtTipoCambio.Text);
                                        if (importeTiporenglontipoCambio > 0)
                                        {
                                            importeTiporenglon = importeTiporenglon * importeTiporenglontipoCambio;
                                        }
                                    }
                                    importe = importe + importeTiporenglon;
                                }
                            }

                        }
                        else
                        {
                            // Header-account mode: type and article account must both match; the
                            // selected purchase account plays no part in the grouping.
                            foreach (var item2 in ListaenGridCompleto)
                            {
                                if (item2.Articulo.TipoArticulo.Clave == claveTipoArticuloRenglon && item2.Articulo.CuentaContablePolizaCompras == cuentaContableArticulo && renglonSeleccionado != ListaenGridCompleto.IndexOf(item2))
                                {
                                    importeTiporenglon = item2.Subtotal;
                                    if (cboMoneda.SelectedId > 0 && !string.IsNullOrEmpty(txtTipoCambio.Text))
                                    {
                                        importeTiporenglontipoCambio = decimal.Parse(txtTipoCambio.Text);
                                        if (importeTiporenglontipoCambio > 0)
                                        {
                                            importeTiporenglon = importeTiporenglon * importeTiporenglontipoCambio;
                                        }
                                    }
                                    importe = importe + importeTiporenglon;
                                }
                            }

                        }
                        // Adds this row's own converted amount. Example: this row 2000, two other
                        // matching rows 1000 each, available 3500; the total of 4000 exceeds it by
                        // 500.
                        importe = importe + importeapagar;
                        if (importe > _disponibleEnPresupuestos)
                        {
                            string cuentacompracuentamayor = "";
                            if (AppHelper.AsInt(cboCuentaCompra.SelectedId) > 0)
                            {
                                cuentacompracuentamayor = ((string)((ConsultaGenerica)cboCuentaCompra.SelectedItem).Extra.Split(' ')[2]).ToString();
                            }
                            _cuentaContableCompleta = cuentacompracuentamayor + " " + item.Articulo.TipoArticulo.Clave.ToString() + " " + item.Articulo.CuentaContablePolizaCompras;
                            _cuentaContableCompleta = item.Articulo.NombreCuentaContablePresupuesto;

                            // A row is reported if either its type or its account key is not yet
                            // in the reported lists.
                            if (tiposenReporteGrid.IndexOf(item.Articulo.TipoArticulo.Clave)==-1 || cuentaContablesenReporteGrid.IndexOf(_cuentaContableCompleta)==-1)
                            {
                                // Builds the plain-text line with the available amount, the
                                // accumulated requirement and the shortfall, all formatted with
                                // thousands separators and two decimals.
                                mensaje = mensaje + "No hay suficiente presupuesto para los Artículos del Tipo : [" + (item.Articulo.TipoArticulo.Clave.ToString() + " - " + item.Articulo.TipoArticulo.Nombre + "],\r  Cuenta Contable : [" + _cuentaContableCompleta + "] \rPresupuesto Disponible: [" + _disponibleEnPresupuestos.ToString("#,###,##0.00") + "], Importe Acumulado Requerido: [" + Math.Abs((importe)).ToString("#,###,##0.00") + "] , Faltan: [" + Math.Abs((_disponibleEnPresupuestos - (importe))).ToString("#,###,##0.00") + "]");
                                mensaje = mensaje + " \r\r ";
                                mensaje = mensaje + "  ";

                                // Records the type and account so later rows of the same group do
                                // not repeat the message.
                                tiposenReporteGrid.Add(item.Articulo.TipoArticulo.Clave);
                                cuentaContablesenReporteGrid.Add(_cuentaContableCompleta);

                                // Adds three table rows to the HTML report: the type, the account,
                                // and the amounts.
                                mensajeCorreo = mensajeCorreo + "<tr><TD WIDTH=200> <font size=2>";
                                mensajeCorreo = mensajeCorreo + "No hay suficiente presupuesto para los Artículos del Tipo : [" + (item.Articulo.TipoArticulo.Clave.ToString() + " - " + item.Articulo.TipoArticulo.Nombre + "]");
                                mensajeCorreo = mensajeCorreo + "</font></TD>  </tr>";
                                mensajeCorreo = mensajeCorreo + "<tr><TD WIDTH=200> <font size=2>";
                                mensajeCorreo = mensajeCorreo + "Cuenta Contable : [" + _cuentaContableCompleta + "] ";
                                mensajeCorreo = mensajeCorreo + "</font></TD>  </tr>";
                                mensajeCorreo = mensajeCorreo + "<tr><TD WIDTH=200> <font size=2>";
                                mensajeCorreo = mensajeCorreo + "Presupuesto Disponible: [" + _disponibleEnPresupuestos.ToString("#,###,##0.00") + "], Importe Acumulado Requerido: [" + Math.Abs((importe)).ToString("#,###,##0.00") + "] , Faltan: [" + Math.Abs((_disponibleEnPresupuestos - (importe))).ToString("#,###,##0.00") + "]";
                                mensajeCorreo = mensajeCorreo + "</font></TD>  </tr>";
                            }
                            // The save is blocked for any excess, even when its message was
                            // suppressed as a duplicate.
                            resultado = false;
                            sihuboCasos = true;
                        }


                    }


                    // One alert lists all shortfalls. It has no callback, so only the false return
                    // value stops the save.
                    if (sihuboCasos)
                    {

                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(
                                        mensaje,
                                        VelleLio.Silverlight.Controls.enumTipoAlerta.Info,
                                        VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SiNo
                                        );

                    }
                }
            }
            
            // True unless at least one row exceeded its budget.
            return resultado;
        }

        #endregion
        


        #region "Cuenta Contable"

        /// <summary>
        /// Requires a ledger account on the edited row when accounts are managed and validated. For
        /// items handled by serial, it opens a capture popup whose result decides whether the row
        /// edit is finished.
        /// </summary>
        private void ValidacionManejaCuentaContable()
        {
            // With no account, focus goes to column 6 and the method returns before any serial
            // handling.
            if (_manejaCuentaContable && _validarCuentaContable && ObtenerDetalleEdicion().IdCuentaContable == 0)
            {
                ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Foco(1);
                CajaAlerta.Mostrar("Debe seleccionar una cuenta contable para el Artículo", enumTipoAlerta.Error, enumTipoSecuenciaBotones.SiNo, (ss, ee) =>
                {
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Foco(1);
                });
                return;
            }

            // Serial capture only applies when the page manages series.
            if (_manejaSerie)
            {
                // Token 1 of the voucher item's Extra equal to "10" skips the popup entirely; a
                // missing selection or short Extra would throw here.
                string extra = ((ConsultaGenerica)cboComprobante.SelectedItem).Extra;
                if (extra.Split(' ')[1] != "10")
                {
                    // The quantity comes from column 4; an empty cell counts as 0.
                    decimal cantidad = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Text) ? "0" : ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Text);
                    // Keeps the grid from committing the row while the popup is open; the popup
                    // callbacks decide when it may finish.
                    gridDetalle.CancelarEdicion = true;

                    // Voucher sub-type 50 uses PopupCapturaSeriesSalida with a fresh, empty list;
                    // other sub-types use PopupCapturaSeriesPedimento.
                    if (_tipodetipoComprobante == 50)
                    {

                        long claveproducto = ObtenerDetalleEdicion().Articulo.Id;
                        // With no inventory account on the row, 0 is passed as the account id.
                        int claveCuentaMayor = (ObtenerDetalleEdicion().CuentaInventario !=null) ? ObtenerDetalleEdicion().CuentaInventario.Id : 0;
                        PopupCapturaSeriesSalida popup = new PopupCapturaSeriesSalida(cboEmpresa.SelectedId, cboSucursal.SelectedId, claveCuentaMayor, claveproducto, new ListaArticuloIdentificado(), cantidad, 0, ObtenerDetalleEdicion().Articulo.EsProductoKit);
                        // A non-empty selection is converted with
                        // ObtenerListaVentaDetalleSeriePedimento and stored on the row. The row is
                        // finished only when columns 1, 2 and 4 have text; a null or empty
                        // selection refocuses column 13 and leaves the edit cancelled.
                        popup.CerroVentana += (ls, e) =>
                        {
                            if (ls != null)
                            {
                                ListaArticuloIdentificado select = (ListaArticuloIdentificado)ls;
                                if (select.Count > 0)
                                {
                                    ObtenerDetalleEdicion().SeriePedimento = ObtenerListaVentaDetalleSeriePedimento(select);
                                    gridDetalle.CancelarEdicion = false;
                                    if (!string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Text) && !string.IsNullOrEmpty(((Etiqueta)gridDetalle.ObtenerControlColumna(2)).Text) && !string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Text))
                                    {
                                        gridDetalle.FinalizarEdicionRenglon(true);
                                    }
                                }
                                else
                                    ((CajaTexto)gridDetalle.ObtenerControlColumna(13)).Foco(1);                        
                            }
                            else
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(13)).Foco(1);                    
                        };
                        popup.Show();
                        // Set again after showing the popup so the row stays uncommitted until the
                        // callback clears the flag.
                        gridDetalle.CancelarEdicion = true;
                    }
                    else
                    {
                        // The current SeriePedimento of the row is passed in so existing entries
                        // can be edited.
                        PopupCapturaSeriesPedimento popup = new PopupCapturaSeriesPedimento(ObtenerDetalleEdicion().SeriePedimento, _manejaSerie, false, cantidad, true, cboEmpresa.SelectedId, cboSucursal.SelectedId);
                        popup.CerroVentana += (l, e) =>
                        {
                            if (l != null)
                            {
                                // With a result, the toolbar is enabled and the list stored. The
                                // row is finished when columns 1, 2 and 4 have text and column 6
                                // is not "0"; a null result only lifts the edit cancellation.
                                Pbase.ObtenerBarraBotones().ModificarBarra(true);
                                ObtenerDetalleEdicion().SeriePedimento = (ListaCompraDetalleSeriePedimento)l;
                                if (!string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Text) && !string.IsNullOrEmpty(((Etiqueta)gridDetalle.ObtenerControlColumna(2)).Text) && !string.IsNullOrEmpty(((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Text) && ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Text != "0")                          
                                    gridDetalle.FinalizarEdicionRenglon(true);                           
                            }
                            else
                            {
                                gridDetalle.CancelarEdicion = false;
                            }
                        };
                        popup.Show();
                    }
                }
            }

        }

        #endregion
    }
}
