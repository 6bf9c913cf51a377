/*
 * Popup that validates a company, branch, client, article and price, then asks the server to
 * generate a price-authorization token for them. The constructor only stores the starting company
 * and branch Ids. Loaded wires every handler and sets busy, which clears once
 * RequestManager.FormComplete has selected the stored company and reloaded its branches. Client
 * and article come either from the generic search on key-down or from a clave lookup on lost
 * focus; both paths store the Id in _idCliente or _idArticulo and show the name. GuardarToken
 * checks these values in order, posts them, and shows the returned token before closing.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Configuracion.Contraseñas
{
    public partial class CrearContrasenaPrecios : Popup
    {
        /// <summary>
        /// Starting company and branch, applied in RequestManager_FormComplete rather than in the
        /// constructor.
        /// </summary>
        int _idEmpresa;
        int _idSucursal;
        /// <summary>
        /// Set by the search callback or by BuscarCliente; 0 means no client, and GuardarToken
        /// stops on 0.
        /// </summary>
        int _idCliente;
        /// <summary>
        /// Same rule as _idCliente, but a long because article Ids are long.
        /// </summary>
        long _idArticulo;
        /// <summary>
        /// The LostFocus lookups run only while this is false.
        /// </summary>
        bool _buscando;

        public CrearContrasenaPrecios(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            Loaded += CrearContrasenaPrecios_Loaded;
        }

        void CrearContrasenaPrecios_Loaded(object sender, RoutedEventArgs e)
        {
            // Stays set until the branch reload started in RequestManager_FormComplete calls back.
            busy.IsBusy = true;

            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
            // The stored company and branch are applied only when this event fires after Loaded
            // has subscribed to it.
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            // Leaving the box resolves the typed clave even when nothing was picked from the
            // search.
            txtCliente.LostFocus += (s, a) =>
            {
                if (_buscando == false)
                {
                    BuscarCliente();
                }
            };

            txtArticulo.LostFocus += (s, a) =>
            {
                if (_buscando == false)
                {
                    BuscarArticulo();
                }
            };

            btnCrearContrasena.Boton_Click += (s, a) =>
            {
                GuardarToken();
            };

            txtCliente.CajaTexto_KeyDown += (s, a) =>
            {
                // Ss is the chosen Cliente; a null Ss leaves the current client Id and name
                // unchanged.
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente, false, (Ss, aa) =>
                {
                    if (Ss != null)
                    {
                        _idCliente = ((Cliente)Ss).Id;
                        lblNombreCliente.Text = ((Cliente)Ss).Nombre;
                        txtArticulo.Foco();
                    }

                }, "Clave", 0, "",false,"","", null ,"");
            };

            txtArticulo.CajaTexto_KeyDown += (s, a) =>
            {
                // Same pattern as the client search; picking an article moves on to the price box.
                sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtArticulo, false, (Ss, aa) =>
                {
                    if (Ss != null)
                    {
                        _idArticulo = ((ArticuloServicio)Ss).Id;
                        lblNombreArticulo.Text = ((ArticuloServicio)Ss).Nombre;
                        txtPrecio.Foco();
                    }
                }, "Clave", 0, "",false,"","", null, "");
            };
        }

        /// <summary>
        /// Picking a company reloads the branches filtered to it; e.g. company 3 sends
        /// "entidad.Empresa.Id = 3". Busy is cleared only inside the reload callback.
        /// </summary>
        void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            busy.IsBusy = true;

            cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId, (s, a) =>
            {
                busy.IsBusy = false;
                txtCliente.Foco();
            },null,"0");
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // A branch can be selected only after its list is reloaded, so _idSucursal is applied
            // inside the callback.
            cboEmpresa.SelectedId = _idEmpresa;
            cboSucursal.Recargar("entidad.Empresa.Id = " + _idEmpresa, (s, a) =>
            {
                busy.IsBusy = false;    
                
                cboSucursal.SelectedId = _idSucursal;
                txtCliente.Foco(50);
            },null,"0");
        }

        /// <summary>
        /// An empty box clears the article. Otherwise the clave is looked up under the selected
        /// company and branch, and a null result or an Id not above 0 both count as not found.
        /// </summary>
        void BuscarArticulo()
        {
            if (string.IsNullOrEmpty(txtArticulo.Text))
            {
                _idArticulo = 0;
                lblNombreArticulo.Text = "";
                return;
            }

            busy.IsBusy = true;
            ServiciosArticulo.ObtenerPorClave(cboEmpresa.SelectedId, cboSucursal.SelectedId, txtArticulo.Text, (s, a) =>
                {
                    busy.IsBusy = false;
                    if (s != null)
                    {
                        ArticuloServicio art = (ArticuloServicio)s;
                        if (art.Id > 0)
                        {
                            _idArticulo = art.Id;
                            lblNombreArticulo.Text = art.Nombre;
                            txtPrecio.Foco(1);
                        }
                        else//No encontro el Articulo
                        {
                            ArticuloNoEncontrado();
                        }
                    }
                    else//No encontro el articulo
                    {
                        ArticuloNoEncontrado();
                    }
                });
        }
        /// <summary>
        /// The clave must be an integer. An empty box clears the client. A value of 0 (such as
        /// "000") returns without a lookup and leaves the previous _idCliente and name in place.
        /// </summary>
        void BuscarCliente()
        {
            if (string.IsNullOrEmpty(txtCliente.Text))
            {
                _idCliente = 0;
                lblNombreCliente.Text = "";
                return;
            }

            if (int.Parse(txtCliente.Text) == 0)
            {
                return;
            }

            busy.IsBusy = true;
            // Busy is cleared first in the callback, so it is reset whether or not a client is
            // found.
            ServiciosCliente.BuscarClientePorClave(int.Parse(txtCliente.Text), cboEmpresa.SelectedId, cboSucursal.SelectedId, false, (s, a) =>
                {
                    busy.IsBusy = false;
                    if (s != null)
                    {
                        Cliente clie = (Cliente)s;
                        if (clie.Id > 0)
                        {
                            _idCliente = clie.Id;
                            lblNombreCliente.Text = clie.Nombre;
                            txtArticulo.Foco(1);
                        }
                        else//No encontro el Cliente
                        {
                            ClienteNoEncontrado();
                        }
                    }
                    else//No encontró el cliente
                    {
                        ClienteNoEncontrado();
                    }
                });
        }
        /// <summary>
        /// Clears the Id before alerting so GuardarToken cannot go on with the previous client; the
        /// alert callback returns focus to the client box.
        /// </summary>
        void ClienteNoEncontrado()
        {
            lblNombreCliente.Text = "";
            _idCliente = 0;
            CajaAlerta.Mostrar("No se encontró el Cliente", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones._A, (s, a) =>
            {
                txtCliente.Foco(100);
            });
        }
        /// <summary>
        /// Mirrors ClienteNoEncontrado for the article: resets _idArticulo and refocuses the
        /// article box.
        /// </summary>
        void ArticuloNoEncontrado()
        {
            lblNombreArticulo.Text = "";
            _idArticulo = 0;
            CajaAlerta.Mostrar("No se encontró el Artículo", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones._A, (s, a) =>
            {
                txtArticulo.Foco(100);
            });
        }
        /// <summary>
        /// Checks run in this order and stop at the first failure, focusing the missing field:
        /// company, branch, client, article, empty price, price not above 0. Example: a price of
        /// "0" passes the empty check and is stopped by the next one.
        /// </summary>
        void GuardarToken()
        {
            if (cboEmpresa.SelectedId == 0)//Falta la Empresa
            {
                CajaAlerta.Mostrar("Debe de indicar la Empresa.", enumTipoAlerta.Ninguna, enumTipoSecuenciaBotones._A, (s, a) =>
                {
                    cboEmpresa.Foco();
                });
                return;
            }
            else if (cboSucursal.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Sucursal.", enumTipoAlerta.Ninguna, enumTipoSecuenciaBotones._A, (s, a) =>
                {
                    cboSucursal.Foco();
                });
                return;
            }
            else if (_idCliente == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Cliente.", enumTipoAlerta.Ninguna, enumTipoSecuenciaBotones._A, (s, a) =>
                {
                    txtCliente.Foco();
                });
                return;
            }
            else if (_idArticulo == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Artículo.", enumTipoAlerta.Ninguna, enumTipoSecuenciaBotones._A, (s, a) =>
                {
                    txtArticulo.Foco();
                });
                return;
            }
            else if (string.IsNullOrEmpty(txtPrecio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el Precio.", enumTipoAlerta.Ninguna, enumTipoSecuenciaBotones._A, (s, a) =>
                {
                    txtPrecio.Foco();
                });
                return;
            }
            else if (decimal.Parse(txtPrecio.Text) <= 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Precio.", enumTipoAlerta.Ninguna, enumTipoSecuenciaBotones._A, (s, a) =>
                {
                    txtPrecio.Foco();
                });
                return;
            }

            busy.IsBusy = true;
            new AjaxRequest()
            {
                // The price is sent as the raw text of txtPrecio, not as the parsed decimal.
                Uri = "Ventas/GuardarTokenPrecioAutorizar",
                Params = new Dictionary<string, object>()
                {
                    { "idEmpresa", cboEmpresa.SelectedId },
                    { "idSucursal", cboSucursal.SelectedId },
                    { "idCliente", _idCliente } ,
                    { "idArticulo", _idArticulo } ,
                    { "precio", txtPrecio.Text } 
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    // On success, res.message holds the generated token shown to the user, and the
                    // popup closes only once that alert is acknowledged. On failure the message is
                    // shown and the popup stays open.
                    ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (res.success)
                    {
                        CajaAlerta.Mostrar("Se generó el Token: "+ res.message + " favor de indicarlo al Usuario.", enumTipoAlerta.Exitosa, enumTipoSecuenciaBotones._A, (ss, aa) =>
                        {
                            Close();
                        });
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Ocurrio un error al generar el Token: "+ res.message, enumTipoAlerta.Exitosa, enumTipoSecuenciaBotones._A, null);
                    }
                }

            }.Request();
        }


    }
}
