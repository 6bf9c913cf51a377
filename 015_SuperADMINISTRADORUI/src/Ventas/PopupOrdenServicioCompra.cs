/*
 * Asks for two values, txtOs and txtOt, and returns them through CerroVentana as a two-element
 * string array in the sender; Cancel returns two empty strings. Both buttons close the popup
 * before notifying.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupOrdenServicioCompra : Popup
    {
        public EventHandler CerroVentana;
        public PopupOrdenServicioCompra()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupOrdenServicioCompra_Loaded);
        }

        private void PopupOrdenServicioCompra_Loaded(object sender, RoutedEventArgs e)
        {
            txtOs.Foco(100);
            // Buttons are wired on Loaded rather than in the constructor.
            btnAceptar.Boton_Click += new EventHandler((s, a) =>
            {
                this.Close();
                CerroVentana(new string[] { txtOs.Text, txtOt.Text }, new EventArgs());
            });
            btnCancelar.Boton_Click += new EventHandler((s, a) =>
            {
                this.Close();
                CerroVentana(new string[] { "", "" }, new EventArgs());
            });
        }

    }
}
