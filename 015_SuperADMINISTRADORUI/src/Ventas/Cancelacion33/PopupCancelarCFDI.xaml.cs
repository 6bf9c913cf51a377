/*
 * Popup offering two ways to cancel an invoice or a dismissal; each button closes it, then raises
 * CerroVentana with the choice carried in the sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Ventas.Cancelacion33
{
    public partial class PopupCancelarCFDI : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Sender is 1 for system cancellation, 2 for requesting cancellation, or null when
        /// dismissed; listeners read sender, not the EventArgs.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupCancelarCFDI(bool tienePermiso)
        {
            InitializeComponent();
            // Without permission the system-cancellation button is disabled, so only sender 2 or
            // null can follow.
            if (!tienePermiso)
            {
                btnCancelaSistema.IsEnabled = false;
            }

            btnCancelar.Foco(50);

            btnCancelaSistema.Boton_Click += (s, a) =>
            {
                Close();
                if (CerroVentana != null) CerroVentana(1, new EventArgs());
            };

            btnSolicitaCancelacion.Boton_Click += (s, a) =>
            {
                Close();
                if (CerroVentana != null) CerroVentana(2, new EventArgs());
            };

            btnCancelar.Boton_Click += (s, a) =>
            {
                Close(); if (CerroVentana != null) CerroVentana(null, new EventArgs());
            };
        }
    }
}
