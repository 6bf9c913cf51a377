/*
 * Popup that changes one date on a record, identified by an id and a type code. Accepting posts
 * the date to one of four Configuracion endpoints chosen by the type, then closes and raises
 * CerroVentana with true once a response arrives. Cancelling closes it and raises CerroVentana
 * with false.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class PopupCambioFecha : Popup
    {
        /// <summary>
        /// Subscribers read the outcome from the sender, a one-element object array holding a bool,
        /// not from the EventArgs.
        /// </summary>
        public event EventHandler CerroVentana;

        int _id = 0;
        int _tipo = 1;

        public PopupCambioFecha(int id, string fecha,int tipo)
        {
            InitializeComponent();
            _id = id;
            _tipo = tipo;
            // DateTime.Parse uses the current culture and throws FormatException if fecha cannot
            // be parsed.
            txtFecha.Fecha = DateTime.Parse(fecha);
            this.Loaded += new RoutedEventHandler(PopupServicioRealizado_Loaded);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {

            // An empty date shows an alert, refocuses the field and sends nothing.
            if (string.IsNullOrEmpty(txtFecha.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha del servicio.", enumTipoAlerta.Normal, enumTipoSecuenciaBotones.Ninguno, (s, a) => { txtFecha.Foco(50); });
                return;
            }

            AjaxRequest Ajax = new AjaxRequest();

            // Type 1, and any value not listed below, uses the license endpoint; 2 is insurance, 3
            // plate and 4 circulation card.
            string uri = "CambiarFechaLicencia";
            switch (_tipo)
            {
                case 2:
                    uri = "CambiarFechaSeguro";
                    break;
                case 3:
                    uri = "CambiarFechaPlaca";
                    break;
                case 4:
                    uri = "CambiarFechaTarjetaCirculacion";
                    break;

            }

            Ajax.Uri = "Configuracion/" + uri;
            // The date is sent as eight digits in year, month, day order; the id goes under
            // "idChofer" only for type 1 and under "id" otherwise.
            Ajax.Params = new Dictionary<string, object> { { "fecha", txtFecha.Fecha.Value.ToString("yyyyMMdd") }, { _tipo == 1 ? "idChofer" : "id", _id } };
            // The popup closes only when a response arrives, and the response content is not
            // inspected, so the event reports true whenever the request completes.
            Ajax.AjaxResponse += new UploadStringCompletedEventHandler((s, a) => 
            {
                this.Close();

                CerroVentana(new object[] { true}, new EventArgs());
            });

            Ajax.Request();

        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();

            CerroVentana(new object[] { false }, new EventArgs());
        }

        private void PopupServicioRealizado_Loaded(object sender, RoutedEventArgs e)
        {
            txtFecha.Foco(50);
        }
    }
}
