/*
 * Lets the user remove the database chosen in the MenuBaseDatos tree, either only from that menu's
 * list or also from the server. The menu constructor takes the selected BaseDatos and its group
 * and keeps the menu; the parameterless constructor leaves these fields null and never hooks
 * Loaded. On load, chained AJAX calls prepare a server session for that database and fetch its
 * first company, which decides whether an access key must be typed. Proceeding checks that the
 * database exists, validates the key and walks the user through confirmation alerts. It then calls
 * EliminarBaseDatos or EliminarBaseDatosDeXml, whose responses close the popup and reload the
 * menu's database lists.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class PopupBajaBaseDatos : Popup
    {
        /// <summary>
        /// Group of the database being removed, copied from the selected item when the popup opens;
        /// it is sent with the key check and the server-side delete.
        /// </summary>
        string _grupo;
        /// <summary>
        /// Selected tree item whose login, password, server and name are sent with every request in
        /// this popup; all handlers assume it is non-null.
        /// </summary>
        BaseDatos _baseDatos;
        /// <summary>
        /// Owning menu, used after a successful delete to reload its database lists.
        /// </summary>
        MenuBaseDatos _menu;

        public PopupBajaBaseDatos()
            : base(Application.Current.RootVisual as UserControlContainer)
        {
            InitializeComponent();
            AddHandlers();
        }

        public PopupBajaBaseDatos(MenuBaseDatos menu)
            : base(Application.Current.RootVisual as UserControlContainer)
        {
            InitializeComponent();
            // The tree's selected item is cast to BaseDatos, so the menu must have a database node
            // selected before this popup is built.
            _baseDatos = (BaseDatos)menu.TreeMenu.SelectedItem;
            _grupo = _baseDatos.grupo;
            _menu = menu;
            // Requests need the loaded controls (busy indicator, text boxes), so the server work
            // waits for Loaded rather than running in the constructor.
            this.Loaded += new RoutedEventHandler(PopupBajaBaseDatos_Loaded);
            AddHandlers();
        }

        private void AddHandlers()
        {
            // Both the normal KeyDown event and the popup's Tecla_Rapida event go to the same
            // handler, whose body is empty.
            this.KeyDown+=new KeyEventHandler(PopupBajaBaseDatos_KeyDown);
            this.Tecla_Rapida+=new EventHandler<KeyEventArgs>(PopupBajaBaseDatos_KeyDown);
        }

        void PopupBajaBaseDatos_Loaded(object sender, RoutedEventArgs e)
        {
            // Server work starts first; the two text boxes are filled at once, while company name
            // and key state arrive later in the nested response.
            CrearNhSessionFactory();
            txtGrupo.Text = _grupo;
            txtNombreBaseDatos.Text = _baseDatos.nombre;
        }

        private void CrearNhSessionFactory()
        {
            // Login and password go to the server as stored in BaseDatos here, while
            // ValidarClaveAcceso and the delete methods first pass them through
            // Security.Base64Decode.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("usuario", _baseDatos.login);
            dic.Add("contrasena", _baseDatos.password);
            dic.Add("servidor", _baseDatos.servidor);
            dic.Add("baseDatos", _baseDatos.nombre);
            new AjaxRequest
            {
                Params = dic,
                Uri = "Config/CrearNHSessionFactory",
                AjaxResponse = (s, a) =>
                {
                    // The company lookup is sent only from inside the session-factory response, so
                    // the server has the factory for this database before it is queried.
                    busy_baja_base_datos.IsBusy = true;
                    new AjaxRequest
                    {
                        Uri = "Configuracion/BuscarPrimerEmpresaSL",
                        AjaxResponse = (ss, aa) =>
                        {
                            busy_baja_base_datos.IsBusy = false;

                            ServerResult result = JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result) as ServerResult;
                            // The message is split on '|': index 1 is the company name and index 2
                            // a flag. For "x|Empresa1|True", the box shows "Empresa1" and the
                            // lowercased flag equals "true".
                            txtNombreEmpresa.Text = result.message.Split('|')[1].ToString();
                            // A "true" flag disables the access-key box and focuses the proceed
                            // button. Any other value enables the box and focuses it after a
                            // longer delay.
                            if (result.message.Split('|')[2].ToString().ToLower().Equals("true"))
                            {
                                txtClaveAcceso.Habilitar = false;
                                btnProceder1.Foco(100);
                            }
                            else
                            {
                                txtClaveAcceso.Habilitar = true;
                                txtClaveAcceso.Foco(700);
                            }
                        }
                    }.Request(busy_baja_base_datos);
                }
            }.Request(busy_baja_base_datos);
        }

        void PopupBajaBaseDatos_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Sends the typed access key with the decoded credentials and group. The callback gets the
        /// server's success flag as its sender, which callers cast back to bool.
        /// </summary>
        private void ValidarClaveAcceso(EventHandler callback = null)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("usuario", Security.Base64Decode(_baseDatos.login));
            dic.Add("contrasena",Security.Base64Decode(_baseDatos.password));
            dic.Add("servidor", _baseDatos.servidor);
            dic.Add("baseDatos", _baseDatos.nombre);
            dic.Add("grupo", _grupo);
            dic.Add("claveAcceso", txtClaveAcceso.Text);

            AjaxRequest request = new AjaxRequest();
            request.Uri = "Config/ValidarClaveAcceso";
            request.Params = dic;
            request.AjaxResponse += (s, a) =>
            {
                // Only result.success is read; any message in the reply is ignored here.
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult),a.Result);
                callback(result.success, new EventArgs());
            };
            request.Request(busy_baja_base_datos);
        }

        /// <summary>
        /// Same flow as FuncionProceder, except that the second alert offers only Accept/Cancel.
        /// Cancel there still removes the entry from the list, so only Accept also deletes the
        /// database on the server.
        /// </summary>
        private void btnProceder_Click(object sender, RoutedEventArgs e)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("usuario", _baseDatos.login);
            dic.Add("contrasena", _baseDatos.password);
            dic.Add("servidor", _baseDatos.servidor);
            dic.Add("baseDatos", _baseDatos.nombre);
            AjaxRequest request = new AjaxRequest();
            request.Params = dic;
            request.Uri = "Config/ExisteBaseDatos";
            request.AjaxResponse += (s, a) =>
            {
                ServerResult result;
                result = JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result) as ServerResult;
                // success here means the database exists on the server, and only then is the
                // access key checked.
                if (result.success)
                {

                    ValidarClaveAcceso((valido, args) =>
                        {
                            if ((bool)valido)
                            {
                                // The first alert warns that the entry will leave the menu. Only
                                // Accept moves on to the server-delete question; any other button
                                // refocuses the key box.
                                CajaAlerta.Mostrar("Después de este paso se ELIMINARÁ del Menú Base de Datos.", enumTipoAlerta.INFORMACION, enumTipoSecuenciaBotones.ACEPTAR_CANCELAR, (ss, aa) =>
                                {
                                    if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.ACEPTAR)
                                    {
                                        CajaAlerta.Mostrar("¿Borrar Base de Datos del Servidor?", enumTipoAlerta.PREGUNTA, enumTipoSecuenciaBotones.ACEPTAR_CANCELAR, (sss, aaa) =>
                                        {
                                            if ((enumTipoBotonAlerta)sss == enumTipoBotonAlerta.ACEPTAR)
                                                EliminarBaseDatos(_baseDatos);
                                            else
                                                EliminarBaseDatosDeXml(_baseDatos);
                                        });
                                    }
                                    else
                                    {
                                        txtClaveAcceso.Foco(100);
                                    }

                                });
                            }
                            else
                            {
                                CajaAlerta.Mostrar("Clave de acceso incorrecta, verifique.", enumTipoAlerta.INFORMACION, enumTipoSecuenciaBotones.ACEPTAR, (ss, aa) =>
                                {
                                    txtClaveAcceso.Foco(100);
                                });
                            }
                        });
                }
                else
                {
                    // If the database does not exist, the server's message is shown as a question.
                    // Accept removes only the list entry, because there is nothing on the server
                    // to delete.
                    CajaAlerta.Mostrar(result.message, enumTipoAlerta.PREGUNTA, enumTipoSecuenciaBotones.ACEPTAR_CANCELAR, (ss, aa) =>
                    {
                        if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.ACEPTAR)
                            EliminarBaseDatosDeXml(_baseDatos);
                    });
                }

            };
            request.Request(busy_baja_base_datos);

        }

        /// <summary>
        /// Deletes the database on the server using _baseDatos and _grupo. Whatever the reply, the
        /// response clears the busy flag, closes the popup and reloads the menu's lists.
        /// </summary>
        public void EliminarBaseDatos(BaseDatos bd)
        {
            busy_baja_base_datos.IsBusy = true;
            var dic = new Dictionary<string, object>();
            dic.Add("usuario", Security.Base64Decode(_baseDatos.login));
            dic.Add("contrasena", Security.Base64Decode(_baseDatos.password));
            dic.Add("servidor", _baseDatos.servidor);
            dic.Add("baseDatos", _baseDatos.nombre);
            dic.Add("grupo", _grupo);
            dic.Add("claveAcceso", txtClaveAcceso.Text);
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Config/EliminarBaseDatosSL";
            request.Params = dic;
            request.AjaxResponse += (s, a) =>
            {
                busy_baja_base_datos.IsBusy = false;
                this.Close();
                _menu.AjaxObtenerListasBasesDatos();
            };
            request.Request(busy_baja_base_datos);

        }

        /// <summary>
        /// Removes the entry from the menu's stored list using bd's own fields, including bd.grupo.
        /// With no callback, success closes the popup and reloads the menu; with a callback, that
        /// is called instead.
        /// </summary>
        public void EliminarBaseDatosDeXml(BaseDatos bd, EventHandler callback = null)
        {
            busy_baja_base_datos.IsBusy = true;
            var dic = new Dictionary<string, object>();
            dic.Add("usuario", Security.Base64Decode(bd.login));
            dic.Add("contrasena", Security.Base64Decode(bd.password));
            dic.Add("servidor", bd.servidor);
            dic.Add("baseDatos", bd.nombre);
            dic.Add("grupo", bd.grupo);
            dic.Add("claveAcceso", txtClaveAcceso.Text);

            AjaxRequest request = new AjaxRequest();
            request.Params = dic;
            request.Uri = "Config/EliminarBaseDatosXML";
            request.AjaxResponse += (s, a) =>
            {
                busy_baja_base_datos.IsBusy = false;
                ServerResult result = JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result) as ServerResult;
                if (result.success)
                {
                    if (callback == null)
                    {
                        this.Close();
                        _menu.AjaxObtenerListasBasesDatos();
                    }
                    else
                    {
                        callback(this, new EventArgs());
                    }
                }
                else
                {
                    // On failure the popup stays open and shows the server message, so the user
                    // can try again or close it.
                    CajaAlerta.Mostrar(result.message, enumTipoAlerta.INFORMACION, enumTipoSecuenciaBotones.ACEPTAR, null);
                }

            };
            request.Request(busy_baja_base_datos);

        }

        private void btnProceder1_Boton_Click(object sender, EventArgs e)
        {
            FuncionProceder();
        }

        /// <summary>
        /// Three-way choice on the second alert: SI deletes on the server, NO removes only the list
        /// entry, and any other answer (cancel) refocuses the key box and changes nothing.
        /// </summary>
        private void FuncionProceder()
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("usuario", _baseDatos.login);
            dic.Add("contrasena", _baseDatos.password);
            dic.Add("servidor", _baseDatos.servidor);
            dic.Add("baseDatos", _baseDatos.nombre);
            AjaxRequest request = new AjaxRequest();
            request.Params = dic;
            request.Uri = "Config/ExisteBaseDatos";
            request.AjaxResponse += (s, a) =>
            {
                ServerResult result;
                result = JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result) as ServerResult;
                if (result.success)
                {

                    ValidarClaveAcceso((valido, args) =>
                    {
                        if ((bool)valido)
                        {
                            CajaAlerta.Mostrar("Después de este paso se ELIMINARÁ del Menú Base de Datos.", enumTipoAlerta.INFORMACION, enumTipoSecuenciaBotones.ACEPTAR_CANCELAR, (ss, aa) =>
                            {
                                if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.ACEPTAR)
                                {
                                    CajaAlerta.Mostrar("¿Borrar Base de Datos del Servidor?", enumTipoAlerta.PREGUNTA, enumTipoSecuenciaBotones.SI_NO_CANCELAR, (sss, aaa) =>
                                    {
                                        if ((enumTipoBotonAlerta)sss == enumTipoBotonAlerta.SI)
                                            EliminarBaseDatos(_baseDatos);
                                        else if ((enumTipoBotonAlerta)sss == enumTipoBotonAlerta.NO)
                                            EliminarBaseDatosDeXml(_baseDatos);
                                        else
                                            txtClaveAcceso.Foco(100);
                                    });
                                }
                                else
                                {
                                    txtClaveAcceso.Foco(100);
                                }

                            });
                        }
                        else
                        {
                            CajaAlerta.Mostrar("Clave de acceso incorrecta, verifique.", enumTipoAlerta.INFORMACION, enumTipoSecuenciaBotones.ACEPTAR, (ss, aa) =>
                            {
                                txtClaveAcceso.Foco(100);
                            });
                        }
                    });
                }
                else
                {
                    // Same fallback as in btnProceder_Click: the database is missing, so Accept
                    // only drops its entry from the list.
                    CajaAlerta.Mostrar(result.message, enumTipoAlerta.PREGUNTA, enumTipoSecuenciaBotones.ACEPTAR_CANCELAR, (ss, aa) =>
                    {
                        if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.ACEPTAR)
                            EliminarBaseDatosDeXml(_baseDatos);
                    });
                }

            };
            request.Request(busy_baja_base_datos);

        }

        /// <summary>
        /// Closes without any request, leaving the menu and the server unchanged.
        /// </summary>
        private void boton1_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
