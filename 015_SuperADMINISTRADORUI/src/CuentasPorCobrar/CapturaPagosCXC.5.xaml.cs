/*
 * Validates payments typed into the receivables document grid and loads the branch, customer,
 * balance and pending documents that the capture screen works on. Most steps are asynchronous and
 * chain through callbacks. RecargarSucursal picks the branch and then loads customers, the account
 * and the payment settings. BuscarCliente fetches a customer; AsignarDatosCliente shows it and
 * calls ObtenerSaldoCliente, which on success requests the pending documents. Fields such as
 * _cliente, cargandoPantalla and _cargandoCuentas carry state between these callbacks.
 * BuscarCliente, LimpiarDatosAbono and AsignarDatosCliente read _config without a null check, so
 * it has to be loaded before they run.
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
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class CapturaPagosCXC : PaginaBase
    {
        /// <summary>
        /// Runs when a grid cell edit ends and checks the amount in the selected row before
        /// applying it. Rejections set CancelarEdicion to keep the row in edit. The alert callback
        /// puts focus back on the amount cell and clears the flag again.
        /// </summary>
        private void gridComprobantes_FinEdicionCelda(object sender, EventArgs e)
        {
            decimal importeCapturado = decimal.Parse(gridComprobantes.ObtenerControlColumna(11).Text);
            // Column 11 holds the amount typed and column 10 the document balance. Commas are
            // stripped only from the balance, so "1,250.00" parses as 1250.00.
            decimal saldo = decimal.Parse(gridComprobantes.ObtenerControlColumna(10).Text.Replace(",", ""));

            // For MIRERIX the balance and available-funds checks are both skipped, so an amount
            // above the balance can be applied there.
            if (!EsMIRERIX() && importeCapturado > saldo)
            {
                CajaAlerta.Mostrar("El importe capturado es mayor al saldo, verifique.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (_, __) =>
                {
                    gridComprobantes.ObtenerControlColumna(11).Foco(1);
                    gridComprobantes.CancelarEdicion = false;
                });
                gridComprobantes.CancelarEdicion = true;
                return;
            }

            // The type is fixed before any shortfall adjustment. A 1250.00 balance paid with
            // 1250.00 is "Liquida", while 1247.00 stays "Parcial" even if the 3.00 is later sent
            // as a shortfall.
            string tipo = importeCapturado == saldo ? "Liquida" : "Parcial";

            decimal disponible = ObtenerDisponible();
            // A zero amount to pay removes the funds cap. The two conditions below test
            // ObtenerAbonar as == 0 and > 0, so MaxValue is never increased and cannot overflow.
            if (ObtenerAbonar() == 0)
            {
                disponible = decimal.MaxValue;
            }
            // The shortfall tolerance widens the funds. With 500 available and a tolerance of 5,
            // an amount of 503 passes because 505 - 503 = 2.
            if (_config.AjustarFaltante && ObtenerAbonar() > 0)
            {
                disponible += _config.ImporteFaltanteMaximo;
            }
            if (!EsMIRERIX() && disponible - importeCapturado < 0)
            {
                CajaAlerta.Mostrar("El importe capturado es mayor que el importe disponible.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (_, __) =>
                {
                    gridComprobantes.ObtenerControlColumna(11).Foco(1);
                    gridComprobantes.CancelarEdicion = false;
                });
                gridComprobantes.CancelarEdicion = true;
                return;
            }

            // This branch applies only when the remaining balance is above zero and within the
            // tolerance. For example, balance 1250, amount 1247 and maximum 5 leave 3, so the user
            // is asked to send 3.00 as FALTANTE.
            if (_config.AjustarFaltante && _config.ImporteFaltanteMaximo > 0 && saldo - importeCapturado <= _config.ImporteFaltanteMaximo && saldo - importeCapturado > 0)
            {
                // The edit stays held until the question is answered. Whatever the answer, the
                // callback marks the row, assigns the payment and closes the row edit. Only
                // Aceptar also stores the difference on the selected document.
                gridComprobantes.CancelarEdicion = true;
                CajaAlerta.Mostrar(string.Format("¿Desea envíar el importe de {0} como FALTANTE para saldar el Comprobante?.", (saldo - importeCapturado).ToString("0.00")), enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar, (_s, __) =>
                {
                    gridComprobantes.CancelarEdicion = false;
                    if (((enumTipoBotonAlerta)_s).Equals(enumTipoBotonAlerta.Aceptar))
                    {
                        ((FacturaPorPagar)gridComprobantes.ItemSeleccionado).DiferenciaAjusteFaltante = saldo - importeCapturado;
                    }
                    ((ListaFacturaPorPagar)gridComprobantes.FuenteDatos)[gridComprobantes.IndiceSeleccionado - 1].Seleccionado = true;
                    // The grid's selected index is one above the position in FuenteDatos, which is
                    // why 1 is subtracted here and at every other access.
                    AsignarAbonoRenglon(gridComprobantes.IndiceSeleccionado - 1, importeCapturado, tipo);
                    gridComprobantes.FinalizarEdicionRenglon(true);
                });
                return;
            }

            ((ListaFacturaPorPagar) gridComprobantes.FuenteDatos)[gridComprobantes.IndiceSeleccionado - 1].
                Seleccionado = true;
            // On this path the row is marked and the payment assigned without calling
            // FinalizarEdicionRenglon, unlike the shortfall branch.
            AsignarAbonoRenglon(gridComprobantes.IndiceSeleccionado - 1, importeCapturado, tipo);
        }

        /// <summary>
        /// Reloads the branches of the chosen company, then continues setup inside the reload
        /// callback. When fomrcomp is true and a single branch is picked automatically, the level
        /// control is also rebuilt for that company and branch.
        /// </summary>
        private void RecargarSucursal(bool fomrcomp = false)
        {
            // This stays true unless several branches force the user to choose one. It is passed
            // on to ObtenerConfiguracionPagos.
            bool mandarFoco = true;
            cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, (sss, aaa) =>
            {
                // With treasury enabled after the first load, a single branch is selected
                // automatically and several leave the combo empty for the user. On the first load,
                // or without treasury, the connection's branch is used.
                if (_config != null && _config.AfectaTesoreria && !cargandoPantalla)
                {
                    if (((ListaConsultaGenerica)cboSucursales.ItemsSource).Count == 1)
                    {
                        cboSucursales.SelectedId = ((ListaConsultaGenerica)cboSucursales.ItemsSource)[0].Id;
                        VerificarComparteCatalogos();
                        if (fomrcomp)
                        {
                            ReiniciarNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId);
                        }
                        mandarFoco = true;
                    }
                    else
                    {
                        cboSucursales.SelectedId = 0;
                        cboSucursales.Text = "";
                        cboSucursales.Foco(1);
                        mandarFoco = false;
                    }
                }
                else
                {
                    cboSucursales.SelectedId = Principal.DatosConexion.idSucursal;
                    VerificarComparteCatalogos();
                }

                // The customer catalogue is loaded only once a branch is chosen and
                // NoCargarClientes is off.
                if (cboSucursales.SelectedId > 0 && _config != null && !_config.NoCargarClientes)
                {
                    txtFiltroCliente.IdEmpresa = cboEmpresas.SelectedId;
                    txtFiltroCliente.IdSucursal = cboSucursales.SelectedId;
                    txtFiltroCliente.CargarCatalogo();
                }

                // After the first reload this flag is false, so later reloads go through the
                // treasury branch above.
                cargandoPantalla = false;

                // Carga la primera cuenta de la lista
                ConsultaGenerica cuenta = ((ListaConsultaGenerica)cboCuenta.ItemsSource).FirstOrDefault();
                // FirstOrDefault yields null for an empty account list, and the account selection
                // is then left unchanged.
                if (cuenta != null)
                {
                    cboCuenta.SelectedId = cuenta.Id;
                }

                ObtenerConfiguracionPagos(mandarFoco);
            });
        }

        /// <summary>
        /// Asks the server which company and branch supply catalogues for the selected branch. A
        /// reply of "3|7" stores 3 and 7. The fields are filled only when the response arrives, and
        /// nothing is requested without a branch.
        /// </summary>
        private void VerificarComparteCatalogos()
        {
            if (cboSucursales.SelectedId > 0)
            {
                new AjaxRequest
                {
                    Uri = "Configuracion/VerificarComparteCatalogos",
                    Params = new Dictionary<String, Object>
                        {
                            {"idSucursal", cboSucursales.SelectedId}
                        },
                    AjaxResponse = (s, a) =>
                    {
                        string[] datos = a.Result.Split('|');
                        _idEmpresaObtieneCatalogo = int.Parse(datos[0]);
                        _idSucursalObtieneCatalogo = int.Parse(datos[1]);
                    }
                }.Request();
            }
        }

        private void ReiniciarNivel(int idEmpresa, int idSucursal)
        {
            // _cargandoCuentas blocks a second rebuild while one is running. It is set before the
            // call and cleared only in the completion callback.
            if (idEmpresa != 0 && idSucursal != 0 && !_cargandoCuentas)
            {
                _cargandoCuentas = true;
                controlNivel.IdEmpresa = idEmpresa;
                controlNivel.IdSucursal = idSucursal;
                controlNivel.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);
                controlNivel.ReiniciarEstructura((ss, aa) =>
                {
                    _cargandoCuentas = false;
                });
            }
        }

        /// <summary>
        /// An empty filter clears the customer without contacting the server. Otherwise the busy
        /// indicator is shown and the customer is looked up by key in the current company and
        /// branch.
        /// </summary>
        private void BuscarCliente()
        {
            if (string.IsNullOrEmpty(txtFiltroCliente.Text))
            {
                _cliente = null;
                AsignarDatosCliente();
                _buscaSeleccionCatalogo = false;
                return;
            }

            busy_captura_pagos.IsBusy = true;

            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerClienteCapturaPagos",
                Params = new Dictionary<string, object>
                        {
                            {"claveCliente", txtFiltroCliente.Text},
                            {"empresa", cboEmpresas.SelectedId},
                            {"sucursal", cboSucursales.SelectedId}
                        },
                AjaxResponse = (s, a) =>
                {
                    _buscaSeleccionCatalogo = false;
                    // An empty result means no customer was found. The not-found path clears the
                    // busy indicator in the alert callback.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        _cliente = (Cliente)JsonManager.ConvertJsonToObject(typeof(Cliente), a.Result);
                        ctrlCuentasCP.IdCliente = _cliente.Id;
                        if (!_config.MantenerCuentaBeneficiaria)
                        {
                            ctrlCuentasCP.Reiniciar();
                        }
                        else
                        {
                            ctrlCuentasCP.ReiniciarBeneficiaria();
                        }
                        // Payment fields are cleared with the date reset to today.
                        // AsignarDatosCliente then triggers the balance request and, through it,
                        // the document load.
                        LimpiarDatosAbono(true);
                        AsignarDatosCliente();
                    }
                    else
                    {
                        lblNombreCliente.Text = string.Empty;
                        _cliente = null;
                        ctrlCuentasCP.IdCliente = 0;
                        if (!_config.MantenerCuentaBeneficiaria)
                        {
                            ctrlCuentasCP.Reiniciar();
                        }
                        else
                        {
                            ctrlCuentasCP.ReiniciarBeneficiaria();
                        }
                        CajaAlerta.Mostrar("No existe el Cliente indicado.", enumTipoAlerta.Informacion,
                                           enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                                           {
                                               busy_captura_pagos.IsBusy = false;
                                               lblEtiqueta.Visibility = Visibility.Visible;
                                               AsignarDatosCliente();
                                               txtFiltroCliente.Foco();
                                           });
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Resets the payment inputs for a new capture. Passing false keeps the current emission
        /// date. To pay and available are reset to "0.00", whereas AsignarDatosCliente with no
        /// customer blanks them.
        /// </summary>
        public void LimpiarDatosAbono(bool cambiarFecha = true)
        {
            lblTotalesDebe.Text = "";
            chkTodos.IsChecked = false;
            txtAbonado.Text = String.Empty;
            txtAbonar.Text = "0.00";
            txtDisponible.Text = "0.00";
            txtFormaPago.Text = "";
            if (!_config.MantenerCuentaBeneficiaria)
            {
                ctrlCuentasCP.Reiniciar();
            }
            else
            {
                ctrlCuentasCP.ReiniciarBeneficiaria();
            }
            cboMetodo.SelectedId = 0;
            txtFechaEmision.Fecha = cambiarFecha ? DateTime.Today : txtFechaEmision.Fecha;
        }

        /// <summary>
        /// With a customer, this shows its data and requests its balance. Without one, it blanks
        /// the fields and replaces the grid source with an empty list.
        /// </summary>
        private void AsignarDatosCliente()
        {
            if (_cliente != null)
            {
                lblNombreCliente.Text = _cliente.Nombre;

                txtFiltroCliente.Text = _cliente.Clave.ToString();
                ObtenerSaldoCliente();
                ctrlCuentasCP.IdCliente = _cliente.Id;
                if (!_config.MantenerCuentaBeneficiaria)
                {
                    ctrlCuentasCP.Reiniciar();
                }
                else
                {
                    ctrlCuentasCP.ReiniciarBeneficiaria();
                }
            }
            else
            {
                chkTodos.IsChecked = false;
                cboMetodo.SelectedId = 0;
                ctrlCuentasCP.IdCliente = 0;
                if (!_config.MantenerCuentaBeneficiaria)
                {
                    ctrlCuentasCP.Reiniciar();
                }
                else
                {
                    ctrlCuentasCP.ReiniciarBeneficiaria();
                }
                txtFormaPago.Text = string.Empty;
                lblNombreCliente.Text = string.Empty;
                lblEtiqueta.Text = textoCredito;
                txtAbonar.Text = string.Empty;
                txtAbonado.Text = string.Empty;
                txtDisponible.Text = string.Empty;
                gridComprobantes.FuenteDatos = new ListaFacturaPorPagar();
            }
        }

        /// <summary>
        /// The scope is sent as ids, where 0 means all. chkTodos zeroes both company and branch,
        /// and chkConsolidado zeroes only the branch. For example, company 2 with consolidated
        /// checked sends idEmp 2 and idSuc 0. _cliente must not be null here.
        /// </summary>
        private void ObtenerSaldoCliente()
        {
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerSaldoGeneralCliente",
                Params = new Dictionary<string,object>(){{"idEmp", chkTodos.IsChecked ? 0 : cboEmpresas.SelectedId},
                                                        {"idSuc", chkTodos.IsChecked ? 0 : chkConsolidado.IsChecked ? 0 : cboSucursales.SelectedId},
                                                        {"idCta", cboCuenta.SelectedId},
                                                        {"idCliente", _cliente.Id}},
                AjaxResponse = (s, a) =>
                {
                    ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (res.success)
                    {
                        // The balance arrives as text in message. Pending documents are requested
                        // only after it is displayed.
                        decimal saldo = decimal.Parse(res.message);
                        ColocarSaldoPantalla(saldo);
                        ObtenerComprobantesPendientes(null, false);
                    }
                    else
                    {
                        busy_captura_pagos.IsBusy = false;
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Loads the selected seller's pending documents and clears _movimientoEditar. Consolidated
        /// mode zeroes both company and branch, and MostrarTodasCuentas sends account 0.
        /// </summary>
        private void ObtenerComprobantesPendientesVendedor()
        {
            _movimientoEditar = 0;

            int idCuenta = cboCuenta.SelectedId;
            if(_config != null && _config.MostrarTodasCuentas)
            {
                idCuenta = 0;
            }

            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerComprobantesPendientesVendedor",
                Params = new Dictionary<string, object>()
                     {
                         {"idEmp", chkConsolidado.IsChecked ? 0 : cboEmpresas.SelectedId},
                         {"idSuc", chkConsolidado.IsChecked ? 0 : cboSucursales.SelectedId},
                         {"idCta", idCuenta},
                         {"idVendedor", _idVendedor}
                     },
                AjaxResponse = (s, a) =>
                {
                    ListaFacturaPorPagar lst = (ListaFacturaPorPagar)JsonManager.ConvertJsonToObject(typeof(ListaFacturaPorPagar), a.Result);
                    gridComprobantes.FuenteDatos = lst;
                    lblTotalesDebe.Text = "";
                    AsignarDatosAbono();

                    txtAbonar.Foco();
                    // The label is shown only when the seller has no pending documents.
                    lblEtiqueta.Visibility = lst.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
                }
            }.Request();
        }
    }
}
