/*
 * Popup that shows three editable text fields (condition, container, origin), prefilled from the
 * constructor arguments. It reports the outcome through CerroVentana, passing an object array in
 * the sender slot instead of the popup itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupCondicionEnvaseOrigen : VelleLio.Silverlight.Controls.Popup
    {
        public event EventHandler CerroVentana;

        public PopupCondicionEnvaseOrigen(string condicion, string envase, string origen)
        {
            InitializeComponent();

            Loaded += new RoutedEventHandler(PopupAtencionA_Loaded);

            txtCondicion.Text = condicion;
            txtEnvase.Text = envase;
            txtOrigen.Text = origen;

            btnAceptar.Boton_Click += new System.EventHandler(btnAceptar_Boton_Click);
            btnCancelar.Boton_Click += new System.EventHandler(btnCancelar_Boton_Click);
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            Close();
            // The popup closes first, then listeners receive {false, ""}. A handler must be
            // attached to CerroVentana before either button is used, because the event is invoked
            // directly.
            CerroVentana(new object[] { false ,""}, new EventArgs());
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // On accept, the sender array is {true, condition, container, origin}, and the event
            // is raised before closing.
            CerroVentana(new object[] { true, txtCondicion.Text, txtEnvase.Text, txtOrigen.Text }, new EventArgs());
            Close();
        }

        void PopupAtencionA_Loaded(object sender, RoutedEventArgs e)
        {
            txtCondicion.Foco(100);
        }
    }
}
