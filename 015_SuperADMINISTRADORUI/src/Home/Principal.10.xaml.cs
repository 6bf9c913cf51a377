/*
 * Runs the main window's background polling loops, sockets and control events. Each polling method
 * sends an AjaxRequest and, inside its response handler, schedules its own next call with a
 * one-shot timer, so a loop goes on only while responses arrive and its flag allows it. The
 * session check repeats every 10 seconds until the server reports the session ended, then shows an
 * alert whose button calls SalirSistema. IniciarSockets connects three sockets and turns their
 * messages into alerts or instant-message popups kept in _conversaciones, which
 * ObtenerConversacion searches. AddHandlers wires control events, and ObtenerValorSplitter
 * restores per-user layout sizes from isolated storage.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Browser;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Linq;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Utilerias;
using System.Net.NetworkInformation;
using SuperADMINISTRADOR.UI.Sockets;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class Principal
    {
        #region Eventos Firebird
        /// <summary>
        /// Polls for unprocessed purchase and sales movements. It acts only when the short time
        /// string equals "02:00"; at any other time it returns without sending a request or
        /// scheduling another call.
        /// </summary>
        private void ActivarProcesamientodeComprasyVentasNoProcesadas(bool activarTimer = true, bool filtroUsuarioSesion = false)
        {
            if (DateTime.Now.ToShortTimeString() == "02:00")
                try
                {
                    AjaxRequest SolicitudAJAXBuscar;
                    SolicitudAJAXBuscar = new AjaxRequest();
                    SolicitudAJAXBuscar.Uri = "Inventarios/ObtenerComprasyVentasNoProcesadas";
                    SolicitudAJAXBuscar.AjaxResponse += (ss, aa) =>
                    {
                        // Only a result containing "success:" is shown to the user; any other
                        // response is silently ignored.
                        if (aa.Result.IndexOf("success:") >= 0)
                        {
                            CajaAlerta.Mostrar(aa.Result);
                        }
                        // The next check runs 5000 ms after each response, passing the user's
                        // sales-interface permission as the second argument.
                        if (activarTimer)
                            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(5000, (_ss, _aa) => ActivarProcesamientodeComprasyVentasNoProcesadas(true, _permisosUsuario.TienePermisoAInterfazVentas));
                    };
                    SolicitudAJAXBuscar.Request();
                }
                catch
                {
                    // This catch covers exceptions thrown while the request is built and sent.
                    App.LogError("Error al Procesar los movimientos de Inventarios de Compras y Ventas no Procesadas.", "Principal.cs");
                }
        }
        #endregion

        private void imgActualizar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ActivarBusquedaServiciosVehiculos();
        }

        #region Métodos
        /// <summary>
        /// Refreshes the grid of open orders and quotes every 5 seconds, but queries the server
        /// only while bdrFacturasSinVigencia is visible.
        /// </summary>
        private void ActivarBusquedaPedidosCotizacionesVigentes(bool activarTimer = true)
        {
            if (bdrFacturasSinVigencia.Visibility == System.Windows.Visibility.Visible)
            {
                // The grid's entity types are set before any data is assigned so the grid can
                // handle the list that arrives later.
                grdPedidos.TipoEntidadCaptura = typeof(FacturaPedidoVigente);
                grdPedidos.TipoEntidadCapturaLista = typeof(ListaFacturaPedidoVigente);
                try
                {
                    AjaxRequest SolicitudAJAXBuscar;
                    SolicitudAJAXBuscar = new AjaxRequest();
                    SolicitudAJAXBuscar.Uri = "Configuracion/ObtenerPedidosCotizacionesVigentes";
                    SolicitudAJAXBuscar.Params = new Dictionary<string, object>()
                    {
                        {"idEmpresa", _datosConexion.idEmpresa},                                
                        {"idSucursal", _datosConexion.idSucursal}  
                    };
                    SolicitudAJAXBuscar.AjaxResponse += (ss, aa) =>
                    {
                        // An empty response leaves the grid as it was but still reschedules below.
                        if (!string.IsNullOrEmpty(aa.Result))
                        {
                            ListaFacturaPedidoVigente lista;
                            lista = (ListaFacturaPedidoVigente)JsonManager.ConvertJsonToObject(typeof(ListaFacturaPedidoVigente), aa.Result);
                            // Permission filtering: with neither flag set the whole list is used;
                            // VerSoloPedidosListos is checked first, so it wins when both flags
                            // are set.
                            if (!_permisosUsuario.VerSoloPedidorPorAutorizar && !_permisosUsuario.VerSoloPedidosListos)
                                grdPedidos.FuenteDatos = lista; //Si no se pidieron ambas opciones entonces no se saca la selección de la lista
                            else if (_permisosUsuario.VerSoloPedidosListos)
                            {
                                // Keeps orders that do not ask for authorization, e.g. 5 orders of
                                // which 2 ask for it leaves 3.
                                var lstListos = lista.Where(P => P.SolicitaAutorizacion == false).ToList().Cast<FacturaPedidoVigente>();
                                // Where returns a plain sequence, so it is serialized to JSON and
                                // read back to rebuild a ListaFacturaPedidoVigente for the grid.
                                lista = (ListaFacturaPedidoVigente)JsonManager.ConvertJsonToObject(typeof(ListaFacturaPedidoVigente), JsonManager.ConvertObjectToJSON(lstListos));
                            }
                            else if (_permisosUsuario.VerSoloPedidorPorAutorizar)
                            {
                                var lstPorAutorizar = lista.Where(P => P.SolicitaAutorizacion == true).ToList().Cast<FacturaPedidoVigente>();
                                // Same JSON round trip, here keeping only the orders that ask for
                                // authorization.
                                lista = (ListaFacturaPedidoVigente)JsonManager.ConvertJsonToObject(typeof(ListaFacturaPedidoVigente), JsonManager.ConvertObjectToJSON(lstPorAutorizar));
                            }
                            grdPedidos.FuenteDatos = lista;
                            // lblBuscando is shown only when the filtered list is empty.
                            lblBuscando.Visibility = lista.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
                        }
                        if (activarTimer)
                            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(5000, (_ss, _aa) => ActivarBusquedaPedidosCotizacionesVigentes());
                    };
                    SolicitudAJAXBuscar.Request();
                }
                catch
                {
                    App.LogError("Error al buscar Pedidos Vigentes", "Principal.cs");
                }
            }
            else
            {
                // While the panel is hidden the loop keeps ticking every 5 seconds, so queries
                // resume once it becomes visible.
                if (activarTimer)
                    VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(5000, (_ss, _aa) => ActivarBusquedaPedidosCotizacionesVigentes());
            }
        }

        /// <summary>
        /// Checks the user's session with the server every 10 seconds and updates the status icon
        /// and text.
        /// </summary>
        public void ComprobarDisponibilidadServidor()
        {
            // Once the app is exiting no further checks are sent, which ends the loop.
            if (_saliendo)
                return;
            try
            {
                bool bConexion = true;
                // With no network interface available the method goes straight to SinConexion and
                // schedules no further check.
                bConexion = NetworkInterface.GetIsNetworkAvailable();
                if (bConexion == true)
                {
                    // Hourglass icon and "Espere..." show while the request is pending; the
                    // handler restores the label.
                    imagEstadoSesion.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/content/css/iconos/time.png", UriKind.Relative));
                    txtEstadoSesion.Text = "Espere...";
                    AjaxRequest SolicitudAJAX = new AjaxRequest();
                    SolicitudAJAX.Uri = "Configuracion/VerificarSesionMovil";
                    SolicitudAJAX.Params = new Dictionary<string, object>()
                    {
                        {"idUsuario", _datosConexion.idUsuario},
                        {"appComputerId", _appComputerID}
                    };
                    SolicitudAJAX.AjaxResponse += (s, a) =>
                    {
                        txtEstadoSesion.Text = "Conexión:";
                        bool answer = true;
                        // The server reply is read as a ServerResult and its mensajeServidor
                        // decides the branch.
                        ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        string mensajeServidor = res.mensajeServidor;
                        // Both session-ending cases set answer to false, so no further check is
                        // scheduled and the alert's button calls SalirSistema.
                        if (mensajeServidor == "FIN_SESION_SISTEMA")
                        {
                            answer = false;
                            CajaAlerta.Mostrar("El estado de la sesión ha sido finalizado por el IIS.", enumTipoAlerta.Asterisco, enumTipoSecuenciaBotones.oboton, (ss, aa) => SalirSistema());
                        }
                        else if (mensajeServidor == "FIN_TIEMPO_SESION")
                        {
                            answer = false;
                            CajaAlerta.Mostrar("La sesión ha expirado.", enumTipoAlerta.Asterisco, enumTipoSecuenciaBotones.oboton, (ss, aa) => SalirSistema());
                        }
                        else if (mensajeServidor.IndexOf("SA no activo") != -1)
                        {
                            imagEstadoSesion.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/content/css/iconos/exclamation.png", UriKind.Relative));

                            answer = false;
                            // A message like "SA no activo|hora|id|ip" means the user signed in on
                            // another workstation; the parts fill the alert text.
                            string[] strings = mensajeServidor.Split('|');
                            // With no '|' in the message only the generic ended-session text is
                            // shown.
                            if (strings.Length == 1)
                                CajaAlerta.Mostrar("La sesión ha sido finalizada por el Administrador del sistema o expiró su tiempo de sesión.", enumTipoAlerta.Asterisco, enumTipoSecuenciaBotones.oboton, (ss, aa) => SalirSistema());
                            else
                            {
                                // Each part is guarded by length, so a message with only two parts
                                // shows empty id and IP.
                                string dateTime = strings.Length > 1 ? strings[1] : "";
                                string appComputerID = strings.Length > 2 ? strings[2] : ""; ;
                                string ip = strings.Length > 3 ? strings[3] : ""; ;
                                string mensaje = string.Format("El usuario se ha conectado desde otra estación de trabajo: \n- Hora: {0}\n - AppComputerId: {1}\n - IP: {2}", dateTime, appComputerID, ip);

                                CajaAlerta.Mostrar(mensaje,
                                    enumTipoAlerta.Asterisco, enumTipoSecuenciaBotones.oboton, (ss, aa) => SalirSistema());

                            }
                        }

                        else if (mensajeServidor != "SA activo")
                        {
                            imagEstadoSesion.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/content/css/iconos/accept.png", UriKind.Relative));

                            if (!string.IsNullOrEmpty(mensajeServidor))
                            {
                                MostrarMensajeUsuario(a.Result);
                            }
                        }
                        else
                        {
                            imagEstadoSesion.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/content/css/iconos/accept.png", UriKind.Relative));
                        }
                        // Only a still-valid session schedules the next check.
                        if (answer)
                            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(10000, (ss, aa) => ComprobarDisponibilidadServidor());
                    };
                    SolicitudAJAX.Request();
                }
                else
                {
                    SinConexion();
                }
            }
            catch
            {
                // Any exception while sending is handled the same as having no network.
                SinConexion();
            }
        }

        /// <summary>
        /// Shows a message in a PopupMensaje and falls back to a plain alert if the popup cannot be
        /// created or shown.
        /// </summary>
        private void MostrarMensajeUsuario(string mensaje, string titulo = "Tiene un nuevo mensaje")
        {
            try
            {
                PopupMensaje popUp = new PopupMensaje(mensaje);
                popUp.Show();
            }
            catch {
                CajaAlerta.Mostrar(mensaje);
            }
        }

        /// <summary>
        /// Creates and connects the three sockets; each receives the window's Dispatcher, and
        /// handlers are attached before ConectarSocket is called.
        /// </summary>
        private void IniciarSockets()
        {
            _socketReparacion = new SocketReparacion(Dispatcher);
            _socketReparacion.IdUsuario = _datosConexion.idUsuario;
            _socketReparacion.NombreBaseDatos = _datosConexion.baseDatos;
            _socketReparacion.CallBack += (s, a) =>
            {
                // A callback whose sender is a bool makes the user leave the system.
                if (s.GetType().Equals(typeof(bool)))
                    SalirSistema();
            };
            _socketReparacion.ConectarSocket();

            _socketMensajeUsuario = new SocketMensajeUsuarios(Dispatcher);
            _socketMensajeUsuario.MensajeRecibido += (s, a) =>
                {
                    string message = s.ToString();
                    // Messages arrive as "texto|idUsuario"; with no '|' nothing is shown.
                    if (message != string.Empty)
                        if (message.Split('|').Length > 1)
                        {
                            int idUsuario = int.Parse(message.Split('|')[1]);
                            // Messages sent by the current user are not shown back to them, e.g.
                            // "Hola|7" is shown to user 3 but not to user 7.
                            if (idUsuario != _datosConexion.idUsuario)
                            {
                                string msn = message.Split('|')[0];
                                CajaAlerta.Mostrar(msn);
                            }
                        }
                };
            _socketMensajeUsuario.ConectarSocket();


            _socketMensajeriaInstantanea = new SocketMensajeriaInstantanea(Dispatcher);
            _socketMensajeriaInstantanea.MensajeRecibido += new EventHandler((s, a) =>
            {
                try
                {
                    // Instant messages arrive as "texto|idA|idB".
                    string[] mensajeCod = s.ToString().Split('|');
                    // The conversation id joins the two user ids as text, e.g. "12" and "34" give
                    // "1234", which is later parsed as an int.
                    string idConversacion = string.Format("{0}{1}", mensajeCod[1], mensajeCod[2]);//idMe+idOtro,

                    // An existing window for the conversation receives the message; otherwise a
                    // new popup is opened and tracked.
                    PopupMensajeInstantaneo popup = ObtenerConversacion(idConversacion);
                    if (popup == null)
                    {
                        popup = new PopupMensajeInstantaneo("Una persona", int.Parse(mensajeCod[1]), int.Parse(mensajeCod[2]), mensajeCod[0]);
                        // Closing the popup removes it from _conversaciones, so a later message
                        // for the same pair opens a new window.
                        popup.Closed += (x, y) =>
                        {
                            PopupMensajeInstantaneo conv = _conversaciones.Where(P => P.IdConversacion == int.Parse(idConversacion)).Select(P => P).FirstOrDefault();
                            if (conv != null)
                                _conversaciones.Remove(conv);
                        };
                        popup.IdConversacion = int.Parse(idConversacion);
                        popup.Show();
                        // The popup is tracked after it is shown, so ObtenerConversacion finds it
                        // for the next message.
                        _conversaciones.Add(popup);
                    }
                    else
                        popup.AgregarMensaje(mensajeCod[0], true);
                }
                catch { }
            });
            _socketMensajeriaInstantanea.ConectarSocket();
        }

        /// <summary>
        /// Linear search of the open conversation popups; id must be numeric text, since int.Parse
        /// runs on each comparison.
        /// </summary>
        public PopupMensajeInstantaneo ObtenerConversacion(string id)
        {
            foreach (PopupMensajeInstantaneo popup in _conversaciones)
            {
                if (popup.IdConversacion.Equals(int.Parse(id)))
                    return popup;
            }
            return null;
        }

        /// <summary>
        /// Restores the splitter positions saved per user in isolated storage; a missing or empty
        /// file keeps the XAML sizes.
        /// </summary>
        private void ObtenerValorSplitter()
        {
            string anchoColumna = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(string.Format("splitter_principal_{0}", DatosConexion.idUsuario));
            if (!string.IsNullOrEmpty(anchoColumna))
                LayoutRoot.ColumnDefinitions[1].Width = new GridLength(double.Parse(anchoColumna));
            string altoRenglon = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(string.Format("splitter_horizontal_{0}", DatosConexion.idUsuario));
            if (!string.IsNullOrEmpty(altoRenglon))
            {
                //Aqui se obtiene la altura maximo de la pantalla para limitar el tamaño del los accesos directos
                double heigth = Convert.ToDouble(HtmlPage.Window.Eval("screen.availHeight").ToString()) - 220;
                // The limit is the available screen height minus 220, e.g. 1040 gives 820, and is
                // applied only when a saved height exists.
                this.rowAccesosDirectos.MaxHeight = heigth;
                double altoRenglonAuxiliar = double.Parse(altoRenglon);
                // A saved height of 900 with a limit of 820 is clamped to 820.
                if (altoRenglonAuxiliar >= heigth)
                {
                    altoRenglonAuxiliar = heigth;
                }
                this.LayoutRoot.RowDefinitions[3].Height = new GridLength(altoRenglonAuxiliar);
            }
        }

        //Metodo para agregar eventos a los Controles.
        private void AddHandlers()
        {
            // The first SizeChanged only clears _esPrimeraVez; later ones resize the menu to the
            // window width minus 64 and fit row 0 to the menu's height.
            LayoutRoot.SizeChanged += new SizeChangedEventHandler((s,a)=>
            {
                if (!_esPrimeraVez && !double.IsNaN(gridMenu.ActualWidth))
                {
                    mnuMenuSistema.CambiarAncho(LayoutRoot.ActualWidth - 64);
                    LayoutRoot.RowDefinitions[0].Height = new GridLength(mnuMenuSistema.ObtenerAltoMenu());
                    LayoutRoot.UpdateLayout();
                }
                _esPrimeraVez = false;
            });


            lblVigencia.Hipervinculo_onClick += new EventHandler((s, a) =>
            {
                AbrirPantalla("Empresas", PantallaModal: true);
            });
            Loaded += new RoutedEventHandler(Principal_Loaded);

            mnuMenuSistema.MouseOverMenu += new EventHandler((s,a)=>
                {
                    txtAyudaSuperADMINISTRADOR.Text = s.ToString();
                });
            // Right clicks on the window are marked handled so they go no further.
            MouseRightButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
            txtBuscador.CajaTexto_TextChanged += new EventHandler(txtBuscador_CajaTexto_TextChanged);
            imgEmpresaDemo.MouseLeftButtonDown += new MouseButtonEventHandler(imgEmpresaDemo_MouseLeftButtonDown);
            imgEmpresaDemo.MouseEnter += new MouseEventHandler(imgEmpresaDemo_MouseEnter);
            imgEmpresaDemo.MouseLeave += new MouseEventHandler(imgEmpresaDemo_MouseLeave);
            imgActualizar.MouseLeftButtonUp += new MouseButtonEventHandler(imgActualizar_MouseLeftButtonUp);
            imgActualizarCompras.MouseLeftButtonDown += new MouseButtonEventHandler(imgActualizarCompras_MouseLeftButtonDown);
            btnCalculadora.MouseLeftButtonUp += (s, a) =>
            {
                // The flag allows one calculator at a time; the close callback passed to Mostrar
                // clears it.
                if (!_calculadoraAbierta)
                {
                    _caluladora = CtrlCalculadora.Mostrar((ss, sa) => _calculadoraAbierta = false, null);
                    _calculadoraAbierta = true;
                    _caluladora.MostrarAyuda += new EventHandler(_caluladora_MostrarAyuda);
                }
            };

            btnConfigurarMonitordeDocumentos.MouseLeftButtonUp += (s, a) =>
            {
                // The flag is set after every click and cleared only when the popup closes, which
                // also reloads the sales monitor configuration.
                if (!_ConfigurarMonitorVentasAbierto)
                {
                    PopupConfigurarMonitordeDocumentosdeVenta popup = new PopupConfigurarMonitordeDocumentosdeVenta(_datosConexion.idEmpresa,_datosConexion.idSucursal);
                    popup.Closed += (ss,aa) => 
                        { 
                            _ConfigurarMonitorVentasAbierto = false;
                            BuscarConfiguracionMonitordeVentas();
                    };
                    popup.Show();
                }
                _ConfigurarMonitorVentasAbierto = true;
            };
            fechaDesde.ctrlFecha_KeyDown += new EventHandler<KeyEventArgs>(fechaDesde_ctrlFecha_KeyDown);
            fechaDesde.LostFocus += new RoutedEventHandler(fechaDesde_LostFocus);
            fechaHasta.ctrlFecha_KeyDown += new EventHandler<KeyEventArgs>(fechaHasta_ctrlFecha_KeyDown);
            fechaHasta.LostFocus += new RoutedEventHandler(fechaHasta_LostFocus);
            txtFiltroSerie.CajaTexto_KeyDown +=new EventHandler<KeyEventArgs>(txtFiltroSerie_CajaTexto_KeyDown);
            txtFiltroSerie.LostFocus +=new RoutedEventHandler(txtFiltroSerie_LostFocus);
        }

        /// <summary>
        /// Leaving the series filter reruns the sales document monitor query.
        /// </summary>
        void txtFiltroSerie_LostFocus(object sender, RoutedEventArgs e)
        {
            ActivarMonitordeDocumentosdeVenta();        
        }

        /// <summary>
        /// Leaving the end date reruns the sales document monitor query.
        /// </summary>
        void fechaHasta_LostFocus(object sender, RoutedEventArgs e)
        {
            ActivarMonitordeDocumentosdeVenta();        
        }

        /// <summary>
        /// Leaving the start date reruns the sales document monitor query.
        /// </summary>
        void fechaDesde_LostFocus(object sender, RoutedEventArgs e)
        {
            ActivarMonitordeDocumentosdeVenta();
        }

        /// <summary>
        /// Leaving the series filter for documents in operation reruns that monitor's query.
        /// </summary>
        void txtFiltroSeriePOSF_LostFocus(object sender, RoutedEventArgs e)
        {
            ActivarMonitordeDocumentosEnOperacion();
        }

        /// <summary>
        /// Leaving the end date for documents in operation reruns that monitor's query.
        /// </summary>
        void fechaHastaPOSF_LostFocus(object sender, RoutedEventArgs e)
        {
            ActivarMonitordeDocumentosEnOperacion();
        }

        /// <summary>
        /// Leaving the start date for documents in operation reruns that monitor's query.
        /// </summary>
        void fechaDesdePOSF_LostFocus(object sender, RoutedEventArgs e)
        {
            ActivarMonitordeDocumentosEnOperacion();        
        }

        void imgActualizarCompras_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // With the all-states option checked, both start and end dates are required before
            // searching.
            if (chkFiltroTodosEstados.IsChecked)
            {
                if (!txtFechaInicio.Fecha.HasValue)
                {
                    CajaAlerta.Mostrar("Debe seleccionar fecha Inicio al tener activa la opción de mostrar todos los estados.");
                    return;
                }

                if (!txtFechaFin.Fecha.HasValue)
                {
                    CajaAlerta.Mostrar("Debe seleccionar fecha Fin al tener activa la opción de mostrar todos los estados.");
                    return;
                }
            }

            // Search runs with the user's permissions deciding whether results are limited to the
            // session user, the session branch and the allowed voucher types.
            ActivarBusquedaComprobantesPendientes(true, _permisosUsuario.ComprobantesPendPorUsuarioSesion, _permisosUsuario.ComprobantesPendPorSucursalSesion, _permisosUsuario.TiposComprobanteParaCompPend); 
        }
        #endregion
    }
}
