/*
 * Checks a customer-payment capture form and, once the checks pass, builds a payment movement with
 * its detail lines and posts it to the server. GuardarMovimiento runs its checks in a fixed order,
 * and most failures show an alert, focus the control involved, clear _grabando and return. The
 * _grabando flag is shared with the server response handler and blocks a second save while one is
 * in progress. After the checks it copies the header fields, turns each receivable with a positive
 * Abono into a detail line, and may append a shortfall-adjustment line and an advance-payment
 * line. It then sends the movement Base64-encoded, and the response either finishes an edit or
 * passes the new id to DespuesGrabar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.DetailsView;
using VelleLio.Silverlight.Controls.Grid;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Reportes;
using VelleLio.Silverlight.Controls.Navigator;
using c = SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.HTML;
using System.Resources;
using System.Windows.Resources;



namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class CapturaPagosCXC : PaginaBase
    {
        /// <summary>
        /// The parameter is true on a normal call and false only when the method calls itself after
        /// the user confirms the missing operation-number prompt, so that prompt is not shown a
        /// second time.
        /// </summary>
        private void GuardarMovimiento(bool validarNumeroOperacion = true)
        {
            // Re-entry guard: a call made while a save is already running does nothing, because
            // _grabando stays true until a check fails or the server responds.
            if (_grabando == false)
            {
                _grabando = true;

                // With no receivables loaded, the save can still go ahead as an advance payment,
                // but only if the configuration has an account or a concept and the amount to pay
                // is present and nonzero.
                if (gridComprobantes.ObtenerTotalRegistros() == 0)
                {
                    // Both the configured account and the configured concept must be null for this
                    // stop; if either is set, the flow goes on to the amount checks.
                    if (_config.Cuenta == null && _config.Concepto == null)
                    {
                        CajaAlerta.Mostrar("No se encontraron Comprobantes por pagar.", enumTipoAlerta.Informacion);
                        txtFiltroCliente.Foco(1);
                        _grabando = false;
                        return;
                    }

                    if (string.IsNullOrEmpty(txtAbonar.Text))
                    {
                        CajaAlerta.Mostrar("El importe a Abonar No puede estar vacio.", enumTipoAlerta.Informacion);
                        txtAbonar.Foco(1);
                        _grabando = false;
                        return;
                    }

                    if (decimal.Parse(txtAbonar.Text) == 0)
                    {
                        CajaAlerta.Mostrar("El importe a Abonar No puede ser 0.", enumTipoAlerta.Informacion);
                        txtAbonar.Foco(1);
                        _grabando = false;
                        return;
                    }

                    // This is informational only and does not return, so validation continues and
                    // the whole amount later becomes an advance-payment line.
                    CajaAlerta.Mostrar("No se encontraron Comprobantes por pagar, El importe a Abonar se mandara como pago anticipado.", enumTipoAlerta.Informacion);
                }

                // A deposit date is required only when the configuration asks for it; otherwise an
                // empty date is allowed and FechaDeposito is sent as null.
                if (_config.CapturaFechaDeposito && string.IsNullOrEmpty(txtFechaDeposito.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar la fecha de depósito.", enumTipoAlerta.Informacion);
                    txtFechaDeposito.Foco(1);
                    _grabando = false;
                    return;
                }

                // Currency is checked only while the combo is enabled; when it is disabled, the
                // header Moneda is sent as null.
                if (cboMoneda.IsEnabled)
                {
                    if (cboMoneda.SelectedId == 0)
                    {
                        CajaAlerta.Mostrar("Debe de indicar la moneda de pago.",
                                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.ninguno, (ss, aa) =>
                                    {
                                        cboMoneda.Foco();
                                    });

                        _grabando = false;
                        return;
                    }

                    // The selected currency item's Extra text is trimmed and parsed as an integer,
                    // and when it equals 2 an exchange rate must be entered.
                    var tipoMoneda = int.Parse(((ConsultaGenerica)cboMoneda.SelectedItem).Extra.Trim());
                    if (tipoMoneda == 2 && string.IsNullOrEmpty(txtTipoCambio.Text))
                    {
                        CajaAlerta.Mostrar("Debe de indicar el Tipo de Cambio.",
                                   enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.ninguno,
                                   (ss, aa) =>
                                   {
                                       txtTipoCambio.Foco();
                                   });
                        _grabando = false;
                        return;
                    }
                }



                // _grabando is cleared before returning so that the recursive
                // GuardarMovimiento(false) in the Yes branch can pass the guard. Answering No only
                // returns focus to the operation-number box.
                if (string.IsNullOrEmpty(txtFormaPago.Text) && validarNumeroOperacion)
                {
                    CajaAlerta.Mostrar("No ha capturado el Número de Operación ¿desea continuar?", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.SiNo, (ss, aa) =>
                    {
                        if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.No))
                        {
                            txtFormaPago.Foco();
                            return;
                        }
                        GuardarMovimiento(false);
                    });
                    _grabando = false;
                    return;
                }


                if (_cliente == null)
                {
                    CajaAlerta.Mostrar("Debe de indicar un Cliente.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.ninguno,
                    (ss, aa) => { txtFiltroCliente.Foco(); });
                    _grabando = false;
                    return;
                }

                // The check fails only when nothing has been applied to any receivable and neither
                // a configured account nor a concept exists to take the amount as an advance.
                if ((ObtenerTotalAbonadoComprobantes() == 0) && _config.Cuenta == null && _config.Concepto == null)
                {
                    CajaAlerta.Mostrar("Debe de abonar por lo menos a un Comprobante.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.ninguno,
                        (ss, aa) => { txtAbonar.Foco(); });
                    _grabando = false;
                    return;
                }

                // When the payment affects treasury, an unselected treasury account is an error
                // only if a bank is mandatory. A selected account must be a leaf of the level
                // tree.
                if (_config.AfectaTesoreria)
                {
                    int _idCT = controlNivel.ObtenerIdSeleccionado(true);
                    if (_idCT == 0)
                    {
                        if (_config.BancoObligatoria)
                        {
                            CajaAlerta.Mostrar("Debe de indicar el Banco en la Cuenta de Tesorería que sera afectado por el pago.",
                            enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.ninguno, (ss, aa) =>
                            {
                                controlNivel.Foco(100);
                            });
                            _grabando = false;
                            return;
                        }
                    }
                    else
                    {
                        if (controlNivel.CuentasTesoreria
                           .Where(f => f.Id == _idCT).Count() == 0)
                        {
                            return;
                        }
                        // The selected id is known to exist in CuentasTesoreria at this point, so
                        // taking the first match cannot fail.
                        CuentaTesoreriaNivelCombo _CT = controlNivel.CuentasTesoreria
                            .Where(f => f.Id == _idCT).ToList()[0];


                        // A node with children is not a final level. For example, a bank group
                        // with two accounts under it is rejected until one of those accounts is
                        // picked.
                        if (_CT.NumeroHijos > 0)
                        {
                            CajaAlerta.Mostrar("Debe de indicar el Banco en la Cuentas de Tesorería, hasta su ultimo Nivel.", enumTipoAlerta.Informacion);
                            controlNivel.Foco(1);
                            _grabando = false;
                            return;
                        }
                    }
                }

                if (string.IsNullOrEmpty(txtFechaEmision.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar la fecha del Movimiento.",
                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.ninguno, (ss, aa) =>
                    {
                        txtFechaEmision.Foco();
                    });
                    _grabando = false;
                    return;
                }

                if (cboConceptoCXC.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar un concepto de pago.",
                        enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.ninguno, (ss, aa) =>
                    {
                        cboConceptoCXC.Foco();
                    });
                    _grabando = false;
                    return;
                }
                // The minimum processing date from the user's permissions blocks back-dated
                // payments. For example, with a minimum of 01/03 and an emission date of 28/02,
                // the save is refused.
                if (Principal.PermisosUsuario.FechaMinimaProceso != null)
                {
                    if (txtFechaEmision.Fecha.Value < Principal.PermisosUsuario.FechaMinimaProceso)
                    {
                        CajaAlerta.Mostrar("No se puede grabar un pago con esa fecha, la fecha mínima de proceso es: " + Principal.PermisosUsuario.FechaMinimaProceso.Value.ToString("dd/MM/yyyy"),
                        enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.ninguno, (s, a) => { _grabando = false; txtFechaEmision.Foco(0); });

                        return;

                    }

                }

                // A company bank is required only if the configuration makes banks mandatory. Even
                // then it is skipped when the first space-separated token of the selected payment
                // method's Extra is "1".
                if (_config.BancoObligatoria && ctrlCuentasCP.BancoEmpresa == 0)
                {
                    var str = cboMetodo.SelectedItem.Extra.Split(' ');
                    if (str[0] != "1")
                    {
                        CajaAlerta.Mostrar("Debe de indicar el Banco.",
                  enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.ninguno,
                   (ss, aa) => { ctrlCuentasCP.EnviarControlFoco(0); });
                        _grabando = false;
                        return;
                    }
                }

                if (cboMetodo.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar una Forma de Pago.",
                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.ninguno,
                    (ss, aa) => { cboMetodo.Foco(); });
                    _grabando = false;
                    return;
                }

                // ValidarCuentas receives the SAT payment form and checks the bank account data.
                // On failure, the busy indicator and the guard are reset with no alert here.
                if (ctrlCuentasCP.ValidarCuentas(ObtenerFormaPagoSat()) == false)
                {
                    this.busy_captura_pagos.IsBusy = false;
                    _grabando = false;
                    return;
                }

                // Set to true while the details are built if any receivable applied has EsPpd, and
                // passed to DespuesGrabar after a successful insert.
                var tienePUE = false;
                // The header is built from the form. Amount fields strip commas before
                // Convert.ToDecimal, so "1,234.50" becomes 1234.50, and empty text becomes 0. Bank
                // and account references are created only for ids above zero.
                MovimientoPago obj = new MovimientoPago
                {
                    EsPreAplicacionPago = chkPreAplicacion.IsChecked,
                    Empresa = new EmpresaDTO
                    {
                        Id = cboEmpresas.SelectedId
                    },
                    Sucursal = new SucursalDTO
                    {
                        Id = cboSucursales.SelectedId
                    },
                    Cuenta = new c.CuentaDeCuentaPorCobrar
                    {
                        Id = cboCuenta.SelectedId
                    },
                    Cliente = new c.Cliente
                    {
                        Id = _cliente.Id,
                        Nombre = _cliente.Nombre,
                        Clave = _cliente.Clave
                    },
                    Abonar = ObtenerAbonar(),
                    Abonado = ObtenerAbonado(),
                    Moneda = (cboMoneda.IsEnabled)
                             ? ((cboMoneda.SelectedId > 0) ? new Moneda { Id = cboMoneda.SelectedId } : null) : null,
                    TipoCambio = string.IsNullOrEmpty(txtTipoCambio.Text) ? 0 : Convert.ToDecimal(txtTipoCambio.Text.Replace(",", "")),
                    Disponible = ObtenerDisponible(),
                    Observaciones = txtFormaPago.Text,
                    Comentarios = txtComentarios.Text,
                    BancoCliente = ctrlCuentasCP.BancoCliente > 0 ? new Banco { Id = ctrlCuentasCP.BancoCliente } : null,
                    NumeroCuentaCliente = ctrlCuentasCP.CuentaBancariaClienteTexto,
                    CuentaBancaria = ctrlCuentasCP.CuentaBancariaEmpresa > 0 ? new CuentaBancaria { Id = ctrlCuentasCP.CuentaBancariaEmpresa } : null,
                    UsuarioElabora = new UsuarioDTO { Id = Principal._datosConexion.idUsuario },
                    Concepto = new ConceptoCargoAbonoCuentaPorCobrar { Id = cboConceptoCXC.SelectedId },
                    FechaDeposito = txtFechaDeposito.Fecha,
                    ComisionManejoDolar = string.IsNullOrEmpty(txtComisionDolares.Text) ? 0 : Convert.ToDecimal(txtComisionDolares.Text.Replace(",", ""))
                };

                // Chequera is attached only when a company bank is chosen, so a zero bank id
                // leaves it null.
                if (ctrlCuentasCP.BancoEmpresa > 0)
                {
                    obj.Chequera = new Banco
                    {
                        Id = ctrlCuentasCP.BancoEmpresa
                    };
                }

                if (txtFechaDeposito.Fecha != null)
                {
                    obj.FechaDepositoCadena = txtFechaDeposito.Fecha.Value.ToString("dd/MM/yyyy");
                }

                // The treasury account reference is created on demand and filled only when a
                // treasury node is selected.
                if (controlNivel.ObtenerIdSeleccionado(true) != 0)
                {
                    if (obj.CT == null)
                    {
                        obj.CT = new c.CuentaTesoreriaNivel();
                    }
                    obj.CT.Id = controlNivel.ObtenerIdSeleccionado(true);
                }

                if (cboMetodo.SelectedId > 0)
                {
                    obj.Metodo = new MetodoPagoIngreso
                    {
                        Id = cboMetodo.SelectedId
                    };
                }

                // Dates are sent both as a DateTime and as a dd/MM/yyyy string.
                obj.Fecha = txtFechaEmision.Fecha.Value;
                obj.FechaCadena = txtFechaEmision.Fecha.Value.ToString("dd/MM/yyyy");


                #region AGREGAR COMPROBANTES
                // The details always start as a fresh list, so a retry never carries lines over
                // from an earlier attempt.
                obj.Detalle = new ListaMovimientoPagoDetalle();

                if (cboConceptoIET.SelectedId != 0)
                {
                    obj.ConceptoIET = new ConceptoIngresoEgresoTesoreria { Id = cboConceptoIET.SelectedId };
                }



                // The lines come from _listaGeneral, not from the grid, so every loaded receivable
                // with a pending abono is included.
                var _lista = _listaGeneral;

                foreach (FacturaPorPagar item in _lista)
                {

                    // Receivables with no abono are skipped. For a positive abono, the remaining
                    // balance is computed: a Saldo of 500 with an Abono of 200 gives Saldo 300 and
                    // SaldoAntesAbono 500.
                    if (item.Abono > 0)
                    {
                        var abono = item.Abono;

                        // EsMigracionPPD maps EsPpd true to 2 and false to 1. A Vendedor with Id 0
                        // is sent as null.
                        obj.Detalle.Add(new MovimientoPagoDetalle
                        {
                            Empresa = new EmpresaDTO { Id = item.Empresa.Id },
                            Sucursal = new SucursalDTO { Id = item.Sucursal.Id },
                            Abono = abono,
                            Saldo = item.Saldo - abono,
                            SaldoAntesAbono = item.Saldo,
                            Importe = item.Importe,
                            Cuenta = item.Cuenta,
                            FechaEmision = item.FechaEmision,
                            FechaVence = item.FechaVence,
                            DiferenciaAjusteFaltante = item.DiferenciaAjusteFaltante,
                            Folio = item.Folio,
                            Serie = item.Serie,
                            Vendedor = item.Vendedor.Id == 0 ? null : item.Vendedor,
                            IdVenta = item.IdVenta,
                            Moneda = item.Moneda,
                            TipoCambio = item.TipoCambio,
                            Uuid = item.Uuid,
                            EsMigracionPPD = item.EsPpd ? 2 : 1,
                            UuidMigracion = item.UuidMigracion
                        });

                        if (item.EsPpd)
                        {
                            tienePUE = true;
                        }
                    }
                }

                #endregion

                #region AGREGAR FALTANTE A AJUSTE


                // The shortfall differences of all detail lines are added up. If the list is empty
                // the sum is 0 and no line is added, so reading the last element below needs at
                // least one detail.
                decimal faltanteAAjustar = obj.Detalle.Sum(P => P.DiferenciaAjusteFaltante);
                if (faltanteAAjustar > 0)
                {
                    // One adjustment line takes the whole shortfall, with zero balance, the
                    // configured account and the header currency. For example, differences of 3.50
                    // and 1.50 give a single line of 5.00 that copies the last detail's company
                    // and branch. It reads _config.Cuenta.Id directly.
                    obj.Detalle.Add(new MovimientoPagoDetalle
                    {
                        Empresa = new EmpresaDTO { Id = obj.Detalle[obj.Detalle.Count - 1].Empresa.Id },
                        Sucursal = new SucursalDTO { Id = obj.Detalle[obj.Detalle.Count - 1].Sucursal.Id },
                        Abono = faltanteAAjustar,
                        Saldo = 0,
                        Importe = faltanteAAjustar,
                        Cuenta = new CuentaDeCuentaPorCobrarDTO { Id = _config.Cuenta.Id },
                        FechaEmision = DateTime.Today,
                        AplicaDiferenciaFaltante = true,
                        FechaVence = DateTime.Today,
                        AplicaParaPagoAnticipado = false,
                        Folio = 0,
                        Serie = "",
                        Vendedor = null,
                        IdVenta = 0,
                        Moneda = obj.Moneda,
                        TipoCambio = obj.TipoCambio
                    });
                }
                #endregion


                #region AGREGAR PAGO ANTICIPADO

                //SI EL DISPONIBLE ES MAYOR A 0 AUTOMATICAMENTE SE ABONA AL PAGO ANTICIPADO
                if (obj.Abonar > 0 && obj.Disponible > 0 && _config.Cuenta != null && _config.Concepto != null)
                {
                    // Any leftover amount becomes an advance-payment line whose Abono, Saldo and
                    // Importe all equal Disponible. With no details, company and branch come from
                    // the header; otherwise they come from the last detail. For example, paying
                    // 1000 against 750 of receivables leaves 250 here.
                    obj.Detalle.Add(new MovimientoPagoDetalle
                    {
                        Empresa = new EmpresaDTO { Id = (obj.Detalle.Count == 0) ? obj.Empresa.Id : obj.Detalle[obj.Detalle.Count - 1].Empresa.Id },
                        Sucursal = new SucursalDTO { Id = (obj.Detalle.Count == 0) ? obj.Sucursal.Id : obj.Detalle[obj.Detalle.Count - 1].Sucursal.Id },
                        Abono = obj.Disponible,
                        Saldo = obj.Disponible,
                        Importe = obj.Disponible,
                        Cuenta = new CuentaDeCuentaPorCobrarDTO { Id = _config.Cuenta.Id },
                        FechaEmision = DateTime.Today,
                        FechaVence = DateTime.Today,
                        AplicaParaPagoAnticipado = true,
                        Folio = 0,
                        Serie = "",
                        Vendedor = null,
                        IdVenta = 0,
                        Moneda = obj.Moneda,
                        TipoCambio = obj.TipoCambio
                    });
                }

                #endregion
                // This flag is copied after the details are built and is sent with the rest of the
                // header.
                obj.EsAnticipoDeOtroDia = chkEsAnticipoDeOtroDia.IsChecked;

              

                // Single quotes are stripped from free text before the movement is serialized. The
                // comments field below gets the same treatment.
                if (!string.IsNullOrEmpty(obj.Observaciones))
                {
                    obj.Observaciones = obj.Observaciones.Replace("'", "");
                }

                if (!string.IsNullOrEmpty(obj.Comentarios))
                {
                    obj.Comentarios = obj.Comentarios.Replace("'", "");
                }


                // The busy indicator stays on until the response handler turns it off.
                this.busy_captura_pagos.IsBusy = true;

          
                // The movement is serialized to JSON, Base64-encoded and posted together with
                // idExtras as tipoMetodo.
                new AjaxRequest
                {
                    Uri = "CuentasPorCobrar/GuardarMovimientoPago",
                    Params = new Dictionary<string, object>
                    { 
                        {"strJson",   VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(obj))},
                        {"tipoMetodo", idExtras}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        // Every response, successful or not, resets the related UUID text, the
                        // busy indicator, the save guard and the last-level flag, so the form can
                        // be saved again.
                        uuidsRelacionados = "";
                        this.busy_captura_pagos.IsBusy = false;
                        _grabando = false;
                        _perdioUltimoNivel = false;

                        var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        // On success, result.message holds the new movement id as a long integer.
                        if (result.success)
                        {
                            // When editing, FinEliminar removes the previous movement and then
                            // calls DespuesGrabar with no arguments. A new payment instead passes
                            // its parsed id and the tienePUE flag.
                            if (_movimientoEditar > 0)
                            { FinEliminar(_movimientoEditar, (_s, _a) => { DespuesGrabar(); }); }
                            else
                            { DespuesGrabar(long.Parse(result.message), tienePUE); }
                        }
                        else
                        {
                            // On failure, the server message is appended to the alert, and the
                            // form keeps its data for another attempt.
                            CajaAlerta.Mostrar("No se guardo el pago, intente de nuevo:" + result.message, enumTipoAlerta.Error);
                        }
                    }
                }.Request();





            }
        }

    }
}
