/*
 * Captures a manual retention amount in a popup and reports the result to the caller when the
 * popup closes. Accept will not close while the amount box is empty. Any close other than a valid
 * Accept leaves the accepted flag false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupCapturaRetencionManual : Popup
    {
        public PopupCapturaRetencionManual()
        {
            InitializeComponent();

            Loaded += new RoutedEventHandler(PopupCapturaRetencionManual_Loaded);
        }

        /// <summary>
        /// Becomes true only after Accept passes the empty-amount check, so Cancel or any other
        /// close reports not accepted.
        /// </summary>
        private bool _esAceptar = false;
        void PopupCapturaRetencionManual_Loaded(object sender, RoutedEventArgs e)
        {
            txtImporte.Foco(150);

            btnCancelar.Boton_Click += new EventHandler((s,a) => { Close(); });
            Closed += new EventHandler(PopupCapturaRetencionManual_Closed);
            btnAceptar.Boton_Click += new EventHandler((s, a) => {
                if (string.IsNullOrEmpty(txtImporte.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar el importe de la retención.", enumTipoAlerta.ERROR, enumTipoSecuenciaBotones.ACEPTAR, delegate(object ss, EventArgs aa)
                    {
                        txtImporte.Foco(150);
                    });
                    return;
                }
                _esAceptar = true;
                Close();            
            
            });

        }

        void PopupCapturaRetencionManual_Closed(object sender, EventArgs e)
        {
            // Subscribers must cast the sender to object[]: index 0 is the accepted bool and index
            // 1 is the raw amount text, which may be empty when not accepted.
            CerroVentana(new object[] { _esAceptar ,txtImporte.Text }, new EventArgs());
        }


        public event EventHandler CerroVentana;
    }
}
