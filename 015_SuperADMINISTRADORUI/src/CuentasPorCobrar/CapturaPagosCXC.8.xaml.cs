/*
 * Saves customer payments captured on this receivables screen, one selected receipt row at a time,
 * then resets the screen or moves on to receipt generation. GuardarMovimientoPorVendedor validates
 * the form on its first call and builds a MovimientoPago for the row at position pos. It posts
 * that to CuentasPorCobrar/GuardarMovimientoPago and calls itself with pos + 1 from the response
 * handler, so the requests run one after another. The shared _grabando flag blocks a second save
 * while one chain is running. When the rows run out, DespuesGrabar either calls ReiniciarPantalla
 * or goes through ConfirmarGenerarRecibo to GenerarReciboDePago, depending on _config.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Base.Security;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class CapturaPagosCXC : PaginaBase
    {
        #region metodos
        /// <summary>
        /// Sends one request per selected row, recursing through pos. Only the first call (pos 0)
        /// validates the form; later calls reuse the same form values, so the controls must not
        /// change mid-chain.
        /// </summary>
        private void GuardarMovimientoPorVendedor(int pos = 0)
        {
            // Re-entry guard: while a save chain is running, any further call does nothing until
            // _grabando is cleared again.
            if (!_grabando)
            {
                // Every validation exit below clears _grabando before returning so the user can
                // retry. The minimum-date check is the exception and clears it only when its alert
                // is closed.
                _grabando = true;
                if (pos == 0)
                {
                    // With an empty grid, the user may continue only when _config has both a
                    // default account and concept. The Abonar amount must then be present and
                    // non-zero, and the user is warned that it goes as an advance payment.
                    if (gridComprobantes.ObtenerTotalRegistros() == 0)
                    {
                        if (_config.Cuenta == null && _config.Concepto == null)
                        {
                            CajaAlerta.Mostrar("No se encontraron Comprobantes por pagar.", enumTipoAlerta.Advertencia);
                            txtFiltroCliente.Foco();
                            _grabando = false;
                            return;
                        }
                        if (string.IsNullOrEmpty(txtAbonar.Text))
                        {
                            CajaAlerta.Mostrar("El importe a Abonar No puede estar vacio.", enumTipoAlerta.Advertencia);
                            txtAbonar.Foco();
                            _grabando = false;
                            return;
                        }
                        // Reached only after the empty check above, so Parse gets non-empty text.
                        if (decimal.Parse(txtAbonar.Text) == 0)
                        {
                            CajaAlerta.Mostrar("El importe a Abonar No puede ser 0.", enumTipoAlerta.Advertencia);
                            txtAbonar.Foco();
                            _grabando = false;
                            return;
                        }
                        CajaAlerta.Mostrar(
                            "No se encontraron Comprobantes por pagar, El importe a Abonar se mandara como pago anticipado.",
                            enumTipoAlerta.Advertencia);
                    }

                    // Currency and exchange-rate checks apply only while the currency combo is
                    // enabled; a disabled combo also leaves Moneda null on the movement.
                    if (cboMoneda.IsEnabled)
                    {
                        if (cboMoneda.SelectedId == 0)
                        {
                            CajaAlerta.Mostrar("Debe de indicar la moneda de pago.", enumTipoAlerta.Advertencia);
                            cboMoneda.Foco();
                            _grabando = false;
                            return;
                        }
                        // The selected currency's Extra value is trimmed and parsed as an int. The
                        // exchange rate is required only when that value is 2.
                        int id = int.Parse(((ConsultaGenerica)cboMoneda.SelectedItem).Extra.Trim());
                        if (id == 2 && string.IsNullOrEmpty(txtTipoCambio.Text))
                        {
                            CajaAlerta.Mostrar("Debe de indicar el Tipo de Cambio.", enumTipoAlerta.Advertencia);
                            txtTipoCambio.Foco();
                            _grabando = false;
                            return;
                        }
                    }
                    if (string.IsNullOrEmpty(txtFormaPago.Text))
                    {
                        CajaAlerta.Mostrar("Debe de indicar una Forma de Pago.", enumTipoAlerta.Advertencia);
                        txtFormaPago.Foco();
                        _grabando = false;
                        return;
                    }
                    // At least one receipt must carry an amount, unless _config supplies both an
                    // account and a concept to take the payment.
                    if (ObtenerTotalAbonadoComprobantes() == 0 && _config.Cuenta == null && _config.Concepto == null)
                    {
                        CajaAlerta.Mostrar("Debe de abonar por lo menos a un Comprobante.", enumTipoAlerta.Advertencia);
                        txtAbonar.Foco();
                        _grabando = false;
                        return;
                    }
                    // When the configuration affects treasury, a treasury level must be selected;
                    // an id of 0 means none.
                    if (_config.AfectaTesoreria && controlNivel.ObtenerIdSeleccionado() == 0)
                    {
                        CajaAlerta.Mostrar("Debe de indicar el Banco en la Cuentas de Tesorería que sera afectado por el pago."
                            , enumTipoAlerta.Advertencia);
                        controlNivel.Foco();
                        _grabando = false;
                        return;
                    }

                    if (string.IsNullOrEmpty(txtFechaEmision.Text))
                    {
                        CajaAlerta.Mostrar("Debe de indicar la fecha del Movimiento.", enumTipoAlerta.Advertencia);
                        txtFechaEmision.Foco();
                        _grabando = false;
                        return;
                    }
                    if (cboConceptoCXC.SelectedId == 0)
                    {
                        CajaAlerta.Mostrar("Debe de indicar un concepto de pago.", enumTipoAlerta.Advertencia);
                        cboConceptoCXC.Foco();
                        _grabando = false;
                        return;
                    }
                    // Dates before the user's minimum process date are rejected. _grabando stays
                    // true until the alert's callback runs, which also blocks new saves while the
                    // message is open.
                    if (Principal.PermisosUsuario.FechaMinimaProceso.HasValue && txtFechaEmision.Fecha.Value < Principal.PermisosUsuario.FechaMinimaProceso.Value)
                    {
                        string mensaje = "No se puede grabar un pago con esa fecha, la fecha mínima de proceso es: " +
                                        Principal.PermisosUsuario.FechaMinimaProceso.Value.ToString("dd/MM/yyyy");
                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Estandar, (s, a) =>
                                                                                        {
                                                                                            _grabando = false;
                                                                                            txtFechaEmision.Foco(0);
                                                                                        });
                        return;
                    }
                    // A company bank is required only when the configuration demands it. The first
                    // space-separated token of the selected method's Extra must not be "1"; when
                    // it is "1", the bank may be left empty.
                    if (_config.BancoObligatoria && ctrlCuentasCP.BancoEmpresa == 0)
                    {
                        string[] pagoEfectivo = cboMetodo.SelectedItem.Extra.Split(' ');
                        if (pagoEfectivo[0] != "1")
                        {
                            CajaAlerta.Mostrar("Debe de indicar el Banco.",
                                               enumTipoAlerta.Advertencia);
                            ctrlCuentasCP.EnviarControlFoco();
                            _grabando = false;
                            return;
                        }
                    }
                }
                // Only rows marked Seleccionado are sent. The list is rebuilt from the grid on
                // every recursive call, and pos indexes into it.
                List<FacturaPorPagar> comprobantes =
                    ((IList<FacturaPorPagar>)gridComprobantes.ObtenerListaDatos()).Where(P => P.Seleccionado).ToList();

                // End of the chain, also reached when no rows are selected. The busy indicator and
                // the guard are cleared, and DespuesGrabar receives 0 as the movement id.
                if (pos >= comprobantes.Count)
                {
                    busy_captura_pagos.IsBusy = false;
                    _grabando = false;
                    DespuesGrabar(0);
                    return;
                }
                FacturaPorPagar pago = comprobantes[pos];
                // Header values come from the form; client and amount come from the current row.
                // Abonar and Abonado both equal the row's Abono. TipoCambio and
                // ComisionManejoDolar strip commas before converting, so "1,234.50" becomes
                // 1234.50, and empty text gives 0.
                MovimientoPago nuevo = new MovimientoPago
                {
                    Empresa = new EmpresaDTO {Id = cboEmpresas.SelectedId},
                    Sucursal = new SucursalDTO {Id = cboSucursales.SelectedId},
                    Cuenta = new CuentaDeCuentaPorCobrar {Id = cboCuenta.SelectedId},
                    Cliente = new Cliente()
                    {
                        Id = pago.Cliente.Id,
                        Nombre = pago.Cliente.Nombre,
                        Clave = pago.Cliente.Clave
                    },
                    Abonar = pago.Abono,
                    Abonado = pago.Abono,
                    Moneda = cboMoneda.IsEnabled ? cboMoneda.SelectedId > 0 ? new Moneda() {Id = cboMoneda.SelectedId} : null : null,
                    TipoCambio = string.IsNullOrEmpty(txtTipoCambio.Text) ? 0 : Convert.ToDecimal(txtTipoCambio.Text.Replace(",", "")),
                    Disponible = ObtenerDisponible(),
                    Observaciones = txtFormaPago.Text,
                    CuentaBancaria = ctrlCuentasCP.CuentaBancariaEmpresa > 0 ? new CuentaBancaria() { Id = ctrlCuentasCP.CuentaBancariaEmpresa } : null,
                    UsuarioElabora = new UsuarioDTO() { Id = Principal._datosConexion.idUsuario },
                    Concepto = new ConceptoCargoAbonoCuentaPorCobrar() { Id = cboConceptoCXC.SelectedId },

                    FechaDeposito = txtFechaDeposito.Fecha,
                    ComisionManejoDolar = string.IsNullOrEmpty(txtComisionDolares.Text) ? 0 : Convert.ToDecimal(txtComisionDolares.Text.Replace(",", "")),
                    Chequera = ctrlCuentasCP.BancoEmpresa > 0 ? new Banco() {Id = ctrlCuentasCP.BancoEmpresa} : null
                };

                // The treasury level is attached only when one is selected. CT is created if the
                // new object does not already have one, then its Id is set.
                if (controlNivel.ObtenerIdSeleccionado() != 0)
                {
                    if (nuevo.CT == null)
                    {
                        nuevo.CT = new CuentaTesoreriaNivel();
                    }
                    nuevo.CT.Id = controlNivel.ObtenerIdSeleccionado();
                }
                if (cboMetodo.SelectedId > 0)
                {
                    nuevo.Metodo = new MetodoPagoIngreso {Id = cboMetodo.SelectedId};
                }
                nuevo.Fecha = txtFechaEmision.Fecha.Value;
                nuevo.FechaCadena = txtFechaEmision.Fecha.Value.ToString("dd/MM/yyyy");
                nuevo.Detalle = new ListaMovimientoPagoDetalle();
                // An invoice detail line is added only for a positive Abono. Saldo holds the
                // remainder: a saldo of 1000 with an abono of 400 stores Saldo 600 and
                // SaldoAntesAbono 1000. A vendor with Id 0 is sent as null.
                if (pago.Abono > 0)
                {
                    nuevo.Detalle.Add(new MovimientoPagoDetalle
                    {
                        Empresa = new EmpresaDTO { Id = pago.Empresa.Id },
                        Sucursal = new SucursalDTO {Id = pago.Sucursal.Id},
                        Abono = pago.Abono,
                        Saldo = pago.Saldo - pago.Abono,
                        SaldoAntesAbono = pago.Saldo,
                        Importe = pago.Importe,
                        Cuenta = pago.Cuenta,
                        FechaEmision = pago.FechaEmision,
                        FechaVence = pago.FechaVence,
                        DiferenciaAjusteFaltante = pago.DiferenciaAjusteFaltante,
                        Folio = pago.Folio,
                        Serie = pago.Serie,
                        Vendedor = pago.Vendedor.Id == 0 ? null : pago.Vendedor,
                        IdVenta = pago.IdVenta
                    });
                }
                // Detail holds at most the one invoice line here, so the sum is that row's
                // DiferenciaAjusteFaltante, or 0 when no line was added.
                decimal ajusteFl = nuevo.Detalle.Sum(P => P.DiferenciaAjusteFaltante);
                if (ajusteFl > 0)
                {
                    // A positive shortfall adjustment becomes its own line, dated today, flagged
                    // AplicaDiferenciaFaltante, and posted to the account from _config.
                    nuevo.Detalle.Add(new MovimientoPagoDetalle
                                          {
                                              Empresa = new EmpresaDTO {Id = nuevo.Empresa.Id},
                                              Sucursal = new SucursalDTO {Id = nuevo.Sucursal.Id},
                                              Abono = ajusteFl,
                                              Saldo = 0,
                                              Importe = ajusteFl,
                                              Cuenta = new CuentaDeCuentaPorCobrarDTO {Id = _config.Cuenta.Id},
                                              FechaEmision = DateTime.Today,
                                              AplicaDiferenciaFaltante = true,
                                              FechaVence = DateTime.Today,
                                              AplicaParaPagoAnticipado = false,
                                              Folio = 0,
                                              Serie = "",
                                              Vendedor = null,
                                              IdVenta = 0
                                          });
                }
                // Any available remainder becomes an advance-payment line for Disponible against
                // the configured account. It requires a positive Abonar, a positive Disponible,
                // and both configured account and concept. The currency is taken from the current
                // row.
                if (nuevo.Abonar > 0 && nuevo.Disponible > 0 && _config.Cuenta != null && _config.Concepto != null)
                {
                    nuevo.Detalle.Add(new MovimientoPagoDetalle
                                          {
                                              Empresa = new EmpresaDTO { Id = nuevo.Empresa.Id },
                                              Sucursal = new SucursalDTO { Id = nuevo.Sucursal.Id },
                                              Abono = nuevo.Disponible,
                                              Saldo = nuevo.Disponible,
                                              Importe = nuevo.Disponible,
                                              Cuenta = new CuentaDeCuentaPorCobrarDTO { Id = _config.Cuenta.Id },
                                              FechaEmision = DateTime.Today,
                                              FechaVence = DateTime.Today,
                                              AplicaParaPagoAnticipado = true,
                                              Folio = 0,
                                              Serie = "",
                                              Vendedor = null,
                                              IdVenta = 0,
                                              Moneda = pago.Moneda
                                          });
                }
                // The next-day advance flag is copied at send time, so each request in the chain
                // reads the checkbox as it is then.
                nuevo.EsAnticipoDeOtroDia = chkEsAnticipoDeOtroDia.IsChecked;

                // Single quotes are removed from the payment-form text sent as Observaciones.
                if (!string.IsNullOrEmpty(nuevo.Observaciones))
                {
                    nuevo.Observaciones = nuevo.Observaciones.Replace("'", "");
                }
                busy_captura_pagos.IsBusy = true;
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "CuentasPorCobrar/GuardarMovimientoPago";
                // The movement is serialized to JSON and then Base64-encoded into strJson, and
                // idExtras goes as tipoMetodo.
                ajax.Params = new Dictionary<string, object>
                {
                    { "strJson", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(nuevo)) },
                    { "tipoMetodo", idExtras }
                };
                ajax.AjaxResponse = (s, a) =>
                {
                    // The guard must be cleared before recursing, or the next call would hit the
                    // _grabando check and stop the chain.
                    _grabando = false;
                    var resultado = (ServerResult) JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // Moves to the next selected row whatever the server returned, so one row's
                    // result does not stop the rest.
                    GuardarMovimientoPorVendedor(pos + 1);
                };

                ajax.Request();
            }
        }

        /// <summary>
        /// Decides what follows a save. With receipt emission off, or with no positive movement id,
        /// the screen is reset. A positive id with tienePue and no configured form list goes
        /// straight to confirmation.
        /// </summary>
        private void DespuesGrabar(long idMovimiento, bool tienePue = false)
        {
            if (!_config.EmitirRep)
            {
                ReiniciarPantalla();
                return;
            }
            if (idMovimiento > 0)
            {
                if (tienePue)
                {
                    if (string.IsNullOrEmpty(_config.FormasPagoRep))
                    {
                        ConfirmarGenerarRecibo(idMovimiento);
                        return;
                    }
                    // Takes the second space-separated token of the method's Extra and wraps it
                    // and the configured list in commas to match whole entries only. For example,
                    // ",3," is found in ",2,3," but not in ",13,". A match leads to the receipt;
                    // no match resets the screen.
                    string[] efectivo = cboMetodo.SelectedItem.Extra.Split(' ');
                    string pagoEfectivo = "," + efectivo[1] + ",";
                    string pagosPermitidos = "," + _config.FormasPagoRep + ",";
                    if (pagosPermitidos.IndexOf(pagoEfectivo) != -1)
                    {
                        ConfirmarGenerarRecibo(idMovimiento);
                        return;
                    }
                    ReiniciarPantalla();
                    return;
                                
                }
                ReiniciarPantalla();
                return;
            }
            ReiniciarPantalla();
        }

        /// <summary>
        /// With confirmation on, the receipt panel is shown only if ObtenerAplicaRecibo allows it,
        /// keeping the id in _idMovimiento until the user answers. Without confirmation, the id is
        /// stored and the receipt is generated at once.
        /// </summary>
        private void ConfirmarGenerarRecibo(long idMovimiento)
        {
            if (_config.ConfirmarRep)
            {
                if (ObtenerAplicaRecibo())
                {
                    _idMovimiento = idMovimiento;
                    bdrRecibo.Visibility = gridRecibo.Visibility = Visibility.Visible;
                    btnNo.Foco(50);
                    return;
                }
                ReiniciarPantalla();
                return;
            }
            _idMovimiento = idMovimiento;
            GenerarReciboDePago();
        }

        /// <summary>
        /// Clears the capture state and the grids. The client filter text is read first so it can
        /// be restored when MantenerCliente is set.
        /// </summary>
        private void ReiniciarPantalla()
        {
            string cliente = txtFiltroCliente.Text;
            bdrRecibo.Visibility = gridRecibo.Visibility = Visibility.Collapsed;
            _movimientoEditar = 0;
            chkPreAplicacion.IsChecked = false;
            _idMovimiento = 0;
            chkEsAnticipoDeOtroDia.IsChecked = false;
            gridComprobantes.FuenteDatos = new ListaFacturaPorPagar();
            gridMovimientos.FuenteDatos = new ListaMovimientoPago();
            LimpiarDatosAbono(false);
            txtFiltroCliente.Text = "";
            lblSaldos.Text = textoCredito;
            _idVendedor = 0;
            lblNombreCliente.Text = "";
            txtComisionDolares.Text = "";
            txtTipoCambio.Text = "";
            cboMoneda.SelectedId = 0;
            txtFechaDeposito.Text = "";
            controlNivel.ObtenerLineaPorId(0);
            txtFiltroCliente.Foco(5);
            // Three exclusive outcomes: keep the client and search again; keep the beneficiary
            // account but drop the client; or clear everything, including the payment concept. The
            // concept is kept in the first two cases.
            if (_config.MantenerCliente)
            {
                txtFiltroCliente.Text = cliente;
                BuscarCliente();
                ctrlCuentasCP.Reiniciar();
                return;
            }
            if (_config.MantenerCuentaBeneficiaria)
            {
                ctrlCuentasCP.IdCliente = 0;
                ctrlCuentasCP.ReiniciarBeneficiaria();
                return;
            }
            cboConceptoCXC.SelectedId = 0;
            ctrlCuentasCP.IdCliente = 0;
            ctrlCuentasCP.Reiniciar();
        }

        /// <summary>
        /// A preview leaves the receipt prompt visible. A real run hides it, then raises the busy
        /// indicator before ObtenerPagosParaAplicar gets the preview flag.
        /// </summary>
        private void GenerarReciboDePago(bool esVistaPrevia = false)
        {
            if (!esVistaPrevia)
            {
                bdrRecibo.Visibility = gridRecibo.Visibility = Visibility.Collapsed;
            }
            busy_captura_pagos.IsBusy = true;
            ObtenerPagosParaAplicar(esVistaPrevia);
        }
        #endregion
    }
}
