/*
 * Panel holding the text of articles that were not found, ending with either an accept or a cancel
 * notification. Forward navigation in the text box with non-empty text raises aceptarConversion
 * and hides the panel. Backward navigation or the accept button raises cancelarConversion and
 * hides it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class ctrlArticulosNoRegistrados : UserControl
    {

        #region EVENTOS

        public event EventHandler cancelarConversion;
        public event EventHandler aceptarConversion;

        #endregion

        public ctrlArticulosNoRegistrados()
        {
            InitializeComponent();
            // Both navigation handlers are attached to txtArticulosNoEncontrados, despite the text
            // box named in the handler names.
            txtArticulosNoEncontrados.OnControlAdelante += new EventHandler(txtNumeroFacturaProv_OnControlAdelante);
            txtArticulosNoEncontrados.OnControlAtras += new EventHandler(txtNumeroFacturaProv_OnControlAtras);
            this.Loaded += new RoutedEventHandler(ctrlConversiones_Loaded);
        }

        private void txtNumeroFacturaProv_OnControlAtras(object sender, EventArgs e)
        {
            CancelarConversion();
            this.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void txtNumeroFacturaProv_OnControlAdelante(object sender, EventArgs e)
        {
            // With empty text no event is raised and the panel stays visible.
            if (!string.IsNullOrEmpty(txtArticulosNoEncontrados.Text))
            {
                Aceptar(new object[] { txtArticulosNoEncontrados.Text });
            }
        }

        /// <summary>
        /// The sender is an object array whose single element is the text, so handlers cast sender
        /// to object[] and read index 0.
        /// </summary>
        private void Aceptar(object[] obj)
        {
            if (aceptarConversion != null)
                aceptarConversion(obj, new EventArgs());
            this.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void ctrlConversiones_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// enviarFoco is passed as the boxed sender; both internal callers use the default true.
        /// Unlike those callers, this method does not hide the panel.
        /// </summary>
        public void CancelarConversion(bool enviarFoco = true)
        {
            if (cancelarConversion != null)
                cancelarConversion(enviarFoco, new EventArgs());
        }

        /// <summary>
        /// This button goes through the cancel path and raises cancelarConversion, not
        /// aceptarConversion.
        /// </summary>
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            CancelarConversion();
            this.Visibility = System.Windows.Visibility.Collapsed;
        }
    }
}
