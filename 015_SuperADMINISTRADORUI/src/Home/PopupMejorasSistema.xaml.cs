/*
 * Shows a popup that, when its accept button is clicked, sends the user id given at construction
 * to "Home/ActualizaMostrarMejorasSistema" and closes once the server answers.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Home {
    public partial class PopupMejorasSistema : VelleLio.Silverlight.Controls.Popup {
        private Int32 _idUsuario;

        public PopupMejorasSistema(Int32 idUsuario) {
            InitializeComponent();
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            _idUsuario = idUsuario;
        }

        private void btnAceptar_Boton_Click(Object sender, EventArgs e) {
            // Disabling the button first stops further clicks from sending more requests while
            // this one is pending.
            btnAceptar.IsEnabled = false;
            new AjaxRequest(){
                Uri = "Home/ActualizaMostrarMejorasSistema",
                Params = new Dictionary<string, object>() { { "idUsuario", _idUsuario } },
                AjaxResponse = (s, a) => {
                    // The popup closes on any response, and the response content is not read.
                    Close();
                }
            }.Request(null, null);
        }
    }
}
