/*
 * Asks for a token that authorizes a price for one article at a given company and branch, and
 * checks it with the server. The constructor stores the company, branch, article and price, and
 * wires the buttons. Accept runs ValidarTokenPrecio, which posts these values and the typed token.
 * On success it raises CerroVentana with the server message parsed as an integer as the sender,
 * then closes. Cancel closes and raises CerroVentana with a null sender, so a listener tells
 * approval from cancel by the sender.
 */
using System;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using System.Windows;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas.Autorizacion
{
    public partial class PopupTokenControlDescuento : Popup
    {
        /// <summary>
        /// Raised on both exits: the sender is a boxed int after a valid token and null after
        /// Cancel.
        /// </summary>
        public event EventHandler CerroVentana;
        int _idEmpresa;
        int _idSucursal;
        string _claveArticulo;
        decimal _precioAutorizar;

        public PopupTokenControlDescuento(int idEmpresa, int idSucursal, string claveArticulo, decimal precioAutorizar)
        {
            InitializeComponent();
            this._idEmpresa = idEmpresa;
            this._idSucursal = idSucursal;
            this._claveArticulo = claveArticulo;
            this._precioAutorizar = precioAutorizar;

            this.Loaded += new RoutedEventHandler(PopupTokenControlDescuento_Loaded);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            ValidarTokenPrecio();
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            CerroVentana(null, new EventArgs());
        }

        void PopupTokenControlDescuento_Loaded(object sender, RoutedEventArgs e)
        {
            txtToken.Foco(50);
        }

        private void ValidarTokenPrecio()
        {
            // An empty token is stopped here, so no request is sent, and focus goes back to the
            // token box after the alert.
            if (string.IsNullOrEmpty(txtToken.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el Token.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                {
                    txtToken.Foco(50);
                });
            }
            else
            {
                // The request carries all four constructor values plus the typed token, so the
                // server checks the token against this exact article and price.
                AjaxRequest _aux = new AjaxRequest
                {
                    Uri = "Ventas/ValidarTokenPrecio",
                    Params = new Dictionary<string, object>
                        {              
                             {"idEmpresa", _idEmpresa},
                             {"idSucursal", _idSucursal},
                             {"articulo", _claveArticulo},
                             {"precioAutorizado", _precioAutorizar},
                             {"token", txtToken.Text}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        ServerResult _serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (_serverResult.success == true)
                        {
                            // On success the message holds an integer, and listeners receive it
                            // before the popup closes.
                            CerroVentana(int.Parse(_serverResult.message), new EventArgs());
                            this.Close();
                        }
                        else
                        {

                            // The server's rejection text is shown as sent, and the popup stays
                            // open so the user can retry.
                            CajaAlerta.Mostrar(_serverResult.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                            {
                                txtToken.Foco(50);
                            });
                        }
                    }
                };
                _aux.Request();
            }
        }
    }
}
