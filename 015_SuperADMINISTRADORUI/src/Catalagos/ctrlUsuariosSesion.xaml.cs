/*
 * Drives an administration screen that lists the users with open sessions, ends one or all of
 * those sessions, sets the session length in minutes and charts hourly user concurrency for a
 * chosen company and day. Every server exchange goes through an AjaxRequest whose response handler
 * updates the grid, the tree, the chart or the minutes box. When the BaseDatos property is set,
 * requests switch to endpoints that also receive a Base64-encoded JSON copy of that connection.
 * Flags shared between handlers (_ejecutar, _buscando, imprimiendo) make repeated clicks do
 * nothing while a related request is still pending. Event wiring and the first loads happen once,
 * in the Loaded handler.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Windows.Input;
using Visifire.Charts;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls.Editor;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Core;
using System.Linq;
using SuperADMINISTRADOR.UI.Core.Catalagos;
using SuperADMINISTRADOR.UI.Utilerias;
namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlUsuariosSesion : UserControl
    {

        #region Atributos

        /// <summary>
        /// Cleared when a grid image cell starts a single-session delete and set back in the
        /// EliminarSession response, so further image-cell clicks are ignored until the server
        /// replies.
        /// </summary>
        private bool _ejecutar = true;
        /// <summary>
        /// Becomes true at the end of the first Loaded run so that handlers are attached and data
        /// is loaded only once, even if Loaded fires again.
        /// </summary>
        private bool _loaded = false;
        BaseDatos _baseDatos = null;

        #endregion
        #region Constructor

        public ctrlUsuariosSesion() {
            InitializeComponent();
            _loaded = false;
            this.Loaded += new RoutedEventHandler(ctrlUsuariosSesion_Loaded);
            // Every key press in the minutes box is marked handled on its KeyDown event; saving
            // happens only on KeyUp or when focus leaves.
            txtTiempoSession.CajaTexto_KeyDown += (s, a) => { a.Handled = true; };
            txtTiempoSession.CajaTexto_KeyUp += (s, a) => {
                // A navigation key saves the typed minutes and then moves focus to the users grid.
                if (Tools.teclaNavegacionSiguiente(a)) {
                    GuardarActualizarMinutosSesionUsuario(obtenerMinutos());
                    gridUsuariosSistema.Foco(100);
                }
            };
            // Leaving the box also saves, so the value is sent whether the user tabs out or clicks
            // elsewhere.
            txtTiempoSession.LostFocus += (s, a) => {
                GuardarActualizarMinutosSesionUsuario(obtenerMinutos());
            };
            btnUp.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnUp.MouseLeftButtonUp += (s, a) => { a.Handled = true;
                // obtner tiempo acutal
                SumarRestarMinutosSesion(true);
            };
            btnDown.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnDown.MouseLeftButtonUp += (s, a) => { a.Handled = true; 
                // obtner tiempo acutal
                SumarRestarMinutosSesion();
            };
        }
        #endregion

        #region Metodos

        /// <summary>
        /// Adds or subtracts one minute from the current box value, never going below zero, then
        /// shows and saves it. Examples: "5" with sumar true gives 6; "0" or unparsable text with
        /// sumar false gives -1, which is clamped to 0.
        /// </summary>
        private void SumarRestarMinutosSesion(bool sumar = false) {
            int minutoseActuales = obtenerMinutos();
            minutoseActuales = minutoseActuales + (sumar ? 1 : -1);
            minutoseActuales = minutoseActuales < 0 ? 0 : minutoseActuales;
            txtTiempoSession.Text = minutoseActuales.ToString();
            GuardarActualizarMinutosSesionUsuario(minutoseActuales);
        }

        /// <summary>
        /// Reads the box as an integer; if TryParse fails, minutos is left at 0, so empty or
        /// non-numeric text counts as zero minutes.
        /// </summary>
        private int obtenerMinutos() {
            int minutos = 0;
            string strMinutosActuales = txtTiempoSession.Text;
            int.TryParse(strMinutosActuales, out minutos);
            return minutos;
        }

        /// <summary>
        /// Sends the minutes together with the encoded connection from ObtenerBaseDatos64, which is
        /// an empty string when BaseDatos is null.
        /// </summary>
        private void GuardarActualizarMinutosSesionUsuario(int minutos) {
            AjaxRequest ar = new AjaxRequest();
            ar.Params = new Dictionary<string, object>();

            ar.Uri = "Utilerias/GuardarActualizarMinutosSesionUsuario";
            ar.Params = new Dictionary<string, object> {
                { "baseDatos", ObtenerBaseDatos64() },
                {"minutos", minutos}
            };
            // The handler is empty, so the box is not changed from the reply.
            ar.AjaxResponse += (s, a) => {
                
            };
            ar.Request();
        }
        /// <summary>
        /// Fetches the stored session length and, only when the reply has no error and success is
        /// true, writes the returned message into Text, Valor and ValorAnterior so the box starts
        /// with no pending change.
        /// </summary>
        private void ObtenerMinutosSesion()
        {
            AjaxRequest ar = new AjaxRequest();
            ar.Params = new Dictionary<string, object> {
                { "baseDatos", ObtenerBaseDatos64() }
            };
            ar.Uri = "Utilerias/ObtenerMinutosSesion";
            ar.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (result.success)
                    {
                        txtTiempoSession.Text = result.message;
                        txtTiempoSession.Valor = result.message;
                        txtTiempoSession.ValorAnterior = result.message;
                    }
                }
            };
            ar.Request();
        }

        void ctrlUsuariosSesion_Loaded(object sender, RoutedEventArgs e)
        {
            // Skipped in the designer so that no server requests are made at design time.
            if (!_loaded && !DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
            {
                var pagAyuda = "Ayuda10-10Utilerias-Usuarios-en-Sesion.htm";

                #region Control padre
                // The control can be hosted by a page or by a popup; each host is found by walking
                // up the visual tree and may be null, so both are checked.
                if (this.PaginaBase != null)
                {
                    this.PaginaBase.Titulo = "Usuarios en Sesión";
                    this.PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
                    this.PaginaBase.AyudaPagina = pagAyuda;
                    this.PaginaBase.MostrarRegistros = false;
                    this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                }
                if (this.PopupBase != null)
                {
                    this.PopupBase.Titulo = "Usuarios en Sesión";
                    this.PopupBase.AyudaPagina = pagAyuda;
                }
                #endregion

                // Links the company combo and the date box for keyboard navigation: going forward
                // from the date runs the concurrency query, going back from the combo switches to
                // tab 1.
                txtFecha.ControlAnterior = cboEmpresa;
                cboEmpresa.ControlSiguiente = txtFecha;

                txtFecha.OnControlAdelante += (s, a) => {
                    ValidayBuscarConcurrencia();
                };
                cboEmpresa.OnControlAtras += (s, a) => {
                    tabPadre.SelectedIndex = 1;
                };

                tabPadre.SelectionChanged += new SelectionChangedEventHandler(tabPadre_SelectionChanged);
                gridUsuariosSistema.ImagenCeldaClic += new EventHandler(gridUsuariosSistema_ImagenCeldaClic);
                gridUsuariosSistema.AntesEliminarRegistro += new EventHandler(gridUsuariosSistema_AntesEliminarRegistro);
                btnEliminarSesiones.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                btnEliminarSesiones.MouseLeftButtonUp += (s, a) => { EliminarTodasSesiones(); };

                btnMensageUsuarios.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                btnMensageUsuarios.MouseLeftButtonUp += (s, a) => { EnviarMensajeUsuariosSesion(); };
                btnActualizarUsuarios.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                btnActualizarUsuarios.MouseLeftButtonUp += (s, a) => { CargarUsuarios(); };

                // Choosing a company refreshes the chart immediately.
                cboEmpresa.ElementoSeleccionado += (s, a) => {
                    ValidayBuscarConcurrencia();
                };

                // Both loads are asynchronous, so _loaded is set before their replies arrive.
                CargarUsuarios();
                ObtenerMinutosSesion();
                _loaded = true;

                flechaDerecha.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                flechaIzquierda.MouseLeftButtonDown += (s, a) => { a.Handled = true; };

                flechaIzquierda.MouseLeftButtonUp += new MouseButtonEventHandler(flechaIzquierda_MouseLeftButtonUp);
                flechaDerecha.MouseLeftButtonUp += new MouseButtonEventHandler(flechaDerecha_MouseLeftButtonUp);

            }
        }

        /// <summary>
        /// True while a concurrency request started by an arrow click is pending; cleared in the
        /// CargarGraficaConcurrencia response so that arrow clicks cannot stack requests.
        /// </summary>
        bool _buscando = false;

        /// <summary>
        /// Moves the chart date forward one day and hides this arrow once the date reaches today,
        /// so the user cannot browse into the future. Example: on the day before today, one click
        /// sets today and collapses the arrow.
        /// </summary>
        void flechaDerecha_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!_buscando)
            {
                _buscando = true;
                DateTime fecha = (DateTime)txtFecha.Fecha;
                fecha = fecha.AddDays(1);
                txtFecha.Fecha = fecha;
                ValidayBuscarConcurrencia();
                if (fecha == DateTime.Today) { flechaDerecha.Visibility = Visibility.Collapsed; }
            }
        }

        /// <summary>
        /// Moves the chart date back one day and shows the forward arrow again whenever the new
        /// date is earlier than today.
        /// </summary>
        void flechaIzquierda_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!_buscando)
            {
                _buscando = true;
                DateTime fecha = (DateTime)txtFecha.Fecha;
                fecha = fecha.AddDays(-1);
                txtFecha.Fecha = fecha;
                ValidayBuscarConcurrencia();
                if (fecha < DateTime.Today) { flechaDerecha.Visibility = Visibility.Visible; }
            }
        }

        void tabPadre_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Tab index 2 holds the chart; if the company combo has no rows yet it is reloaded
            // first, and the query runs in the reload callback so a company id exists.
            if (tabPadre.SelectedIndex == 2)
            {
                if (cboEmpresa.NumeroRegistros == 0)
                    cboEmpresa.Recargar("", (s, a) => {
                        ValidayBuscarConcurrencia();
                    }, null, "0");
                else
                    ValidayBuscarConcurrencia();
            }
        }

        /// <summary>
        /// Fills in defaults before querying: the first company id when none is selected and today
        /// when the date box is empty.
        /// </summary>
        private void ValidayBuscarConcurrencia()
        {
            if (cboEmpresa.SelectedId == 0) { cboEmpresa.SelectedId = (int)cboEmpresa.ObtenerPrimerId(); }
            if (string.IsNullOrEmpty(txtFecha.Text)) { txtFecha.Fecha = DateTime.Today; }


            CargarGraficaConcurrencia(cboEmpresa.SelectedId, (DateTime)txtFecha.Fecha);

        }

        /// <summary>
        /// Deleting a row from the grid ends that row's session; EliminarSession with no arguments
        /// uses the currently selected item.
        /// </summary>
        void gridUsuariosSistema_AntesEliminarRegistro(object sender, EventArgs e)
        {
            EliminarSession();
        }

        void gridUsuariosSistema_ImagenCeldaClic(object sender, EventArgs e)
        {
            // sender arrives as an object array holding the row and column indexes of the clicked
            // image cell.
            if (_ejecutar)
            {
                var cell = (object[])sender;
                int row = int.Parse(cell[0].ToString()), celda = int.Parse(cell[1].ToString());

                // Column 5 ends the row's session after a one-second timer while the busy
                // indicator shows; _ejecutar stays false until the server replies.
                if (celda == 5)
                {
                    _ejecutar = false;
                    busy_usuarios_session.IsBusy = true;
                    Tools.TimerUnaSolaVez(1000, (s, a) => { EliminarSession(row); });
                }

                // Column 6 opens a chat with the user in that row; row 0 is excluded.
                if (celda == 6 && row != 0)
                {
                    gridUsuariosSistema.SeleccionarRenglon(row, false, false, false, false,true);
                    int intIdUsuario = Convert.ToInt32(Tools.ObtenerValorPropiedad("Id", gridUsuariosSistema.ItemSeleccionado, false).ToString());
                    AjaxRequest ajax = new AjaxRequest();
                    ajax.Params = new Dictionary<string, object>();
                    // The chat room is requested for the pair "currentUserId|selectedUserId", with
                    // the signed-in user's id taken from the main page's connection data.
                    ajax.Params.Add("idsUsuarios", string.Format("{0}|{1}", PaginaPrincipal.DatosConexion.idUsuario.ToString(), intIdUsuario.ToString()));
                    ajax.Uri = "Home/ObtenerChatRoom";
                    ajax.AjaxResponse += (s, a) =>
                    {
                        if (a.Error == null)
                        {
                            ChatRoom chat = (ChatRoom)JsonManager.ConvertJsonToObject(typeof(ChatRoom), a.Result);
                            new EnviarMensajeUsuario(chat, PaginaPrincipal).Show();
                        }
                    };
                    ajax.Request();
                }
            }
        }
        /// <summary>
        /// Opens the popup for messaging the logged-in users, passing the same connection, which
        /// may be null.
        /// </summary>
        private void EnviarMensajeUsuariosSesion()
        {
            PopupVentanaMensajeUsuarios p = new PopupVentanaMensajeUsuarios(this.BaseDatos);
            p.Show();
        }
        private void CargarUsuarios()
        {
            // The busy indicator stays on until the reply arrives and is turned off whether or not
            // the reply has an error.
            busy_usuarios_session.IsBusy = true;
            AjaxRequest ar = new AjaxRequest();
            ar.Params = new Dictionary<string, object>();
            ar.Uri = "Utilerias/ObtenerUsuariosConectadosSL";
            ar.AjaxResponse += (s, a) =>
            {
                busy_usuarios_session.IsBusy = false;
                if (a.Error == null)
                {
                    // On success, the grid gets the list sorted by OrdenarLista, the label shows
                    // the count, and the same unsorted list builds the company/branch tree.
                    ListaSesionUsuario listaSesion = (ListaSesionUsuario)JsonManager.ConvertJsonToObject(typeof(ListaSesionUsuario), a.Result);
                    gridUsuariosSistema.FuenteDatos = OrdenarLista(listaSesion);
                    gridUsuariosSistema.Foco(200);
                    lblTotalUsuarios.Text = string.Format("Total Usuarios: {0}", listaSesion.Count.ToString());
                    CargarArbol(listaSesion);
                }
            };
            // These assignments replace the default endpoint and empty parameters before Request,
            // so with a connection set the popup endpoint is called with the encoded connection.
            if (BaseDatos != null) {
                ar.Uri = "Utilerias/ObtenerUsuariosConectadosPopPup";
                ar.Params = new Dictionary<string, object> { { "baseDatos", this.ObtenerBaseDatos64() } };
            }
            ar.Request();
        }

        /// <summary>
        /// Fills the first chart series with one point per item returned for the company and day;
        /// the date is sent as day-month-year, for example 07-03-2024.
        /// </summary>
        private void CargarGraficaConcurrencia(int idEmpresa, DateTime fecha)
        {
            AjaxRequest rq = new AjaxRequest();
            rq.Uri = "Configuracion/ObtenerUsuariosConcurrentes";
            rq.Params = new Dictionary<string, object> { { "idEmpresa", idEmpresa }, { "fecha", fecha.ToString("dd-MM-yyyy") } };
            rq.AjaxResponse += (s, a) => {

                ListaConcurrenciaUsuarios resultado = (ListaConcurrenciaUsuarios)JsonManager.ConvertJsonToObject(typeof(ListaConcurrenciaUsuarios), a.Result);
                // Old points are cleared so that the chart shows only the newly requested day.
                graficaUsuarios.Series[0].DataPoints.Clear();
                foreach (ConcurrenciaUsuarios d in resultado) {
                    DataPointCollection datos = graficaUsuarios.Series[0].DataPoints;
                    DataPoint punto = new DataPoint();
                    punto.AxisXLabel = d.Hora.ToString();
                    punto.ToolTipText = string.Format("Usuarios {0}", d.NumeroUsuarios);
                    punto.YValue = d.NumeroUsuarios;
                    punto.LegendText = d.NumeroUsuarios.ToString();
                    datos.Add(punto);
                }
                graficaUsuarios.UpdateLayout();
                // Releases the arrow buttons once the chart has been redrawn.
                _buscando = false;
            };
            rq.Request();
        }

        /// <summary>
        /// Groups the sessions into a company → branch → users tree for TreeUsuarios. A company or
        /// branch node is created the first time its Id appears, and each session is appended to
        /// the Usuarios list of its branch.
        /// </summary>
        private void CargarArbol(ListaSesionUsuario usuarios) {
            ListaEmpresaArbol lea = new ListaEmpresaArbol();
            foreach (SesionUsuario su in usuarios) {
                // Company nodes are matched by Id only, so the key and name come from the first
                // session seen for that company.
                if (lea.Where(P => P.Id == su.Empresa.Id).Count() == 0) {
                    EmpresaArbol ea = new EmpresaArbol {
                        Id = su.Empresa.Id,
                        Clave = su.Empresa.Clave,
                        Nombre = su.Empresa.Nombre
                    };
                    lea.Add(ea);
                }
                EmpresaArbol temporal = lea.Where(P => P.Id == su.Empresa.Id).Select(P => P).FirstOrDefault();
                if (temporal.Sucursales == null)
                    temporal.Sucursales = new ListaSucursalArbol();
                ListaSucursalArbol suc = temporal.Sucursales;
                if (suc.Where(P => P.Id == su.Sucursal.Id).Count() == 0)
                {
                    temporal.Sucursales.Add(new SucursalArbol
                    {
                        Id = su.Sucursal.Id,
                        Clave = su.Sucursal.Clave,
                        Nombre = su.Sucursal.Nombre
                    });
                }
                // The branch is then searched across all companies; break leaves only the inner
                // loop, so if several companies hold a branch with the same Id, the match found in
                // the last company checked is used.
                SucursalArbol saTemporal = null;
                foreach (EmpresaArbol ea in lea) {
                    foreach (SucursalArbol sa in ea.Sucursales)
                        if (sa.Id == su.Sucursal.Id)
                        {
                            saTemporal = sa;
                            break;
                        }
                }
                if (saTemporal.Usuarios == null)
                    saTemporal.Usuarios = new ListaSesionUsuario();
                saTemporal.Usuarios.Add(su);
            }
            TreeUsuarios.ItemsSource = lea;
        }

        /// <summary>
        /// Builds the encoded connection sent to the server. A new BaseDatos is made by a JSON
        /// round trip so the property's object is left unchanged. On that new object nombre is
        /// copied into NombreBaseDatos, and login and password are Base64-decoded into Login and
        /// Password. The result is serialized to JSON and Base64-encoded. Returns an empty string
        /// when no connection is set.
        /// </summary>
        private string ObtenerBaseDatos64()
        {
            string DatosBaseDatos = "";

            if (BaseDatos != null)
            {
                BaseDatos BD = (BaseDatos)JsonManager.ConvertJsonToObject(typeof(BaseDatos), JsonManager.ConvertObjectToJSON(BaseDatos));
                BD.NombreBaseDatos = BD.nombre;
                BD.Login = Security.Base64Decode(BD.login);
                BD.Password = Security.Base64Decode(BD.password);
                DatosBaseDatos = Security.Base64Encode(JsonManager.ConvertObjectToJSON(BD));
            }
            return DatosBaseDatos;
        }
        /// <summary>
        /// Sorts by branch name, then by user name; a new list is returned and the input is not
        /// reordered.
        /// </summary>
        public IList<SesionUsuario> OrdenarLista(IList<SesionUsuario> usuarios) {
            List<SesionUsuario> listaUsuarios = usuarios.OrderBy(P => P.Sucursal.Nombre).ThenBy(P=>P.NombreUsuario).Cast<SesionUsuario>().ToList<SesionUsuario>();
            return listaUsuarios;
        }

        /// <summary>
        /// The encoded connection is built before the confirmation dialog and used only when the
        /// user confirms. With no connection set, the parameters are null and the non-SQL endpoint
        /// is called.
        /// </summary>
        public void EliminarTodasSesiones() {
            string strBd = "";
            if (this.BaseDatos != null)
            {
                BaseDatos BD = (BaseDatos)JsonManager.ConvertJsonToObject(typeof(BaseDatos), JsonManager.ConvertObjectToJSON(BaseDatos));
                BD.NombreBaseDatos = BD.nombre;
                BD.Login = Security.Base64Decode(BD.login);
                BD.Password = Security.Base64Decode(BD.password);
                strBd = Security.Base64Encode(JsonManager.ConvertObjectToJSON(BD));
            }
            CajaAlerta.Mostrar("¿Esta seguro de eliminar las sesiones?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.Aceptar_Cancelar,
                 (ss, aa) =>
                 {
                     // Primero is the first button of the Aceptar_Cancelar sequence, that is, the
                     // accept choice.
                     if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Primero))
                     {
                         busy_usuarios_session.IsBusy = true;
                         AjaxRequest solicitud = new AjaxRequest { Uri = this.BaseDatos == null ? "Configuracion/EliminarSesionesUsuarios" : "Configuracion/EliminarSesionesUsuariosSql",
                             Params = this.BaseDatos == null ? null : new Dictionary<string, object> { { "baseDatos", strBd } },
                             AjaxResponse = (se, ar) => {
                                 // The list is reloaded when the reply arrives, without checking
                                 // it for an error.
                                 busy_usuarios_session.IsBusy = false;
                                 CargarUsuarios();
                             } };
                         solicitud.Request();
                     }
                 });
        }

        /// <summary>
        /// Ends one user's session. A non-zero posicion first selects that grid row, and the id is
        /// then read from the selected item's IdUsuario; a positive idusuarioEliminar replaces that
        /// id. With a connection set, the SQL endpoint is used and the encoded connection is added.
        /// </summary>
        private void EliminarSession(int posicion = 0, int idusuarioEliminar = 0)
        {
            int intIdUsuario = 0;

            if (posicion != 0) { gridUsuariosSistema.SeleccionarRenglon(posicion, false, false, false, false,true); }
            intIdUsuario = Convert.ToInt32(Tools.ObtenerValorPropiedad("IdUsuario", gridUsuariosSistema.ItemSeleccionado, false).ToString());
            if (idusuarioEliminar > 0) { intIdUsuario = idusuarioEliminar; }
            AjaxRequest ajax = new AjaxRequest();
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("idUsuario", intIdUsuario);
            ajax.Uri = "Utilerias/EliminarSession";

            if (this.BaseDatos != null)
            {
                BaseDatos BD = (BaseDatos)JsonManager.ConvertJsonToObject(typeof(BaseDatos), JsonManager.ConvertObjectToJSON(BaseDatos));
                BD.NombreBaseDatos = BD.nombre;
                BD.Login = Security.Base64Decode(BD.login);
                BD.Password = Security.Base64Decode(BD.password);
                ajax.Uri = "Utilerias/EliminarSessionSql";
                ajax.Params.Add("baseDatos", Security.Base64Encode(JsonManager.ConvertObjectToJSON(BD)));
            }

            // The busy indicator and _ejecutar are reset as soon as any reply arrives. On a reply
            // with no error, a failed result shows the server message, and the list is reloaded in
            // either case.
            ajax.AjaxResponse += (s, a) =>
            {
                busy_usuarios_session.IsBusy = false;
                _ejecutar = true;
                if (a.Error == null)
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (!result.success) { CajaAlerta.Mostrar(result.message); }

                    CargarUsuarios();
                }
            };
            ajax.Request();
        }

        #endregion

        #region Eventos

        /// <summary>
        /// The imprimiendo flag blocks repeated clicks until the request to store the report
        /// parameters returns without error; the report viewer is then opened.
        /// </summary>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (!imprimiendo)
            {
                imprimiendo = true;
                AjaxRequest ajax = new AjaxRequest();

                ajax.Uri = "Utilerias/GrabarParametrosUsuariosSesion";
                ajax.AjaxResponse += (s, a) =>
                {
                    if (a.Error == null)
                    {
                        imprimiendo = false;
                        Tools.AbrirVisualizadorReporte(true);
                    }
                    
                };
                ajax.Request();
            }
        }

        bool imprimiendo = false;
        #endregion

        #region Propiedades

        /// <summary>
        /// Looks up the nearest ancestor of the given type through AdministradorPersistencia; the
        /// result is null when the control is not hosted by one.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        private Popup PopupBase
        {
            get { return (Popup)AdministradorPersistencia.ObtenerPadre(typeof(Popup), this); }

        }

        /// <summary>
        /// Main page ancestor, used for the signed-in user's connection data and as the owner of
        /// chat windows.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); }
        }



        /// <summary>
        /// When this is non-null, the loading, deleting and minutes requests send the encoded
        /// connection, and loading and deleting switch to their popup or SQL endpoints.
        /// </summary>
        public BaseDatos BaseDatos
        {
            get { return this._baseDatos; }
            set { this._baseDatos = value; }
        }
        #endregion

        /// <summary>
        /// Marks the press handled so that only the release acts.
        /// </summary>
        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Handler for the delete image in a tree item: the user id is read from the sibling
        /// TextBlock named txtIdUSuario in the same StackPanel and passed as the explicit id to
        /// EliminarSession with posicion 0.
        /// </summary>
        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Image btn = (Image)sender;
            StackPanel sp = (StackPanel)btn.Parent;
            TextBlock txtIdUsuario = (TextBlock)sp.FindName("txtIdUSuario");
            if (txtIdUsuario != null) {
                int idUsuario = int.Parse(txtIdUsuario.Text);
                EliminarSession(0, idUsuario);
            }
        }
    }
}
