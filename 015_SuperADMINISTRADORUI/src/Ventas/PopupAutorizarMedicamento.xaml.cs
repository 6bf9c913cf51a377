/*
 * Asks the user for a token that the server validates for a medicine sale or, in days mode, for a
 * number of days of treatment. The constructor stores the sale context and wires the handlers;
 * Loaded relabels the single text field for days mode; the accept click branches on that mode.
 * Results reach the caller through the stored callback, with a ServerResult passed as the sender.
 * The Closed handler reports success false, so a caller can also receive that after a success
 * report.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Net;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupAutorizarMedicamento : Popup
    {
        /// <summary>
        /// Called with a ServerResult as sender; success true means authorized, or in days mode the
        /// typed days are in message.
        /// </summary>
        private EventHandler _callback;
        private string _serie = "";
        private int _idEmpresa;
        private int _idSucursal;
        private int _idCliente;
        private int _idAgrupador;
        private int _idTipoComprobante;
        private int _numeroDias;
        private long _folio;
        /// <summary>
        /// Chosen at construction; switches the popup from token validation to entering days, both
        /// using the same txtContrasena field.
        /// </summary>
        private bool _esDias;
        //------------------------------------------------
        public PopupAutorizarMedicamento(EventHandler callback = null, int idEmpresa = 0, int idSucursal = 0, int idCliente = 0, int idAgrupador = 0, int idTipoComprobante = 0, string serie = "", long folio = 0, bool esDias = false)
        {
            InitializeComponent();

            _callback = callback;
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idCliente = idCliente;
            _idAgrupador = idAgrupador;
            _idTipoComprobante = idTipoComprobante;
            _serie = serie;
            _folio = folio;
            _esDias = esDias;
            // Focuses the input field, with a delay of 150 passed to Foco.
            txtContrasena.Foco(150);
            this.Closed += new EventHandler(PopupAutorizarPrecio_Closed);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            this.Loaded += new RoutedEventHandler(PopupAutorizarMedicamento_Loaded);
        }

        /// <summary>
        /// Only days mode changes the title, label and help text; token mode keeps what the markup
        /// defines.
        /// </summary>
        private void PopupAutorizarMedicamento_Loaded(object sender, RoutedEventArgs e)
        {
            if(_esDias)
            {
                PopupBase.Titulo = "Días";
                field.Etiqueta = "Número de días";
                txtContrasena.TextoAyuda = "Número de días para el tratamiento.";
            }
        }

        private void PopupAutorizarPrecio_Closed(object sender, EventArgs e)
        {
            // Runs on every close, including one that follows a success, so callers must handle a
            // success report followed by a failure report.
            _callback(new ServerResult { success = false }, new EventArgs());
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if(!_esDias)
            {
                if (string.IsNullOrEmpty(txtContrasena.Text))
                {
                    CajaAlerta.Mostrar(mensaje: "Debe de indicar el Token.", tipo: enumTipoAlerta.Peligro, callbackCierre: delegate (object s, EventArgs a) { txtContrasena.Foco(50); });
                    return;
                }

                // The busy indicator stays on until the server response arrives.
                busy.IsBusy = true;
                var peticion = new AjaxRequest();
                peticion.Uri = "Ventas/ValidarContrasenaMedicamento";
                // Sends the stored sale context with the typed token, so the server judges the
                // token against this document's series and folio.
                peticion.Params = new Dictionary<string, object>()
                    {
                        { "idEmp", _idEmpresa },
                        { "idSuc", _idSucursal },
                        { "idTipoComprobante", _idTipoComprobante },
                        { "idAgrupador", _idAgrupador },
                        { "idCliente", _idCliente },
                        { "token", txtContrasena.Text },
                        { "serie", _serie },
                        { "folio", _folio },
                    };
                peticion.AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a)
                {
                    busy.IsBusy = false;
                    // Turns the JSON reply into a ServerResult to read success and message.
                    var res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (res.success == true)
                    {
                        _callback(new ServerResult { success = true }, new EventArgs());
                        this.Close();
                    }
                    else
                    {
                        // Shows the server's message as the reason and refocuses the field so the
                        // user can retry.
                        CajaAlerta.Mostrar(mensaje: res.message, tipo: enumTipoAlerta.Peligro, callbackCierre: delegate (object ss, EventArgs aa) { txtContrasena.Foco(50); });
                    }
                };
                peticion.Request();
            }
            else
            {
                // Days mode makes no server call; only emptiness is checked, not whether the text
                // is a number.
                if (!string.IsNullOrEmpty(txtContrasena.Text))
                {
                    // The days travel as the raw text in message, for the caller to parse.
                    _callback(new ServerResult { success = true, message = txtContrasena.Text }, new EventArgs());
                    this.Close();
                }
                else
                {
                    CajaAlerta.Mostrar(mensaje: "Debe de indicar el número de días para el tratamiento.", tipo: enumTipoAlerta.Peligro, callbackCierre: delegate (object ss, EventArgs aa) { txtContrasena.Foco(50); });
                }
            }
        }
    }
}
