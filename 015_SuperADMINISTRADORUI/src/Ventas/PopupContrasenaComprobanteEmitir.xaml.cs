/*
 * Asks the user for a password in a popup, reports the result through CerroVentana (the typed text
 * on accept, null on cancel), then closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupContrasenaComprobanteEmitir : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Handlers read the sender as the entered password; a null sender means the user
        /// cancelled.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupContrasenaComprobanteEmitir()
        {
            InitializeComponent();
            Loaded += PopupContrasenaComprobanteEmitir_Loaded;
            btnCancelar.Boton_Click += btnCancelar_Boton_Click;
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // An empty password keeps the popup open and shows a warning whose button puts focus
            // back on the text box.
            if (string.IsNullOrEmpty(txtClave.Text))
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar la contraseña.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Boton, delegate { txtClave.Foco(50); });
                return;
            }
            // The password travels in the sender argument, not in the event args.
            CerroVentana(txtClave.Text, new EventArgs());

            Close();
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            CerroVentana(null, new EventArgs());

            Close();
        }

        void PopupContrasenaComprobanteEmitir_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus goes to the password box once the popup has loaded.
            txtClave.Foco(50);
        }
    }
}
