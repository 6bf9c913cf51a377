/*
 * Popup that edits delivery data for a receipt, bound directly to the DatosEntregaComprobante it
 * receives. Its Cobrar and Firmar checkboxes act as an exclusive pair. Both buttons close the
 * popup and raise CerroVentana; the sender is the bound object on accept and null on cancel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    public partial class PopupDatosEntregaComprobante : Popup
    {
        /// <summary>
        /// The result travels in the sender argument: the edited DatosEntregaComprobante on accept,
        /// or null on cancel. The EventArgs argument is always null.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupDatosEntregaComprobante(DatosEntregaComprobante datosEntrega)
        {
            InitializeComponent();
            this.LayoutRoot_Fuente.DataContext = datosEntrega;
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            // A click on an already-ticked box would clear it, so it is re-ticked, and the other
            // box is cleared. The user therefore cannot clear both boxes by clicking.
            chkCobrar.Click += (s, a) =>
                {
                    if (!chkCobrar.IsChecked)
                    {
                        chkCobrar.IsChecked = true;
                    }
                    chkFirmar.IsChecked = false;
                };
            chkFirmar.Click += (s, a) =>
                {
                    if (!chkFirmar.IsChecked)
                    {
                        chkFirmar.IsChecked = true;
                    }
                    chkCobrar.IsChecked = false;
                };

            this.Loaded += new RoutedEventHandler(PopupDatosEntregaComprobante_Loaded);
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            // The popup is closed before the event is raised, so subscribers react after it is
            // gone.
            CerroVentana(null,null);
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            CerroVentana(this.LayoutRoot_Fuente.DataContext, null);
        }

        void PopupDatosEntregaComprobante_Loaded(object sender, RoutedEventArgs e)
        {
            chkCobrar.Foco(1);
        }
    }
}
