/*
 * Edits the two percentages of the credit-note configuration for prompt payment. On load it wires
 * Aceptar and Cancelar and requests the stored configuration, filling both text boxes when the
 * server returns one. Aceptar posts both values and closes the popup when the response arrives;
 * Cancelar closes without saving.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupConfiguracionNCProntoPago : Popup
    {
        public PopupConfiguracionNCProntoPago()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupConfiguracionNCProntoPago_Loaded);
        }

        void PopupConfiguracionNCProntoPago_Loaded(object sender, RoutedEventArgs e)
        {
            btnCancelar.Boton_Click += delegate(object s, EventArgs a)
            {
                this.Close();
            };

            btnAceptar.Boton_Click += delegate(object s, EventArgs a)
            {
                GuardarConfiguracion();
            };

            // Runs after the buttons are wired, so a reply that arrives later only fills the text
            // boxes.
            ObtenerConfiguracion();
        }

        private void GuardarConfiguracion()
        {
            new AjaxRequest
            {
                Uri = "Ventas/GuardarConfiguracionNotaCreditoProntoPago",
                Params = new Dictionary<string, object>()
                {
                   { "porcentajeSaldo", string.IsNullOrEmpty(txtSaldo.Text)? "0" : decimal.Parse(txtSaldo.Text).ToString() },  
                   { "porcentajeMargen", string.IsNullOrEmpty(txtMargen.Text)? "0" : decimal.Parse(txtMargen.Text).ToString() }  
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // Closes on any reply; the response body is not checked.
                    this.Close();
                }
            }.Request();
        }

        private void ObtenerConfiguracion()
        {
            new AjaxRequest
            {
                Uri = "Ventas/ObtenerConfiguracionNotaCreditoProntoPago",
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // An empty reply means there is no saved configuration, so the boxes keep
                    // their current text and only the focus is set.
                    if (string.IsNullOrEmpty(a.Result))
                    {
                        txtSaldo.Foco(1);
                        return;
                    }

                    // The reply is read as a ConfiguracionProntoPago, and its two percentages are
                    // copied into the matching boxes.
                    var result = (ConfiguracionProntoPago)JsonManager.ConvertJsonToObject(typeof(ConfiguracionProntoPago), a.Result);

                    txtSaldo.Text = result.PorcentajeSaldo.ToString();
                    txtMargen.Text = result.PorcentajeMargen.ToString();

                    txtSaldo.Foco(1);
                }
            }.Request();
        }
    }
}
