/*
 * Captures the text typed into txtCorreos and hands it to the host through CerroVentana. Aceptar
 * refuses empty text; otherwise it closes the popup and passes the text as the event's sender.
 * Cancelar closes the popup and passes an empty string, so a subscriber can tell the two outcomes
 * apart by the sender alone.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class PopupCapturaCorreo : Popup
    {
        public PopupCapturaCorreo()
        {
            InitializeComponent();
            // Registro de eventos
            Loaded += PopupCapturaCorreo_Loaded;
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
            // Cancel closes first and then reports an empty string, a value that Aceptar never
            // sends because it rejects empty text.
            btnCancelar.Boton_Click += delegate(object s, EventArgs a)
                {
                    this.Close();
                    CerroVentana("", new EventArgs());
                };
        }

        public event EventHandler CerroVentana;

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // On empty text the popup stays open, and the warning's callback puts focus back on
            // the text box.
            if (String.IsNullOrEmpty(txtCorreos.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar los correos.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.BotonAceptar, delegate { txtCorreos.Foco(50);return; });
                return;
            }
            Close();
            // The captured text travels as the event's sender, not inside the EventArgs.
            CerroVentana(txtCorreos.Text, new EventArgs());
        }

        void PopupCapturaCorreo_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus goes to the text box as soon as the popup loads.
            txtCorreos.Foco(50);
        }
    }
}
