/*
 * Row-level picker for a purchase account, driven by keyboard navigation on
 * cboCuentaCompraRenglon. Moving forward with a selected id above zero raises
 * aceptarCuentadeComprasPorRenglon with object[]{id} and hides the control. Moving back raises
 * cancelarCuentadeComprasPorRenglon with a bool and also hides it. Because the control collapses
 * itself, the host must set Visibility back to show it again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class ctrlCuentadeComprasPorRenglon : UserControl
    {
        #region Delegados
        public event EventHandler cancelarCuentadeComprasPorRenglon;
        public event EventHandler aceptarCuentadeComprasPorRenglon;
        /// <summary>
        /// Public fields that the host sets; the methods in this class don't read them.
        /// </summary>
        public int idEmpresa = 0;
        public int idSucursal = 0;
        public int cuentaComprasClave=0;
        public long idCompra=0;
        #endregion
        #region Constructores
        public ctrlCuentadeComprasPorRenglon()
        {
            InitializeComponent();
            this.cboCuentaCompraRenglon.OnControlAdelante += new EventHandler(txtNumeroFacturaProv_OnControlAdelante);
            this.cboCuentaCompraRenglon.OnControlAtras += new EventHandler(txtNumeroFacturaProv_OnControlAtras);
            this.cboCuentaCompraRenglon.LostFocus += new RoutedEventHandler(txtNumeroFacturaProv_LostFocus);
            this.Loaded += new RoutedEventHandler(ctrlConversiones_Loaded);
        }

        #endregion
        #region funciones & procedimientos



        private void txtNumeroFacturaProv_LostFocus(object sender, RoutedEventArgs e)
        {

        }

        private void txtNumeroFacturaProv_OnControlAtras(object sender, System.EventArgs e)
        {
            CancelarConversion();
            this.Visibility = Visibility.Collapsed;
        }

        private void txtNumeroFacturaProv_OnControlAdelante(object sender, System.EventArgs e)
        {
            // An id of 0 or below is ignored and leaves the control visible, so the user must pick
            // an account before moving on.
            if (cboCuentaCompraRenglon.SelectedId > 0)
            {
                Aceptar(new object[] { cboCuentaCompraRenglon.SelectedId });
            }
        }

        /// <summary>
        /// Raises the accept event with obj as the sender, if anyone is subscribed, then collapses
        /// the control whether or not the event was raised.
        /// </summary>
        private void Aceptar(object[] obj)
        {
  

            if (aceptarCuentadeComprasPorRenglon != null)
                this.aceptarCuentadeComprasPorRenglon(obj, new EventArgs());

            this.Visibility = Visibility.Collapsed;
        }

        private void ctrlConversiones_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Accepts the current SelectedId directly, without the above-zero check made on forward
        /// navigation.
        /// </summary>
        private void BuscarFolioFacturaProveedor(EventHandler callback = null)
        {
            Aceptar(new object[] { cboCuentaCompraRenglon.SelectedId });
        }

        /// <summary>
        /// Sends enviarFoco, true by default, boxed as the sender. Unlike Aceptar, this method
        /// doesn't hide the control; the back-navigation handler does that.
        /// </summary>
        public void CancelarConversion(bool enviarFoco = true)
        {
            if (cancelarCuentadeComprasPorRenglon != null)
                cancelarCuentadeComprasPorRenglon(enviarFoco, new EventArgs());
        }
        #endregion
    }
}
