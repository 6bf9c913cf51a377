/*
 * Collects login data for a database server, checks it on the server side, and then opens the
 * database screen chosen by pantallaAbrir. Server type 1 requires a server and a user. It posts
 * the credentials to Config/VerificarAccesoServidor and opens the target screen only when the
 * reply reports success. Any other type skips the check and opens the target screen directly. For
 * new databases, the server list is fetched from Config/ObtenerListaServidoresSL shortly after
 * loading. For screens that act on an existing database, the third constructor locks the server
 * and type fields, and those screens read the selected item of the MenuBaseDatos tree.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.ServiceModel;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using System.Net;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class PopupLoginServidor : Popup
    {

        /// <summary>
        /// Picks the screen to open after login. All values except alta take their database from
        /// the menu tree's selected item.
        /// </summary>
        public enum pantallaAbrir
        {
            alta, baja, cambio, sql, usuariosSesion
        }

        /// <summary>
        /// The parameterless constructor leaves this at its default, alta.
        /// </summary>
        private pantallaAbrir _pantalla;
        /// <summary>
        /// Only the third constructor sets this. Every screen except alta reads its TreeMenu
        /// selection.
        /// </summary>
        private MenuBaseDatos _menu;

        public PopupLoginServidor() : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            CargarcboTipoServidor();
            this.Loaded += new RoutedEventHandler(PopupLoginServidor_Loaded);

            AddHandlers();
        }

        public PopupLoginServidor(PopupLoginServidor.pantallaAbrir pantalla, string titulo)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            CargarcboTipoServidor();
            this.Titulo = titulo;
            _pantalla = pantalla;

            this.Loaded += new RoutedEventHandler(PopupLoginServidor_Loaded);

            AddHandlers();
        }

        public PopupLoginServidor(PopupLoginServidor.pantallaAbrir pantalla, string titulo, MenuBaseDatos menu, string nombreServidor = "")
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            CargarcboTipoServidor();
            this.Titulo = titulo;
            _menu = menu;
            // For the four existing-database screens, the server name comes from the caller and
            // the type is fixed to 1. The Loaded handler is not attached, so no server list is
            // fetched and the server combo keeps the given name.
            if (pantalla.Equals(pantallaAbrir.baja) || pantalla.Equals(pantallaAbrir.cambio) || pantalla.Equals(pantallaAbrir.sql) || pantalla.Equals(pantallaAbrir.usuariosSesion))
            {
                cboServidor.IsEnabled = false;
                cboServidor.Text = nombreServidor;
                cboTipoServidor.SelectedId = 1;
                cboTipoServidor.IsEnabled = false;
                busy_login_servidor.IsBusy = false;

                txtUsuario.Foco(600);
            }
            else
            {
                // Only alta attaches Loaded, which fixes the type and loads the server list.
                this.Loaded += new RoutedEventHandler(PopupLoginServidor_Loaded);
                cboServidor.IsEnabled = true;
            }
            _pantalla = pantalla;
            

            AddHandlers();
        }

        private void AddHandlers()
        {
            this.KeyDown += new System.Windows.Input.KeyEventHandler(PopupLoginServidor_KeyDown);
            this.Tecla_Rapida += new EventHandler<KeyEventArgs>(PopupLoginServidor_KeyDown);
            // Choosing a server type turns the credential fields on or off.
            cboTipoServidor.ElementoSeleccionado += new EventHandler(cboTipoServidor_ElementoSeleccionado);
        }

        private void CargarcboTipoServidor()
        {
            // The Ids matter: FuncionProceder and the type-change handler branch on Id 1, and any
            // other Id takes the path without a server check.
            ListaConsultaGenerica lista = new ListaConsultaGenerica()
            {
                new ConsultaGenerica(){ Id = 1, Nombre = "Sql Server 2005/2008 Estándar o Express"},
                new ConsultaGenerica(){ Id = 2, Nombre = "Archivo de Base de Datos."}

            };

            cboTipoServidor.ItemsSource = lista;
        }

        void PopupLoginServidor_Loaded(object sender, RoutedEventArgs e)
        {
            cboServidor.ControlSiguiente = txtUsuario;
            busy_login_servidor.BusyContent = "Cargando lista de Servidores...";

            // Loaded sets type 1 and disables the type combo, so the user can't switch types after
            // loading.
            cboTipoServidor.SelectedId = 1;
            cboTipoServidor.IsEnabled = false;
            // The list is loaded from a one-shot timer with the value 120 rather than directly
            // inside Loaded.
            Tools.TimerUnaSolaVez(120, (s,a)=>{
                CargarListaServidores();
            });
        }

        void cboTipoServidor_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Type 1 reloads the server list and enables the credentials. Any other type disables
            // them and moves focus to the Proceder button.
            if(cboTipoServidor.SelectedId == 1){
                
                CargarListaServidores();

                txtUsuario.IsEnabled = true;
                txtContrasena.IsEnabled = true;
                cboServidor.IsEnabled = true;
            }
            else
            {
                btnProceder.Foco(0);
                txtUsuario.IsEnabled = false;
                txtContrasena.IsEnabled = false;
                cboServidor.IsEnabled = false;
            }
       
                
        }

        private void CargarListaServidores()
        {
            busy_login_servidor.IsBusy = true;
            
                VelleLio.Silverlight.Base.AjaxRequest ajax = new VelleLio.Silverlight.Base.AjaxRequest();
                ajax.Uri = "Config/ObtenerListaServidoresSL";
                ajax.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
                {
                    // The busy indicator is cleared on every response. On an error, the combo
                    // keeps its previous items and no message is shown.
                    busy_login_servidor.IsBusy = false;
                    if (a.Error == null)
                    {
                        // The JSON reply becomes a ListaConsultaGenerica, which is bound as the
                        // server combo's items.
                        ListaConsultaGenerica lista = (ListaConsultaGenerica)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                        cboServidor.ItemsSource = lista;
                        cboServidor.Focus();
                    }
                });
                ajax.Request(this.busy_login_servidor, null);
           
        }

        void cboServidor_ElementoSeleccionado(object sender, EventArgs e)
        {
            object seleccionado = cboServidor.SelectedItem;
        }

        void PopupLoginServidor_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            FuncionProceder();
        }
        private void FuncionProceder()
        {
            // Type 1 validates the fields and checks the server. Any other type opens the target
            // screen with no check and no validation.
            if (cboTipoServidor.SelectedId == 1)
            {
                EventHandler accionAlerta = null;
                int tipoError = 0;
                try
                {

                    if (string.IsNullOrEmpty(cboServidor.Text))
                    {
                        // tipoError records which field failed, so the alert's accept callback can
                        // focus it. For example, an empty server gives tipoError 1, and after OK
                        // the server combo gets focus. An empty password is allowed.
                        tipoError = 1;
                        throw new Exception("Debe de indicar el Servidor.");
                    }

                    if (string.IsNullOrEmpty(txtUsuario.Text))
                    {
                        tipoError = 2;
                        throw new Exception("Debe de indicar el Usuario.");
                    }

                    // Returns once the request is sent. The result is handled later in the
                    // AjaxResponse callback.
                    VerificarAccesoServidor(); //abre una ventana

                }
                catch (Exception ex)
                {
                    // Exceptions thrown by VerificarAccesoServidor also land here. Their message
                    // is shown the same way, with tipoError 0, so no field is focused.
                    busy_login_servidor.IsBusy = false;
                    String mensaje = ex.Message;
                    VelleLio.Silverlight.Controls.enumTipoAlerta tipo = VelleLio.Silverlight.Controls.enumTipoAlerta.Atencion;
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones secuencia = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar;

                    if (accionAlerta == null)
                    {
                        accionAlerta = (s, a) =>
                        {
                            if (tipoError.Equals(1))
                            {
                                cboServidor.Foco(100);
                            }
                            else if (tipoError.Equals(2))
                            {
                                txtUsuario.Foco(100);
                            }
                        };

                    }
                    CajaAlerta.Mostrar(mensaje, tipo, secuencia, accionAlerta);
                }
            }
            else
            {
                // The close is delayed by a one-shot timer with the value 200, while the next
                // popup is created and shown at once using the current text of the user, password
                // and server fields.
                Tools.TimerUnaSolaVez(200, (ss, aa) =>{
                    this.Close();
                });

                switch (_pantalla)
                {
                    case pantallaAbrir.alta:
                        new PopupAltaBaseDatos(txtUsuario.Text, txtContrasena.Text, cboServidor.Text, _menu).Show();
                        break;
                    case pantallaAbrir.baja:
                        new PopupBajaBaseDatos(_menu).Show();
                        break;
                    case pantallaAbrir.cambio:
                        // The as cast yields null when the selected tree item is not a
                        // Core.BaseDatos.
                        new PopupCambioBaseDatos(_menu.TreeMenu.SelectedItem as Core.BaseDatos, _menu).Show();
                        break;
                    case pantallaAbrir.sql:
                        new PopupAnalizadorConsultas(_menu.TreeMenu.SelectedItem as Core.BaseDatos).Show();
                        break;
                    case pantallaAbrir.usuariosSesion:
                        new PopupUsuariosSesion(_menu.TreeMenu.SelectedItem as Core.BaseDatos).Show();
                        break;
                }                
            }
        }

        public void VerificarAccesoServidor()
        {
            string nombreBaseBatos = "";

            // A database name is sent only for screens other than alta and only when the selected
            // tree item's exact type is Core.BaseDatos, since subclasses fail the GetType check.
            // Otherwise the name is sent as an empty string.
            if (!_pantalla.Equals(pantallaAbrir.alta) && _menu.TreeMenu.SelectedItem.GetType().Equals(typeof(Core.BaseDatos)))
            {
                nombreBaseBatos = (_menu.TreeMenu.SelectedItem as Core.BaseDatos).nombre;
            }

            VelleLio.Silverlight.Base.AjaxRequest ajax = new VelleLio.Silverlight.Base.AjaxRequest();
            // The four parameters usuario, contrasena, servidor and baseDatos are posted to
            // Config/VerificarAccesoServidor.
            ajax.Params = new Dictionary<string, object>();

            ajax.Params.Add("usuario", txtUsuario.Text);
            ajax.Params.Add("contrasena", txtContrasena.Text);
            ajax.Params.Add("servidor", cboServidor.Text);
            ajax.Params.Add("baseDatos", nombreBaseBatos);

            ajax.Uri = "Config/VerificarAccesoServidor";
            ajax.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
            {
                // The reply is parsed into a ServerResult, whose success, NumError and message
                // fields decide what happens next.
                Core.ServerResult resultado = VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(Core.ServerResult), a.Result) as Core.ServerResult;
                busy_login_servidor.IsBusy = false;

                if (resultado.success)
                {
                    Tools.TimerUnaSolaVez(200, (ss, aa) =>
                    {
                        this.Close();
                    });

                    // Matches the screen selection in FuncionProceder's second branch, so a change
                    // to the screens must be made in both places.
                    switch (_pantalla)
                    {
                        case pantallaAbrir.alta:
                            new PopupAltaBaseDatos(txtUsuario.Text, txtContrasena.Text, cboServidor.Text, _menu).Show();
                            break;
                        case pantallaAbrir.baja:
                            new PopupBajaBaseDatos(_menu).Show();
                            break;
                        case pantallaAbrir.cambio:
                            new PopupCambioBaseDatos(_menu.TreeMenu.SelectedItem as Core.BaseDatos, _menu).Show();
                            break;
                        case pantallaAbrir.sql:
                            new PopupAnalizadorConsultas(_menu.TreeMenu.SelectedItem as Core.BaseDatos).Show();
                            break;
                        case pantallaAbrir.usuariosSesion:
                            new PopupUsuariosSesion(_menu.TreeMenu.SelectedItem as Core.BaseDatos).Show();
                            break;
                    }
                }
                else
                {
                    // NumError 1 shows a warning and refocuses the user box. NumError 2 asks
                    // Yes/No with the server's message. Any other value shows nothing.
                    switch (resultado.NumError)
                    {
                        case 1:
                            string mensaje = resultado.message;
                            VelleLio.Silverlight.Controls.enumTipoAlerta tipo = VelleLio.Silverlight.Controls.enumTipoAlerta.Atencion;
                            VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones secuencia = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar;
                            EventHandler accionAlerta = null;

                            if (accionAlerta == null)
                            {
                                accionAlerta = (snd, arg) =>
                                {
                                    txtUsuario.Foco(100);
                                };
                            }

                            CajaAlerta.Mostrar(mensaje, tipo, secuencia, accionAlerta);
                            break;
                        case 2:
                            string mensaje1 = resultado.message;
                            VelleLio.Silverlight.Controls.enumTipoAlerta tipo2 = VelleLio.Silverlight.Controls.enumTipoAlerta.Incorrecto;
                            VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones secuencia2 = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SiNo;
                            EventHandler accionAlerta2 = null;

                            if (accionAlerta2 == null)
                            {
                                accionAlerta2 = (ss, aa) =>
                                {
                                    // The alert's callback receives the pressed button as its
                                    // sender.
                                    if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.Si)
                                    {
                                        Tools.TimerUnaSolaVez(200, (sss, aaa) =>
                                        {
                                            this.Close();
                                        });

                                        // On Yes, a new PopupBajaBaseDatos is built only to call
                                        // EliminarBaseDatosDeXml with the selected database. That
                                        // popup is never shown, and this popup closes after the
                                        // timer.
                                        new PopupBajaBaseDatos(_menu).EliminarBaseDatosDeXml(_menu.TreeMenu.SelectedItem as Core.BaseDatos, null);
                                    }
                                    else
                                    {
                                        txtUsuario.Foco(100);
                                    }
                                };

                            }

                            CajaAlerta.Mostrar(mensaje1, tipo2, secuencia2, accionAlerta2);
                            break;

                    }
                }
            });
            ajax.Request(this.busy_login_servidor, null);
            // The busy indicator is turned on after the request has been issued.
            busy_login_servidor.IsBusy = true;
        }


        /// <summary>
        /// The second button closes the popup without raising any event.
        /// </summary>
        private void boton1_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnProceder_Boton_KeyDown(object sender, EventArgs e)
        {
            // The button passes its key arguments as sender, not as e. Escape cancels the button's
            // navigation and sends focus back to the server combo if it is enabled, or to the user
            // box otherwise.
            if (((KeyEventArgs)(sender)).Key.Equals(Key.Escape))
            {
                btnProceder.CancelarNavegacion = true;
                if (cboServidor.IsEnabled)
                    cboServidor.Foco(1);
                else
                    txtUsuario.Foco(1);
            }
        }

        private void boton1_Boton_KeyDown(object sender, EventArgs e)
        {
            if (((KeyEventArgs)(sender)).Key.Equals(Key.Escape))
            {
                // Same Escape handling as the Proceder button, here for the second button.
                boton1.CancelarNavegacion = true;
                if (cboServidor.IsEnabled)
                    cboServidor.Foco(1);
                else
                    txtUsuario.Foco(1);
            }
        }

    }
}
