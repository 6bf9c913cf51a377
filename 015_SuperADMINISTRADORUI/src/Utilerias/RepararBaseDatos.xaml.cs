/*
 * A Silverlight page that lets the user repair or reindex the entity's database. On its first
 * Loaded event it sends three independent Ajax requests. Two fill grids with the users connected
 * to the system and the active SQL connections, and the third stores the database connection data
 * in _objBaseDatos. Repair and reindex work the same way: each first starts a socket reader that
 * streams JSON progress messages into progresoReparacion, then posts a server request. The
 * response handler for that request clears the shared _reparando flag, hides the progress panel,
 * calls DetenerSocket on success and shows an alert. _reparando keeps a repair and a reindex from
 * running at the same time.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Sockets;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Utilerias
{
    public partial class RepararBaseDatos : PaginaBase
    {
        #region Atributos

        private delegate void ReparacionHandler(string mensaje);
        private SocketReparacion _socketReparacion;
        private BaseDatos _objBaseDatos;
        private bool _reparando;
        private bool _loaded;

        #endregion

        #region Constructores

        public RepararBaseDatos()
        {
            this.InitializeComponent();

            this.Loaded += new RoutedEventHandler(RepararBaseDatos_Loaded);

            // Marking the press as handled and focusing the button fires GotFocus, which switches
            // to the highlighted background; the actual repair runs on MouseLeftButtonUp or on
            // Enter while the button has focus.
            this.btnReparar.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
                this.btnReparar.Focus();
            };
            this.btnReparar.MouseLeftButtonUp += new MouseButtonEventHandler(btnReparar_MouseLeftButtonUp);
            this.btnReparar.GotFocus += new RoutedEventHandler(btn_GotFocus);
            this.btnReparar.LostFocus += new RoutedEventHandler(btn_LostFocus);
            this.btnReparar.KeyDown += (s, a) =>
                {
                    if (a.Key == Key.Enter)
                    {
                        MetodoReparar();
                    }
                };

            this.btnIndices.Boton_Click += new EventHandler(btnIndices_Boton_Click);
            _reparando = false;
            _loaded = false;
            // Sets gridUsuariosSistema as the SQL grid's ControlAnterior.
            gridUsuariosSQL.ControlAnterior = gridUsuariosSistema;
        }

        #endregion

        private void btnIndices_Boton_Click(object sender, EventArgs e)
        {
            MetodoReindexar();
        }

        #region Eventos

        /// <summary>
        /// Evento Loaded de la Vista
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RepararBaseDatos_Loaded(object sender, RoutedEventArgs e)
        {
            // Silverlight can raise Loaded more than once for the same page, for example when it
            // is re-added to the visual tree; the flag keeps the header setup and the three
            // requests to the first time.
            if (!_loaded)
            {
                // PaginaBase searches the parent chain on every access and is null when the page
                // is not hosted in one; the header setup is then skipped but the data is still
                // requested.
                if (this.PaginaBase != null)
                {
                    this.PaginaBase.Titulo = "Reparar Base Datos";
                    this.PaginaBase.AyudaPagina = "Ayuda10-07Utilerias-Reparar-Base-Datos.htm";
                    this.PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
                    this.PaginaBase.MostrarBotonImprimir = false;
                    this.PaginaBase.MostrarRegistros = false;
                }
                // The three requests are asynchronous and their responses can arrive in any order;
                // only ObtenerBaseDatosEntidad's response moves focus, to the system users grid.
                ObtenerUsuariosConectados();
                ObtenerUsuariosSQLConectados();
                ObtenerBaseDatosEntidad();
                _loaded = true;
            }
        }

        /// <summary>
        /// Obtiene los usuarios que se encuentran conectados al sistema SUPERADMINISTRADOR
        /// </summary>
        private void ObtenerUsuariosConectados()
        {
            AjaxRequest req = new AjaxRequest();
            req.Uri = "Utilerias/ObtenerUsuariosConectadosSL";
            req.AjaxResponse += (s, a) =>
            {
                // On an error the response is ignored and the grid keeps whatever source it had.
                if (a.Error == null)
                {
                    ListaSesionUsuario listaRetorno = (ListaSesionUsuario)JsonManager.ConvertJsonToObject(typeof(ListaSesionUsuario), a.Result);
                    this.gridUsuariosSistema.FuenteDatos = listaRetorno;
                }
            };
            req.Request();
        }

        /// <summary>
        /// Obtiene los usuarios que se encuentran conectados al Servidor SQL
        /// </summary>
        private void ObtenerUsuariosSQLConectados()
        {
            AjaxRequest req = new AjaxRequest();
            req.Uri = "Config/ObtenerConexionesActivasSQLSL";
            req.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    ListaUsuarioSQL listaRetorno = (ListaUsuarioSQL)JsonManager.ConvertJsonToObject(typeof(ListaUsuarioSQL), a.Result);
                    this.gridUsuariosSQL.FuenteDatos = listaRetorno;
                }
            };
            req.Request();
        }

        /// <summary>
        /// Obtiene la Base de datos de la entidad
        /// </summary>
        private void ObtenerBaseDatosEntidad()
        {
            AjaxRequest req = new AjaxRequest();
            req.Uri = "config/ObtenerBaseDatosEntidadSL";
            req.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    // MetodoReparar later reads the login, password, server and database name from
                    // this object, so a repair needs this response to have arrived first.
                    _objBaseDatos = (BaseDatos)JsonManager.ConvertJsonToObject(typeof(BaseDatos), a.Result);
                    this.gridUsuariosSistema.Foco(150);
                }
            };
            req.Request();
        }

        /// <summary>
        /// Evento LostFocus de los botones
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, false);
        }

        /// <summary>
        /// Evento GotFocus de los botones
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, true);
        }

        /// <summary>
        /// Cambia el fondo del botón para aparecer seleccionado o no seleccionado
        /// </summary>
        /// <param name="btn">Botón en el que se hizo la operación</param>
        /// <param name="seleccionado">Indica si se cambiará a seleccionado o no</param>
        private void cambiarFondo(Boton btn, bool seleccionado)
        {
            // The button's Content must be a StackPanel, otherwise this cast throws
            // InvalidCastException.
            StackPanel stack = ((StackPanel)btn.Content);
            // Example: when GotFocus passes true, the key is "lgbBase_over"; when LostFocus passes
            // false, it is "lgbBase". Both brushes come from the page's own Resources.
            string lgbKey = (seleccionado) ? "lgbBase_over" : "lgbBase";

            LinearGradientBrush lgb = (LinearGradientBrush)this.Resources[lgbKey];
            stack.Background = lgb;
        }

        /// <summary>
        /// Evento LeftButtonUp del botón Reparar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnReparar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MetodoReparar();
        }

        #endregion

        /// <summary>
        /// Método utilizado para cuando se produce un evento del Botón Reparar
        /// </summary>
        private void MetodoReparar()
        {
            // While a repair or a reindex is in progress, clicks and Enter presses are ignored.
            if (!_reparando)
            {
                // The socket reader is started before the request is sent, so progress messages
                // the server emits during the repair are displayed. Messages are matched to this
                // client by the session id of the main page.
                LeerSocket(this.PaginaPrincipal.DatosConexion.SessionId);

                AjaxRequest req = new AjaxRequest();
                req.Uri = "config/RepararBaseDatos";
                req.Params = new Dictionary<string, object>();
                // The connection data loaded at startup is sent as the four parameters of the
                // repair request.
                req.Params.Add("usuario", _objBaseDatos.login);
                req.Params.Add("contrasena", _objBaseDatos.password);
                req.Params.Add("servidor", _objBaseDatos.servidor);
                req.Params.Add("baseDatos", _objBaseDatos.NombreBaseDatos);
                req.AjaxResponse += (s, a) =>
                {
                    // This runs for every response, error or not, so the flag is always released
                    // and a new operation can start.
                    _reparando = false;
                    busy_reparar_base_datos.IsBusy = false;
                    progresoReparacion.Visibility = Visibility.Collapsed;

                    // A transport error shows no alert; the progress panel is simply hidden.
                    if (a.Error == null)
                    {
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (result.success)
                        {
                            // A new SocketService instance is used to stop the socket reading once
                            // the repair reports success.
                            SocketService service = new SocketService();
                            service.DetenerSocket();
                            CajaAlerta.Mostrar("La Base de Datos se reparó satisfactoriamente.");
                        }
                        else
                        {
                            if (progresoReparacion.Visibility.Equals(Visibility.Visible))
                            {
                                progresoReparacion.Visibility = Visibility.Collapsed;
                            }
                            CajaAlerta.Mostrar(result.message);
                        }
                    }
                };
                req.Request();
                // The flag is set only after the request has been issued, unlike MetodoReindexar,
                // which sets it before.
                _reparando = true;
            }
        }

        /// <summary>
        /// Método utilizado cuando se produce un evento en el Botón Reindexar
        /// </summary>
        private void MetodoReindexar()
        {
            if (!_reparando)
            {
                // Both buttons are hidden for the duration of the reindex, in addition to setting
                // the flag.
                btnReparar.Visibility = btnIndices.Visibility = Visibility.Collapsed;
                _reparando = true;
                LeerSocketIndices(this.PaginaPrincipal.DatosConexion.SessionId);

                AjaxRequest req = new AjaxRequest();
                // Unlike the repair, the reindex request sends no parameters.
                req.Uri = "config/ReindexarBaseDatos";
                req.AjaxResponse += (s, a) =>
                {
                    // As in the repair handler, the flag and the progress display are reset before
                    // the result is checked.
                    _reparando = false;
                    busy_reparar_base_datos.IsBusy = false;
                    progresoReparacion.Visibility = Visibility.Collapsed;

                    if (a.Error == null)
                    {
                        // The buttons become visible again only when the response comes back
                        // without an error.
                        btnReparar.Visibility = btnIndices.Visibility = Visibility.Visible;
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (result.success)
                        {
                            SocketService service = new SocketService();
                            service.DetenerSocket();
                            CajaAlerta.Mostrar("Proceso finalizado.");
                        }
                        else
                        {
                            if (progresoReparacion.Visibility.Equals(Visibility.Visible))
                            {
                                progresoReparacion.Visibility = Visibility.Collapsed;
                            }
                            CajaAlerta.Mostrar(result.message);
                        }
                    }
                };
                req.Request();
            }
        }

        /// <summary>
        /// Lee los mensajes del proceso de reindexación
        /// </summary>
        /// <param name="sessionId">Identificador de sesión</param>
        private void LeerSocketIndices(string sessionId)
        {
            // The setup differs from LeerSocket only in the initial progress message.
            this.progresoReparacion.MensajeProgreso = "Re-indexando base de datos...";
            this.progresoReparacion.ValorProgreso = 0;
            // The busy indicator is kept off because progress is shown by progresoReparacion
            // instead.
            this.busy_reparar_base_datos.IsBusy = false;
            this.progresoReparacion.Visibility = Visibility.Visible;

            SocketService socketService = new SocketService();
            socketService.IniciarLecturaSocket(sessionId, (s, a) =>
            {
                // Each callback carries one message in s; empty messages are skipped.
                if (!string.IsNullOrEmpty(s.ToString()))
                {
                    // A message that fails to convert into a SocketMessage is swallowed, so the
                    // previous text and percentage stay on screen.
                    try
                    {
                        this.busy_reparar_base_datos.IsBusy = false;
                        string mensaje = s.ToString();
                        SocketMessage socketMessage = (SocketMessage)JsonManager.ConvertJsonToObject(typeof(SocketMessage), mensaje);
                        this.progresoReparacion.MensajeProgreso = socketMessage.Message;
                        // The percentage from the server is copied straight into the progress
                        // value; for example, a message with Porcentage 40 shows 40.
                        this.progresoReparacion.ValorProgreso = socketMessage.Porcentage;
                    }
                    catch { }
                }
            });
        }

        /// <summary>
        /// Lee los mensajes del proceso de reparación
        /// </summary>
        /// <param name="sessionId">Identificador de sesión</param>
        private void LeerSocket(string sessionId)
        {
            // Sets the initial text and a zero value so that no values from an earlier run remain
            // visible before the first message arrives.
            this.progresoReparacion.MensajeProgreso = "Iniciando Reparación Base Datos...";
            this.progresoReparacion.ValorProgreso = 0;
            this.busy_reparar_base_datos.IsBusy = false;
            this.progresoReparacion.Visibility = Visibility.Visible;

            SocketService socketService = new SocketService();
            socketService.IniciarLecturaSocket(sessionId, (s, a) =>
            {
                // Same handling as LeerSocketIndices: empty messages are skipped and messages that
                // cannot be parsed are ignored.
                if (!string.IsNullOrEmpty(s.ToString()))
                {
                    try
                    {
                        this.busy_reparar_base_datos.IsBusy = false;
                        string mensaje = s.ToString();
                        SocketMessage socketMessage = (SocketMessage)JsonManager.ConvertJsonToObject(typeof(SocketMessage), mensaje);
                        this.progresoReparacion.MensajeProgreso = socketMessage.Message;
                        this.progresoReparacion.ValorProgreso = socketMessage.Porcentage;
                    }
                    catch { }
                }
            });
        }

        #region Propiedades

        /// <summary>
        /// Representación de la página padre
        /// </summary>
        private PaginaBase PaginaBase
        {
            // The property has the same name as its type. Each access searches the parents again
            // through AdministradorPersistencia.ObtenerPadre, so nothing is cached.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        /// <summary>
        /// Obtiene la referencia a la página para que se puedan accesar a las propiedades
        /// y objetos que contiene
        /// </summary>
        private Principal PaginaPrincipal
        {
            // The main page supplies DatosConexion.SessionId, which both socket readers use to
            // receive this session's progress messages.
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }

        #endregion
    }
}
