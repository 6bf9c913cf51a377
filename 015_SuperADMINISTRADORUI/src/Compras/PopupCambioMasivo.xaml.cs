/*
 * Applies a bulk change of divisor and/or candado values to the records matched by a filter string
 * that the caller passes in. The user must fill at least one of the two fields and confirm, and
 * then Compras/CambioMasivoActualizarCampos receives both values and the filter. After the server
 * replies, an information alert is shown, and accepting it marks the change as accepted and closes
 * the popup. On close, CerrarCargoPieza is raised only when the change was accepted, so a cancel
 * notifies nobody.
 */
#region Referencias
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
#endregion


namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupCambioMasivo : Popup
    {
        /// <summary>
        /// Filter sent to the server without changes. This popup never builds or checks it.
        /// </summary>
        private string _where = "";
        public event EventHandler CerrarCargoPieza;
        /// <summary>
        /// Set to true only from the alert shown after the server answers. Cancel sets it to false.
        /// </summary>
        bool _esAceptar;

        public PopupCambioMasivo(string where)
        {
            InitializeComponent();
            _where = where;
            Loaded += (PopupCargosPieza_Loaded);
            btnCancelar.Boton_Click += delegate
            {
                _esAceptar = false;
                Close();
            };
            btnCambiar.Boton_Click += delegate
            {
                // The change proceeds if at least one of the two fields has text. If both are
                // empty, an alert appears and nothing is sent.
                if (!string.IsNullOrEmpty(txtDivisor.Text) || !string.IsNullOrEmpty(txtCandado.Text))
                {
                    string tmp1 = "";
                    string tmp2 = "";
                    // Only the filled fields appear in the confirmation text. For example, divisor
                    // 3 with no candado gives " Divisor = 3".
                    tmp1 = !string.IsNullOrEmpty(txtDivisor.Text) ? " Divisor = " + txtDivisor.Text : "";
                    tmp2 = !string.IsNullOrEmpty(txtCandado.Text) ? " Candado = " + txtCandado.Text : "";

                    CajaAlerta.Mostrar("Esta Seguro de Cambiar estos valores de las listas seleccionadas: " + tmp1 + tmp2,
                    enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.AceptarCancelar,
                    delegate(object ss, EventArgs ee)
                    {
                        // The alert passes the pressed button as the sender. Only Aceptar runs the
                        // update, and any other choice returns focus to the divisor field.
                        if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                        {
                            ActualizarRegistros();
                        }
                        else
                        {
                            txtDivisor.Foco(1);
                        }
                    });
                }
                else 
                {
                    CajaAlerta.Mostrar("Debe de capturar valores, del divisor o del candado para poder ejecutar el cambio. ",
                    enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.Aceptar,
                    delegate(object ss, EventArgs ee)
                    {
                                txtDivisor.Foco(1);
                    });
                }
            };
            this.Closed += (PopupComprobantePagos_Closed);
        }
        private void ActualizarRegistros()
        {
            busy_cambio_masivo.IsBusy = true;

            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Compras/CambioMasivoActualizarCampos",
                Params = new
                    Dictionary<string, object>
                {
                    {"divisor", txtDivisor.Text},
                    {"candado", txtCandado.Text},
                    {"where", _where},       
                },

                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    CajaAlerta.Mostrar("",
                        enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                        delegate(object aa, EventArgs ee)
                        {
                            _esAceptar = true;
                            Close();
                        });                

                    busy_cambio_masivo.IsBusy = false;
                }
            };
            peticion.Request();          
        }

        void PopupComprobantePagos_Closed(object sender, System.EventArgs e)
        {
            if (_esAceptar && CerrarCargoPieza != null)
            {
                // The sender is only the JSON form of an empty string, so listeners learn that the
                // change was accepted but get no data with it.
                CerrarCargoPieza(JsonManager.ConvertObjectToJSON(""), new EventArgs());
            }
        }

        private void PopupCargosPieza_Loaded(object sender, RoutedEventArgs e)
        {
            ListaCargoFletePorPieza listaCartreras = new ListaCargoFletePorPieza();
        }
    }
}
