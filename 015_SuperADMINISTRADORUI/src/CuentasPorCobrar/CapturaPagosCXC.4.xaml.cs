/*
 * Captures payments against receivable invoices: it spreads the amount typed in txtAbonar over the
 * invoices in _listaGeneral, tracks what is left, keeps the totals current, and fetches print
 * files and payment settings from the server. SeleccionarDetalle and AsignarAbonoRenglon set each
 * invoice's Abono, Observacion, Chequera and MetodoPago, then call AsignarDatosAbono, which
 * rewrites the abonado, disponible and totals text. ObtenerDisponible reads the remainder back
 * from txtDisponible, so each allocation relies on AsignarDatosAbono having run after the previous
 * one. Server calls go through AjaxRequest, and their callbacks parse a ServerResult and either
 * use its message or show it as an error.
 */
using System;
using System.Windows.Controls;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls.Primitives;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Toolkits;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Browser;
using System.Collections.Generic;
using System.Reflection;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class CapturaPagosCXC : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Asks the server for the printable document of sale idVenta and shows it, choosing the
        /// endpoint by esquema (10 or 50 use one endpoint, 60 or 70 another). Any other esquema
        /// sends nothing and never invokes callback. The result is shown after the server answers,
        /// so callers must continue their flow inside callback rather than after this call returns.
        /// </summary>
        private void ObtenerArchivoImpresion(int esquema, long idVenta, EventHandler callback)
        {
            /*
             * Regla fija. Es temporal obtener 
             * el formato de impresión. 
            */
            bool popupBloqueados = false;
            // Read once, before the request is sent; only the 60/70 branch uses it, to skip
            // window.open when it is true.
            popupBloqueados = VelleLio.Silverlight.Base.Tools.PopupBloqueados();
            switch (esquema) {
                case 10:
                case 50:
                    AjaxRequest request = new AjaxRequest();
                    request.Uri = "Ventas/ImprimirVentaSL";
                    request.Params = new Dictionary<string, object>() { { "idVenta", idVenta }, { "tipo", 0 } };
                    // Runs when the server answers; on success, message holds a path relative to
                    // the server root.
                    request.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        ServerResult resultado = (ServerResult)(VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result));
                        if (resultado.success)
                        {
                            String RutaCompleta = VelleLio.Silverlight.Base.Tools.ServerUri() + resultado.message;
                            // The browser's available screen size is read through JavaScript so
                            // the opened window fills the screen.
                            decimal anchoPantalla = Decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                            decimal altoPantalla = Decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                            // The .pdf extension is appended here, and the fixed window name makes
                            // repeated prints load into the same browser window.
                            HtmlPage.Window.Eval(@"window.open(""" + RutaCompleta + @".pdf"",""ImpresionComprobante"",""left=0,top=0,resizable=1,scrollbars=1,height=" + altoPantalla + @",width=" + anchoPantalla + @",toolbar=0,status=no,fullscreen=0,location=0"")");
                        }
                        else
                        {
                            CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.error);
                        }
                        // callback is invoked after both the success and the error outcome.
                        callback(this, new EventArgs());
                    };

                    request.Request();
                    break;
                case 60:
                case 70:
                    AjaxRequest request70 = new AjaxRequest();
                    request70.Uri = "Ventas/ImprimirVentaPDF";
                    // Unlike the first branch, this request sends empty formato and
                    // jsonFacturasContraRecibo plus esImpresionCxc set to true, and no tipo.
                    request70.Params = new Dictionary<string, object>() { { "idVenta", idVenta }, { "formato", "" }, { "jsonFacturasContraRecibo", "" }, { "esImpresionCxc", true } };
                    request70.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        ServerResult resultado = (ServerResult)(VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result));
                        // The capture panel's busy indicator is cleared on every answer, before
                        // success is checked.
                        busy_captura_pagos.IsBusy = false;
                        if (resultado.success)
                        {
                            // Only the text before the first '|' is used as the path, so a message
                            // "a/b|c" yields ServerUri() + "a/b"; no extension is appended in this
                            // branch.
                            String RutaCompleta = VelleLio.Silverlight.Base.Tools.ServerUri() + resultado.message.Split('|')[0];
                            decimal anchoPantalla = Decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                            decimal altoPantalla = Decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                            // ImprimirInterno is looked up by reflection on the running
                            // Application object. When it exists and is true, the document opens
                            // in the in-app popup; when it is false or absent, a browser window is
                            // used instead.
                            PropertyInfo info4 = Application.Current.GetType().GetProperty("ImprimirInterno");
                            if (info4 != null)
                            {
                                if ((bool)info4.GetValue(Application.Current, null))
                                {
                                    string s1 = "Impresión Comprobante de VENTA";
                                    bool flag5 = false;
                                    ctrlPopupAyuda.Mostrar(RutaCompleta, null, null, true, (UserControlContainer)Application.Current.RootVisual, null, s1, flag5, null, "");
                                }
                                else
                                {
                                    // Nothing opens when pop-ups were found blocked, but callback
                                    // still runs below.
                                    if (!popupBloqueados)
                                        HtmlPage.Window.Eval(@"window.open(""" + RutaCompleta + @""",""" + DateTime.Now.Ticks + @""",""left=0,top=0,resizable=1,scrollbars=1,height=" + altoPantalla + @",width=" + anchoPantalla + @",toolbar=0,status=no,fullscreen=0,location=0"")");
                                }
                            }
                            else
                            {
                                // DateTime.Now.Ticks as the window name gives each print a new
                                // browser window, unlike the fixed name in the first branch.
                                if (!popupBloqueados)
                                    HtmlPage.Window.Eval(@"window.open(""" + RutaCompleta + @""",""" + DateTime.Now.Ticks + @""",""left=0,top=0,resizable=1,scrollbars=1,height=" + altoPantalla + @",width=" + anchoPantalla + @",toolbar=0,status=no,fullscreen=0,location=0"")");
                            }
                        }
                        else
                        {
                            CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.error);
                        }
                        // callback is checked for null here, so this branch accepts a missing
                        // callback.
                        if (callback != null)
                        {
                            callback(this, new EventArgs());
                        }
                    };

                    request70.Request();
                    break;
            }
        }

        /// <summary>
        /// Selects or clears every invoice in _listaGeneral that is not PendienteAplicar, then
        /// redraws the grid from page one. When selecting, invoices are paid in list order out of
        /// the remaining disponible. Each invoice that fits is liquidated, the first one that does
        /// not fit gets the remainder as a partial payment, and once disponible reaches zero the
        /// later ones are left unselected. An empty or zero txtAbonar liquidates every invoice.
        /// </summary>
        private void SeleccionarDetalle(bool seleccionar)
        {
            // Commas are stripped so a thousands-formatted entry such as "1,250.00" parses as
            // 1250.00; empty text counts as 0.
            decimal abonar = String.IsNullOrEmpty(this.txtAbonar.Text) ? 0 : Decimal.Parse(this.txtAbonar.Text.Replace(",", ""));
            ListaFacturaPorPagar lista = this._listaGeneral;
            decimal disponible = 0;
            bool esPrendido = false;

            foreach (var item in lista)
            {
                {
                    if(item.PendienteAplicar==false)
                    {
                        // Read again on each pass because AsignarDatosAbono, at the end of the
                        // previous pass, rewrote txtDisponible. Starting with no abonos, abonar
                        // 1000 and saldos 600 and 700 give Liquida 600, then disponible 400 and
                        // Parcial 400, and every later invoice sees 0.
                        disponible = this.ObtenerDisponible();
                        if (seleccionar)
                        {
                            // With abonar 0, disponible is ignored and the whole saldo is paid.
                            if (disponible >= item.Saldo || abonar == 0)
                            {
                                item.Observacion = "Liquida";
                                item.Abono = item.Saldo;
                                item.Seleccionado = seleccionar;
                                esPrendido = seleccionar;
                            }
                            else if (disponible < item.Saldo)
                            {
                                // Nothing left to apply, so the invoice is deselected and its
                                // observation cleared.
                                if ((disponible == 0))
                                {
                                    item.Observacion = "";
                                    item.Seleccionado = false;
                                    esPrendido = false;
                                }
                                else
                                {
                                    item.Observacion = "Parcial";
                                    item.Seleccionado = seleccionar;
                                    item.Abono = disponible;
                                    esPrendido = seleccionar;
                                }
                            }
                            // The bank account and payment method are attached only to invoices
                            // that ended up selected in this pass.
                            if (esPrendido)
                            {
                                item.FormaPago = this.txtFormaPago.Text;
                                item.Chequera = (seleccionar ? new Chequera() { Id = this.ctrlCuentasCP.BancoEmpresa } : null);
                                item.MetodoPago = (seleccionar ? new MetodoPagoIngreso() { Id = this.cboMetodo.SelectedId, Nombre = this.cboMetodo.Text } : null);
                            }
                        }
                        else
                        {
                            // Clearing resets the selection, observation, abono, account and
                            // method of every invoice that is not pending.
                            item.Seleccionado = false;
                            item.Observacion = "";
                            item.Abono = 0;
                            item.Chequera = null;
                            item.MetodoPago = null;
                        }
                        // Totals are recomputed after every invoice so the next ObtenerDisponible
                        // sees the reduced remainder.
                        this.AsignarDatosAbono();
                    }
                }
            }

            // The first page is rebuilt from _listaGeneral by taking NumeroRegistrosPorPagina
            // items, so the grid returns to page one after a bulk change.
            List<FacturaPorPagar> listadetallesAux = _listaGeneral.Skip(0).Take(this.paginadorFacturas.NumeroRegistrosPorPagina).Cast<FacturaPorPagar>().ToList();

            ListaFacturaPorPagar aux = new ListaFacturaPorPagar();

            foreach (var item in listadetallesAux)
            {
                aux.Add(item);
            }

            // The pager is reset first, then given the full count and the first page, so its page
            // count reflects all of _listaGeneral.
            this.paginadorFacturas.Reiniciar();
            this.paginadorFacturas.TotalRegistros = this._listaGeneral.Count;
            this.paginadorFacturas.AsignarRegistros(aux, this._listaGeneral.Count);
        }

        /// <summary>
        /// Recomputes one row's payment after its check box or abono cell changes, writing the
        /// result to the row's item and directly to the rendered cells. numRenglon indexes the
        /// grid's current FuenteDatos, not _listaGeneral. Cells are named
        /// txtCelda_{row+1}_{column}; column 11 gets the abono text and column 12 the observation.
        /// importe and texto come from an edited cell, and check is the row's check box.
        /// </summary>
        private void AsignarAbonoRenglon(int numRenglon, decimal importe = 0, string texto = "", CajaCheck check = null)
        {
            bool esValido = true;
            decimal abonar = this.ObtenerAbonar();
            decimal disponible = this.ObtenerDisponible();

            // With nothing typed to pay, disponible becomes 999999999, so the comparisons below
            // treat any smaller saldo as fully payable.
            if (abonar == 0)
            {
                disponible = decimal.Parse("999999999");
            }
            else if (disponible <= 0)
            {
                // A checked box with nothing available is unchecked, and the method returns before
                // the totals are recalculated.
                if (check != null)
                {
                    if (check.IsChecked)
                    {
                        check.IsChecked = false;
                        return;
                    }
                }
            }
            var item = ((ListaFacturaPorPagar)(this.gridComprobantes.FuenteDatos))[numRenglon];

            // Same-currency path: the row's Moneda matches cboMoneda, the row has no Moneda, or
            // cboMoneda is 0. Otherwise the else branch first converts disponible with
            // txtTipoCambio.
            if ((((ListaFacturaPorPagar)(this.gridComprobantes.FuenteDatos))[numRenglon].Moneda != null ? ((ListaFacturaPorPagar)(this.gridComprobantes.FuenteDatos))[numRenglon].Moneda.Id : this.cboMoneda.SelectedId) == this.cboMoneda.SelectedId || this.cboMoneda.SelectedId == 0)
            {
                decimal saldo = item.Saldo;

                if (item.Seleccionado)
                {
                    // Check-box path, meaning no edited importe and the grid is not in edit mode:
                    // the whole saldo or the partial remainder is paid.
                    if (importe == 0 && !this.gridComprobantes.EsEditor)
                    {
                        /*
                         * Evalua que el saldo sea menor o igual al disponible 
                         * */
                        if (disponible >= saldo || disponible == 0)
                        {
                            item.Abono = saldo;

                            this.AsignarChequeraMetodoDetalle(numRenglon, false);
                            this.AsignarObservacionesDetalle(numRenglon, "Liquida");

                            // The visible cells are written by name alongside the item; a lookup
                            // that returns null is skipped.
                            var txtValorPruebaAbono = (TextBlock)this.gridComprobantes.FindName(String.Format("txtCelda_{0}_{1}", (numRenglon + 1), 11));
                            var txtValorPruebaObservaciones = (TextBlock)this.gridComprobantes.FindName(String.Format("txtCelda_{0}_{1}", (numRenglon + 1), 12));
                            if (txtValorPruebaAbono != null)
                            {
                                // The format keeps two to six decimals, so 1234.5 shows as
                                // "1,234.50" and 0.123456 as "0.123456".
                                txtValorPruebaAbono.Text = item.Abono.ToString("#,##0.00####");
                            }
                            if (txtValorPruebaObservaciones != null)
                            {
                                txtValorPruebaObservaciones.Text = "Liquida";
                            }
                        }
                        /*
                         * Evalua que el saldo sea mayor al disponible 
                         * */
                        else if (disponible < saldo)
                        {
                            if (disponible == 0)
                            {
                                item.Seleccionado = false;
                                item.Observacion = "";
                                this.AsignarChequeraMetodoDetalle(numRenglon, true);
                                var txtValorPruebaAbono = (TextBlock)this.gridComprobantes.FindName(String.Format("txtCelda_{0}_{1}", (numRenglon + 1), 11));
                                var txtValorPruebaObservaciones = (TextBlock)this.gridComprobantes.FindName(String.Format("txtCelda_{0}_{1}", (numRenglon + 1), 12));
                                if (txtValorPruebaAbono != null)
                                {
                                    txtValorPruebaAbono.Text = "0.00";
                                }
                                if (txtValorPruebaObservaciones != null)
                                {
                                    txtValorPruebaObservaciones.Text = "";
                                }
                            }
                            else
                            {
                                this.AsignarChequeraMetodoDetalle(numRenglon, false);
                                this.AsignarObservacionesDetalle(numRenglon, "Parcial");
                                // Partial payment takes whatever remains: saldo 800 with
                                // disponible 300 gives Abono 300 and "Parcial".
                                item.Abono = disponible;

                                var txtValorPruebaAbono = (TextBlock)this.gridComprobantes.FindName(String.Format("txtCelda_{0}_{1}", (numRenglon + 1), 11));
                                var txtValorPruebaObservaciones = (TextBlock)this.gridComprobantes.FindName(String.Format("txtCelda_{0}_{1}", (numRenglon + 1), 12));
                                if (txtValorPruebaAbono != null)
                                {
                                    txtValorPruebaAbono.Text = item.Abono.ToString("#,##0.00####");
                                }
                                if (txtValorPruebaObservaciones != null)
                                {
                                    txtValorPruebaObservaciones.Text = "Parcial";
                                }
                            }
                        }
                    }
                    else if (importe != 0 && this.gridComprobantes.EsEditor)
                    {
                        this.AsignarChequeraMetodoDetalle(numRenglon, false);
                        this.AsignarObservacionesDetalle(numRenglon, texto);
                        esValido = false;
                    }
                    else if (importe == 0 && gridComprobantes.EsEditor)
                    {
                        this.AsignarObservacionesDetalle(numRenglon, "");
                        var txtValorPruebaObservaciones = (TextBlock)this.gridComprobantes.FindName(String.Format("txtCelda_{0}_{1}", (numRenglon + 1), 12));
                        if (txtValorPruebaObservaciones != null)
                        {
                            txtValorPruebaObservaciones.Text = "";
                        }
                    }
                }
                else
                {
                    // Unselected row: abono is zeroed and the account, method and observation are
                    // cleared, both on the item and in the cells.
                    this.AsignarChequeraMetodoDetalle(numRenglon, true);
                    item.Abono = 0;
                    this.AsignarObservacionesDetalle(numRenglon, "");
                    var txtValorPruebaAbono = (TextBlock)this.gridComprobantes.FindName(String.Format("txtCelda_{0}_{1}", (numRenglon + 1), 11));
                    var txtValorPruebaObservaciones = (TextBlock)this.gridComprobantes.FindName(String.Format("txtCelda_{0}_{1}", (numRenglon + 1), 12));
                    if (txtValorPruebaAbono != null)
                    {
                        txtValorPruebaAbono.Text = "0.00";
                    }
                    if (txtValorPruebaObservaciones != null)
                    {
                        txtValorPruebaObservaciones.Text = "";
                    }
                }
            }
            else
            {
                decimal saldo = item.Saldo;
                if (item.Seleccionado)
                {
                    // With cboMoneda 1, disponible is divided by the rate; otherwise it is
                    // multiplied. The result is rounded to four decimals through a formatted
                    // string, so 1000 at rate 20 becomes 50.0000 in the first case.
                    if (this.cboMoneda.SelectedId == 1)
                    {
                        // An empty, zero or negative rate leaves disponible unconverted.
                        if (!string.IsNullOrEmpty(this.txtTipoCambio.Text) && Decimal.Parse(this.txtTipoCambio.Text) > 0)
                        {
                            decimal valor = disponible / Decimal.Parse(this.txtTipoCambio.Text);
                            disponible = Decimal.Parse(valor.ToString("#,##0.0000"));
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(this.txtTipoCambio.Text) && Decimal.Parse(txtTipoCambio.Text) > 0)
                        {
                            decimal valor = disponible * Decimal.Parse(this.txtTipoCambio.Text);
                            disponible = Decimal.Parse(valor.ToString("#,##0.0000"));
                        }
                    }
                    if (importe == 0 && !this.gridComprobantes.EsEditor)
                    {
                        if (disponible >= saldo || disponible == 0)
                        {
                            item.Abono = saldo;
                            this.AsignarChequeraMetodoDetalle(numRenglon);
                            this.AsignarObservacionesDetalle(numRenglon, "Liquida");

                            var txtValorPruebaAbono = (TextBlock)this.gridComprobantes.FindName(String.Format("txtCelda_{0}_{1}", (numRenglon + 1), 11));
                            var txtValorPruebaObservaciones = (TextBlock)this.gridComprobantes.FindName(String.Format("txtCelda_{0}_{1}", (numRenglon + 1), 12));
                            if (txtValorPruebaAbono != null)
                            {
                                txtValorPruebaAbono.Text = item.Abono.ToString("#,##0.00####");
                            }
                            if (txtValorPruebaObservaciones != null)
                            {
                                txtValorPruebaObservaciones.Text = "Liquida";
                            }
                        }
                        else if (disponible < saldo)
                        {
                            if (disponible == 0)
                            {
                                item.Seleccionado = false;
                                item.Observacion = "";
                                this.AsignarChequeraMetodoDetalle(numRenglon, true);
                                var txtValorPruebaAbono = (TextBlock)this.gridComprobantes.FindName(String.Format("txtCelda_{0}_{1}", (numRenglon + 1), 11));
                                var txtValorPruebaObservaciones = (TextBlock)this.gridComprobantes.FindName(String.Format("txtCelda_{0}_{1}", (numRenglon + 1), 12));
                                if (txtValorPruebaAbono != null)
                                {
                                    txtValorPruebaAbono.Text = "0.00";
                                }
                                if (txtValorPruebaObservaciones != null)
                                {
                                    txtValorPruebaObservaciones.Text = "";
                                }
                            }
                            else
                            {
                                this.AsignarChequeraMetodoDetalle(numRenglon, false);
                                this.AsignarObservacionesDetalle(numRenglon, "Parcial");
                                item.Abono = disponible;

                                var txtValorPruebaAbono = (TextBlock)this.gridComprobantes.FindName(String.Format("txtCelda_{0}_{1}", (numRenglon + 1), 11));
                                var txtValorPruebaObservaciones = (TextBlock)this.gridComprobantes.FindName(String.Format("txtCelda_{0}_{1}", (numRenglon + 1), 12));
                                if (txtValorPruebaAbono != null)
                                {
                                    txtValorPruebaAbono.Text = item.Abono.ToString("#,##0.00####");
                                }
                                if (txtValorPruebaObservaciones != null)
                                {
                                    txtValorPruebaObservaciones.Text = "Parcial";
                                }
                            }
                        }
                    }
                    else if (importe != 0 && this.gridComprobantes.EsEditor)
                    {
                        this.AsignarChequeraMetodoDetalle(numRenglon, false);
                        this.AsignarObservacionesDetalle(numRenglon, texto);
                        esValido = false;
                    }
                }
                else
                {
                    this.AsignarChequeraMetodoDetalle(numRenglon, true);
                    item.Abono = 0;
                    this.AsignarObservacionesDetalle(numRenglon, "");
                    var txtValorPruebaAbono = (TextBlock)this.gridComprobantes.FindName(String.Format("txtCelda_{0}_{1}", (numRenglon + 1), 11));
                    var txtValorPruebaObservaciones = (TextBlock)this.gridComprobantes.FindName(String.Format("txtCelda_{0}_{1}", (numRenglon + 1), 12));
                    if (txtValorPruebaAbono != null)
                    {
                        txtValorPruebaAbono.Text = "0.00";
                    }
                    if (txtValorPruebaObservaciones != null)
                    {
                        txtValorPruebaObservaciones.Text = "";
                    }
                }
            }
            // Totals are refreshed on every path except the early return for an unavailable check.
            this.AsignarDatosAbono();
        }

        /// <summary>
        /// Attaches or clears the bank account and payment method on one row of the grid's data
        /// source. When attaching, each is set only if its control has a positive id, so an
        /// unchosen one keeps the row's previous value. esNulo true clears both.
        /// </summary>
        private void AsignarChequeraMetodoDetalle(int numRenglon, bool esNulo = false)
        {
            if (!esNulo)
            {
                if (this.ctrlCuentasCP.BancoEmpresa > 0)
                {
                    ((ListaFacturaPorPagar)(this.gridComprobantes.FuenteDatos))[numRenglon].Chequera = new Chequera() { Id = ctrlCuentasCP.BancoEmpresa };
                }
                if (this.cboMetodo.SelectedId > 0)
                {
                    ((ListaFacturaPorPagar)(this.gridComprobantes.FuenteDatos))[numRenglon].MetodoPago = new MetodoPagoIngreso() { Id = cboMetodo.SelectedId, Nombre = this.cboMetodo.Text };
                }
            }
            else
            {
                ((ListaFacturaPorPagar)(this.gridComprobantes.FuenteDatos))[numRenglon].Chequera = null;
                ((ListaFacturaPorPagar)(this.gridComprobantes.FuenteDatos))[numRenglon].MetodoPago = null;
            }
        }

        /// <summary>
        /// Changes only the item; callers update the visible observation cell themselves.
        /// </summary>
        private void AsignarObservacionesDetalle(int numRenglon, string observaciones)
        {
            ((ListaFacturaPorPagar)(this.gridComprobantes.FuenteDatos))[numRenglon].Observacion = observaciones;
        }

        /// <summary>
        /// Refreshes the summary from _listaGeneral. txtAbonado gets the currency-adjusted total of
        /// abonos, and txtDisponible gets txtAbonar minus that total, so abonar 1,000.00 with
        /// abonos of 600 shows "400.00". Overpaying makes disponible negative. ObtenerDisponible
        /// parses this text later.
        /// </summary>
        private void AsignarDatosAbono()
        {
            ListaFacturaPorPagar lista = this._listaGeneral;
            decimal abonar = String.IsNullOrEmpty(this.txtAbonar.Text) ? 0 : Decimal.Parse(this.txtAbonar.Text.Replace(",", ""));
            decimal totalAbonado = this.ObtenerTotalAbonadoComprobantes();
            this.txtAbonado.Text = totalAbonado.ToString("#,##0.00");
            this.txtDisponible.Text = (abonar - totalAbonado).ToString("#,##0.00");

            // These sums ignore currency, unlike txtAbonado, so the two abono totals differ when
            // rows are in another currency.
            decimal totalFacturas = lista.Sum(P => P.Importe);
            decimal totalAbono = lista.Sum(P => P.Abono);
            decimal totalSaldo = lista.Sum(P => P.Saldo);

            this.lblTotalesDebe.Text = string.Format("Total Facturas: {0}    Total Saldo: {1}    Total Abonado: {2}",
            totalFacturas.ToString("#,##0.00"), totalSaldo.ToString("#,##0.00"), totalAbono.ToString("#,##0.00"));
        }

        /// <summary>
        /// Sums abonos in the currency chosen in cboMoneda. With cboMoneda 0, or for rows with no
        /// Moneda or the same Moneda, each abono is added as it is. A row in another currency is
        /// multiplied by txtTipoCambio when cboMoneda is 1 and divided otherwise, so abono 50 at
        /// rate 20 adds 1000 or 2.5. An empty rate adds the abono unconverted, and a zero divisor
        /// adds nothing.
        /// </summary>
        private decimal ObtenerTotalAbonadoComprobantes()
        {
            decimal totalAbonado = 0;
            ListaFacturaPorPagar lista = this._listaGeneral;
            if (this.cboMoneda.SelectedId == 0)
            {
                totalAbonado = lista.Sum(P => P.Abono);
            }
            else
            {
                for (int i = 0; i < lista.Count; i++)
                {
                    if (lista[i].Moneda != null)
                    {
                        if (lista[i].Moneda.Id != this.cboMoneda.SelectedId && this.cboMoneda.SelectedId != 0)
                        {
                            if (cboMoneda.SelectedId == 1)
                            {
                                totalAbonado += string.IsNullOrEmpty(this.txtTipoCambio.Text) ? lista[i].Abono : lista[i].Abono * Decimal.Parse(this.txtTipoCambio.Text);
                            }
                            else
                            {
                                totalAbonado += string.IsNullOrEmpty(this.txtTipoCambio.Text) ? lista[i].Abono : Decimal.Parse(this.txtTipoCambio.Text) == 0 ? 0 : lista[i].Abono / Decimal.Parse(this.txtTipoCambio.Text);
                            }
                        }
                        else
                        {
                            totalAbonado += lista[i].Abono;
                        }
                    }
                    else
                    {
                        totalAbonado += lista[i].Abono;
                    }
                }
            }
            return totalAbonado;
        }

        /// <summary>
        /// Reads the remainder from txtDisponible rather than recomputing it, so the value is
        /// current only after AsignarDatosAbono. Commas are stripped, and empty text gives 0.
        /// </summary>
        private decimal ObtenerDisponible()
        {
            if (!String.IsNullOrEmpty(this.txtDisponible.Text))
            {
                return Decimal.Parse(this.txtDisponible.Text.Replace(",", ""));
            }
            return 0;
        }

        /// <summary>
        /// Parses txtAbonar the same way: commas are stripped and empty text gives 0.
        /// </summary>
        private decimal ObtenerAbonar()
        {
            if (!String.IsNullOrEmpty(this.txtAbonar.Text))
            {
                return Decimal.Parse(this.txtAbonar.Text.Replace(",", ""));
            }
            return 0;
        }

        /// <summary>
        /// For cboMoneda 0 or 1, sums the abonos of the grid's current list, with a null list
        /// giving 0. For any other currency, parses the already converted txtAbonado text.
        /// </summary>
        private decimal ObtenerAbonado()
        {
            ListaFacturaPorPagar alc = this.gridComprobantes.ObtenerListaDatos();
            decimal a = 0;
            if (this.cboMoneda.SelectedId == 0 || this.cboMoneda.SelectedId == 1)
            {
                a = alc == null ? 0 : alc.Sum(P => P.Abono);
            }
            else
            {
                a = string.IsNullOrEmpty(this.txtAbonado.Text) ? 0 : Decimal.Parse(this.txtAbonado.Text);
            }
            return a;
        }

        /// <summary>
        /// Loads the company's payment settings and fills ctrlCuentasCP with their chequeras and
        /// preselected BancoId, or clears it when nothing deserializes. A failed result is shown
        /// through ctrlMensaje. Focus moves to cboMetodo only when mandarFoco is false, and only
        /// after the answer arrives.
        /// </summary>
        private void ObtenerConfiguracionPagos(bool mandarFoco = true)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "CuentasPorCobrar/ObtenerConfiguracionPagos";
            request.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                ServerResult result = (ServerResult)(VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result));
                if (result.success)
                {
                    // The result's message itself carries the JSON that is parsed into
                    // ConfiguracionEmpresa.
                    ConfiguracionEmpresa conf = (ConfiguracionEmpresa)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ConfiguracionEmpresa), result.message);
                    if (conf != null)
                    {
                        this.ctrlCuentasCP.Agregar(conf.Chequeras, conf.BancoId);
                    }
                    else
                    {
                        this.ctrlCuentasCP.Limpiar();
                    }
                }
                else
                {
                    ctrlMensaje.Mostrar(result.message);
                }
                if (!mandarFoco)
                    MandarFocoGrid(() => this.cboMetodo);

            };
            request.Request();
        }
    }
}
