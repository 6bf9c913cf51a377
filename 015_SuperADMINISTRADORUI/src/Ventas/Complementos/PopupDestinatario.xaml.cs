/*
 * Edits the recipient fields of a ComercioExterior object bound to LayoutRoot_Fuente, with SAT
 * catalogue lookups and an option to fill the fields from a client's stored data. The constructor
 * binds the object and keeps a JSON round-tripped snapshot of it. The Loaded handler wires the
 * accept and cancel buttons, the Closed handler and the keyboard lookups. A changed postal code
 * triggers a server query that fills state, municipality and city, and the lookups that depend on
 * a parent key refuse to open until that key is typed. On close, CerroVentana receives either the
 * edited bound object or the snapshot, depending on which button closed the popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas.Complementos
{
    public partial class PopupDestinatario : Popup
    {
        /// <summary>
        /// Raised from the Closed handler; the sender carries the ComercioExterior the caller
        /// should keep, and the EventArgs is always a new empty instance.
        /// </summary>
        public event EventHandler CerroVentana;
        /// <summary>
        /// Snapshot taken in the constructor before any edit; it is returned instead of the bound
        /// object when the popup is not accepted.
        /// </summary>
        ComercioExterior _comercioOriginal;
        /// <summary>
        /// Set only by the accept and cancel buttons; it stays false for any other way of closing,
        /// so that path also returns the snapshot.
        /// </summary>
        bool _esAceptar = false;
        /// <summary>
        /// Client whose stored data btnTomar requests from the server.
        /// </summary>
        int _idCliente;

        public PopupDestinatario(ComercioExterior comercioExterior, int idCliente)
        {
            InitializeComponent();
            this.LayoutRoot_Fuente.DataContext = comercioExterior;
            this._idCliente = idCliente;
            // Round-trips the incoming object through JSON and keeps the result, so
            // PopupDestinatario_Closed has the pre-edit values to hand back while the bound
            // instance is being edited.
            _comercioOriginal = (ComercioExterior)JsonManager.ConvertJsonToObject(typeof(ComercioExterior), JsonManager.ConvertObjectToJSON((object)comercioExterior));

            // The buttons, lookups and Closed handler are wired in PopupDestinatario_Loaded rather
            // than here.
            Loaded += new System.Windows.RoutedEventHandler(PopupDestinatario_Loaded);
            btnTomar.Boton_Click += new EventHandler(btnTomar_Boton_Click);
        }

        private void btnTomar_Boton_Click(object sender, EventArgs e)
        {
            // The busy indicator stays on until the response arrives and is cleared at the start
            // of the callback.
            busy.IsBusy = true;
            Dictionary<string, object> dic = new Dictionary<string, object>();
            AjaxRequest ajax = new AjaxRequest()
            {
                Uri = "Ventas/ObtenerDatosComercioExteriorCliente",
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    // The client's values are written onto the bound object rather than into the
                    // text boxes, leaving the snapshot untouched; every address value comes from
                    // DireccionSAT.
                    Cliente cliente = (Cliente)JsonManager.ConvertJsonToObject(typeof(Cliente), a.Result);
                    ((ComercioExterior)LayoutRoot_Fuente.DataContext).NombreDestinatario = cliente.Nombre;
                    ((ComercioExterior)LayoutRoot_Fuente.DataContext).RfcDestinatario = cliente.Rfc;
                    ((ComercioExterior)LayoutRoot_Fuente.DataContext).CurpDestinatario = cliente.Curp;
                    ((ComercioExterior)LayoutRoot_Fuente.DataContext).NumeroRegistroDestinatario = cliente.RegistroFiscalPaisResidencia;
                    ((ComercioExterior)LayoutRoot_Fuente.DataContext).PaisDestinatario = cliente.DireccionSAT.ClavePais;
                    ((ComercioExterior)LayoutRoot_Fuente.DataContext).CodigoPostalDestinatario = cliente.DireccionSAT.CodigoPostal;
                    ((ComercioExterior)LayoutRoot_Fuente.DataContext).EstadoDestinatario = cliente.DireccionSAT.ClaveEstado;
                    ((ComercioExterior)LayoutRoot_Fuente.DataContext).CiudadDestinatario = cliente.DireccionSAT.ClaveCiudad;
                    ((ComercioExterior)LayoutRoot_Fuente.DataContext).MunicipioDestinatario = cliente.DireccionSAT.ClaveMunicipio;
                    ((ComercioExterior)LayoutRoot_Fuente.DataContext).ColoniaDestinatario = cliente.DireccionSAT.ClaveColonia;
                    ((ComercioExterior)LayoutRoot_Fuente.DataContext).CalleDestinatario = cliente.DireccionSAT.Calle;
                    ((ComercioExterior)LayoutRoot_Fuente.DataContext).NumeroExteriorDestinatario = cliente.DireccionSAT.NumeroExterior;
                    ((ComercioExterior)LayoutRoot_Fuente.DataContext).NumeroInteriorDestinatario = cliente.DireccionSAT.NumeroInterior;
                    txtNombre.Foco(750);
                }
            };
            // The server receives the client under the key idCliente.
            dic.Add("idCliente", _idCliente);
            ajax.Params = dic;
            ajax.Request(null);
        }

        /// <summary>
        /// Looks up a postal code in the SAT catalogue and copies its state, municipality and
        /// locality keys straight into the text boxes; txtCiudad receives ClaveLocalidad.
        /// </summary>
        void BuscarCodigoPostal(string codigo)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("codigopostal", codigo);

            AjaxRequest ajax = new AjaxRequest()
            {
                Uri = "Configuracion/ObtenerCodigoPostalSAT",
                AjaxResponse = (s, a) =>
                {
                    CodigoPostalSAT codigoPostal = (CodigoPostalSAT)JsonManager.ConvertJsonToObject(typeof(CodigoPostalSAT), a.Result);
                    txtEstado.Text = codigoPostal.ClaveEstado;
                    txtMunicipio.Text = codigoPostal.ClaveMunicipio;
                    txtCiudad.Text = codigoPostal.ClaveLocalidad;
                }
            };
            ajax.Params = dic;
            ajax.Request();
        }

        /// <summary>
        /// Doubles each single quote so a typed key can sit inside the quoted literal of a where
        /// filter; for example a'b becomes a''b, and null gives an empty string.
        /// </summary>
        static string Escapar(string valor)
        {
            return (valor ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Keeps only digit characters for the unquoted postal-code comparison in the colony
        /// filter; "44-100" gives "44100", and null gives an empty string.
        /// </summary>
        static string SoloDigitos(string valor)
        {
            return new string((valor ?? "").Where(char.IsDigit).ToArray());
        }

        private void PopupDestinatario_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Both buttons record which one was pressed before calling Close, because
            // PopupDestinatario_Closed reads _esAceptar to choose what to return.
            btnAceptar.Boton_Click += (s, a) =>
            {
                _esAceptar = true;
                Close();
            };

            btnCancelar.Boton_Click += (s, a) =>
            {
                _esAceptar = false;
                Close();
            };

            Closed += new EventHandler(PopupDestinatario_Closed);

            // One search service instance is shared by all the lookup handlers below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            txtCiudad.CajaTexto_KeyDown += (s, a) =>
            {
                // Only F6 opens the locality search, filtered to the state key in txtEstado; with
                // no state entered, an alert asks for it and its callback focuses txtEstado.
                if (a.Key.Equals(System.Windows.Input.Key.F6))
                {
                    if (!String.IsNullOrEmpty(txtEstado.Text))
                    {
                        sbg.FiltrarBusqueda(a.Key, typeof(LocalidadSAT), txtCiudad, false, null, "Clave", 0, " where obj.ClaveEstado =  '" + Escapar(txtEstado.Text) + "'", false, "", "");
                    }
                    else
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Primero indique la clave del Estado.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AC,
                            (ss, aa) =>
                            {
                                txtEstado.Foco(50);
                            });
                }
            };

            txtMunicipio.CajaTexto_KeyDown += (s, a) =>
            {
                if (a.Key.Equals(System.Windows.Input.Key.F6))
                {
                    if (!String.IsNullOrEmpty(txtEstado.Text))
                    {
                        sbg.FiltrarBusqueda(a.Key, typeof(MunicipioSAT), txtMunicipio, false, null, "Clave", 0, " where obj.ClaveEstado = '" + Escapar(txtEstado.Text) + "'", false, "", "");
                    }
                    else
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Primero indique la clave del Estado.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AC,
                            (ss, aa) =>
                            {
                                txtEstado.Foco(50);
                            });
                }
            };


            txtClavePais.CajaTexto_KeyDown += (s, a) =>
            {
                // The country, colony and postal-code boxes pass every key to FiltrarBusqueda
                // without an F6 check of their own.
                sbg.FiltrarBusqueda(a.Key, typeof(PaisSAT), txtClavePais, false, null, "Clave", 0, "", false, "", "");
            };

            txtColonia.CajaTexto_KeyDown += (s, a) =>
            {
                // Colonies are filtered by the digits of txtCP only.
                sbg.FiltrarBusqueda(a.Key, typeof(ColoniaSAT), txtColonia, false, null, "Clave", 0, " where obj.CodigoPostal =  " + SoloDigitos(txtCP.Text), false, "", "");
            };

            txtCP.OnControlAdelante += (s, a) =>
            {
                // A null previous value counts as empty so the comparison below can call ToString.
                if (txtCP.ValorAnterior == null)
                    txtCP.ValorAnterior = "";
                // Runs only when the postal code differs from ValorAnterior: a previous value of
                // 44100 with text 44100 does nothing, a new non-empty code triggers
                // BuscarCodigoPostal, and an emptied box clears state, municipality and city.
                if (txtCP.Text != txtCP.ValorAnterior.ToString())
                {
                    if (!String.IsNullOrEmpty(txtCP.Text))
                    {
                        BuscarCodigoPostal(txtCP.Text);
                    }
                    else
                    {
                        txtEstado.Text = "";
                        txtMunicipio.Text = "";
                        txtCiudad.Text = "";
                    }
                }
            };

            txtEstado.CajaTexto_KeyDown += (s, a) =>
            {
                if (a.Key.Equals(System.Windows.Input.Key.F6))
                {
                    if (!String.IsNullOrEmpty(txtClavePais.Text))
                    {
                        // The state search needs a country key and searches by the ClaveEstado
                        // column, unlike the other lookups, which use Clave.
                        sbg.FiltrarBusqueda(a.Key, typeof(EstadoSAT), txtEstado, false, null, "ClaveEstado", 0, " where obj.ClavePais =  '" + Escapar(txtClavePais.Text) + "'", false, "", "");
                    }
                    else
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Primero indique la clave del País.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AC,
                            (ss, aa) =>
                            {
                                txtClavePais.Foco(50);
                            });
                }
            };

            txtCP.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(CodigoPostalSAT), txtCP, false, (ss, aa) =>
                {
                    // Selection callback: when a postal code is picked, its state, municipality
                    // and locality keys fill the dependent boxes; a null selection leaves them
                    // unchanged.
                    CodigoPostalSAT objetoSeleccionado = (CodigoPostalSAT)ss;
                    if (objetoSeleccionado != null)
                    {
                        txtEstado.Text = objetoSeleccionado.ClaveEstado;
                        txtMunicipio.Text = objetoSeleccionado.ClaveMunicipio;
                        txtCiudad.Text = objetoSeleccionado.ClaveLocalidad;
                    }
                }, "CodigoPostal", 0, "", false, "", "");
            };

            this.txtNombre.Foco(700);
        }

        void PopupDestinatario_Closed(object sender, EventArgs e)
        {
            // Accepting returns the edited bound object; any other close returns the snapshot
            // taken in the constructor.
            if (_esAceptar)
                CerroVentana(LayoutRoot_Fuente.DataContext, new EventArgs());
            else
                CerroVentana(_comercioOriginal, new EventArgs());
        }        
    }
}
