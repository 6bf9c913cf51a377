/*
 * Edits the date, odometer and hour-meter readings of one vehicle service record and sends them to
 * the server. The constructor shows the current values, and the accept handler validates them and
 * posts them. Both accept and cancel close the popup and then raise CerroVentana. The sender is an
 * object array whose single bool tells the listener whether a change was saved.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
	public partial class PopupCambioFechaOdometro : Popup
	{
        public event EventHandler CerroVentana;
        private int _id;
        private int _odometro;
        private int _idVehiculo;
        private int _horometro;

        public PopupCambioFechaOdometro(int id, string fecha, int odometro, int idVehiculo, int horometro = 0)
            : base()
        {
            InitializeComponent();
            _id = id;
            _idVehiculo = idVehiculo;
            txtFecha.Fecha=Convert.ToDateTime(fecha);
            // Readings are shown with group separators, so 12345 appears as "12,345". The accept
            // handler strips commas before parsing the text back.
            txtOdometro.Text = odometro.ToString("#,##0");
            txtHorometro.Text = horometro.ToString("#,##0");
            
            this.Loaded += new RoutedEventHandler(PopupServicioRealizado_Loaded);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtFecha.Text))
            {

                CajaAlerta.Mostrar("Debe de indicar la fecha del servicio.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, args) => { this.txtFecha.Foco(50); });
                return;
            }

            // At least one reading must be filled in. A blank one is not parsed, and its field
            // keeps the value it already holds, which starts at zero.
            if (!String.IsNullOrEmpty(txtOdometro.Text) || !String.IsNullOrEmpty(txtHorometro.Text))
            {

                if (!String.IsNullOrEmpty(txtOdometro.Text))
                {
                    _odometro = int.Parse(txtOdometro.Text.Replace(",", ""));
                }

                if (!String.IsNullOrEmpty(txtHorometro.Text))
                {
                    _horometro = int.Parse(txtHorometro.Text.Replace(",", ""));
                }

                AjaxRequest r = new AjaxRequest();
                r.Uri = "Configuracion/CambiarServiciosVehiculo";
                // The date goes out as an eight-digit year-month-day string. The record id and
                // vehicle id are the ones passed to the constructor.
                r.Params = new Dictionary<string, object>() { 
                    { "fecha", txtFecha.Fecha.Value.ToString("yyyyMMdd") }, { "id", _id },
                    { "odometro", _odometro },
                    { "idVehiculo", _idVehiculo },
                    { "horometro", _horometro }
                };

                // The popup closes and reports true from the response handler, not right after
                // Request is sent.
                r.AjaxResponse += (s, args) =>
                {
                    this.Close();
                    CerroVentana(new object[] { true }, new EventArgs());
                };

                r.Request();
            }
            else
            {
                CajaAlerta.Mostrar("Debe el indicar el odometro o Horometro.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, args) => { this.txtOdometro.Foco(50); });
            }

        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close(); CerroVentana(new object[] { false }, new EventArgs());
        }

        void PopupServicioRealizado_Loaded(object sender, RoutedEventArgs e)
        {
            txtFecha.Foco(50);
        }
	}
}
