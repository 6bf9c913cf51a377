/*
 * Asks for an authorizing user and password and reports the outcome to an optional callback,
 * passing the result as a boolean in the sender argument. Accept first checks that a user was
 * chosen. ValidarContrasenaUsuario then posts the user id and the MD5 hash of the password to the
 * server and hands back the response's success flag. On true the popup closes and signals true; on
 * false it alerts and refocuses the password box. Cancel closes and signals false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class PopupAutorizacion : Popup
    {
        /// <summary>
        /// Optional caller handler; its sender is true when authorization succeeded and false when
        /// the popup was cancelled.
        /// </summary>
        EventHandler _callback;

        public PopupAutorizacion(EventHandler callback = null)
        {
            InitializeComponent();
            _callback = callback;
            btnAceptar.Boton_Click+=btnAceptar_Boton_Click;
            btnCancelar.Boton_Click+=btnCancelar_Boton_Click;
            this.Loaded += PopupAutorizacion_Loaded;
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            if (_callback != null)
                _callback(false, new EventArgs());
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // An id of 0 means no user was picked, so no server call is made.
            if (cboUsuario.SelectedId.Equals(0))
            {
                CajaAlerta.Mostrar("Debe de indicar el Usuario que autoriza", enumTipoAlerta.Error);
                return;
            }

            ValidarContrasenaUsuario(cboUsuario.SelectedId, txtContrasena.Text, (s, a) => {
                // The sender here is the boxed success flag passed by ValidarContrasenaUsuario.
                if (Convert.ToBoolean(s))
                {
                    this.Close();
                    if (_callback != null)
                        _callback(true, new EventArgs());
                }
                else
                {
                    CajaAlerta.Mostrar("Contraseña incorrecta", enumTipoAlerta.Error, callback: (ss, aa) => { txtContrasena.Foco(0); return; });
                }
            });
        }

        void PopupAutorizacion_Loaded(object sender, RoutedEventArgs e)
        {
            cboUsuario.Foco(1000);
        }

        public void ValidarContrasenaUsuario(int idUsuario, string contrasena, EventHandler callback = null)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Configuracion/ValidarContrasenaUsuario";
            request.Params = new Dictionary<string, object>();
            request.Params.Add("idUsuario", idUsuario);
            request.Params.Add("contrasena", MD5.GetMd5String(contrasena));
            request.AjaxResponse += (s, a) => {
                ServerResult response = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                // Without a callback the response is parsed and then ignored.
                if (callback != null)
                    callback(response.success, new EventArgs());
            };
            request.Request();
        }
    }
}
