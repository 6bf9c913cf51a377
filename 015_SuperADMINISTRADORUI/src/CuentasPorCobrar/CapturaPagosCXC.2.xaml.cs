/*
 * Event handlers for a page that captures customer payments against outstanding invoices. The
 * Loaded handler wires every control event once, guarded by _cargo, and then calls ReiniciarNivel
 * for the connection's company and branch. Invoices are found in _listaGeneral by folio or amount,
 * and checkbox clicks, the Space key and the amount box feed AsignarAbonoRenglon and the Abono and
 * Seleccionado fields. Payments are confirmed or previewed through GenerarReciboDePago, and the
 * movements grid opens detail, print, delete or edit actions. The handlers share the flags _cargo,
 * _abriendo and _buscaSeleccionCatalogo and the fields uuidsRelacionados and idExtras.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class CapturaPagosCXC : VelleLio.Silverlight.Controls.PaginaBase
    {
        #region Eventos

        private void CapturaPagosCXC_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, so all subscriptions sit behind _cargo; without it
            // each reload would attach duplicate handlers and run every action several times.
            if (!_cargo)
            {
                chkPreAplicacion.Visibility = Principal.PermisosUsuario.PuedePreAplicarPagos ? Visibility.Visible : Visibility.Collapsed;

                txtNumFactura.ControlSiguiente = btnBuscarFactura;
                btnBuscarFactura.ControlAnterior = txtNumFactura;

                btnBuscarFactura.Boton_Click += new EventHandler(btnBuscarFactura_Boton_Click);
                btnSi.Boton_Click += new EventHandler(btnSi_Boton_Click);
                btnVistaPrevia.Boton_Click += new EventHandler(btnVistaPrevia_Boton_Click);
                btnNo.Boton_Click += (s, a) => { ReiniciarPantalla(); };
                lblSustituir.Hipervinculo_onClick += new EventHandler(lblSustituir_Hipervinculo_onClick);
                cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
                lnkDepositosDesconocidos.Hipervinculo_onClick += (s, a) => { AbrirPantallaDepositosIdentificados(null); };

                txtAbonar.OnControlAtras += (s, a) => { txtFiltroCliente.Foco(1); };
                txtAbonar.OnControlAdelante += (s, a) => { txtFormaPago.Foco(500); };

                Pbase.AyudaPagina = "Ayuda03-06CuentasPorCobrar-Captura-Pagos_a_Comprobantes.htm";
                Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                gridComprobantes.CeldaCheckClic += new EventHandler(gridComprobantes_CeldaCheckClic);
                cboSucursales.CambioSelccion += new SelectionChangedEventHandler(cboSucursales_CambioSelccion);
                ctrlCuentasCP.ControlAnterior = cboMetodo;
                ctrlCuentasCP.ControlSiguiente = chkEsAnticipoDeOtroDia;
                // This is the second subscription to cboEmpresas.ElementoSeleccionado, so choosing
                // a company first resets ctrlCuentasCP and then reloads branches.
                cboEmpresas.ElementoSeleccionado += (s, a) => { RecargarSucursal(false); };
                // Tabbing forward searches only when the catalog selection has not already run a
                // search, which keeps the same customer from being searched twice.
                txtFiltroCliente.OnControlAdelante += (s, a) => { if (!_buscaSeleccionCatalogo) BuscarCliente(); };

                _cargo = true;

                Pbase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler(CapturaPagosCXC_btnConfiguracion_onClick);
                Pbase.ObtenerBarraBotones().btnNuevo_onClick += new EventHandler(CapturaPagosCXC_btnNuevo_onClick);
                if (Principal.PermisosUsuario.VerConfiguracion)
                {
                    Barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Opciones, false);
                    Barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Guardar, true);
                }
                else
                {
                    Barra.Visibility = Visibility.Collapsed;
                }

                Pbase.btnImprimir_onClick += new EventHandler(Pbase_btnImprimir_onClick);
                Pbase.CajaTotalRegistros.Text = "";

                // The first level is loaded for the logged-in company and branch; later branch
                // changes reload through cboSucursales_CambioSelccion.
                ReiniciarNivel(Principal.DatosConexion.idEmpresa, Principal.DatosConexion.idSucursal);
            }
        }

        private void btnBuscarFactura_Boton_Click(object sender, EventArgs e)
        {
            // Commas are stripped first, so "1,250.00" parses to 1250.00 and is matched as an
            // amount. Any entry that parses as a decimal is matched only against Importe or Saldo,
            // never against SerieFolio.
            if (!string.IsNullOrEmpty(txtNumFactura.Text))
            {
                bool EsImporte = false;
                string valor = txtNumFactura.Text.Replace(",", "");
                decimal ImporteSaldo = 0;
                EsImporte = decimal.TryParse(valor, out ImporteSaldo);

                // The first matching invoice in list order wins and the method returns; the alert
                // shows only when the loop finds nothing.
                for (int f = 0; f < _listaGeneral.Count; f++)
                {
                    FacturaPorPagar F = _listaGeneral.ElementAt(f);
                    if (!EsImporte)
                    {
                        // Folio comparison ignores case, so "a-15" matches "A-15".
                        if (F.SerieFolio.ToLower() == valor.ToLower())
                        {
                            SeleccionarIndice(f, F.SerieFolio.ToLower());
                            return;
                        }
                    }
                    else if (F.Importe == ImporteSaldo || F.Saldo == ImporteSaldo)
                    {
                        SeleccionarIndice(f, F.SerieFolio.ToLower());
                        return;
                    }
                }

                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("No se encontró coincidencia.",
                    VelleLio.Silverlight.Controls.enumTipoAlerta.Alerta,
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                    (ss, aa) => { txtNumFactura.Foco(50); });
            }
        }

        private void lblSustituir_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // _abriendo blocks a second popup while one is open and is cleared when that popup
            // reports it closed.
            if (_abriendo)
                return;

            _abriendo = true;
            Ventas.PopupUUIDRelacionado pop = new Ventas.PopupUUIDRelacionado(cboEmpresas.SelectedId, cboSucursales.SelectedId, true, _cliente.Id);
            pop.CerroVentana += new EventHandler
            (
                delegate(object ds, EventArgs aa)
                {
                    _abriendo = false;
                    // A null sender leaves uuidsRelacionados unchanged; otherwise the first
                    // element of the returned array is stored as text.
                    if (ds != null)
                    {
                        uuidsRelacionados = ((object[])ds)[0].ToString();
                    }
                }
            );
            pop.Show();
        }

        private void btnVistaPrevia_Boton_Click(object sender, EventArgs e)
        {
            // The three buttons are disabled before the preview is generated, so they cannot be
            // pressed again during it; btnSi_Boton_Click disables nothing.
            btnSi.IsEnabled = btnNo.IsEnabled = btnVistaPrevia.IsEnabled = false;

            GenerarReciboDePago(true);
        }

        private void btnSi_Boton_Click(object sender, EventArgs e)
        {
            GenerarReciboDePago(false);
        }

        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The accounts control is pointed at the newly chosen company and reset, so it does
            // not keep data from the previous one.
            ctrlCuentasCP.IdEmpresa = cboEmpresas.SelectedId;
            ctrlCuentasCP.Reiniciar();
        }

        private void gridComprobantes_AntesDibujarCelda(object sender, EventArgs e)
        {
            // The grid passes an object array in which element 4 is the row's invoice and element
            // 3 is the cell's TextBlock; rows with PendienteAplicar are drawn in red.
            FacturaPorPagar F = (FacturaPorPagar)((object[])sender)[4];
            TextBlock txt = (TextBlock)((object[])sender)[3];
            txt.Foreground = new SolidColorBrush(F.PendienteAplicar ? Colors.Red : Colors.Black);
        }

        private void lblModificarNotaCredito_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PopupCorreccionNotaCredito pop = new PopupCorreccionNotaCredito(Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal);
            pop.Show();
        }

        private void tcEstadoCuenta_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int ms = 100;
            // Only the second tab (index 1) loads payments, and only after _listaPagosRealizados
            // has been filled. The assignment runs on a one-shot 100 ms timer instead of inside
            // the selection event.
            if (tcEstadoCuenta.SelectedIndex == 1 && _listaPagosRealizados != null)
            {
                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(ms, (s, a) =>
                {
                    paginador.AsignarRegistros(_listaPagosRealizados, _numeroRegistros);
                });
            }
        }

        private void linkCapturaDepositos_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PopupCapturaDepositos pop = new PopupCapturaDepositos(Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal);
            pop.Show();
        }

        private void paginador_BusquedaClic(object sender, EventArgs e)
        {
            ObtenerMovimientosPago(null, false);
        }

        private void linkCuenta_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Cuentas de Tesorería", null, null, "", false, true, null, 0, 1, false, 0, null, null, null, false);
        }

        public string ObtenerFormaPagoSat()
        {
            try
            {
                // Extra is split on spaces and the second token is returned; a missing item or a
                // short string falls into the catch and gives "".
                string[] valores = ((dynamic)cboMetodo.SelectedItem).Extra.Split(' ');
                return valores[1];
            }
            catch
            {
                return "";
            }
        }

        public bool ObtenerAplicaRecibo()
        {
            try
            {
                string[] valores = ((dynamic)cboMetodo.SelectedItem).Extra.Split(' ');
                // True only when the third token is exactly "0"; any failure while reading it
                // returns false.
                return valores[2] == "0";
            }
            catch
            {
                return false;
            }
        }

        private void cboMetodo_ElementoSeleccionado(object sender, EventArgs e)
        {
            // With no selection or an id of 0, idExtras keeps its previous value.
            if (cboMetodo.SelectedItem != null && cboMetodo.SelectedId != 0)
            {
                string[] valores = ((dynamic)cboMetodo.SelectedItem).Extra.Split(' ');
                idExtras = valores[0];
            }
        }

        private void gridMovimientos_GridKeydown(object sender, EventArgs e)
        {
            if (((Key)sender).Equals(Key.Enter))
            {
                MostrarPagoDetalle();
            }
        }

        private void Pbase_btnImprimir_onClick(object sender, EventArgs e)
        {
            PopupImpresionPagoCXC pop = new PopupImpresionPagoCXC();
            pop.Show();
        }

        private void gridMovimientos_RenglonClic(object sender, EventArgs e)
        {
            // The detail popup opens only when the grid reports the value 2 for the click.
            if ((int)sender == 2)
            {
                MostrarPagoDetalle();
            }
        }

        private void MostrarPagoDetalle()
        {
            if (gridMovimientos.ItemSeleccionado != null)
            {
                MovimientoPago pago = (MovimientoPago)gridMovimientos.ItemSeleccionado;
                PopupVerPagoDetalle pop = new PopupVerPagoDetalle(pago.Id);
                pop.Show();
            }
        }

        private void gridMovimientos_ImagenCeldaClic(object sender, EventArgs e)
        {
            // The grid reports 1-based rows, so a sender of {"3","10"} gives fila 2 and calls
            // EliminarMovimiento(2).
            int fila = int.Parse(((object[])sender)[0].ToString()) - 1;
            int col = int.Parse(((object[])sender)[1].ToString());

            if (col == 9)
            {
                ImprimirFolio(fila);
            }
            else if (col == 10)
            {
                EliminarMovimiento(fila);
            }
            else if (col == 11)
            {
                EditarPago(fila);
            }
        }

        private void gridComprobantes_ImagenCeldaClic(object sender, EventArgs e)
        {
            // Unlike the movements grid, this row number is passed through without subtracting
            // one.
            int fila = int.Parse(((object[])sender)[0].ToString());

            ImprimirComprobante(fila);
        }

        private void gridComprobantes_GridKeydown(object sender, EventArgs e)
        {
            if (((Key)sender).Equals(Key.Space))
            {
                // Checkbox names use the 1-based grid index while the data list is 0-based, hence
                // the "- 1" on the next lines. The checkbox, the row's Seleccionado flag and the
                // abono are updated together.
                VelleLio.Silverlight.Controls.CajaCheck chk = (VelleLio.Silverlight.Controls.CajaCheck)gridComprobantes.FindName("chk_" + gridComprobantes.IndiceSeleccionado.ToString() + "_0");
                if (chk != null)
                {
                    chk.IsChecked = !chk.IsChecked;
                    ((ListaFacturaPorPagar)gridComprobantes.FuenteDatos)[gridComprobantes.IndiceSeleccionado - 1].Seleccionado = chk.IsChecked;
                    AsignarAbonoRenglon(gridComprobantes.IndiceSeleccionado - 1, 0, "", chk);
                }
            }
        }

        private void txtAbonar_LostFocus(object sender, RoutedEventArgs e)
        {
            // An empty box counts as 0, and commas are removed before parsing.
            decimal dispo = string.IsNullOrEmpty(txtAbonar.Text) ? 0 : decimal.Parse(txtAbonar.Text.Replace(",", ""));

            ListaFacturaPorPagar L = (ListaFacturaPorPagar)gridComprobantes.ObtenerListaDatos();
            // A zero amount clears every row's abono and selection, redraws the grid and
            // recalculates the totals.
            if (dispo == 0)
            {
                foreach (FacturaPorPagar F in L)
                {
                    F.Abono = 0;
                    F.Seleccionado = false;
                }
                gridComprobantes.IniciarGrid();
                AsignarDatosAbono();
            }
            else
            {
                // The available amount is shown only while nothing has been applied; for example,
                // 1500 shows "1,500.00" and the abonado total "0.00". Once rows carry abonos the
                // totals are left as they are.
                if (L.Sum(P => P.Abono) == 0)
                {
                    txtDisponible.Text = dispo.ToString("#,##0.00");
                    txtAbonado.Text = "0.00";
                }
            }
        }

        private void CapturaPagosCXC_btnNuevo_onClick(object sender, EventArgs e)
        {
        }

        void cboSucursales_CambioSelccion(object sender, SelectionChangedEventArgs e)
        {
            // The reload runs after a 500 ms one-shot timer and reads both combos when it fires.
            // The customer filter ids below are set right away, before that reload starts.
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(500, (ss, aa) =>
            {
                ReiniciarNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId);
            });
            txtFiltroCliente.IdEmpresa = cboEmpresas.SelectedId;
            txtFiltroCliente.IdSucursal = cboSucursales.SelectedId;
        }
        #endregion

        private void CapturaPagosCXC_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            PopupConfiguracionCapturaPagos pop = new PopupConfiguracionCapturaPagos(cboEmpresas.SelectedId, cboSucursales.SelectedId);
            pop.Show();
        }

        private void gridComprobantes_CeldaCheckClic(object sender, EventArgs e)
        {
            //evento que se dispara cuando se hace clic en cualquier check de la lista de Comprobantes por pagar.
            int fila = (int)((object[])sender)[0];
            // Here the event row is 0-based, so the checkbox name uses fila + 1 to match the
            // grid's 1-based naming.
            VelleLio.Silverlight.Controls.CajaCheck chk = (VelleLio.Silverlight.Controls.CajaCheck)gridComprobantes.FindName("chk_" + (fila + 1) + "_0");
            ((ListaFacturaPorPagar)gridComprobantes.FuenteDatos)[fila].Seleccionado = chk.IsChecked;
            AsignarAbonoRenglon(fila, 0, "", chk);
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // When the request form completes, the company combo returns to the connection's
            // company and branches are reloaded with the flag set to true.
            cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;
            ctrlCuentasCP.IdEmpresa = cboEmpresas.SelectedId;
            RecargarSucursal(true);
        }

        private ListaFacturaPorPagar OrdenarLista(ListaFacturaPorPagar lista)
        {
            // A new list is built and the input list is left unchanged. OrderBy is a stable sort,
            // so invoices from the same branch keep their original relative order.
            ListaFacturaPorPagar L = new ListaFacturaPorPagar();
            IList<FacturaPorPagar> nuevaLista = lista.OrderBy(P => P.Sucursal.Nombre).Cast<FacturaPorPagar>().ToList();
            foreach (FacturaPorPagar F in nuevaLista)
            {
                L.Add(F);
            }
            return L;
        }

        private void txtFiltroCliente_CajaTexto_SeleccionListaCatalogo(object sender, EventArgs e)
        {
            // The flag is set before searching so the forward-tab handler does not start a second
            // search.
            _buscaSeleccionCatalogo = true;
            BuscarCliente();
        }
    }
}
