/*
 * Covers the save, cancel, new-voucher and field-leave handlers of a treasury page that issues
 * check vouchers against supplier invoices and an accounting policy. Saving is a chain of
 * asynchronous steps, each continuing only through its callback: the accounting-period date check,
 * then the policy totals, then the invoice selection, then an optional multi-company question,
 * then the bank balance, and finally GuardarChequeClick. Any step the user declines ends the chain
 * without saving. Cancelling sends the cancellation to the server and, on success, reloads the
 * same check by folio from the current combo selections. The steps share ComprobanteActual,
 * _lfacturas, the amount text boxes and flags such as _noAlertaSinSaldo, _grabando and
 * _alertaPagoVariasEmpresas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using C1.Silverlight.Extended;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Contabilidad;
using VelleLio.Silverlight.Controls.ChartSeleccionarLlaveValor;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class EmitirComprobantesCheques : PaginaBase
    {
        #region Foco

        /// <summary>
        /// Checks the selections in a fixed order: company, branch, payment type, then checkbook. A
        /// SelectedId of 0 counts as no selection. The first missing one shows a warning and, once
        /// it is accepted, moves focus back to that combo. PerderFocoFolio runs only when all four
        /// are nonzero.
        /// </summary>
        private void txtFolio_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cboEmpresa.SelectedId != 0)
            {
                if (cboSucursal.SelectedId != 0)
                {
                    if (cboTipoPago.SelectedId != 0)
                    {
                        if (cboChequera.SelectedId != 0)
                        {
                            PerderFocoFolio();
                        }
                        else
                        {
                            CajaAlerta.Mostrar("Debe seleccionar la Chequera", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.BotonAceptar, (ss, aa) => { cboChequera.Foco(1); });
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe seleccionar el Tipo Pago", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.BotonAceptar, (ss, aa) => { cboTipoPago.Foco(1); });
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Debe seleccionar la Sucursal", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.BotonAceptar, (ss, aa) => { cboSucursal.Foco(1); });
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar la Empresa", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.BotonAceptar, (ss, aa) => { cboEmpresa.Foco(1); });
            }
        }

        #endregion

        #region Guardar

        /// <summary>
        /// Runs before the entity is saved. If the checkbook has no treasury account level, the
        /// user is offered the Chequera screen instead and nothing is saved. Otherwise the
        /// validation chain starts with the accounting-period date check for the issue date and
        /// company.
        /// </summary>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // The type is set here and again in GuardarCheque, so the voucher carries _tipo
            // whichever path reaches the save.
            ComprobanteActual.TipoChequera = _tipo;
            if (ComprobanteActual.Chequera.CuentaTesoreriaNivel != null)
            {
                Principal.ValidarFechaMinimaProcesoContabilidad(txtFechaEmision.Fecha.Value, cboEmpresa.SelectedId, (vs, va) =>
                {
                    // When the date check returns false, nothing is saved and the button bar is
                    // reset through ModificarBarra(false).
                    if ((bool)vs)
                    {
                        // Each validator calls its callback only when the user may continue, so
                        // GuardarCheque is reached only after the policy totals and the invoice
                        // selection have passed or been accepted.
                        ValidarTotalPoliza((vtps, vtpa) =>
                        {
                            ValidarComprobantesSeleccionados((_ss, _aa) =>
                            {
                                // With _alertaPagoVariasEmpresas set, rows selected in the grid
                                // are checked against the company chosen in cboEmpresa.
                                if (_alertaPagoVariasEmpresas)
                                {
                                    var listaPag = (ListaChequeDetalle)gridComprobantes.ObtenerListaDatos();
                                    int idEmpresa = cboEmpresa.SelectedId;
                                    bool dif = false;
                                    // The loop stops at the first selected row from another
                                    // company and asks a single question. The dif flag keeps the
                                    // direct save below from also running, so GuardarCheque runs
                                    // once. For example, with company 3 chosen and selected rows
                                    // from companies 3 and 5, one question appears and the save
                                    // waits for Si.
                                    foreach (var item in listaPag)
                                    {
                                        if (item.Seleccionado && idEmpresa != item.Empresa.Id)
                                        {
                                            dif = true;

                                            CajaAlerta.Mostrar("Se pagaran facturas de diferentes Empresas ¿Desea continuar con la operación?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.BotonSiBotonNo, (aa, ee) =>
                                            {
                                                if (((enumTipoBotonAlerta)aa).Equals(enumTipoBotonAlerta.Si))
                                                {
                                                    GuardarCheque(false);
                                                }
                                                else { txtAbonar.Foco(1); }
                                            });
                                            break;
                                        }
                                    }
                                    if (!dif)
                                    {
                                        GuardarCheque(false);
                                    }
                                }
                                else
                                {
                                    GuardarCheque(false);
                                }

                                
                            });
                        });
                    }
                    else
                    {
                        this.PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                    }
                }, true);
            }
            else {
                CajaAlerta.Mostrar("La Chequera seleccionada no tienen cuenta Tesoreria asignada, a la cual se afectara el cheque. ¿Desea editar la chequera?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.BotonSiBotonNo, (aa, ee) =>
                {
                    if (((enumTipoBotonAlerta)aa).Equals(enumTipoBotonAlerta.Si))
                    {
                        Principal.AbrirPantalla("Chequera");
                    }
                    else { cboChequera.Foco(0); }
                });
            }
        }

        /// <summary>
        /// Empty text in either amount box counts as zero. The check amount (txtAbonar) may be
        /// zero, but if it is nonzero it cannot be below the selected amount (txtAbonado). For
        /// example, 500 against 800 is rejected and focus returns to txtAbonar, while 0 against 800
        /// continues.
        /// </summary>
        private void GuardarCheque(bool automatico = false)
        {
            ComprobanteActual.TipoChequera = _tipo;
            decimal impAbo = txtAbonar.Text == "" ? 0 : decimal.Parse(txtAbonar.Text);
            decimal impSel = txtAbonado.Text == "" ? 0 : decimal.Parse(txtAbonado.Text);

            if (impAbo < impSel && impAbo != 0)
            {
                CajaAlerta.Mostrar("El Importe del Cheque no puede ser menos al Importe Seccionado", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.BotonAceptar, (ss, ee) => { txtAbonar.Foco(0); });
                return;
            }


            // The bank balance is queried only when there is no cancellation date and
            // _noAlertaSinSaldo is off. Otherwise the code goes straight to GuardarChequeClick.
            // The date is sent as yyyyMMdd.
            if (string.IsNullOrEmpty(txtFechaCancelacion.Text) && !_noAlertaSinSaldo)
            {
                new AjaxRequest()
                {
                    Uri = "Tesoreria/SaldoCuentaBanco",
                    Params = new Dictionary<string, object>() { { "idEmpresa", cboEmpresa.SelectedId }, { "idSucursal", cboSucursal.SelectedId }, { "idChequera", cboChequera.SelectedId }, { "fecha", txtFechaEmision.Fecha.Value.ToString("yyyyMMdd") } },
                    AjaxResponse = (s, a) =>
                    {
                        ServerResult result = new ServerResult
                        {
                            message = a.Result,
                            success = a.Result == "" ? false : true
                        };
                        // The response text is read as the bank balance for the chosen company,
                        // branch, checkbook and date.
                        decimal saldo = decimal.Parse(result.message);

                        // The balance is compared with the larger of the two amounts. For example,
                        // with abonar 0, selected 800 and a balance of 600, the question appears
                        // because 600 < 800. With a balance of 1000, the save proceeds directly.
                        if (saldo < (impAbo < impSel ? impSel : impAbo))
                        {
                            CajaAlerta.Mostrar("Fondo insuficiente en el banco para cubrir este Cheque ¿Desea Continuar?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.BotonSiBotonNo, (aa, ee) =>
                            {
                                if (((enumTipoBotonAlerta)aa).Equals(enumTipoBotonAlerta.Si))
                                {
                                    GuardarChequeClick(automatico);
                                }
                                else
                                {
                                    txtAbonar.Foco(1);
                                }
                            });
                            return;
                        }

                        GuardarChequeClick(automatico);
                        return;
                    },
                }.Request();
                // This return is needed because the save continues from the response handler.
                // Without it, GuardarChequeClick would also run at the end of the method.
                return;
            }
            GuardarChequeClick(automatico);


            
            
        }

        /// <summary>
        /// Continues without asking when a cancellation date is present, when
        /// _noMostrarNoSeleccionFactura is set, when the invoice list is empty, or when at least
        /// one invoice is selected. Otherwise it asks the user. Si continues the chain. No shows
        /// the invoices tab and clears _grabando without calling the callback, so nothing is saved.
        /// </summary>
        private void ValidarComprobantesSeleccionados(EventHandler callback)
        {
            if (!string.IsNullOrEmpty(txtFechaCancelacion.Text) || _noMostrarNoSeleccionFactura)
            {
                callback(null, new EventArgs());
                return;
            }
            var lista = _lfacturas;
            if(lista.Count == 0)
            {
                callback(null, new EventArgs());
                return;
            }
            var seleccionados = lista.Where(P => P.Seleccionado).Count();
            
            if (seleccionados > 0)
            {
                callback(null, new EventArgs());
                return;
            }
            CajaAlerta.Mostrar("No ha seleccionado ninguna Factura del Proveedor, ¿Desea continuar?.", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.BotonSiBotonNo, (s, a) =>
            {
                if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                {
                    callback(null, new EventArgs());
                }
                else
                {
                    this.tabFacturasPagar.IsSelected = true;
                    _grabando = false;
                    return;
                }
            }); 

        }

        /// <summary>
        /// Compares the policy's debits and credits and the check total with the policy credit.
        /// Each mismatch shows a warning. With Avanzar false, the warning has only an Aceptar
        /// button and does not offer to continue.
        /// </summary>
        private void ValidarTotalPoliza(EventHandler callback, bool validar1 = true, bool Avanzar = true)
        {
            // The abonos and cargos fields are read right after this call.
            SumarTotalCapturado();
            

            enumTipoSecuenciaBotones tiposecuencia;
            // Empty text is replaced with "0.00" so the conversions below get a number; the
            // visible field changes too.
            if (string.IsNullOrEmpty(txtAbonar.Text))
            {
                txtAbonar.Text = "0.00";
            }
            var abono = Convert.ToDecimal(txtAbonar.Text);
            var abono2 = Convert.ToDecimal(txtAbonar.Text);
            // The debit/credit balance is checked only when both totals are positive and validar1
            // is true. On a mismatch, answering Si re-enters this method with validar1 false,
            // which skips this block and goes on to the check-total comparison; any other answer
            // stops the chain.
            if (abonos > 0 && cargos > 0)
            {

                if (validar1)
                {
                    if (abonos != cargos)
                    {

                        tiposecuencia = Avanzar == true ? enumTipoSecuenciaBotones.BotonSiBotonNo : enumTipoSecuenciaBotones.BotonAceptar;
                        CajaAlerta.Mostrar("El total de los Cargos de la Póliza no son iguales a los Abonos" + (Avanzar == true ? ", ¿Desea Continuar?" : "."), enumTipoAlerta.Precaucion, tiposecuencia, (object s, EventArgs a) =>
                        {
                            if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                            {
                                ValidarTotalPoliza(callback, false, Avanzar);
                            }
                        });
                        return;
                    }
                    else if (_VerificarComprobantes && _noComprobantesMinimo > 0)
                    {
                        var dts = ctrlCaptura.FuenteDatos;
                        int noComprobantes = 0;
                        foreach (var item in dts)
                        {
                            if(item.CapturasSAT != null && item.CapturasSAT.ComprobantesNacionales != null){
                                noComprobantes += item.CapturasSAT.ComprobantesNacionales.Count;
                            }
                            
                        }
                        chkPendienteAdjuntarXML.IsChecked = noComprobantes < _noComprobantesMinimo;
                    }
                }
            }

            // For currency key "E" with a positive exchange rate, the amount is converted and
            // rounded to two decimals through the format string. For example, 100 × 18.5 gives
            // 1850.00.
            if (ComprobanteActual.Moneda.TipoMoneda.Clave == "E" && ComprobanteActual.TipoCambio > 0) {
                abono = Convert.ToDecimal((abono * ComprobanteActual.TipoCambio).ToString("#,##0.00"));
            }

            // The check total counts as matching if it equals either the converted amount or the
            // amount as typed. For example, with abonoChequera 100, abono 1850 and abono2 100,
            // there is no warning.
            bool mostrarAl2 = true;
            if (abonoChequera != abono)
            {
                mostrarAl2 = abonoChequera == abono2; //cuando la moneda es extranjera y el TC es diferente a 1
            }

            // The mismatch warning is skipped when the policy credit is zero or a cancellation
            // date is present. Si continues the chain, and any other answer focuses txtAbonar.
            if (abonoChequera > 0 && !mostrarAl2 && string.IsNullOrEmpty(txtFechaCancelacion.Text))
            {
                tiposecuencia = Avanzar == true ? enumTipoSecuenciaBotones.BotonSiBotonNo : enumTipoSecuenciaBotones.BotonAceptar;
                CajaAlerta.Mostrar("El total del Cheque no es el mismo que el abono en la póliza" + (Avanzar == true ? ", ¿Desea Continuar?" : "."), enumTipoAlerta.Precaucion, tiposecuencia, (object s, EventArgs a) =>
                {
                    if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                    {
                        callback(null, new EventArgs());
                    }
                    else
                    {
                        txtAbonar.Foco(100);
                    }

                });
            }
            else
            {
                callback(null, new EventArgs());
            }
        }

        #region Cancelar Cheque

        /// <summary>
        /// Turns the busy indicator on and sends the check id, the cancellation date text, the
        /// zero-cancel option, the company, the branch and the policy id, with 0 when there is no
        /// policy.
        /// </summary>
        private void CancelarCheque(bool esCancelarCero)
        {

            busy_emitir_comprobantes_cheques.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Tesoreria/CancelarCheque",
                Params = new Dictionary<string, object>() { { "idCheque", ComprobanteActual.Id }, { "fechaCancelacion", txtFechaCancelacion.Text }, { "esCancelarCero", esCancelarCero }, { "idEmpresa", ComprobanteActual.Empresa.Id }, { "idSucursal", ComprobanteActual.Sucursal.Id }, { "idPoliza", ComprobanteActual.Poliza != null ? ComprobanteActual.Poliza.Id : 0} },
                AjaxResponse = (s, a) =>
                {
                    busy_emitir_comprobantes_cheques.IsBusy = false;

                    var cta = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // On success, the busy indicator is turned back on and the check is searched
                    // again by the folio parsed from txtFolio and the current combo selections.
                    // The found check is then shown through AsignarResultadoBusqueda.
                    if (cta.success)
                    {
                        busy_emitir_comprobantes_cheques.IsBusy = true;
                        int empresa = cboEmpresa.SelectedId;
                        int sucursa = cboSucursal.SelectedId;
                        int tipopago = cboTipoPago.SelectedId;
                        int cuenta = cboChequera.SelectedId;
                        long folio = long.Parse(txtFolio.Text);
                        BuscarChequePorFolio(empresa, sucursa, tipopago, cuenta, folio, (ss, aa) =>
                        {
                            Cheque chqe = (Cheque)ss;


                            AsignarResultadoBusqueda(chqe);

                        });
                        return;
                    }
                    else
                    {
                        // Only error numbers 10, 20 and 30 show the server's message. Any other
                        // failure code shows nothing.
                        switch (cta.NumError)
                        {
                            case 10:
                            case 20:
                            case 30:
                                CajaAlerta.Mostrar(cta.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.BotonAceptar, (sdr, ags) =>
                                {
                                    return;
                                });
                                break;
                        }
                    }
                    return;
                }
            }.Request();
        }

        /// <summary>
        /// With a cancellation date on the voucher, the options popup is shown and its result is
        /// passed to the callback. Closing it without a result (s null) only clears the busy
        /// indicator, and the callback is not called.
        /// </summary>
        private void CrearOpcionCancelacion(EventHandler callback)
        {
            if (ComprobanteActual.FechaCancelacion.HasValue)
            {
                var ventanaOpcionCancelar = new PopupComprobanteOpcionesCancelar(ComprobanteActual,true);
                ventanaOpcionCancelar.CerrarOpcionCancelar += (s, a) =>
                {
                    if (s != null)
                    {
                        callback(s, new EventArgs());
                    }
                    else
                    {
                        busy_emitir_comprobantes_cheques.IsBusy = false;
                    }
                };
                ventanaOpcionCancelar.Show();
            }
            else
            {
                callback(new CancelarComprobante { EsCancelarCeros = false }, new EventArgs());//Si no esta capturada la fecha de cancelación solo entra a este lugar y no abre el pop up.

            }
        }

        #endregion

        #endregion

        /// <summary>
        /// A 500 ms one-shot timer runs the check on EsCombinacionValida. If the combination is
        /// valid, the voucher id is reset to 0 and the series information is loaded; after that,
        /// _idChequeActual is cleared and an empty result is shown. If not, the busy indicator is
        /// cleared and the user is asked for the payment type.
        /// </summary>
        private void EmitirComprobantesCheques_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(500, (rs, ra) =>
            {
                if (EsCombinacionValida())
                {
                    ComprobanteActual.Id = 0;
                    BuscarInformacionSerie(true, (sd, ed) =>
                    {
                        busy_emitir_comprobantes_cheques.IsBusy = false;
                        _idChequeActual = 0;
                        AsignarResultadoBusqueda(null);
                    });
                    
                }
                else {
                    busy_emitir_comprobantes_cheques.IsBusy = false;
                    CajaAlerta.Mostrar("Debe de indicar el Tipo de Pago.", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.BotonAceptar, (s,a)=>{ cboTipoPago.Foco(0); });
                }
            });
            
        }

        /// <summary>
        /// Resets the page for a new voucher. It binds a new empty invoice list through the
        /// paginator, creates a Normal policy for the current company and branch dated today,
        /// clears the amount and name fields, and picks the first currency and concept ids.
        /// </summary>
        private void LimpiarParaNuevo(bool buscarFolio = true)
        {
            ctrlAP.MostrarNuevo();
            HabilitarBotonVistaPrevia();
            txtFechaEmision.Fecha = DateTime.Today;
            _lfacturas = new ListaChequeDetalle();
            _Listafacturas = AsignarPaginadorGrid(_Listafacturas, _lfacturas, gridComprobantes, ctrlPaginador);
            ctrlCaptura.PolizaActual = new CapturaPoliza() { Empresa = new EmpresaDTO() { Id = cboEmpresa.SelectedId }, Sucursal = new SucursalDTO() { Id = cboSucursal.SelectedId }, Fecha = DateTime.Today, Estado = enumEstadoPoliza.Normal };
            ctrlCaptura.FuenteDatos = new ListaCapturaPolizaDetalle();
            lblNombreProveedor.Text = "";
            cboDatosBancarios.ItemsSource = null;
            cboDatosBancarios.Text = "";
            txtAbonado.Text = "";
            txtAbonar.Text = "";
            txtNoPoliza.Text = "";
            txtBeneficiario.Text = "";
            txtAplicado.Text = "";
            _idChequeActual = 0;
            cboMoneda.SelectedId = (int)cboMoneda.ObtenerPrimerId();
            cboConceptoTesoreria.SelectedId = (int)cboConceptoTesoreria.ObtenerPrimerId();
            // The policy number copies txtFolio as it is when the 100 ms one-shot timer fires.
            // With a monthly consecutive, it is set to "0" instead.
            Tools.TimerUnaSolaVez(100, (se, ar) =>
            {
                if (!_consecutivoMensual)
                {
                    txtNoPoliza.Text = txtFolio.Text;
                }
                else
                {
                    txtNoPoliza.Text = "0";
                }
            });
            this.PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
            txtProveedor.Text = "";
            gridComprobantes.Habilitar = true;
            gridComprobantes.IsEnabled = true;
            txtAplicado.FinalizarAnimacion();
            busy_emitir_comprobantes_cheques.IsBusy = false;
        }

        #region BuscarProveedor
        /// <summary>
        /// The supplier is searched only for a new voucher (Id 0) with a valid combination and
        /// non-empty text.
        /// </summary>
        private void txtProveedor_LostFocus(object sender, RoutedEventArgs e)
        {
            if (ComprobanteActual.Id == 0 && this.EsCombinacionValida() && !string.IsNullOrEmpty(txtProveedor.Text))
            {
                BuscarProveedor();
            }
        }

        /// <summary>
        /// Available amount = check amount − selected amount, with empty text counting as zero; it
        /// is computed only when txtAbonado has text. For example, 1000 − 250 shows 750.00. Both
        /// format patterns show at least two decimals and up to six.
        /// </summary>
        private void txtAbonar_LostFocus(object sender, RoutedEventArgs e)
        {
            if (txtAbonado.Text != "")
            {
                if (decimal.Parse(txtAbonado.Text) == 0)
                {
                    txtDisponible.Text = decimal.Parse(txtAbonar.Text == "" ? "0" : txtAbonar.Text).ToString("###,###,###,##0.00####");
                }
                else
                {
                    txtDisponible.Text = (decimal.Parse(txtAbonar.Text == "" ? "0" : txtAbonar.Text) - decimal.Parse(txtAbonado.Text == "" ? "0" : txtAbonado.Text)).ToString("#,##0.00####");
                }
            }
        }

        /// <summary>
        /// Each key press sets the two flags, so they record whether the last key was backward or
        /// forward navigation. F2 opens the supplier search.
        /// </summary>
        private void txtProveedor_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (Tools.teclaNavegacionAnterior(e))
            {
                _navegarAtrasProv = true;
            }
            else
            {
                _navegarAtrasProv = false;
            }
            if (Tools.teclaNavegacionSiguiente(e))
            {
                _navegarAdelanteProv = true;
            }
            else
            {
                _navegarAdelanteProv = false;
            }
            if (e.Key.Equals(Key.F2))
            {
                ObtenerBusquedaProveedor();
                return;
            }
        }

        #endregion
    }
}
