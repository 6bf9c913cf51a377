/*
 * Popup that lets the user edit a reference text, prefilled with the constructor's value and
 * focused once loaded. Accept raises ClickAceptar with the edited text as sender, then closes.
 * Cancel closes without raising it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Contabilidad.CapturaPoliza
{
    public partial class ctrlCapturaPolizaReferenciaConciliacion : VelleLio.Silverlight.Controls.Popup
    {
        public event EventHandler ClickAceptar;
        string _referencia;

        public ctrlCapturaPolizaReferenciaConciliacion(String referencia)
        {
            InitializeComponent();
            _referencia = referencia;

            this.btnAceptarConciliacion.Boton_Click += new EventHandler(delegate( Object s, EventArgs a)
            {
                // Subscribers must read the text from the sender argument, since the EventArgs
                // carries nothing.
                if (this.ClickAceptar != null)
                    this.ClickAceptar(this.txtConcepto.Text, new EventArgs());
                Close();
            });

            this.btnCancelarConciliacion.Boton_Click += new EventHandler(delegate(Object s, EventArgs a)
            {
                Close();
            });

            this.Loaded += new RoutedEventHandler(ctrlCapturaPolizaReferenciaConciliacion_Loaded);
        }

        void ctrlCapturaPolizaReferenciaConciliacion_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtConcepto.Text = _referencia;
            this.txtConcepto.Foco(100);
        }
    }
}
