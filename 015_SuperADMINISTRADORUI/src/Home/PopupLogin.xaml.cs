/*
 * Runs the login popup for a selected database. On load it asks the server for the last session
 * remembered for this computer, and Proceder then starts a chain of AjaxRequest calls: verify the
 * user, check the system version and database state, validate the access key of every company, and
 * open the main screen through SwitchControl. Each step continues only inside the previous
 * request's response handler, and each failure branch re-enables btnProceder and clears the busy
 * indicator bi_login. When the server says the database needs repair, the user is asked to
 * confirm. RepararBaseDatos then starts a socket reader that feeds the progress bar, and after a
 * successful repair the flow resumes at AccesarSistema. The selected database in _bdSeleccionada
 * and the remembered company and branch ids are shared by all these steps.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Sockets;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class PopupLogin : Popup
    {
        /// <summary>
        /// Disconnected by _socket_ReciveMessage when handling a message throws; it is checked for
        /// null first.
        /// </summary>
        SocketRegeneracionKardex _socket;
        /// <summary>
        /// Makes the completion alert in _socket_ReciveMessage one-shot: once set, later messages
        /// above 100 percent do not show it again.
        /// </summary>
        bool mensajeEnviado;
        /// <summary>
        /// Cleared by _socket_ReciveMessage when progress passes 100.
        /// </summary>
        bool _procesando;

        /// <summary>
        /// Connection data (servidor, nombre, login, password, grupo) of the database chosen for
        /// login. Nearly every request here reads it, so it must be set before the popup loads.
        /// </summary>
        public BaseDatos _bdSeleccionada;
        /// <summary>
        /// Session id returned by VerificarUsuarioExistenteSL, overwritten on each verification
        /// response.
        /// </summary>
        private string _idSessionGlobal="";
        /// <summary>
        /// Company id remembered from the last session. A value of 0 sends AccesarAplicacion down
        /// the company lookup branch instead of logging straight in. FuncionProceder resets it to 0
        /// when the typed user differs from the remembered one.
        /// </summary>
        public int _ultimaEmpresaLogin = 0;
        /// <summary>
        /// Branch id remembered together with _ultimaEmpresaLogin and reset together with it.
        /// </summary>
        public int _ultimasucursalLogin = 0;
        /// <summary>
        /// User name from the last remembered session. While it stays empty, FuncionProceder never
        /// resets the remembered ids.
        /// </summary>
        private string _ultimoUsuarioLogin = "";
        /// <summary>
        /// Set to 1 only when the load lookup reports a demo database; both constructors start it
        /// at 0.
        /// </summary>
        private int _esDemo=0;
        /// <summary>
        /// Number of connected users from the last VerificarVersion response.
        /// </summary>
        private int _usuariosConectadosEmpresaDEMO = 0;
        /// <summary>
        /// True from the moment a repair request is sent until its response arrives.
        /// </summary>
        private bool _reparando = false;

        /// <summary>
        /// Callers of this constructor must assign _bdSeleccionada before the Loaded event, since
        /// BuscarUltimaSesion dereferences it.
        /// </summary>
        public PopupLogin()
            : base((UserControlContainer)App.Current.RootVisual)
        {
            this.InitializeComponent();
            AddHandlers();
            _esDemo = 0;
        }

        /// <summary>
        /// Wires the load, key and hyperlink events. Each constructor calls it once; a second call
        /// would register every handler twice.
        /// </summary>
        void AddHandlers()
        {
            // Loading the popup triggers the remembered-session lookup, which logs in without user
            // input on demo databases.
            this.Loaded += (s, a) => BuscarUltimaSesion();
            this.KeyDown += PopupLogin_KeyDown;
            // Tecla_Rapida shortcut events go to the same handler as KeyDown.
            this.Tecla_Rapida += PopupLogin_KeyDown;
            lblEnviarContrasenaCorreo.Hipervinculo_onClick += new EventHandler(lblEnviarContrasenaCorreo_Hipervinculo_onClick);
        }

        /// <summary>
        /// Stores the database before handlers are wired, so the Loaded lookup has its connection
        /// data.
        /// </summary>
        public PopupLogin(BaseDatos bdSeleccionada)
            : base((UserControlContainer)App.Current.RootVisual)
        {
            this.InitializeComponent();
            _bdSeleccionada = bdSeleccionada;
            _esDemo = 0;
            AddHandlers();
        }

        /// <summary>
        /// Requires a user name, then posts it with the database connection data to
        /// ObtenerCuentaCorreoPorUsuario. The response handler is empty, so the popup does not
        /// change whatever the server answers.
        /// </summary>
        private void lblEnviarContrasenaCorreo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtUsuario.Text))
            {
                // Focus returns to the user box 500 ms after the alert is acknowledged.
                CajaAlerta.Mostrar("Debe de indicar el nombre de Usuario.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ok, (s, a) => { txtUsuario.Foco(500); }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                return;
            }

            var request = new AjaxRequest
            {
                Uri = "Home/ObtenerCuentaCorreoPorUsuario",
                Params = new Dictionary<string, object>() { { "servidor", _bdSeleccionada.servidor }, { "baseDeDatos", _bdSeleccionada.nombre }, { "usuarioBd", _bdSeleccionada.login }, { "passBd", _bdSeleccionada.password }, { "claveAccesoUsuario", txtUsuario.Text } },
                AjaxResponse = (s, a) =>
                {
                }
            };

            request.Request();
        }
        #region Login

        /// <summary>
        /// Asks the server for the last login saved for this computer's AppComputerID and prefills
        /// the form from it.
        /// </summary>
        void BuscarUltimaSesion()
        {
            txtUsuario.Foco(1);

            Dictionary<string, object> parametros = new Dictionary<string, object>();
            parametros.Add("servidor", _bdSeleccionada.servidor);
            parametros.Add("bd", _bdSeleccionada.nombre);
            parametros.Add("usuarioBd", _bdSeleccionada.login);
            parametros.Add("contrasena", _bdSeleccionada.password);
            // Identifies this machine, so the remembered login is kept per computer.
            parametros.Add("AppComputerID", AppComputerGUID.getAppComputerID());

            var request = new AjaxRequest();
            request.Uri = "Configuracion/ObtenerUltimoUsuarioLoginSL";
            request.Params = parametros;
            request.AjaxResponse += (s, a) =>
            {
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                // Demo databases skip the form: fixed Supervisor credentials are filled in and
                // FuncionProceder runs at once, starting the full login chain.
                if (result.esDemo == 1)
                {
                    _esDemo = result.esDemo;
                    txtUsuario.Text = "Supervisor";
                    txtContrasena.Text = "Supervisor";
                    FuncionProceder();
                }
                else
                {
                    if (result.success)
                    {
                        txtUsuario.Text = result.usuario.ToString();
                        _ultimoUsuarioLogin = result.usuario.ToString();
                        // The stored password arrives Base64-encoded and is decoded back into the
                        // password box.
                        txtContrasena.Text = Security.Base64Decode(result.contrasena.ToString());
                        // Checking Recordar makes the next verification send grabarUsuarioCookie
                        // true, so the login is remembered again.
                        chkRecordar.IsChecked = true;

                        // These ids reach VerificaUsuarioExistente. If they are still nonzero,
                        // AccesarAplicacion skips company selection.
                        _ultimaEmpresaLogin = result.empresa;
                        _ultimasucursalLogin = result.sucursal;
                    }
                    txtUsuario.Foco(1);
                }
            };
            request.Request();
        }
        /// <summary>
        /// Builds the verification call from _bdSeleccionada, the text boxes and the remembered
        /// ids. The MD5 hash of the typed password is sent alongside the plain text.
        /// </summary>
        private void LoginBaseDatos(string baseDatos, string servidor, string usuario, string contrasena)
        {
            //Mandar a llamar validación de usuario final
            VerificaUsuarioExistente(_bdSeleccionada.nombre, txtUsuario.Text, txtContrasena.Text, _bdSeleccionada.servidor, _bdSeleccionada.login, _bdSeleccionada.password, _ultimaEmpresaLogin, _ultimasucursalLogin, MD5.GetMd5String(txtContrasena.Text));
        }
        /// <summary>
        /// First server step of the login chain: validates the user against the database. Success
        /// continues in VerificarVersionSistema; failure shows the server message and re-enables
        /// btnProceder.
        /// </summary>
        public void VerificaUsuarioExistente(string baseDatos, string usuarioSA, string contrasenaSA, string servidor, string usuarioBd, string contrasenaBD, int idEmpresa, int idSucursal, string contrasenaEncrypt)
        {
            bi_login.IsBusy = true;
            Dictionary<string, object> parametros = new Dictionary<string, object>();
            parametros.Add("baseDatos", baseDatos);
            parametros.Add("usuarioSA", usuarioSA);
            parametros.Add("contrasenaSA", contrasenaSA);
            parametros.Add("servidor", servidor);
            parametros.Add("usuarioBD", usuarioBd);
            parametros.Add("contrasenaBD", contrasenaBD);
            parametros.Add("idEmpresa", idEmpresa);
            parametros.Add("idSucursal", idSucursal);
            parametros.Add("contrasenaEncrypt", contrasenaEncrypt);
            // Tells the server whether to remember this login, mirroring the Recordar checkbox.
            parametros.Add("grabarUsuarioCookie", chkRecordar.IsChecked);
            parametros.Add("AppComputerID", AppComputerGUID.getAppComputerID());

            var request = new AjaxRequest();
            request.Uri = "Configuracion/VerificarUsuarioExistenteSL";
            request.Params = parametros;
            request.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // Stored before success is checked, so a failed attempt also replaces the
                    // previous id.
                    _idSessionGlobal = result.IdSession;
                    if (result.success)
                    {
                        VerificarVersionSistema(idEmpresa, idSucursal);
                    }
                    else
                    {
                        bi_login.IsBusy = false;
                        btnProceder.IsEnabled = true;
                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Ok, (sen, arg) => { txtUsuario.Foco(100); }, "", "_Aceptar", "_Si", "_No", "_Cancelar");

                    }
                }

            };
            request.Request();
        }

        /// <summary>
        /// Checks database state and version for this computer. It then logs in, offers a repair,
        /// or lists the connected users who block a repair.
        /// </summary>
        public void VerificarVersionSistema(int idEmpresa, int idSucursal)
        {
            bi_login.IsBusy = true;
            var request = new AjaxRequest();
            request.Uri = "Configuracion/VerificarVersion";
            request.Params = new Dictionary<string, object>() {{"AppComputerID", AppComputerGUID.getAppComputerID() }};
            request.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    //Validate ok version;
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // A locked database stops the chain here with a warning; no later step runs.
                    if (!result.estadoBaseDatos)
                    {
                        CajaAlerta.Mostrar("La Base de Datos se encuentra bloqueada por las siguientes razones:\r\n- Actualmente la Base de Datos esta siendo reparada.\r\n  Intente de nuevo unos minutos mas tarde.",
                                       enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Ok, (ss, aa) =>
                                       {
                                           txtContrasena.Foco(100);
                                       });                            
                        return;
                    }
                    _usuariosConectadosEmpresaDEMO = result.usuariosConectados.Count;
                    // Success means no repair is needed, so the login continues with the company
                    // access-key checks.
                    if (result.success)
                    {
                        AccesarSistema(_bdSeleccionada.nombre, txtUsuario.Text, txtContrasena.Text, _bdSeleccionada.servidor, _bdSeleccionada.login, _bdSeleccionada.password, idEmpresa, idSucursal, MD5.GetMd5String(txtContrasena.Text));
                    }
                    else
                    {
                        // A repair is needed; with nobody else connected it can start right after
                        // the notices.
                        if (result.usuariosConectados.Count == 0)
                        {
                            bi_login.IsBusy = false;

                            var request2 = new AjaxRequest();
                            request2.Uri = "Configuracion/CambioDireccionSL";
                            request2.AjaxResponse += (sssaa, aaass) =>
                            {
                                // Boolean.Parse needs the response text to be true or false. False
                                // shows the address migration notice before the repair prompt;
                                // true goes straight to the prompt.
                                if (!Boolean.Parse(aaass.Result))
                                    CajaAlerta.Mostrar("Por disposición oficial cambiaremos en automático en Clientes, Proveedores, Usuarios y Empresas:\n\n1.- La entidad federativa Distrito Federal(DF) a Ciudad de Mexico (CDMX).\n2.- El concepto Delegación a Municipio.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Ok, (aaa, sss) =>
                                    {
                                        CajaAlerta.Mostrar("Se han realizado cambios importantes a la Base de Datos, es necesario reparar para el correcto funcionamiento del Sistema.",
                                                            enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.SiNo_Cancelar, (ss, aa) =>
                                                            {
                                                                // Only Si starts the repair, passing the session id
                                                                // from this response so the progress socket follows
                                                                // it. Any other button hands control back to the
                                                                // form.
                                                                if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                                                                {
                                                                    RepararBaseDatos(_bdSeleccionada.nombre, txtUsuario.Text, txtContrasena.Text, _bdSeleccionada.servidor,
                                                                    _bdSeleccionada.login, _bdSeleccionada.password, idEmpresa, idSucursal, MD5.GetMd5String(txtContrasena.Text), result.IdSession);

                                                                }
                                                                else
                                                                {
                                                                    btnProceder.IsEnabled = true;
                                                                    txtUsuario.Foco(100);
                                                                }
                                                            });
                                    });
                                else
                                    CajaAlerta.Mostrar("Se han realizado cambios importantes a la Base de Datos, es necesario reparar para el correcto funcionamiento del Sistema.",
                                        enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.SiNo_Cancelar, (ss, aa) =>
                                        {
                                            if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                                            {
                                                RepararBaseDatos(_bdSeleccionada.nombre, txtUsuario.Text, txtContrasena.Text, _bdSeleccionada.servidor,
                                                _bdSeleccionada.login, _bdSeleccionada.password, idEmpresa, idSucursal, MD5.GetMd5String(txtContrasena.Text), result.IdSession);

                                            }
                                            else
                                            {
                                                btnProceder.IsEnabled = true;
                                                txtUsuario.Foco(100);
                                            }
                                        });
                            };
                            request2.Request();
                        }
                        else
                        {
                            bi_login.IsBusy = false;
                            btnProceder.IsEnabled = true;
                            // Builds one line per connected user. For example, users A and B give
                            // "- A \r\n- B \r\n" before the closing notice.
                            string MSG = string.Empty;
                            foreach (UsuarioConectado i in result.usuariosConectados)
                            {
                                MSG = MSG + string.Format("- {0} \r\n", i.Nombre);
                            }
                            MSG += "No podrá reparar la Base de Datos mientras haya Usuarios conectados.\r\n Presione Aceptar para eliminar sesiones e iniciar proceso de reparación.";
                            CajaAlerta.Mostrar("Actualmente se encuentran conectados al sistema los siguientes Usuarios:\r\n" + MSG, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SiNo_Cancelar, (ss, aa) =>
                            {
                                // On Si, EliminarSesionesUsuarios ends the other sessions and the
                                // repair then starts with company and branch 1, not the ids
                                // received. Other buttons leave the form enabled.
                                if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.Si)
                                {
                                    bi_login.IsBusy = true;
                                    var request3 = new AjaxRequest();
                                    request3.Uri = "Configuracion/EliminarSesionesUsuarios";
                                    request3.AjaxResponse += (se, ar) =>
                                    {
                                        bi_login.IsBusy = false;
                                        RepararBaseDatos(_bdSeleccionada.nombre, txtUsuario.Text, txtContrasena.Text, _bdSeleccionada.servidor,
                                                           _bdSeleccionada.login, _bdSeleccionada.password, 1, 1, MD5.GetMd5String(txtContrasena.Text), result.IdSession);
                                    };
                                    request3.Request();
                                }
                            });
                        }
                    }
                }
            };
            request.Request();
        }

        /// <summary>
        /// Starts the socket progress reader first, then posts the repair. validarEspacio defaults
        /// to true and is false only when the user agreed to continue after a low disk space
        /// warning.
        /// </summary>
        public void RepararBaseDatos(string baseDatos, string usuarioSA, string contrasenaSA, string servidor, string usuarioBD, string contrasenaBD, int idEmpresa, int idSucursal, string contrasenaEncrypt, string sessionId, bool validarEspacio = true)
        {
            // The reader must be listening before the request goes out, so that early progress
            // messages for sessionId are shown.
            LeerSocket(sessionId);
            Dictionary<string, object> parametros = new Dictionary<string, object>();
            parametros.Add("usuario", _bdSeleccionada.login);
            parametros.Add("contrasena", _bdSeleccionada.password);
            parametros.Add("servidor", _bdSeleccionada.servidor);
            parametros.Add("baseDatos", _bdSeleccionada.nombre);
            parametros.Add("validarEspacio", validarEspacio);

            var request = new AjaxRequest();
            request.Uri = "Config/RepararBaseDatos";
            request.Params = parametros;
            request.AjaxResponse += (s, a) =>
            {
                // The progress bar is hidden on every response, success or not.
                progresoReparacion.Visibility = Visibility.Collapsed;
                _reparando = false;

                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                if (result.success == true)
                {
                    // Stops the progress socket. Once the user acknowledges the alert, the login
                    // resumes at AccesarSistema with the original credentials and ids.
                    new SocketService().DetenerSocket();
                    CajaAlerta.Mostrar("La Base de Datos se reparó satisfactoriamente.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Ok, (ss, aa) =>
                    {
                        AccesarSistema(baseDatos, usuarioSA, contrasenaSA, servidor, usuarioBD, contrasenaBD, idEmpresa, idSucursal, contrasenaEncrypt);
                    });
                }
                else
                {
                    if (progresoReparacion.Visibility.Equals(Visibility.Visible))
                    {
                        progresoReparacion.Visibility = Visibility.Collapsed;
                    }
                    btnProceder.IsEnabled = true;
                    bi_login.IsBusy = false;
                    if (!string.IsNullOrEmpty(result.message))
                    {
                        // Messages are matched on their first 30 characters. Shorter ones cannot
                        // carry the disk space prefix and are shown as a plain alert.
                        if (result.message.Length >= 30)
                        {
                            // The compared prefix is exactly 30 characters, so a message such as
                            // "El espacio disponible en Disco es insuficiente" matches and offers
                            // a retry.
                            if (result.message.Substring(0, 30) == "El espacio disponible en Disco")
                            {
                                CajaAlerta.Mostrar(result.message + "\n\n¿Continuar el proceso de Reparación.?", enumTipoAlerta.Pregunta,
                                    enumTipoSecuenciaBotones.SiNo, (ss, aa) =>
                                    {
                                        // Compares the pressed button's text with "Si". On a match
                                        // the repair is resent with validarEspacio false, reusing
                                        // the same session id.
                                        if (ss.ToString() == "Si")
                                        {
                                            RepararBaseDatos(baseDatos, usuarioSA, contrasenaSA, servidor, usuarioBD, contrasenaBD, idEmpresa, idSucursal, contrasenaEncrypt, sessionId, false);
                                        }
                                    });
                            }
                            else
                            {
                                CajaAlerta.Mostrar(result.message, enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.Ok);
                            }
                        }
                        else
                            CajaAlerta.Mostrar(result.message, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Ok);
                    }
                    else
                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Ok);
                }
            };
            request.Request();
            // Set after the request is issued; the response handler clears it.
            _reparando = true;
        }

        #region Regeneracion
        /// <summary>
        /// Shows the repair progress bar at 0 and subscribes to socket messages for sessionId. Each
        /// message is JSON with Message and Porcentage, which are copied into the bar.
        /// </summary>
        private void LeerSocket(string sessionId)
        {
            progresoReparacion.MensajeProgreso = "Iniciando Reparación Base Datos...";
            progresoReparacion.ValorProgreso = 0;
            bi_login.IsBusy = false;
            progresoReparacion.Visibility = Visibility.Visible;
            new SocketService().IniciarLecturaSocket(sessionId, (s, a) =>
            {
                // Empty messages are skipped, and malformed JSON is swallowed by the empty catch,
                // so one bad message does not stop the reader.
                if (!string.IsNullOrEmpty(s.ToString()))
                {
                    try
                    {
                        bi_login.IsBusy = false;
                        string text = s.ToString();
                        var message = (SocketMessage)JsonManager.ConvertJsonToObject(typeof(SocketMessage), text);
                        progresoReparacion.MensajeProgreso = message.Message;
                        progresoReparacion.ValorProgreso = message.Porcentage;
                    }
                    catch
                    {
                    }
                }
            });
        }
        #endregion

        /// <summary>
        /// Receives both KeyDown and Tecla_Rapida events; its body is empty, so keys have no effect
        /// here.
        /// </summary>
        void PopupLogin_KeyDown(object sender, KeyEventArgs e)
        {
        }
        
        /// <summary>
        /// Validates one company's access key and reports through callback, passing a boolean as
        /// the sender. Ids of 0 or below count as valid without calling the server.
        /// </summary>
        public void ValidarClaveAcceso(int idEmp, EventHandler callback)
        {
            if (idEmp > 0)
            {
                var request = new AjaxRequest
                {
                    Uri = "Config/ValidarClaveAccesoPorEmpresa",
                    Params = new Dictionary<string, object>() { { "idEmpresa", idEmp } },
                    AjaxResponse = (s, a) =>
                    {
                        var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        callback(result.success, new EventArgs());
                    }
                };
                request.Request();
            }
            else
                callback(true, new EventArgs());
        }

        /// <summary>
        /// Validates companies one at a time. The first call fetches the comma-separated id list,
        /// and each successful check recurses with the next position, reusing that list. The
        /// callback sender is an object array holding whether all were valid and the id of the
        /// failing company.
        /// </summary>
        private void ValidarClaveAccesoTodasEmpresas(string baseDatos, string servidor, string usuarioBD, string contrasenaBD, bool buscarids, string ids, int pos, EventHandler callback)
        {
            ObtenerIdsEmpresas(baseDatos, servidor, usuarioBD, contrasenaBD, buscarids,
                (s, a) =>
                {
                    string[] empresas = null;

                    if (buscarids)
                    {
                        // ids is replaced by the fetched list so the recursive calls can split it
                        // again without asking the server.
                        empresas = s.ToString().Split(',');
                        ids = s.ToString();
                    }
                    else
                        empresas = ids.Split(',');

                    // Example: ids "3,7" at pos 0 validates 3. If valid, pos becomes 1 and the
                    // recursion validates 7; pos then reaches 2, the length, and the callback gets
                    // {true, 0}.
                    ValidarClaveAcceso(int.Parse(empresas[pos]), (valido, arg) =>
                        {
                            if (!(bool)valido)
                            {
                                // The first invalid company stops the walk and its id is reported;
                                // later companies are not checked.
                                callback(new object[] { false, int.Parse(empresas[pos]) }, new EventArgs());
                            }
                            else
                            {

                                pos++;

                                if (pos.Equals(empresas.Length))
                                {
                                    callback(new object[] { true, 0 }, new EventArgs());
                                }
                                else
                                {
                                    // The connection arguments can be empty because buscarids
                                    // false makes ObtenerIdsEmpresas skip the request.
                                    ValidarClaveAccesoTodasEmpresas("", "", "", "", false, ids, pos, callback);
                                }
                            }
                        });
                });
        }

        /// <summary>
        /// With buscar true, posts the connection data and passes the raw response text as the
        /// callback sender. Otherwise it calls back at once with an empty string, which the caller
        /// does not use.
        /// </summary>
        private void ObtenerIdsEmpresas(string baseDatos, string servidor, string usuarioBD, string contrasenaBD, bool buscar, EventHandler callback)
        {
            if (buscar)
            {
                var request = new AjaxRequest
                {
                    Uri = "Configuracion/ObtenerIdsEmpresas",
                    Params = new Dictionary<string, object>() { { "baseDatos", baseDatos }, { "servidor", servidor }, { "usuarioBD", usuarioBD }, { "contrasenaBD", contrasenaBD } },
                    AjaxResponse = (s, a) =>
                    {
                        callback(a.Result, new EventArgs());
                    }
                };
                request.Request();
            }
            else
                callback("", new EventArgs());
        }

        /// <summary>
        /// Runs the company access-key walk, then opens the application. A failed key still lets
        /// the user in after an alert, but with claveValida false and the id of the company that
        /// failed.
        /// </summary>
        public void AccesarSistema(string baseDatos, string usuarioSA, string contrasenaSA, string servidor, string usuarioBD, string contrasenaBD, int idEmpresa, int idSucursal, string contrasenaEncrypt)
        {
            bi_login.IsBusy = true;
            ValidarClaveAccesoTodasEmpresas(baseDatos, servidor, usuarioBD, contrasenaBD, true, "", 0, (result, a) =>
                {
                    if ((bool)((object[])result)[0])
                        AccesarAplicacion(baseDatos, usuarioSA, contrasenaSA, servidor, usuarioBD, contrasenaBD, idEmpresa, idSucursal, contrasenaEncrypt, true);
                    else
                    {
                        bi_login.IsBusy = false;
                        btnProceder.IsEnabled = true;
                        string msg = "Favor de verificar que los datos de la hoja de Documento de Clave de Acceso SuperADMINISTRADOR coincidan con los instalados y recapture la Clave de Acceso.";
                        CajaAlerta.Mostrar(msg, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Ok,
                                (se, ar) =>
                                {
                                    // Uses the failing company's id from the result array in place
                                    // of the requested one.
                                    AccesarAplicacion(baseDatos, usuarioSA, contrasenaSA, servidor, usuarioBD, contrasenaBD, (int)((object[])result)[1], idSucursal, contrasenaEncrypt, false);
                                });
                    }
                });
        }

        /// <summary>
        /// Final login step. An idEmpresa of 0 first works out which company to use; any other id
        /// goes to VerificarUsuarioSL, whose success closes this popup and then either loads the
        /// main screen or shows company selection.
        /// </summary>
        private void AccesarAplicacion(string baseDatos, string usuarioSA, string contrasenaSA, string servidor, string usuarioBD, string contrasenaBD, int idEmpresa, int idSucursal, string contrasenaEncrypt, bool claveValida)
        {
            if (idEmpresa == 0)
            {
                var request = new AjaxRequest
                {
                    Uri = "Configuracion/VerificarEmpresasUsuarioAcceso",
                    Params = new Dictionary<string, object>() { { "usuarioSA", usuarioSA } },
                    AjaxResponse = (sss, aaa) =>
                    {
                        bi_login.IsBusy = false;
                        var conexion = (DatosConexion)JsonManager.ConvertJsonToObject(typeof(DatosConexion), aaa.Result);
                        if (conexion.success)
                        {
                            // A single accessible company is chosen automatically, recursing with
                            // its id and the branch returned by the server.
                            if (conexion.empresas.Count == 1)
                            {
                                AccesarAplicacion(baseDatos, usuarioSA, contrasenaSA, servidor, usuarioBD, contrasenaBD, conexion.empresas[0].Id, conexion.idSucursal, contrasenaEncrypt, claveValida);
                            }
                            else
                            {
                                // With several companies the user picks one, and the whole chain
                                // restarts at VerificaUsuarioExistente with that company and
                                // branch. Escape or cancel only re-enables the button.
                                var popupEmpresas = new PopupEmpresasSucursales(conexion.empresas, txtUsuario.Text, txtContrasena.Text, _bdSeleccionada, chkRecordar.IsChecked, true);
                                popupEmpresas.Escape += (s, a) => { btnProceder.IsEnabled = true; };
                                popupEmpresas.CerroVentana += (s, a) =>
                                {
                                    var popup = (SeleccionEmpresaSucursal)s;
                                    if (popup.EsAceptar)
                                        VerificaUsuarioExistente(baseDatos, usuarioSA, contrasenaSA, servidor, usuarioBD, contrasenaBD, popup.IdEmpresa, popup.IdSucursal, MD5.GetMd5String(contrasenaSA));
                                    else
                                        btnProceder.IsEnabled = true;

                                };
                                popupEmpresas.Show();
                            }
                        }
                        else
                        {
                            btnProceder.IsEnabled = true;
                            CajaAlerta.Mostrar(conexion.message, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Ok);
                        }
                    }
                };

                request.Request();
            }
            else
            {
                Dictionary<string, object> parametros = new Dictionary<string, object>();
                parametros.Add("grabarUsuarioCookie", chkRecordar.IsChecked);
                parametros.Add("baseDatos", baseDatos);
                parametros.Add("usuarioSA", usuarioSA);
                parametros.Add("contrasenaSA", contrasenaSA);
                parametros.Add("servidor", servidor);
                parametros.Add("usuarioBD", usuarioBD);
                parametros.Add("contrasenaBD", contrasenaBD);
                parametros.Add("idEmpresa", idEmpresa);
                parametros.Add("idSucursal", idSucursal);
                parametros.Add("contrasenaEncrypt", contrasenaEncrypt);
                parametros.Add("AppComputerID", AppComputerGUID.getAppComputerID());

                var request = new AjaxRequest();
                request.Uri = "Configuracion/VerificarUsuarioSL";
                request.Params = parametros;
                request.AjaxResponse += (s, a) =>
                   {
                       if (a.Error == null)
                       {
                           //ON LOGIN PROCESS
                           var data = (DatosConexion)JsonManager.ConvertJsonToObject(typeof(DatosConexion), a.Result);
                           if (data.success)
                           {
                               // The popup closes before the session is loaded, whichever branch
                               // follows.
                               this.Close();
                               // No company list in the answer means the login is complete: the
                               // database choice is saved, the server session is loaded, and the
                               // main screen replaces the root content.
                               if (data.empresas.Count == 0)
                               {
                                   //ON LOGIN PROCESS
                                   GrabarUltimaBaseDatosLogin(_bdSeleccionada);

                                   var request2 = new AjaxRequest();
                                   request2.Uri = "Home/CargarSesionUsuario";
                                   request2.AjaxResponse += (ss, aa) =>
                                       {
                                           // The object handed to Principal carries the MD5
                                           // password, the Base64-encoded user name and the
                                           // database name.
                                           data.Contrasena = contrasenaEncrypt;
                                           data.usuario = VelleLio.Base.Security.EncryptionHelper.Base64Encode(usuarioSA);
                                           data.baseDatos = baseDatos;

                                           // Stores the plain user name in a browser cookie for
                                           // seven days through SetCookie.
                                           SetCookie("SuperADMINISTRADOR_ImpresionContinua", usuarioSA);

                                           (App.Current.RootVisual as UserControlContainer).SwitchControl(new Principal(_bdSeleccionada, data, claveValida, idEmpresa.ToString()));
                                       };
                                   request2.Request();
                               }
                               else
                               {
                                   // A non-empty list asks the user to choose a company in
                                   // PopupEmpresasSucursales.
                                   var pop = new PopupEmpresasSucursales(data.empresas, txtUsuario.Text, txtContrasena.Text, _bdSeleccionada, chkRecordar.IsChecked, false);
                                   pop.Show();
                               }

                           }
                           else
                           {
                               bi_login.IsBusy = false;

                               // This exact server message is handled as a repair request. The
                               // address notice check and repair prompt run using the session id
                               // from this response.
                               if (data.message == "Error en los mappings.")
                               {
                                   bi_login.IsBusy = false;

                                   var request2 = new AjaxRequest();
                                   request2.Uri = "Configuracion/CambioDireccionSL";
                                   // Unlike the same call in VerificarVersionSistema, this one
                                   // sends the login parameters.
                                   request2.Params = parametros;
                                   request2.AjaxResponse += (sssa, aaas) =>
                                   {
                                       if (!Boolean.Parse(aaas.Result))
                                           CajaAlerta.Mostrar("Por disposición oficial cambiaremos en automático en Clientes, Proveedores, Usuarios y Empresas:\n\n1.- La entidad federativa Distrito Federal(DF) a Ciudad de Mexico (CDMX).\n2.- El concepto Delegación a Municipio.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Ok, (aaa, sss) =>
                                           {
                                               CajaAlerta.Mostrar("Se han realizado cambios importantes a la Base de Datos, es necesario reparar para el correcto funcionamiento del Sistema.",
                                                                   enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.SiNo_Cancelar, (ss, aa) =>
                                                                   {
                                                                       if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                                                                       {
                                                                           RepararBaseDatos(_bdSeleccionada.nombre, txtUsuario.Text, txtContrasena.Text, _bdSeleccionada.servidor,
                                                                           _bdSeleccionada.login, _bdSeleccionada.password, idEmpresa, idSucursal, MD5.GetMd5String(txtContrasena.Text), data.SessionId);

                                                                       }
                                                                       else
                                                                       {
                                                                           btnProceder.IsEnabled = true;
                                                                           txtUsuario.Foco(100);
                                                                       }
                                                                   });
                                           });
                                       else
                                           CajaAlerta.Mostrar("Se han realizado cambios importantes a la Base de Datos, es necesario reparar para el correcto funcionamiento del Sistema.",
                                               enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.SiNo_Cancelar, (ss, aa) =>
                                               {
                                                   if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                                                   {
                                                       RepararBaseDatos(_bdSeleccionada.nombre, txtUsuario.Text, txtContrasena.Text, _bdSeleccionada.servidor,
                                                       _bdSeleccionada.login, _bdSeleccionada.password, idEmpresa, idSucursal, MD5.GetMd5String(txtContrasena.Text), data.SessionId);

                                                   }
                                                   else
                                                   {
                                                       btnProceder.IsEnabled = true;
                                                       txtUsuario.Foco(100);
                                                   }
                                               });
                                   };
                                   request2.Request();
                               }
                               else
                               {
                                   btnProceder.IsEnabled = true;
                                   // A connected-user limit message gets a question added.
                                   // Choosing No reruns this method with company and branch 0,
                                   // which leads to company lookup; any other answer closes the
                                   // popup.
                                   if (data.message.IndexOf("El número de Usuarios conectados permitidos son:") != -1)
                                   {
                                       string msg = data.message + " ¿Desea conectarse a otra Empresa?";


                                       CajaAlerta.Mostrar(msg, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.SiNo, (c, b) =>
                                           {
                                               if ((enumTipoBotonAlerta)c == enumTipoBotonAlerta.No)
                                               {
                                                   AccesarAplicacion(baseDatos, usuarioSA, contrasenaSA, servidor, usuarioBD, contrasenaBD, 0, 0, contrasenaEncrypt, claveValida);
                                               }
                                               else
                                                   this.Close();
                                           });
                                   }
                                   else
                                       CajaAlerta.Mostrar(data.message, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Ok);
                               }
                           }
                       }
                   };
                request.Request();
            }
           
        }
        /// <summary>
        /// Replaces UltimaBaseDatos.txt in isolated storage with the group and name joined by a
        /// pipe. For example, group 2 and name Ventas give "2|Ventas".
        /// </summary>
        private void GrabarUltimaBaseDatosLogin(BaseDatos bd)
        {
            IsolatedStorage.BorrarArchivo("UltimaBaseDatos.txt");
            IsolatedStorage.GrabarArchivo(string.Format("{0}|{1}", bd.grupo, bd.nombre), "UltimaBaseDatos.txt");
        }
        #endregion
        #region Eventos
        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            FuncionProceder();
        }
        /// <summary>
        /// Entry point of the login chain, shared by the Proceder button and the demo auto-login.
        /// </summary>
        private void FuncionProceder()
        {
            // Both boxes must be filled; otherwise the user is alerted and nothing is sent.
            if (string.IsNullOrEmpty(txtUsuario.Text) || string.IsNullOrEmpty(txtContrasena.Text))
            {
                bi_login.IsBusy = false;
                CajaAlerta.Mostrar("Debe indicar los datos del Usuario", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ok, (ss, aa) => { txtUsuario.Foco(1); });
                return;
            }
            // A typed user different from the remembered one drops the remembered company and
            // branch, so AccesarAplicacion asks for a company instead of reusing the other user's
            // ids.
            if (!string.IsNullOrEmpty(_ultimoUsuarioLogin) && _ultimoUsuarioLogin != txtUsuario.Text)
            {
                _ultimaEmpresaLogin = 0;
                _ultimasucursalLogin = 0;
            }
            // Stays disabled until a failure branch re-enables it, so a second chain cannot start
            // while one is pending.
            btnProceder.IsEnabled = false;
            bi_login.IsBusy = true;
            LoginBaseDatos(_bdSeleccionada.nombre, _bdSeleccionada.servidor, _bdSeleccionada.login, _bdSeleccionada.password);
        }

        private void boton1_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// Fetches the connected users and, when the list is not empty, warns that demo companies
        /// allow one user at a time.
        /// </summary>
        void CargarUsuarios()
        {
            AjaxRequest request = new AjaxRequest();
            request.Params = new Dictionary<string, object>();
            request.Uri = "Utilerias/ObtenerUsuariosConectadosSL";
            request.AjaxResponse += (s, a) =>
            {
            if (a.Error == null)
            {
                ListaUsuario lista = (ListaUsuario)JsonManager.ConvertJsonToObject(typeof(ListaUsuario), a.Result);
                if (lista.Count > 0)
                {
                    CajaAlerta.Mostrar("En empresas en Demostración solo se permite un usuario a la vez.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Ok, (ss, aa) => { txtUsuario.Foco(200); });
                }
            }

        };
            request.Request();
        }

        /// <summary>
        /// Writes key=value with an expiry seven days ahead in RFC1123 format through the page's
        /// document.cookie.
        /// </summary>
        private void SetCookie(string key, string value)
        {
            DateTime now = DateTime.Now;
            DateTime expires = now + TimeSpan.FromDays(7);
            string cookie = key + "=" + value + ";expires=" + expires.ToString("R");

            System.Windows.Browser.HtmlPage.Document.SetProperty("cookie", cookie);

        }
        /// <summary>
        /// Returns the value of the first cookie whose text before '=' equals key, or null when
        /// none does. A pair containing more than one '=' splits into more than two parts and is
        /// not matched.
        /// </summary>
        private string GetCookie(string key)
        {

            string[] pairs = System.Windows.Browser.HtmlPage.Document.Cookies.Split(';');
            foreach (string pair in pairs)
            {
                string[] subs = pair.Split('=');
                if ((subs.Length == 2) && (subs[0] == key))
                {
                    return subs[1];
                }
            }
            return null;

        }

        /// <summary>
        /// Handles plain-text progress messages of the form text|percent. For example,
        /// "Regenerando|45" sets the bar text and the value 45; a percent above 100 marks
        /// completion.
        /// </summary>
        private void _socket_ReciveMessage(object sender, EventArgs e)
        {
            try
            {
                if (sender.ToString().Trim() != "")
                {
                    String text = sender.ToString(); // Mensaje mandado del servidor.
                    String[] val = text.Split('|');

                    if (val.Length > 1)
                    {
                        int porciento = 0;
                        // When the percent does not parse, the bar is left unchanged and porciento
                        // stays 0, so completion cannot trigger.
                        if (Int32.TryParse(val[1], out porciento))
                        {

                            barraRegeneracion.MensajeProgreso = val[0];
                            barraRegeneracion.ValorProgreso = porciento;
                        }
                        // The completion alert is delayed 100 ms by a one-shot timer and hides the
                        // bar once acknowledged.
                        if (porciento > 100)
                        {
                            if (!mensajeEnviado)
                            {
                                mensajeEnviado = true;
                                Tools.TimerUnaSolaVez(100, (send, argu) =>
                            {
                                CajaAlerta.Mostrar("Inicio de Session Correcto",
                                enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Ok, (sen, asr) =>
                                {
                                    barraRegeneracion.Visibility = Visibility.Collapsed;

                                });
                            });
                            }
                            _procesando = false;
                        }
                    }

                }
            }
            catch
            {
                // Any failure while handling a message disconnects the socket, if one exists, and
                // hides the bar.
                if (_socket != null)
                {
                    _socket.Desconectar();
                }
                barraRegeneracion.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Same JSON progress reader as LeerSocket, but it drives barraRegeneracion instead of
        /// progresoReparacion.
        /// </summary>
        private void LeerSocketAlterno(string sessionId)
        {
            barraRegeneracion.MensajeProgreso = "Iniciando Reparación Base Datos...";
            barraRegeneracion.ValorProgreso = 0;
            bi_login.IsBusy = false;
            barraRegeneracion.Visibility = Visibility.Visible;
            new SocketService().IniciarLecturaSocket(sessionId, (s, a) =>
          {
              if (!string.IsNullOrEmpty(s.ToString()))
              {
                  try
                  {
                      bi_login.IsBusy = false;
                      string text = s.ToString();
                      var message = (SocketMessage)JsonManager.ConvertJsonToObject(typeof(SocketMessage), text);
                      barraRegeneracion.MensajeProgreso = message.Message;
                      barraRegeneracion.ValorProgreso = message.Porcentage;
                  }
                  catch
                  {
                  }
              }
          });
        }
    }
}
