/*
 * Shows an account string for editing and reports the result through CerroVentana before closing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Ventas.PopupsCorteGlobal
{
    public partial class PopupCuentaContableEmpleado : VelleLio.Silverlight.Controls.Popup
    {
        public PopupCuentaContableEmpleado(string cuenta)
        {
            InitializeComponent();
            txtCuenta.Text = cuenta;
            this.Loaded += PopupCuentaContableEmpleado_Loaded;
        }

        private void PopupCuentaContableEmpleado_Loaded(object sender, RoutedEventArgs e)
        {
            txtCuenta.Foco(50);
            btnAceptar.Boton_Click += (s, a) =>
                {
                    CerroVentana(txtCuenta.Text, new EventArgs());
                    this.Close();
                };
            btnCancelar.Boton_Click += (s, a) =>
            {
                CerroVentana(null, new EventArgs());
                this.Close();
            };
        }

        /// <summary>
        /// Raised by both buttons: the sender is the entered text on Aceptar and null on Cancelar,
        /// so subscribers tell the outcomes apart by checking the sender for null.
        /// </summary>
        public event EventHandler CerroVentana;
    }
}
