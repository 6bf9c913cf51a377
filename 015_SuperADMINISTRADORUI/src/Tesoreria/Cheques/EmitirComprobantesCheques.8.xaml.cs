/*
 * Code-behind for a page that issues cheque payment vouchers. It covers the company-mismatch check
 * before saving, deleting the current voucher and resetting the form, and suggesting the next
 * folio for the chosen checkbook. It also handles row selection in the invoice grid, which applies
 * what is left of the amount to pay to each selected row. Selecting or clearing a row fills in its
 * payment and observation, writes them into the grid cells by name, and recomputes the paid,
 * available and total boxes from _lfacturas. Several of these steps run in server callbacks, so
 * the work that depends on a reply sits inside each callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Media.Animation;
using SuperCALCULADORA;
using c1 = C1.Silverlight.DataGrid;
using LONGINUD = System.Int64;

using Lite.Library.Sistema;
using Lite.Library.Sistema.Cliente;
using Lite.Library.Sistema.Excepciones;
using System.IO.IsolatedStorage;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class EmitirComprobantesCheques : PaginaBase
    {
        #region Eventos de Controles
        #region C*oComboBox - Actualizar Paginador
        #region cboPoliza_ElementoSeleccionado
        /// <summary>
        /// Runs when an item is picked in the policy combo and starts the save. The company check
        /// only runs when _alertaPagoVariasEmpresas is set; otherwise the save goes through
        /// GuardarChequeClick(true).
        /// </summary>
        private void cboPoliza_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (_alertaPagoVariasEmpresas)
            {
                ListaChequeDetalle listaEmprQprocesar = gridComprobantes.ObtenerListaDatos();
                ListaChequeDetalle listParaValidar = new ListaChequeDetalle();

                int iEmpresaActual = cboEmpresa.SelectedId;
                bool validar = false;

                // Only selected rows whose company id differs from cboEmpresa count. The break
                // after the first such row means the user sees one confirmation, not one per row.
                foreach (ChequeDetalle ltDet in listaEmprQprocesar)
                {
                    if (ltDet.Seleccionado && (iEmpresaActual != ltDet.Empresa.Id))
                    {
                        validar = true;
                        CajaAlerta.Mostrar("Se pagaran facturas de diferentes Empresas ¿Desea continuar con la operación?",
                            enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) =>
                            {
                                // Accept saves the cheque anyway. Cancel puts the focus back on
                                // the amount-to-pay box and saves nothing.
                                if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Aceptar))
                                {
                                    GuardarCheque(true);
                                }
                                else
                                    txtAbonar.Foco(1);
                            }, "");
                        break;
                    }
                }
                // No selected row belonged to another company, so the save runs with no prompt.
                if (!validar)
                {
                    GuardarCheque(true);
                }
            }
            else
            {
                GuardarChequeClick(true);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Muestra u oculta si el comprobante seleccionado se encuentra impreso
        /// </summary>
        /// <param name="impreso">True o False, indica si el comprobante se encuentra impreso</param>
        private void MostrarOcultarTextoImpreso(bool impreso)
        {
            // The printed marker is shown by starting its animation and hidden by stopping it. It
            // has no visibility flag of its own.
            if (impreso)
                txtImpreso.IniciarAnimacion();
            else
                txtImpreso.FinalizarAnimacion();
        }

        /// <summary>
        /// Realiza el borrado de un comprobante
        /// </summary>
        private void EliminarComprobante()
        {
            // Sends the current voucher id to Tesoreria/EliminarCheque. The reply is handled
            // asynchronously while busy_emitir_comprobantes_cheques is shown.
            new AjaxRequest
            {
                Uri = "Tesoreria/EliminarCheque"
                ,
                Params = new Dictionary<string, object>
                {
                    { "lId", ComprobanteActual.Id }
                }
                ,
                AjaxResponse = (ss, aa) =>
                {
                    // The deleting flag is cleared as soon as any reply arrives, whether the
                    // server reports success or not.
                    _eliminando = false;

                    ServerResult serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);

                    // The form is reset only when the reply parses and reports success. On failure
                    // the voucher stays on screen unchanged.
                    if (serverResult != null && serverResult.success)
                    {
                        #region Busco la siguiente Folio
                        // The company, branch, payment type, checkbook and emission date are
                        // copied into locals first. The next lines replace the data context and
                        // the nested objects, and these values are needed to rebuild the empty
                        // voucher and load the next folio.
                        int iEmpresa = ComprobanteActual.Empresa.Id; int iSucursal = ComprobanteActual.Sucursal.Id; int itipoPago = ComprobanteActual.TipoPago.Id; int itipoChequera = ComprobanteActual.Chequera.Id; DateTime? fechaE = ComprobanteActual.FechaEmision;
                        //limpio la ficha
                        lblNombreProveedor.Text = ""; cboDatosBancarios.ItemsSource = null; cboDatosBancarios.Text = "";
                        LayoutRoot_Fuente.DataContext = new Cheque();
                        ComprobanteActual.Empresa = new EmpresaDTO();
                        ComprobanteActual.Sucursal = new SucursalDTO();
                        ComprobanteActual.TipoPago = new TipoPago();
                        ComprobanteActual.Chequera = new ChequeraTesoreria();
                        // Only the ids are kept on the new nested objects. Everything else about
                        // the deleted voucher is dropped.
                        ComprobanteActual.Empresa.Id = iEmpresa; ComprobanteActual.Sucursal.Id = iSucursal; ComprobanteActual.TipoPago.Id = itipoPago; ComprobanteActual.Chequera.Id = itipoChequera; ComprobanteActual.FechaEmision = fechaE;
                        // The grid is re-bound to the voucher's detail list so the rows shown
                        // match the reset voucher.
                        _lfacturas = ComprobanteActual.Detalle;
                        _Listafacturas = AsignarPaginadorGrid(_Listafacturas, _lfacturas, gridComprobantes, ctrlPaginador);
                        CambiarFondoColorGrid(ComprobanteActual.Detalle);
                        // When the voucher has no policy, an empty captured policy is built with
                        // the kept company and branch and the date in the emission box.
                        ctrlCaptura.PolizaActual = ComprobanteActual.Poliza != null ? ComprobanteActual.Poliza : new CapturaPoliza { Empresa = new EmpresaDTO { Id = iEmpresa }, Sucursal = new SucursalDTO { Id = iSucursal }, Fecha = (DateTime)txtFechaEmision.Fecha, Estado = enumEstadoPoliza.Capturada };
                        ctrlCaptura.FuenteDatos = ComprobanteActual.Poliza != null ? ComprobanteActual.Poliza.CapturaPolizaDetalle : new ListaCapturaPolizaDetalle();
                        txtHoraEmision.Text = string.Empty;
                        cboSucursal.ItemsSource = _principal.ObtenerSucursalesCombo(iEmpresa);
                        cboSucursal.SelectedId = iSucursal;
                        // The null argument is passed to VerificarComparteCatalogos as it stands.
                        VerificarComparteCatalogos(null);

                        #region BuscarSiguienteFolio
                        // The checkbook combo is reloaded first, because the folio lookup below
                        // reads cboChequera.SelectedId. Running the lookup before the reload
                        // finished would query a stale checkbook.
                        cboChequeraRecargar(iEmpresa, iSucursal, itipoPago, (sss, aaa) =>
                        {
                            #region Siguiente Folio
                            // Called without validation and with clickNuevo false.
                            // BuscarSiguienteFolio therefore sets _folioActual to the suggested
                            // number and fills txtFolio, then this callback sets _folioActual back
                            // to 0 while the box keeps the suggestion.
                            BuscarSiguienteFolio(false, (se, ar) => { _folioActual = 0; }, false);
                            #endregion
                            ObtenerTotalRegistros();
                            #region Fecha Detalle
                            // The emission date and time come from the server clock, not the
                            // client's. They are written as dd/MM/yyyy and HH:mm:ss.
                            ObtenerFechaServidor((ssss, aaaa) =>
                            {
                                MostrarOcultarTextoImpreso(ComprobanteActual.Impreso);

                                DateTime fechaServer = (DateTime)ssss;
                                txtFechaEmision.Text = fechaServer.ToString("dd/MM/yyyy");
                                txtHoraEmision.Text = fechaServer.ToString("HH:mm:ss"); ctrlAP.MostrarNuevo();
                            });
                            #endregion

                        });
                        #endregion
                        #endregion
                    }
                }
            }.Request(busy_emitir_comprobantes_cheques);
        }

        /// <summary>
        /// Método que realiza el proceso de búsqueda de folio
        /// </summary>
        /// <param name="validar">Indica si se debe de realizar 'validación' con la caja de alerta</param>
        /// <param name="callback">'Función anónima' para realizar otra operación dentro del método 
        /// dependiendo si se debe de realiza o no la 'validación'</param>
        /// <param name="clickNuevo">Dependiendo si el 'click' es sobre el botón de 'Nuevo' o 'Guardar'
        /// asigna o no la propiedad <_folioActual> a la <txtFolio.Text></param>
        private void BuscarSiguienteFolio(bool validar, EventHandler callback = null, bool clickNuevo = false)
        {
            // Asks for the last folio of the checkbook picked by the four combos. The reply is a
            // pipe-separated string whose first field is that folio, so the suggestion is that
            // value plus one. For example, a reply of "41|..." suggests 42.
            BuscarFolioPorChequera(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboTipoPago.SelectedId, cboChequera.SelectedId, (s, a) =>
            {
                if (!string.IsNullOrEmpty(s.ToString()))
                {
                    string[] datos = s.ToString().Split('|');

                    // With validation on and a folio typed, a prompt appears only when the typed
                    // folio differs from the suggestion. If they match, or the box is empty,
                    // nothing changes and the callback is not called.
                    if (!string.IsNullOrEmpty(txtFolio.Text) && validar != false)
                    {
                        if (long.Parse(datos[0]) + 1 != long.Parse(txtFolio.Text))
                        {
                            string msg1 = string.Format("Continuar con Folio sugerido {0}", long.Parse(datos[0]) + 1);
                            string msg2 = string.Format("Continuar con Folio capturado {0}", txtFolio.Text);
                            CajaAlerta.Mostrar(string.Format("El Folio sugerido es el {0} y el Folio capturado es el {1}", long.Parse(datos[0]) + 1, txtFolio.Text),
                                enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
                                {
                                    // Accept overwrites the typed folio with the suggested one.
                                    // Any other button keeps the typed folio. Either way
                                    // _folioActual ends up with the folio that stays in the box.
                                    if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                                    {
                                        txtFolio.Text = (long.Parse(datos[0]) + 1).ToString();
                                        _folioActual = long.Parse(txtFolio.Text);
                                        txtProveedor.Foco(0);
                                    }
                                    else
                                    {
                                        _folioActual = long.Parse(txtFolio.Text);
                                        txtProveedor.Foco(0);
                                    }
                                }, "", "_Aceptar", msg1, msg2, "_Cancelar");
                        }
                    }
                    else if (!validar)
                    {
                        // From the New button, _folioActual is left alone and only the box shows
                        // the suggestion. Otherwise _folioActual takes the suggested number as
                        // well.
                        if (!clickNuevo)
                            _folioActual = long.Parse(datos[0]) + 1;

                        txtFolio.Text = (long.Parse(datos[0]) + 1).ToString();
                        txtFolio.Foco(0);

                        // The callback runs only in the non-validating path, after txtFolio has
                        // been filled.
                        if (callback != null)
                            callback(this, new EventArgs());
                    }
                }
            });
        }

        #endregion

        #region C1DataGrid
        #region gridComprobantes_CeldaCheckClic
        /// <summary>
        /// The sender is an object array: the row index at [0] and the clicked check box at [2].
        /// </summary>
        private void gridComprobantes_CeldaCheckClic(object sender, EventArgs e)
        {
            object[] objetos = (object[])sender;

            int numRenglon = (int)objetos[0];

            PaginaBase.ObtenerBarraBotones().ModificarBarra();

            CajaCheck chk = ((CajaCheck)objetos[2]);

            if (chk != null)
            {
                ChequeDetalle reg = gridComprobantes.FuenteDatos.Cast<object>().ToList()[numRenglon] as ChequeDetalle;
                // The two inversions cancel each other. reg.Seleccionado therefore takes the check
                // box state as it stood when the handler began.
                chk.IsChecked = !chk.IsChecked;

                if (chk.IsChecked == false)
                    chk.IsChecked = true;
                else
                    chk.IsChecked = false;

                reg.Seleccionado = chk.IsChecked;

                // Clearing a row, or selecting one that is not yet on another cheque, applies the
                // payment straight away.
                if (!reg.Seleccionado)
                {
                    AsignarAbonoRenglon(numRenglon, reg, numRenglon);
                }
                else
                {
                    if (reg.ExisteCheque == 0)
                    {
                        AsignarAbonoRenglon(numRenglon, reg, numRenglon);
                    }
                    else
                    {
                        //Alerta
                        string msg = "Este Pago ya se ha captura en otro Cheque. ¿Desea Seleccionarlo?";
                        // A row already on another cheque needs confirmation. Cancel unchecks it
                        // and clears its selection, and the row keeps the payment and observation
                        // it had before.
                        CajaAlerta.Mostrar(msg, enumTipoAlerta.Interrogacion, enumTipoSecuenciaBotones.AceptarCancelar, (ss, ee) =>
                        {
                            if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Cancelar))
                            {
                                chk.IsChecked = false;
                                reg.Seleccionado = false;
                            }
                            else
                            {
                                AsignarAbonoRenglon(numRenglon, reg, numRenglon);
                            }
                        }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                    }
                }
            }
        }

        /// <summary>
        /// Works out a row's payment from the amount still available. It writes the result into the
        /// row, into three grid cells, and into the totals.
        /// </summary>
        private void AsignarAbonoRenglon(int numRenglon, ChequeDetalle _cd, int renglon)
        {
            // The available amount is read before this row's payment is reset. It is the value
            // last written to txtDisponible by AsignarDatosAbono.
            decimal totalBanco = ObtenerDisponible();

            // When the amount to pay is empty or zero, the available amount becomes 999999999, so
            // every selected row is paid in full.
            if (ObtenerAbonar() == 0)
                totalBanco = 999999999;

            // A row with no currency is treated as if it were in the page's currency.
            int idMonedaRenglon = _cd.Moneda != null ? _cd.Moneda.Id : cboMoneda.SelectedId;

            // The payment and observation are cleared first. A cleared row, or a selected one with
            // nothing available, ends with a payment of 0 and a blank observation.
            _cd.Abono = 0;
            AsignarObservacionesDetalle(numRenglon, "");

            if (idMonedaRenglon == cboMoneda.SelectedId || cboMoneda.SelectedId == 0)
            {
                decimal actual = _cd.Saldo;

                if (_cd.Seleccionado)
                {
                    // If what is available covers the balance, the whole balance is paid and the
                    // row is marked "Liquida". For example, 500 available against a balance of 300
                    // pays 300.
                    if (totalBanco >= actual || totalBanco == 0)
                    {
                        _cd.Abono = actual;
                        AsignarObservacionesDetalle(numRenglon, "Liquida");
                    }
                    else if (totalBanco < actual)
                    {
                        // When less is available than the balance, only what is available is paid
                        // and the row is marked "Parcial" with the "¿Liquidar?" link. For example,
                        // 500 available against a balance of 800 pays 500.
                        if (totalBanco == 0)
                        {
                            _cd.Seleccionado = false;
                            _cd.Observacion = "";
                        }
                        else
                        {
                            AsignarObservacionesDetalle(numRenglon, "Parcial", "¿Liquidar?");
                            _cd.Abono = totalBanco;
                        }
                    }
                }
            }
            else
            {
                decimal actual = _cd.Saldo;

                if (_cd.Seleccionado)
                {
                    // The row's currency differs from the page's, so the available amount is first
                    // converted with the exchange rate from txtTipoCambio. A rate that is empty or
                    // not positive leaves the amount unconverted.
                    decimal TC = 0;
                    string formato = "0.00";
                    decimal.TryParse(txtTipoCambio.Text, out TC);

                    if (TC > 0)
                    {
                        // If the page currency id is not 1, the amount is multiplied by the rate;
                        // if it is 1, it is divided. The result is rounded to two decimals through
                        // the "0.00" string. For example, 100 available at a rate of 20 becomes
                        // 5.00 when the page currency id is 1.
                        if (cboMoneda.SelectedId != 1)
                            totalBanco = decimal.Parse((totalBanco * TC).ToString(formato));
                        else
                            totalBanco = decimal.Parse((totalBanco / TC).ToString(formato));
                    }

                    // Once converted, the same full or partial rules apply as for rows in the
                    // page's currency.
                    if (totalBanco >= actual || totalBanco == 0)
                    {
                        _cd.Abono = actual;
                        AsignarObservacionesDetalle(numRenglon, "Liquida");
                    }
                    else if (totalBanco < actual)
                    {
                        if (totalBanco == 0)
                        {
                            _cd.Seleccionado = false;
                            _cd.Observacion = "";
                        }
                        else
                        {
                            AsignarObservacionesDetalle(numRenglon, "Parcial", "¿Liquidar?");
                            _cd.Abono = totalBanco;
                        }
                    }
                }
            }

            (gridComprobantes.FindName(string.Format("txtCelda_{0}_{1}", numRenglon + 1, 11))as TextBlock).Text = _cd.AbonoRender;
            (gridComprobantes.FindName(string.Format("txtCelda_{0}_{1}", numRenglon + 1, 12)) as TextBlock).Text = _cd.Observacion;
            (gridComprobantes.FindName(string.Format("hip_{0}_{1}", numRenglon + 1, 13)) as Etiqueta).Text = _cd.LiquidarRender;

            // Grid cell names count rows from 1, hence numRenglon + 1. Columns 11, 12 and 13 hold
            // the payment, the observation and the settle link. The totals are refreshed after
            // those cells are written.
            AsignarDatosAbono();
        }

        /// <summary>
        /// Thousands separators are removed before parsing. For example, "1,234.50" becomes
        /// 1234.50, and an empty box gives 0.
        /// </summary>
        private decimal ObtenerDisponible()
        {
            if (!string.IsNullOrEmpty(txtDisponible.Text))
                return decimal.Parse(txtDisponible.Text.Replace(",", ""));

            return 0;
        }


        /// <summary>
        /// Parses the amount-to-pay box the same way as the available box, with an empty value
        /// giving 0.
        /// </summary>
        private decimal ObtenerAbonar()
        {
            if (!string.IsNullOrEmpty(txtAbonar.Text))
                return decimal.Parse(txtAbonar.Text.Replace(",", ""));

            return 0;
        }
        #endregion

        #region gridComprobantes_AntesDibujarCelda
        /// <summary>
        /// The sender array carries a 1-based row number at [0], so it is shifted to index the data
        /// list, and the control to be drawn at [3].
        /// </summary>
        private void gridComprobantes_AntesDibujarCelda(object sender, EventArgs e)
        {
            object[] objetos = (object[])sender;

            int numRenglon = (int)objetos[0] - 1;
            int numColuman = (int)objetos[1];

            // Only text cells are styled. Each one is set back to normal weight, and every cell in
            // a row already on another cheque (ExisteCheque == 1) is drawn in red.
            if (objetos[3].GetType() == typeof(TextBlock))
            {
                TextBlock txtControl = (TextBlock)objetos[3];
                txtControl.FontWeight = System.Windows.FontWeights.Normal;

                if (gridComprobantes.ObtenerListaDatos().Count > 0 && numRenglon >= 0)
                {
                    if ((gridComprobantes.ObtenerListaDatos()[numRenglon] as ChequeDetalle).ExisteCheque == 1)
                    {
                        txtControl.Foreground = new SolidColorBrush(Colors.Red);
                    }
                }

            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Asigna el valor de 'Observaciones' y 'Liquidar' a una propiedad del objeto
        /// </summary>
        /// <param name="numRenglon">Renglon sobre el que se esta posicionado</param>
        /// <param name="observaciones">Valor a asignar</param>
        /// <param name="liquidar">Valor a asignar</param>
        private void AsignarObservacionesDetalle(int numRenglon, string observaciones, string liquidar = "")
        {
            // Looks up the row by index in the grid's bound list, not in _lfacturas.
            ChequeDetalle _ld = (gridComprobantes.FuenteDatos as ListaChequeDetalle)[numRenglon] as ChequeDetalle;

            _ld.Observacion = observaciones;
            _ld.LiquidarRender = liquidar;
            // An empty liquidar value also clears AbonoLiquida, so the settle state is reset
            // whenever the link is hidden.
            if (string.IsNullOrEmpty(liquidar))
                _ld.AbonoLiquida = null;
        }

        /// <summary>
        /// Asigna los valores de los importe en las cajas de texto
        /// </summary>
        private void AsignarDatosAbono()
        {
            // The available amount is the amount to pay minus the payments already made, converted
            // to the page's currency. For example, paying 1,000 with payments of 300 and 200 shows
            // 500.00 paid and 500.00 available.
            ListaChequeDetalle _Lista = _lfacturas;
            decimal abonar = string.IsNullOrEmpty(txtAbonar.Text) ? 0 : decimal.Parse(txtAbonar.Text.Replace(",", ""));

            decimal totalAbonado = ObtenerTotalAbonadoComprobantes();

            txtAbonado.Text = totalAbonado.ToString("#,##0.00####");
            txtDisponible.Text = (abonar - totalAbonado).ToString("#,##0.00####");

            // The footer totals add up the raw invoice, payment and balance amounts with no
            // currency conversion. The format shows two to six decimals.
            decimal sumaImporte = _Lista.Sum(P => P.Importe);
            decimal sumaAbono = _Lista.Sum(P => P.Abono);
            decimal sumaSaldo = _Lista.Sum(P => P.Saldo);

            lblTotalesSeleccion.Text = string.Format("Total Facturas: {0}    Total Saldo: {1}    Total Abonado: {2}", sumaImporte.ToString("#,##0.00####")
                , sumaSaldo.ToString("#,##0.00####"), sumaAbono.ToString("#,##0.00####"));
        }

        /// <summary>
        /// Realiza la obtención del 'Total Abonado' del listado de 'Cheque Detalle'
        /// </summary>
        /// <returns>'Total Abonado'</returns>
        private decimal ObtenerTotalAbonadoComprobantes()
        {
            // Adds up every row's payment in the page's currency. Rows with no currency, rows
            // already in that currency, and any row when no currency is picked are added as they
            // are.
            decimal totalAbonar = 0;
            ListaChequeDetalle _lf = _lfacturas;

            for (int i = 0; i < _lf.Count; i++)
            {
                if (_lf[i].Moneda != null)
                {
                    if (_lf[i].Moneda.Id != cboMoneda.SelectedId && cboMoneda.SelectedId != 0)
                    {
                        // If the page currency id is 1, the row's payment is multiplied by the
                        // rate. Otherwise it is divided, and a rate of 0 makes that row add 0. An
                        // empty rate box adds the payment unconverted.
                        if (cboMoneda.SelectedId == 1)
                            totalAbonar += string.IsNullOrEmpty(txtTipoCambio.Text) ? _lf[i].Abono : _lf[i].Abono * decimal.Parse(txtTipoCambio.Text);
                        else
                            totalAbonar +=
                                string.IsNullOrEmpty(txtTipoCambio.Text) ? _lf[i].Abono :
                                decimal.Parse(txtTipoCambio.Text) == 0 ?
                                0 : _lf[i].Abono / decimal.Parse(txtTipoCambio.Text);
                    }
                    else
                    {
                        totalAbonar += _lf[i].Abono;
                    }
                }
                else
                {
                    totalAbonar += _lf[i].Abono;
                }
            }

            // The sum is passed back without rounding, so AsignarDatosAbono shows up to six
            // decimals.
            return totalAbonar;
        }
    }
}
