/*
 * Event handlers and helpers for the main page, run from its controls and from server replies.
 * They cover the screen search list's keyboard moves, saving splitter sizes per user, the blinking
 * opportunities border, the payment method check, and cached company, branch and account lists.
 * They also open the popups for the vehicle alert grids. Page state lives in fields such as
 * _imprimiendo, _mostrarMarco, numeroVueltas and _cuentasEmpresas, which several handlers read and
 * write. Most server calls finish in callbacks, so what follows a request runs in its reply
 * handler, not after the call returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.EditorHTML;
using SuperADMINISTRADOR.UI.Cobranza;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home.HomeClass;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Ventas.ControlReservaciones;
using Divelements.SilverlightTools.Controls;
using SuperADMINISTRADOR.UI.Ventas.ControlCFDI;
using System.Net.NetworkInformation;
using SuperADMINISTRADOR.UI.Ventas.ControlVehiculos;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class Principal : Page
    {
        #region Eventos

        private void chkFiltroTodosEstados_Click(object sender, EventArgs e)
        {
            // Both date boxes follow the checkbox, so the start and end dates can only be edited
            // while it is checked.
            txtFechaFin.IsEnabled = txtFechaInicio.IsEnabled = ((CajaCheck)sender).IsChecked;
        }
        private void Principal_CerroPantalla(object sender, EventArgs e)
        {
            // Runs only once the last tab is closed, so the home view returns when no screen is
            // open.
            if (tabPanelPrincipal.Items.Count == 0)
            {
                if (_permisosUsuario.EsSistemaDeRespaldo)
                {
                    // On a backup system the backup panel takes the place of the phrase border
                    // instead of sitting beside it.
                    bdrRespaldo.Visibility = GridRespaldo.Visibility = Visibility.Visible;
                    BorderFrase.Visibility = Visibility.Collapsed;
                }
                else
                {
                    BorderFrase.Visibility = Visibility.Visible;
                }
                if (ctrlCancelaciones != null)
                {
                    // The cancellations control is maximized again so it fills the empty home
                    // area.
                    ctrlCancelaciones.Maximiza();
                }

            }
        }
        private void txtBuscador_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // Set on every key, before the checks below, so the search box never handles
            // navigation itself and this handler moves the list instead.
            txtBuscador.CancelarNavegacion = true;

            if (e.Key.Equals(Key.Escape) || e.Key.Equals(Key.Up) || e.Key.Equals(Key.PageUp))
            {
                // Up moves the selection up one row but never above the first row, since it only
                // acts when the index is above zero.
                if (lstPantallas.IsOpen && e.Key.Equals(Key.Up))
                {
                    if (lstItems.SelectedIndex > 0)
                    {
                        lstItems.SelectedIndex--;
                    }
                }
                else if (lstPantallas.IsOpen && e.Key.Equals(Key.PageUp))
                {
                    // PageUp jumps five rows and stops at the first row; e.g. index 3 becomes 0
                    // and index 8 becomes 3. Nothing happens when no row is selected (index -1).
                    if (lstItems.SelectedIndex >= 0)
                    {
                        if ((lstItems.SelectedIndex - 5) >= 0)
                        {
                            lstItems.SelectedIndex = lstItems.SelectedIndex - 5;
                        }
                        else
                        {
                            lstItems.SelectedIndex = 0;
                        }
                    }
                }
            }
            else if (e.Key.Equals(Key.Enter) || e.Key.Equals(Key.Down) || e.Key.Equals(Key.Tab) || e.Key.Equals(Key.PageDown))
            {
                // The upper bound comes from the ItemsSource, read as a
                // List<ConsultaGenericaBasica>, so Down stops on the last row.
                if (lstPantallas.IsOpen && e.Key.Equals(Key.Down) && lstItems.SelectedIndex < ((List<ConsultaGenericaBasica>)lstItems.ItemsSource).Count - 1)
                    lstItems.SelectedIndex++;
                if (lstPantallas.IsOpen && e.Key.Equals(Key.PageDown))
                {
                    if (lstItems.SelectedIndex >= 0)
                    {
                        // PageDown jumps five rows and stops at the last row; with 10 items, index
                        // 7 becomes 9 and index 2 becomes 7.
                        if (lstItems.SelectedIndex + 5 <= lstItems.Items.Count - 1)
                        {
                            lstItems.SelectedIndex = lstItems.SelectedIndex + 5;
                        }
                        else
                        {
                            lstItems.SelectedIndex = lstItems.Items.Count - 1;
                        }
                    }
                }
                else if (lstPantallas.IsOpen && e.Key.Equals(Key.Enter))
                {
                    // Enter opens the screen for the selected row's ClaveNombre. Tab and Escape
                    // reach this handler but do nothing here beyond the flag set above.
                    AplicaSeleccionPantalla(((ConsultaGenericaBasica)lstItems.SelectedItem).ClaveNombre);
                }
            }
        }
        private void sptPrincipal_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The old value is deleted before the new one is written. The file name includes the
            // user id, so each user keeps their own splitter width.
            IsolatedStorage.BorrarArchivo(string.Format("splitter_principal_{0}", DatosConexion.idUsuario));
            // Stores the width of the second column as text so the layout can be restored later.
            IsolatedStorage.GrabarArchivo(LayoutRoot.ColumnDefinitions[1].ActualWidth.ToString(), string.Format("splitter_principal_{0}", DatosConexion.idUsuario));
            // Moving focus away leaves the splitter once the drag ends.
            lstDatosUsuario.Focus();
        }
        private void sptHorizontal_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            IsolatedStorage.BorrarArchivo(string.Format("splitter_horizontal_{0}", DatosConexion.idUsuario));
            // Same scheme as the vertical splitter, but it stores the height of the fourth row
            // under its own per-user file name.
            IsolatedStorage.GrabarArchivo(LayoutRoot.RowDefinitions[3].ActualHeight.ToString(), string.Format("splitter_horizontal_{0}", DatosConexion.idUsuario));
            lstDatosUsuario.Focus();
        }
        private void ActivarEfectoOportunidades()
        {
            // Each tick toggles the border between red with a visible shadow and transparent with
            // no shadow, with MiliSegundos set to 1000.
            Blink blink = new Blink();
            blink.MiliSegundos = 1000;
            blink.BlinkCallBack = (s, a) =>
            {
                // _mostrarMarco decides whether this tick shows or hides the frame, so successive
                // ticks alternate.
                if (_mostrarMarco)
                {
                    bdrOportunidades.BorderBrush = new SolidColorBrush(Colors.Red);
                    ((DropShadowEffect)bdrOportunidades.Effect).Opacity = 0.75;
                    _mostrarMarco = false;
                }
                else
                {
                    ((DropShadowEffect)bdrOportunidades.Effect).Opacity = 0;
                    bdrOportunidades.BorderBrush = new SolidColorBrush(Colors.Transparent);
                    _mostrarMarco = true;
                }
                this.numeroVueltas++;
                // After 10 ticks the border is hidden, the timer stops and both fields are reset,
                // so the next call starts again from the shown state and counts from zero.
                if (this.numeroVueltas >= 10)
                {
                    ((DropShadowEffect)bdrOportunidades.Effect).Opacity = 0;
                    bdrOportunidades.BorderBrush = new SolidColorBrush(Colors.Transparent);
                    blink.Detener();
                    _mostrarMarco = true;
                    this.numeroVueltas = 0;
                }
            };
            blink.Iniciar();
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Escape))
            {
                // Escape closes the help panel. The base call still runs, so other key handling is
                // not blocked.
                bdrAyuda.Visibility = Visibility.Collapsed;
            }
            base.OnKeyDown(e);
        }
        private void btnImprimirProximosServicios_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The _imprimiendo flag blocks a second popup while one is open. It is cleared only
            // when that popup closes.
            if (_imprimiendo)
                return;

            _imprimiendo = true;
            SuperADMINISTRADOR.UI.Produccion.PopupOrdenesServicio popupOrdenesServicio = new SuperADMINISTRADOR.UI.Produccion.PopupOrdenesServicio();
            popupOrdenesServicio.Closed += (s, a) =>
            {
                _imprimiendo = false;
            };
            popupOrdenesServicio.Show();
        }
        private void VerificarMetodosPagoSAT()
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Ventas/VerificarMetodosPagoSAT";
            request.AjaxResponse = (s, a) =>
            {
                // The reply is read as a ServerResult. A false success means the payment methods
                // are not all linked to the SAT catalogue, and the user is asked what to do.
                var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                if (!result.success)
                {
                    string No = " Asignar manualmente en este momento ",
                        Yes = " Asignar en automático ",
                        message = "Según la regla 2.7.1.32 de la Resolución Miscelánea Fiscal vigente, para efectos de los CFDI a partir del 15 de Julio de 2016 el dato MÉTODO DE PAGO cambia\n\nPor favor relacione TODOS los Métodos de Pago del sistema con un tipo según el catálogo del SAT.\r\nEn los timbrados anteriores a dicho 15 de julio el sistema trabajará de la manera anterior el Método de Pago usando texto en XML y PDF.\r\nEn los timbrados a partir de dicho 15 de julio el sistema trabajará de la nueva manera el Método de Pago usando NÚMERO en XML y texto en PDF.";

                    // The alert shows custom captions for its three buttons. Boton1 opens the
                    // MetodoPago catalogue and runs this check again when it closes, so the prompt
                    // repeats until the check passes.
                    CajaAlerta.Mostrar(message, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.SiNoCancelar, new EventHandler((ss, aa) =>
                    {
                        if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Boton1))
                            ServiciosCatalogoGenerico.MostrarCatalogo(typeof(MetodoPago), null, new EventHandler((sss, aaa) => VerificarMetodosPagoSAT()));
                        else
                            ActualizarMetodosPagoSAT(new EventHandler((sss, aaa) =>
                            {
                                CajaAlerta.Mostrar("A continuación se mostrarán los Métodos de Pago ya relacionados al SAT, favor de verificar.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar,
                                    new EventHandler((_ss, _aa) => ServiciosCatalogoGenerico.MostrarCatalogo(typeof(MetodoPago))));
                            }));

                    }), "", "_Aceptar", No, Yes, "_Cancelar");
                }
            };
            request.Request();
        }
        public void ObtenerEmpresasSucursalesCombo(EventHandler callback)
        {
            // The cheque combos are stored first, and only then are companies and branches
            // requested, with the caller's callback passed on to that second request.
            ServiciosCheque.ObtenerCombos(null, new EventHandler((rs, ra) =>
            {
                _combosCheques = (CombosCheques)rs;
                ServiciosEmpresa.ObtenerEmpresasSucursalesCombo(this, callback);
            }));
            // A one-time timer at 60000 ms retries the load if the flag is still unset and no
            // accounts have arrived. The retry calls this method again, so it schedules its own
            // timer too.
            Tools.TimerUnaSolaVez(60000, new EventHandler((rs, ra) =>
            {
                if (!EmpresasSucursalesComboCargadas)
                {
                    if (_cuentasEmpresas.Count == 0)
                    {
                        ObtenerEmpresasSucursalesCombo(new EventHandler((rrs, rra) =>
                        {
                            // In the code shown here, only the retry's callback sets this flag.
                            EmpresasSucursalesComboCargadas = true;
                        }));
                    }
                }
            }));
        }
        public ListaConsultaGenerica ObtenerEmpresasCombo()
        {
            // Returns the cached list as it stands, so it is empty or stale until the combos load
            // finishes.
            return ListaEmpresasCombo;
        }
        /// <summary>
        /// Filters the cached branches for one company. Extra holds pipe-separated fields: the
        /// company id, a value that must be 0 when contabilidad is requested, and a value that must
        /// be 1 when chequera is requested.
        /// </summary>
        public ListaConsultaGenerica ObtenerSucursalesCombo(int idEmpresa, ListaSucursalDTO sucursalesPermiso = null, bool contabilidad = false, bool chequera = false)
        {
            ListaConsultaGenerica listaSucursalesComboFiltrada = new ListaConsultaGenerica();
            bool agregar;
            foreach (ConsultaGenerica consultaGenerica in _listaSucursalesCombo)
            {
                // A branch with Extra "3|0|1" matches idEmpresa 3, passes the contabilidad test
                // (field 1 is 0) and passes the chequera test (field 2 is 1).
                if (Convert.ToInt32(consultaGenerica.Extra.Split(new[] { '|' })[0]) == idEmpresa)
                {
                    agregar = true;
                    if (sucursalesPermiso != null)
                    {
                        // When a permission list is given, a branch is kept only if one of the
                        // listed SucursalDTO ids matches it. An empty list rejects every branch.
                        agregar = false;
                        foreach (SucursalDTO sucursalDTO in sucursalesPermiso)
                        {
                            if (sucursalDTO.Id == consultaGenerica.Id)
                            {
                                agregar = true;
                            }
                        }
                    }

                    if (contabilidad)
                    {
                        // This assigns agregar instead of combining with it, so with contabilidad
                        // set the permission result above is replaced by the field test.
                        agregar = Convert.ToInt32(consultaGenerica.Extra.Split(new[] { '|' })[1]) == 0 ? true : false;
                    }

                    if (chequera)
                    {
                        // Assigns as well, so when both flags are set only the chequera test
                        // decides.
                        agregar = Convert.ToInt32(consultaGenerica.Extra.Split(new[] { '|' })[2]) == 1 ? true : false;
                    }

                    if (agregar)
                    {
                        listaSucursalesComboFiltrada.Add(consultaGenerica);
                    }
                }
            }
            return listaSucursalesComboFiltrada;
        }
        public ListaCuentaContableCombo ObtenerCuentasContablesPorEmpresa(int idEmpresa)
        {
            ListaCuentaContableCombo listaCuentasContables = new ListaCuentaContableCombo();

            // A company missing from the dictionary, or an empty dictionary, gives a new empty
            // list instead of null.
            if (_cuentasEmpresas.Count > 0 && _cuentasEmpresas.ContainsKey(idEmpresa))
            {
                listaCuentasContables = _cuentasEmpresas[idEmpresa];
            }

            return listaCuentasContables;
        }
        public ListaConsultaGenerica ObtenerTiposPolizaCombo()
        {
            return ListaTiposPolizaCombo;
        }
        private void ActualizarMetodosPagoSAT(EventHandler cb)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Fiscal/ActualizarMetodosPagoSAT";
            request.AjaxResponse = (s, a) =>
            {
                var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                if (result.success)
                {
                    // On success the continuation runs at once. On failure it runs after the alert
                    // is dismissed, so the caller's next step happens either way.
                    cb.Invoke(null, new EventArgs());
                }
                else
                {
                    string message = "No se pudo actualizar en automático, favor de hacerlo manualmente.";
                    CajaAlerta.Mostrar(message, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, aa) =>
                    {
                        cb.Invoke(null, new EventArgs());
                    }));

                }
            };
            request.Request();
        }
        private void grdAlertaTarjetaCirculacion_ImagenCeldaClic(object sender, EventArgs e)
        {
            // The grid sends an object array holding the clicked row and column. The row is
            // 1-based, hence fila - 1 when indexing the list.
            int fila = int.Parse(((object[])sender)[0].ToString()),
                columna = int.Parse(((object[])sender)[1].ToString());
            var lista = (ListaAlertasMantenimientoVehiculos)grdAlertaTarjetaCirculacion.ObtenerListaDatos();
            if (columna == 0)
            {
                // Column 0 opens the date change popup with the code this grid passes. When it
                // closes, the vehicle alert search runs again to refresh the grids.
                PopupCambioFecha popupFecha = new PopupCambioFecha(lista[fila - 1].Id, lista[fila - 1].Fecha.ToString("dd/MM/yyyy"), 4);
                popupFecha.CerroVentana += new EventHandler((ss, aa) => ActivarBusquedaServiciosVehiculos());
                popupFecha.Show();
            }
        }
        private void grdAlertaPlacaVehiculos_ImagenCeldaClic(object sender, EventArgs e)
        {
            int fila = int.Parse(((object[])sender)[0].ToString()),
                columna = int.Parse(((object[])sender)[1].ToString());
            var lista = (ListaAlertasMantenimientoVehiculos)grdAlertaPlacaVehiculos.ObtenerListaDatos();
            if (columna == 0)
            {
                // Same flow as the other alert grids, with its own fixed code for
                // PopupCambioFecha.
                PopupCambioFecha popupFecha = new PopupCambioFecha(lista[fila - 1].Id, lista[fila - 1].Fecha.ToString("dd/MM/yyyy"), 3);
                popupFecha.CerroVentana += new EventHandler((ss, aa) => ActivarBusquedaServiciosVehiculos());
                popupFecha.Show();
            }
        }
        private void grdSegurosVehiculos_ImagenCeldaClic(object sender, EventArgs e)
        {
            int fila = int.Parse(((object[])sender)[0].ToString()),
              columna = int.Parse(((object[])sender)[1].ToString());
            var lista = (ListaAlertasMantenimientoVehiculos)grdSegurosVehiculos.ObtenerListaDatos();
            if (columna == 0)
            {
                // Same flow again, with the insurance grid's own code passed to the popup.
                PopupCambioFecha popupFecha = new PopupCambioFecha(lista[fila - 1].Id, lista[fila - 1].Fecha.ToString("dd/MM/yyyy"), 2);
                popupFecha.CerroVentana += new EventHandler((ss, aa) => ActivarBusquedaServiciosVehiculos());
                popupFecha.Show();
            }

        }
        private void grdServiciosVehiculos_ImagenCeldaClic(object sender, EventArgs e)
        {
            int fila = int.Parse(((object[])sender)[0].ToString()),
                columna = int.Parse(((object[])sender)[1].ToString());
            var lista = (ListaAlertasMantenimientoVehiculos)grdServiciosVehiculos.ObtenerListaDatos();
            // The row is read before the column is checked, so a click in any column indexes the
            // list.
            var _alerta = lista[fila - 1];
            if (columna == 0)
            {
                // Column 0 edits date, odometer and hour together, using the vehicle id and the
                // alert's current values.
                PopupCambioFechaOdometro popupFecha = new PopupCambioFechaOdometro(_alerta.Id, _alerta.Fecha.ToString("dd/MM/yyyy"), _alerta.OdometroServicio, _alerta.IdVehiculo, _alerta.Hora);
                popupFecha.CerroVentana += new EventHandler((ss, aa) => ActivarBusquedaServiciosVehiculos());
                popupFecha.Show();
            }
            if (columna == 1)
            {
                // Column 1 records a completed service, starting from the alert's date, odometer,
                // cost, description and hour.
                PopupServicioRealizado frmHistorialVehiculos = new PopupServicioRealizado(_alerta.Fecha, _alerta.Odometro, _alerta.Costo, _alerta.Descripcion, _alerta.Hora);
                frmHistorialVehiculos.CerroVentana += (s, a) =>
                {
                    // The popup returns an array: accepted flag, date, odometer, cost,
                    // observations and hour meter, at indexes 0 through 5.
                    object[] resultado = (object[])s;
                    bool boton_aceptado = Convert.ToBoolean(resultado.GetValue(0));
                    if (boton_aceptado)
                    {
                        var nuevoHistoricoServicio = new ServicioVehiculoRealizado()
                        {
                            Fecha = Convert.ToDateTime(resultado.GetValue(1)),
                            Odometro = Convert.ToInt32(resultado.GetValue(2)),
                            Costo = Convert.ToDecimal(resultado.GetValue(3)),
                            Observaciones = resultado.GetValue(4).ToString(),
                            TipoServicioVehiculo = new ServicioVehiculo() { Id = _alerta.ServicioId },
                            Vehiculo = new Vehiculo() { Id = _alerta.IdVehiculo },
                            Horometro = Convert.ToInt32(resultado.GetValue(5))
                        };
                        // The record is tied to the alert's service type and vehicle by id only.
                        // The alert search is refreshed when the server call completes.
                        ServiciosVehiculo.ActualizarAlertaMantenimientoServiciosVehiculos(_alerta, nuevoHistoricoServicio, new EventHandler((ss, aa) => ActivarBusquedaServiciosVehiculos()));
                    }
                };
                frmHistorialVehiculos.Show();
            }
        }
        private void grdAlertaMantVehiculos_ImagenCeldaClic(object sender, EventArgs e)
        {
            int fila = int.Parse(((object[])sender)[0].ToString()),
                columna = int.Parse(((object[])sender)[1].ToString());
            var lista = (ListaAlertasMantenimientoVehiculos)grdAlertaMantVehiculos.ObtenerListaDatos();
            if (columna == 0)
            {
                // Same date change flow as the other alert grids, with this grid's own code.
                PopupCambioFecha popupFecha = new PopupCambioFecha(lista[fila - 1].Id, lista[fila - 1].Fecha.ToString("dd/MM/yyyy"), 1);
                popupFecha.CerroVentana += new EventHandler((ss, aa) => ActivarBusquedaServiciosVehiculos());
                popupFecha.Show();
            }
        }
        #endregion
    }
}
