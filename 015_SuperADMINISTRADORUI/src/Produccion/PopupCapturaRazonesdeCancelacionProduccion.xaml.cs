/*
 * Captures free-text cancellation reasons in a popup and hands them back through the CerroVentana
 * event when the popup closes. Closing through btnGuardar marks the result as accepted, so the
 * event's sender is the typed text. Any other way of closing sends null as the sender, which
 * listeners can read as a cancel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class PopupCapturaRazonesdeCancelacionProduccion : Popup
    {
        public event EventHandler CerroVentana;
        /// <summary>
        /// Only the btnGuardar handler sets this flag; the Closed handler reads it to choose
        /// between the text and null.
        /// </summary>
        private Boolean _fueAceptar = false;
       
        public PopupCapturaRazonesdeCancelacionProduccion()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PopupCapturaRazonesdeCancelacionProduccion_Loaded);
            this.Closed += new EventHandler(PopupCapturaRazonesdeCancelacionProduccion_Closed);
        }

        void PopupCapturaRazonesdeCancelacionProduccion_Closed(object sender, EventArgs e)
        {
            // With no subscribers, nothing is read and no event is raised.
            if (this.CerroVentana != null)
            {
                String razones = txtRazonesdeCancelacion.Text;
                
                if (_fueAceptar)
                {
                    razones = txtRazonesdeCancelacion.Text;
                    CerroVentana(razones, new EventArgs());
                }
                else
                {
                    CerroVentana(null, new EventArgs());
                }
            }
        }

        void PopupCapturaRazonesdeCancelacionProduccion_Loaded(object sender, RoutedEventArgs e)
        {
            InicializarAP();
            // The button handler is attached on Loaded, so clicks are handled only after the popup
            // has loaded.
            btnGuardar.MouseLeftButtonDown += new MouseButtonEventHandler(btnGuardar_MouseLeftButtonDown);
        }
    
        private void InicializarAP()
        {
        }

        void btnGuardar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _fueAceptar = true;
            this.Close();
        }

    }
}
