/*
 * Shows a popup that asks for an email address and registers a demonstration company with the
 * server through an AJAX request. The Loaded handler wires up the controls: the social images and
 * the web link open new browser windows through JavaScript eval, Accept starts registration and
 * Cancel closes. Registration checks the email, shows a busy indicator and posts fixed parameters
 * plus the principal's version and the email. Only a successful response marks the popup accepted
 * before closing, and every close raises CerrarVentana with the boxed _esAceptar flag as sender.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Catalagos {
    public partial class PopupUsarDemo : Popup {
        #region Eventos
        /// <summary>
        /// Callers read the outcome from the sender, a boxed bool that is true only after a
        /// successful registration.
        /// </summary>
        public event EventHandler CerrarVentana;
        #endregion

        #region Variables
        /// <summary>
        /// Supplies the version value sent with the registration request.
        /// </summary>
        private Principal _principal;
        /// <summary>
        /// Stays false on Cancel or a server error, so only the success branch makes CerrarVentana
        /// report true.
        /// </summary>
        private bool _esAceptar;
        #endregion

        #region Constructor
        public PopupUsarDemo(Principal principal) {
            InitializeComponent();

            _principal = principal;

            this.Loaded += PopupUsarDemo_Loaded;
        }
        #endregion

        #region Eventos Controles
        private void PopupUsarDemo_Loaded(object sender, RoutedEventArgs e) {
            imgFacebook.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a) {
                // Marking the press handled stops it routing to parent elements; the window opens
                // on release.
                a.Handled = true;
            };
            imgFacebook.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a) {
                System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"https://www.facebook.com/EmpresaEjemplo\")");
            };

            imgTwitter.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a) {
                a.Handled = true;
            };
            imgTwitter.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a) {
                System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"https://twitter.com/empresa_ejemplo\")");
            };

            linkPagina.Click += delegate(object s, RoutedEventArgs a) {
                System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"http://www.empresa-ejemplo.example\")");
            };

            this.btnAceptar.Boton_Click += delegate(object s, EventArgs a) {
                this.RegistrarEmpresaDemo();
            };

            this.btnCancelar.Boton_Click += delegate(object s, EventArgs a) {
                this.Close();
            };

            this.Closed += delegate(object s, EventArgs a) {
                this.CerrarVentana(_esAceptar, new EventArgs());
            };

            // Puts focus in the email box so the user can type immediately.
            this.txtCorreo.Foco(1000);
        }
        #endregion

        #region Metodos
        private void RegistrarEmpresaDemo() {
            // Only null or empty text is rejected; the address format is not checked. Once the
            // alert is acknowledged, focus returns to the email box.
            if (String.IsNullOrEmpty(this.txtCorreo.Text)) {
                CajaAlerta.Mostrar("Debe de indicar un correo electrónico.", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate (object s, EventArgs a) {
                    this.txtCorreo.Foco(1);
                }));

                return;
            }

            // The busy indicator is cleared first in the response handler, whatever the server
            // answers.
            this.busy_demo.IsBusy = true;
            var ajaxRequestRegistrar = new AjaxRequest {
                Uri = "Configuracion/RegistrarEmpresa",
                Params = new Dictionary<string, object> {
                    { "empresa", "DEMOSTRACION EMPRESA EJEMPLO PROHIBIDO SU USO COMERCIAL, S.A. DE C.V." },
                    { "modulos", "SSSSSSSSSSSSSS" },
                    { "claveAcceso", "<CLAVE_ACCESO>" },
                    { "version", this._principal._version },
                    { "correo", this.txtCorreo.Text },
                    { "tipo", "1" },
                    { "idEmpresa", "1" },
                    { "esDemo", true }
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a) {
                    this.busy_demo.IsBusy = false;
                    // The response body is parsed as JSON into a ServerResult. Its success flag
                    // either closes the popup as accepted or shows the server's message and leaves
                    // the popup open for another try.
                    var responseSobrecreditos = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (responseSobrecreditos.success) {
                        this._esAceptar = true;
                        this.Close();
                    } else {
                        CajaAlerta.Mostrar(responseSobrecreditos.message, enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, null);
                    }
                }
            };

            // The call is asynchronous: this method returns at once and the result arrives in
            // AjaxResponse.
            ajaxRequestRegistrar.Request(null);
        }
        #endregion
    }
}
