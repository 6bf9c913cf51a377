/*
 * Loads a customer's pending receivable documents and payment history for the payment-capture
 * screen, and shows the credit figures. ObtenerComprobantesPendientes fetches every pending
 * document in one request, shows only the first page locally, then calls ObtenerMovimientosPago.
 * That method makes two chained requests: one for the current page of payments, then one for their
 * total count. Only after both return does the screen refresh its payment fields and focus, and
 * run the caller's callback.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Clientes;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Reportes;
using SuperADMINISTRADOR.UI.Utilerias;
using System.Windows;
#endregion

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class CapturaPagosCXC
    {
        #region Metodos utilizados

        private void ObtenerComprobantesPendientes(EventHandler callback = null, Boolean esTotales = false)
        {
            _movimientoEditar = 0;
            var intId = cboCuenta.SelectedId;
            // When the configuration shows all accounts, 0 is sent as the account filter instead
            // of the combo's selection. A checked consolidated box likewise sends 0 as the branch.
            if (_config != null && _config.MostrarTodasCuentas)
                intId = 0;

            busy_captura_pagos.IsBusy = true;

            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerComprobantesPendientes",
                Params = new Dictionary<String, object>
                {
                    {"idEmp", cboEmpresas.SelectedId},
                    {"idSuc", chkConsolidado.IsChecked == true ? 0 : cboSucursales.SelectedId},
                    {"idCta", intId},
                    {"idCte", _cliente.Id},
                    {"start", 0},
                    {"limit", 1000000},
                    {"esTotales", esTotales},
                },
                AjaxResponse = (s, a) =>
                {
                    // The busy indicator is cleared here, but the payment requests that follow run
                    // without it being set again.
                    busy_captura_pagos.IsBusy = false;
                    _listaFacturas = (ListaFacturaPorPagar)JsonManager.ConvertJsonToObject(typeof(ListaFacturaPorPagar), a.Result);
                    _listaGeneral = _listaFacturas;

                    // Only the first page is copied into a new list. For example, with 20 rows per
                    // page and 150 documents, 20 are shown. The full list stays in _listaGeneral
                    // so the paginator can report all 150.
                    var two = _listaGeneral.Skip(0).Take(paginadorFacturas.NumeroRegistrosPorPagina).Cast<FacturaPorPagar>().ToList();
                    var listaTres = new ListaFacturaPorPagar();
                    foreach (var facturaPorPagar in two)
                    {
                        listaTres.Add(facturaPorPagar);
                    }

                    paginadorFacturas.TotalRegistros = _listaGeneral.Count;
                    paginadorFacturas.AsignarRegistros(listaTres, _listaGeneral.Count);
                    // Everything after this waits for both payment-history requests, so the
                    // payment fields are filled only once the history is loaded.
                    ObtenerMovimientosPago((x, y) =>
                    {
                        AsignarDatosAbono();
                        txtAbonar.Foco();
                        lblEtiqueta.Visibility = _listaFacturas.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

                        // With nothing pending, the no-balance grid and receipt border show for
                        // one second. They are then hidden and focus moves to the customer filter.
                        if (_listaFacturas.Count == 0)
                        {
                            gridSinSaldo.Visibility = bdrRecibo.Visibility = Visibility.Visible;
                            Tools.TimerUnaSolaVez(1000, (ss, aa) =>
                            {
                                gridSinSaldo.Visibility = bdrRecibo.Visibility = Visibility.Collapsed;
                                txtFiltroCliente.Foco();
                            });
                        }

                        // The callback runs whether or not any documents were found.
                        if (callback != null)
                            callback(null, new EventArgs());
                    });
                }
            }.Request();
        }

        /// <summary>
        /// Returns true only when the selected company's name exactly matches one of two fixed
        /// names.
        /// </summary>
        private Boolean EsKN()
        {
            if (!(cboEmpresas.SelectedItem.Nombre == "EMPRESA MODELO ALFA" || cboEmpresas.SelectedItem.Nombre == "PERSONA EJEMPLO BETA"))
                return false;
            return true;
        }

        private Boolean EsMIRERIX()
        {
            if (!(cboEmpresas.SelectedItem.Nombre == "EMPRESA MODELO GAMMA"))
                return false;
            return true;
        }

        public void ObtenerMovimientosPago(EventHandler callback = null, Boolean esTotales = false)
        {
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerMovimientosPagosCliente",
                Params = new Dictionary<String, object>
                {
                    {"idCliente",_cliente.Id},
                    {"start",paginador.Inicio},
                    {"limit",paginador.NumeroRegistrosPorPagina},
                    {"esTotales",esTotales},
                    {"idEmpresa",cboEmpresas.SelectedId}
                },
                AjaxResponse = (s, a) =>
                {
                    // This is the second pass, where the server's reply is parsed as a plain
                    // integer count. A non-numeric reply makes Int32.Parse throw.
                    if (esTotales)
                    {
                        busy_captura_pagos.IsBusy = false;
                        _numeroRegistros = Int32.Parse(a.Result);
                        paginador.AsignarRegistros(_listaPagosRealizados, _numeroRegistros);
                        if (callback != null)
                            callback(null, new EventArgs());

                        return;
                    }

                    _listaPagosRealizados = (ListaMovimientoPago)JsonManager.ConvertJsonToObject(typeof(ListaMovimientoPago), a.Result);

                    // This repeats the request with esTotales set, passing the same callback. The
                    // callback is therefore invoked only from the count pass, after the page list
                    // is stored.
                    ObtenerMovimientosPago(callback, esTotales: true);
                }
            }.Request();
        }

        private void ColocarSaldoPantalla(Decimal saldo)
        {
            // The nullable credit limit is scaled by 1000, and null counts as 0. For example, a
            // limit of 5 with a balance of 1,200 shows 5,000.00 and leaves 3,800.00 available.
            var disponible = (_cliente.LimiteCredito * 1000 ?? 0) - saldo;
            lblSaldos.Text = String.Format("Límite de Crédito: {0}    Saldo: {1}    Disponible: {2}    Crédito suspendido: {3}",
                _cliente.LimiteCredito == null ? "0.00" : (_cliente.LimiteCredito * 1000).Value.ToString("#,##0.00"),
                saldo.ToString("#,##0.00"),
                disponible.ToString("#,##0.00"),
                _cliente.SuspenderCredito ? "Si" : "No"
                );
        }

        #endregion
    }
}
