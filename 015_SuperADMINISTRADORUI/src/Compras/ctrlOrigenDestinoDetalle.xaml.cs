/*
 * Wraps a combo that collects an origin/destination choice, turning its forward and back
 * navigation into accept and cancel events. Forward passes the selected id to subscribers and
 * hides the control; back raises cancel and hides it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;


namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class ctrlOrigenDestinoDetalle : UserControl
    {
        bool isSelection;

        public event EventHandler cancelarOrigenDestinoDetalle;
        public event EventHandler aceptarOrigenDestinoDetalle;

        public ctrlOrigenDestinoDetalle()
        {
            this.InitializeComponent();

            cboOrigenDestinoDetalle.OnControlAdelante += new EventHandler(cboOrigenDestinoDetalle_OnControlAdelante);
            cboOrigenDestinoDetalle.OnControlAtras +=new EventHandler(cboOrigenDestinoDetalle_OnControlAtras);
        }

        void cboOrigenDestinoDetalle_OnControlAtras(object sender, EventArgs e)
        {
            CancelarConversion(true);
            Visibility = Visibility.Collapsed;
        }

        void cboOrigenDestinoDetalle_OnControlAdelante(object sender, EventArgs e)
        {
            // The selected id is packed into an object array and passed as the event sender.
            Aceptar(new object[] { cboOrigenDestinoDetalle.SelectedId });
        }

        private void Aceptar(object[] obj)
        {
            if (aceptarOrigenDestinoDetalle != null)
            {
                aceptarOrigenDestinoDetalle((object[])obj, new EventArgs());
            }

            // The control hides itself whether or not anyone subscribes to the event.
            Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The focus flag is passed as the event sender. Called directly, this method does not hide
        /// the control; only the back handler collapses it.
        /// </summary>
        public void CancelarConversion(bool enviarFoco = true)
        {
            if (cancelarOrigenDestinoDetalle != null)
            {
                cancelarOrigenDestinoDetalle(enviarFoco, new EventArgs());
            }
        }
    }
}
