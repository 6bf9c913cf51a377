/*
 * Sends a new odometer reading for one purchase and vehicle to the server and reports the outcome
 * to the host through two events. The host sets idVehiculo and idcompra beforehand; both default
 * to 0. Aceptar posts them with the typed text to Compras/CambiaOdometroCompra, raises
 * aceptarConversion with an empty object array without waiting for the reply, and hides the
 * control. Cancelar raises cancelarConversion and hides the control.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using System.Net;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class ctrlCambioOdometroVehiculo : UserControl
    {
        public ctrlCambioOdometroVehiculo()
        {
            InitializeComponent();
            // Registro de eventos
            btnCancelar.Boton_Click += btnCancelar_Boton_Click;
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
            Loaded += ctrlConversiones_Loaded;
        }

        public event EventHandler cancelarConversion;
        public event EventHandler aceptarConversion;

        /// <summary>
        /// The host assigns these before the user accepts. If it never does, the request carries 0
        /// for both.
        /// </summary>
        public int idVehiculo = 0;
        public long idcompra = 0;

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txtOdometro.Text))
            {
                AjaxRequest request = new AjaxRequest();
                // The odometer value is sent as raw text; nothing here checks that it is numeric.
                request.Uri = "Compras/CambiaOdometroCompra";
                request.Params = new Dictionary<string, object>
                {
                     {"idVehiculo", idVehiculo}, {"idCompra", idcompra}, {"odometro", txtOdometro.Text}
                };
                // The server reply is used only to collapse the control, and it arrives after
                // acceptance has already been reported.
                request.AjaxResponse = delegate(object saaas, UploadStringCompletedEventArgs asssas) { Visibility = Visibility.Collapsed; };
                request.Request();
                if (!string.IsNullOrEmpty(txtOdometro.Text))
                {
                    // Raised right after the request starts, so subscribers hear of acceptance
                    // before the server answers.
                    Aceptar(new object[0]);
                }
            }
            else
            {
                // With an empty box no request is sent, and the warning's callback returns focus
                // to the odometer field.
                CajaAlerta.Mostrar("Debe de capturar el Odometro.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.BotonAceptarCancelar, delegate { txtOdometro.Foco(); });
                return;
            }
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            CancelarConversion();
            Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The array becomes the event's sender. The control hides even when no one has subscribed.
        /// </summary>
        void Aceptar(object[] obj)
        {
            if (aceptarConversion != null)
            {
                aceptarConversion(obj, new EventArgs());
            }
            Visibility = Visibility.Collapsed;
        }

        void ctrlConversiones_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Public so the host can trigger a cancel itself. The enviarFoco flag is passed as the
        /// sender, and the method does not hide the control; btnCancelar does that afterwards.
        /// </summary>
        public void CancelarConversion(bool enviarFoco = true)
        {
            if (cancelarConversion != null)
            {
                cancelarConversion(enviarFoco, new EventArgs());
            }
        }
    }
}
