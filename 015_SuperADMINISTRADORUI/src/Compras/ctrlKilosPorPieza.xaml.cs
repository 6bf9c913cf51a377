/*
 * A small input control for a kilos-per-piece value that reports the outcome to its host through
 * two events and then hides itself. Forward navigation or the Enter key accepts the text box value
 * through aceptarConversion. Backward navigation raises cancelarConversion.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class ctrlKilosPorPieza : UserControl
    {
        

        /// <summary>
        /// Raised with the enviarFoco flag boxed as the sender, so handlers must cast sender to
        /// bool to read it.
        /// </summary>
        public event EventHandler cancelarConversion;

        public ctrlKilosPorPieza()
        {
            InitializeComponent();
            txtkilosPieza.OnControlAdelante += txtNumeroFacturaProv_OnControlAdelante;
            txtkilosPieza.OnControlAtras += txtNumeroFacturaProv_OnControlAtras;
            this.Loaded += ctrlConversiones_Loaded;
        }

      

        

        /// <summary>
        /// Backward navigation cancels with enviarFoco left at its default of true, then collapses
        /// the control.
        /// </summary>
        private void txtNumeroFacturaProv_OnControlAtras(object sender, EventArgs e)
        {
            CancelarConversion();
            this.Visibility = Visibility.Collapsed;

            
        }

        /// <summary>
        /// Forward navigation accepts only non-empty text; the Enter handler below makes no such
        /// check.
        /// </summary>
        private void txtNumeroFacturaProv_OnControlAdelante(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txtkilosPieza.Text))
            {
                Aceptar(new object[] {txtkilosPieza.Text});
               
            }
        }

        public event EventHandler aceptarConversion;
        /// <summary>
        /// Passes the one-element array holding the text as the event sender, then collapses the
        /// control whether or not anyone has subscribed.
        /// </summary>
        private void Aceptar(object[] obj)
        {
            if (aceptarConversion != null)
            {
                aceptarConversion(obj, new EventArgs());
            }
            this.Visibility = Visibility.Collapsed;
        }

        void ctrlConversiones_Loaded(object sender, RoutedEventArgs e)
        {
            txtkilosPieza.CajaTexto_KeyDown += txtNumeroFacturaProv_CajaTexto_KeyDown;
            
        }

        void txtNumeroFacturaProv_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                Aceptar(new object[] { txtkilosPieza.Text });
            }
        }

        


        public void CancelarConversion(bool enviarFoco = true)
        {
            if (cancelarConversion != null)
            {
                cancelarConversion(enviarFoco, new EventArgs());
            }
        }

    }
}
