/*
 * Handles the server connection check, the popups for lost connection and notifications, loading
 * of the signed-in user's data, and a list of recent shortcuts kept per database and per user in
 * isolated storage. iniciaVerificarServidor schedules ComprobarDisponibilidadServidor through
 * Tools.TimerUnaSolaVez. When the connection is lost, SinConexion shows a popup; its connect
 * button hides the popup, calls Reconectar and checks the server again. CargarDatosUsuario fills
 * _datosConexion, whose idUsuario and baseDatos select the shortcuts to show. Opening a screen
 * goes from PrepararPantalla to VerificarPermisoAccesoSL; once access is allowed, that method
 * writes the shortcut to AccesosDirectos.config, rebinds the list and opens the screen.
 */
#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Home
{
    using global::System;
    using global::System.Linq;
    using global::System.Windows;
    using global::System.Windows.Browser;
    using global::System.Windows.Controls;
    using global::System.Windows.Controls.Primitives;
    using global::System.Windows.Navigation;
    using global::System.Collections.Generic;
    using global::System.Net;
    #region SL Reference
        using VelleLio.Silverlight.Base;
        using VelleLio.Silverlight.Controls;
    #endregion
    #region Clases Reference
        using SuperADMINISTRADOR.UI.Core;
    #endregion
    public partial class Principal : Page
    {
        #region Conexion Con el Servidor
        public void iniciaVerificarServidor()
        {
            // Sessions flagged as a backup system skip the check: nothing is scheduled for them.
            if ((!_permisosUsuario.EsSistemaDeRespaldo))
            {
                // Delay handed to Tools.TimerUnaSolaVez before ComprobarDisponibilidadServidor
                // runs.
                int intervalo = 10000;
                Tools.TimerUnaSolaVez(intervalo, (object ss, EventArgs aa) =>
                {
                    ComprobarDisponibilidadServidor();
                });
            }
        }
        public void Reconectar()
        {
            try { 
                // Hides any no-connection popup before the session request is tried. If the
                // request then fails, SinConexion can show the popup again.
                OcultarPopupSinConexion();
                // Builds the endpoint from the page address: it lowercases it, strips
                // "default.aspx", drops the query string and appends the service path. For
                // example, ".../App/Default.aspx?x=1" becomes
                // ".../app/CFD/Api/ValidarSesion.asmx".
                string baseDirection = HtmlPage.Document.DocumentUri.ToString().ToLower().Replace("default.aspx", "").Split('?')[0] + "CFD/Api/ValidarSesion.asmx";
                System.ServiceModel.BasicHttpBinding customBinding = obtenerBasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.None);

                ServicioValidarSesion.ValidarSesionSoapClient webServiceClient = new ServicioValidarSesion.ValidarSesionSoapClient(customBinding, new System.ServiceModel.EndpointAddress(baseDirection));

                webServiceClient.RecuperarSesionAsync();
                webServiceClient.RecuperarSesionCompleted += (object s, ServicioValidarSesion.RecuperarSesionCompletedEventArgs a) =>
                {
                    // Any result other than "ok" is only logged; the popup is not shown from here.
                    if (a.Result != "ok")
                    {
                        App.LogError("Usuario sin conexión a internet [" + _datosConexion.NombreUsuarioActual + "]", "Internet");
                    }
                };
            }
            catch 
            {
                // Exceptions thrown while building the client or starting the call land here,
                // which logs and shows the no-connection popup.
                SinConexion();
            }
        }
        private void SinConexion()
        {
            // _popSinConexion also serves as the "already shown" flag. Repeated failures log and
            // show the popup only once, until OcultarPopupSinConexion clears the field.
            if (_popSinConexion == null)
            {
                App.LogError("Usuario sin conexión a internet [" + _datosConexion.NombreUsuarioActual + "]", "Internet");
                MostrarPopupSinConexion(this.ActualWidth, this.ActualHeight);
            }
        }
        private void MostrarPopupNotificacion(double Width, double Height, enumTipoNotificacion tipo, string mensaje)
        {
            // Each call creates a new popup and replaces _popupNotificacion. Its connect button
            // closes the popup and sets the field to null.
            _popupNotificacion = new Popup();

            PopupNotificacionCRM _notCRM = new PopupNotificacionCRM(tipo, mensaje, Width, Height);

            _popupNotificacion.Child = _notCRM;
            _popupNotificacion.IsOpen = true;

            _notCRM.ParentPopup = _popSinConexion;
            _notCRM.btnConectar_Click += (object s, EventArgs a) =>
            {
                if (_popupNotificacion != null)
                {
                    _popupNotificacion.IsOpen = false;
                    _popupNotificacion = null;
                }
            };

            // A new SizeChanged handler is added on every call. While a notification popup is
            // open, it resizes the content to the page's new size.
            this.SizeChanged += (object s, SizeChangedEventArgs a) =>
            {
                if (_popupNotificacion != null && _popupNotificacion.IsOpen)
                {
                    _notCRM.ModificarTamano(a.NewSize.Width, a.NewSize.Height);
                }
            };
            _notCRM.Focus();
        }
        private void MostrarPopupSinConexion(double Width, double Height)
        {
            _popSinConexion = new Popup();

            PopupSinConexion _sinConexion = new PopupSinConexion(Width, Height);

            _popSinConexion.Child = _sinConexion;
            _popSinConexion.IsOpen = true;

            _sinConexion.ParentPopup = _popSinConexion;
            // Connect button order: hide the popup, start Reconectar (which hides again, a no-op
            // now that the field is null), then check the server again.
            _sinConexion.btnConectar_Click += (object s, EventArgs a) =>
            {
                OcultarPopupSinConexion();
                Reconectar();
                ComprobarDisponibilidadServidor();
            };

            this.SizeChanged += (object s, SizeChangedEventArgs a) =>
            {
                if (_popSinConexion != null && _popSinConexion.IsOpen)
                {
                    _sinConexion.ModificarTamano(a.NewSize.Width, a.NewSize.Height);
                }
            };
            _sinConexion.Focus();
        }
        private void OcultarPopupSinConexion()
        {
            if (_popSinConexion != null)
            {
                _popSinConexion.IsOpen = false;
                // Clearing the field is what lets SinConexion show the popup the next time the
                // connection fails.
                _popSinConexion = null;
            }
        }
        #endregion

        #region Datos Usuario
        /// <summary>
        /// Posts to "Configuracion/ObtenerDatosUsuarioSL", parses the reply into
        /// ListaInformacionUsuario and binds it to lstDatosUsuario. The optional cb runs last, with
        /// a null sender, so callers can chain work that needs the filled _datosConexion.
        /// </summary>
        public void CargarDatosUsuario(EventHandler cb=null)
        {
            AjaxRequest _request = new AjaxRequest();
            _request.Uri = "Configuracion/ObtenerDatosUsuarioSL";
            _request.AjaxResponse += ((object s, UploadStringCompletedEventArgs a) =>
            {
                ListaInformacionUsuario respuesta = JsonManager.ConvertJsonToObject(typeof(ListaInformacionUsuario), a.Result) as ListaInformacionUsuario;
                lstDatosUsuario.ItemsSource = respuesta;

                // Relies on fixed positions: entry 0 holds the company name and entry 10 the
                // version. A reply with fewer than 11 entries throws here.
                CambiarTextoEmpresa(respuesta[0].Sesion);
                _version = respuesta[10].Sesion;
                // First() throws if no entry has the label "Usuario:" or "Base Datos Id:". The
                // value of "Base Datos Id:" becomes CarpetaArchivos.
                _datosConexion.NombreUsuarioActual = respuesta.Where(P => P.Nombre == "Usuario:").First().Sesion;
                _datosConexion.CarpetaArchivos = respuesta.Where(P => P.Nombre == "Base Datos Id:").First().Sesion;
                // The shortcut list is usable only while _esClaveValida is true.
                if (!_esClaveValida) //si bool es false, la clave no es valida
                {
                    lstAccesosDirectos.IsEnabled = false;
                }
                else
                {
                    lstAccesosDirectos.IsEnabled = true;
                }
                if (cb != null)
                {
                    cb(null, new EventArgs());
                }

            });
            _request.Request(null, null);
        }
        public void CambiarTextoEmpresa(string nombre)
        {
            // Besides rendering the spaced name, this stores it in _datosConexion so other code
            // sees the current company.
            txtNombreEmpresa.Child = EspacioLetras(nombre, 2);
            _datosConexion.NombreEmpresaActual = nombre;
        }
        #endregion

        #region AccesosDirectos
        public void CargarAccesosDirectos()
        {
            // Clearing ItemsSource before assigning the fresh list from isolated storage makes the
            // control drop the items it already shows.
            lstAccesosDirectos.ItemsSource = null;
            lstAccesosDirectos.ItemsSource = ObtenerAccesosLista(this._datosConexion.baseDatos, this._datosConexion.idUsuario);
        }
        private void PrepararPantalla(string pantalla, int idLink, string nombreBD, int empresa)
        {
            if (!EstaPantallaAbierta(pantalla, false))
            {
                // When the tab panel holds 999 or more items, its last tab is removed before the
                // new screen is requested.
                if (tabPanelPrincipal.Items.Count >= 999) { tabPanelPrincipal.Items.RemoveAt(tabPanelPrincipal.Items.Count - 1); }
                // _idLink is stored before the asynchronous permission check starts.
                _idLink = idLink;
                VerificarPermisoAccesoSL(idLink, nombreBD, empresa, pantalla);
            }
            else
            {
                // For a screen that is already open, this switches to global tab 0, clears the
                // shortcut selection and selects the existing tab; no permission check or shortcut
                // update takes place.
                tabPanelGlobal.SelectedIndex = 0;
                lstAccesosDirectos.SelectedIndex = -1;
                this.SeleccionarTab(pantalla, null, null);
            }
        }
        private bool ExisteBaseDatosAccesosDirectos(string bd, AccesoDirecto acceso)
        {
            // Both sides are lowercased, so names match without regard to case, as in every lookup
            // below.
            if (acceso.BasesDatos.Where(P => P.Nombre.ToLower() == bd.ToLower()).Count() > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private bool ExisteUsuario(int idUsuario, string nombreBd, AccesoDirecto acceso)
        {
            // Dereferences the FirstOrDefault result, so the database entry must already exist;
            // GuardarAccesoDirectoIS checks that first.
            var conPermisos = (from P in acceso.BasesDatos.Where(P => P.Nombre.ToLower() == nombreBd.ToLower())
                               select P).ToList().FirstOrDefault();

            if (conPermisos.Usuarios.Where(P => P.Id == idUsuario).Count() > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private bool ExisteLink(int idlink, string bd, int usuario, AccesoDirecto acceso)
        {
            // Both the database entry and the user entry must exist, since neither lookup result
            // is checked for null.
            var conPermisos = (from P in acceso.BasesDatos.Where(P => P.Nombre.ToLower() == bd.ToLower())
                               select P).ToList().FirstOrDefault();

            var conPermiso = (from P in conPermisos.Usuarios.Where(P => P.Id == usuario)
                              select P).ToList().FirstOrDefault();

            if (conPermiso.Permisos.Where(P => P.IdLink == idlink).Count() > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private void GuardarAccesoDirectoIS(string nombreBaseDatos, int idUsuario, int idLink, string pantalla)
        {
            // Read-modify-write of the JSON store. Missing or empty content starts from a new
            // AccesoDirecto. The edited link ends up first in the user's list, so the list reads
            // most recent first.
            string contenidoAccesoDirecto = IsolatedStorage.LeerArchivo("AccesosDirectos.config");

            AccesoDirecto _accesos = new AccesoDirecto();

            if (!string.IsNullOrEmpty(contenidoAccesoDirecto))
            {
                _accesos = (AccesoDirecto)JsonManager.ConvertJsonToObject(typeof(AccesoDirecto), contenidoAccesoDirecto);
            }

            if (ExisteBaseDatosAccesosDirectos(nombreBaseDatos, _accesos))
            {
                var conPermisosConUsuario = (from P in _accesos.BasesDatos.Where(P => P.Nombre.ToLower() == nombreBaseDatos.ToLower())
                                             select P).ToList().FirstOrDefault();

                // The existence checks use _datosConexion.idUsuario while the lookups use
                // idUsuario. The shown caller passes _datosConexion.idUsuario, so both are the
                // same value.
                if (ExisteUsuario(this._datosConexion.idUsuario, nombreBaseDatos, _accesos))
                {
                    var conUsuariosPermisos = (from P in conPermisosConUsuario.Usuarios.Where(P => P.Id == idUsuario)
                                               select P).ToList().FirstOrDefault();

                    if (!ExisteLink(idLink, nombreBaseDatos, this._datosConexion.idUsuario, _accesos))
                    {
                        // Caps the list at 20. With 20 entries, the last (oldest) one is removed
                        // before the new link is inserted at index 0, so the count stays at 20.
                        if (conUsuariosPermisos.Permisos.Count < 20)
                        {
                            conUsuariosPermisos.Permisos.Insert(0, new PermisoAccesoDirecto { IdLink = idLink, NombrePantalla = pantalla });
                        }
                        else
                        {
                            conUsuariosPermisos.Permisos.RemoveAt(conUsuariosPermisos.Permisos.Count - 1);
                            conUsuariosPermisos.Permisos.Insert(0, new PermisoAccesoDirecto { IdLink = idLink, NombrePantalla = pantalla });
                        }
                    }
                    else
                    {
                        // A link that is already saved moves to the front: the old entry is
                        // removed and a new one is inserted with the current screen name. The new
                        // entry sets only IdLink and NombrePantalla.
                        var conEliminado = (from P in conUsuariosPermisos.Permisos.Where(P => P.IdLink == idLink)
                                            select P).ToList().FirstOrDefault();

                        conUsuariosPermisos.Permisos.Remove(conEliminado);
                        conUsuariosPermisos.Permisos.Insert(0, new PermisoAccesoDirecto { IdLink = idLink, NombrePantalla = pantalla });
                    }
                }
                else
                {
                    ListaUsuarioAccesoDirecto conU = conPermisosConUsuario.Usuarios;
                    // A user who is new to this database gets an entry holding just this one
                    // shortcut.
                    conU.Add(new UsuarioAccesoDirecto
                    {
                        Id = idUsuario,
                        Permisos = new ListaPermisoAccesoDirecto{
                            new PermisoAccesoDirecto{
                                IdLink = idLink,
                                NombrePantalla = pantalla
                            }
                        }
                    });
                }
            }
            else
            {
                //bd no existe
                ListaBaseDatosAccesoDirecto _bd = _accesos.BasesDatos;
                // A database not in the store yet is added with this user and this shortcut.
                _bd.Add(new BaseDatosAccesoDirecto
                {
                    Nombre = nombreBaseDatos,
                    Usuarios = new ListaUsuarioAccesoDirecto{
                                new UsuarioAccesoDirecto
                                {
                                    Id = idUsuario,
                                    Permisos = new ListaPermisoAccesoDirecto{
                                        new PermisoAccesoDirecto{
                                            IdLink = idLink,
                                            NombrePantalla = pantalla
                                        }
                                    }
                                }
                    }
                });
            }

            string json = JsonManager.ConvertObjectToJSON(_accesos);
            // The old file is deleted and the whole serialized store is written back.
            IsolatedStorage.BorrarArchivo("AccesosDirectos.config");
            IsolatedStorage.GrabarArchivo(json, "AccesosDirectos.config");
        }
        private ListaMenuSistema ObtenerAccesosLista(string nombreBd, int idUsuario)
        {
            ListaMenuSistema lista = new ListaMenuSistema();
            // Returns an empty list when the store is empty, or when the database or the user is
            // not found.
            string contenidoAccesoDirecto = IsolatedStorage.LeerArchivo("AccesosDirectos.config");

            AccesoDirecto _accesos = new AccesoDirecto();

            if (!string.IsNullOrEmpty(contenidoAccesoDirecto))
            {
                _accesos = (AccesoDirecto)JsonManager.ConvertJsonToObject(typeof(AccesoDirecto), contenidoAccesoDirecto);
            }
            else { return lista; }

            var conPermisosConUsuario = (from P in _accesos.BasesDatos.Where(P => P.Nombre.ToLower() == nombreBd.ToLower())
                                         select P).ToList().FirstOrDefault();

            if (conPermisosConUsuario != null)
            {
                var conUsuariosPermisos = conPermisosConUsuario.Usuarios.Where(P => P.Id == idUsuario).FirstOrDefault();

                if (conUsuariosPermisos != null)
                {
                    foreach (PermisoAccesoDirecto item in conUsuariosPermisos.Permisos)
                    {
                        lista.Add(
                        new MenuSistema
                        {
                            imagen = string.Format("../Content/css/iconos/menuusuario/mnu{0}.png", item.NombrePantalla.Replace("/", "")),
                            idLink = item.IdLink,
                            text = item.NombrePantalla,
                            consulta = true,
                            mantenimiento = item.Mantenimiento,
                            nombreTab = item.NombrePantalla
                        });
                    }

                }
            }
            return lista;
        }
        private void VerificarPermisoAccesoSL(int idLink, string nombreBD, int empresa, string pantalla = "")
        {
            VerificaIdLinkAcceso(idLink, (object s, EventArgs a) =>
            {
                // The callback's sender carries the ServerResult of the access check.
                ServerResult res = (ServerResult)s;
                // Access is granted on server success, on a screen name starting with "Guía ", or
                // on idLink 972, 71 or 73, whatever the server answered.
                if (res.success || pantalla.StartsWith("Guía ") || idLink == 972 || idLink == 71 || idLink == 73)
                {

                    // Saves the shortcut before rebinding, so the list shows this screen first. It
                    // then opens the screen with refresh set.
                    this.GuardarAccesoDirectoIS(nombreBD, this._datosConexion.idUsuario, idLink, pantalla);
                    lstAccesosDirectos.ItemsSource = null;
                    lstAccesosDirectos.ItemsSource = this.ObtenerAccesosLista(nombreBD, this._datosConexion.idUsuario);
                    bool refresh = true;
                    AbrirPantalla(pantalla, null, null, "", refresh, true);
                }
                else
                {
                    // On denial, only the server's message is shown; no shortcut is saved and no
                    // screen opens.
                    CajaAlerta.Mostrar(res.message
                                            , enumTipoAlerta.Informacion
                                            , enumTipoSecuenciaBotones.Aceptar);
                    return;
                }
            }, empresa);
        }
        #endregion
    }
}
#pragma warning restore 1591
