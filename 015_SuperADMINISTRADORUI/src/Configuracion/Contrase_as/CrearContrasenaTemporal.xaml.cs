/*
 * Shows a popup that generates a four-digit temporary password and posts it to the server,
 * optionally tied to a client and an amount to authorize. On load it asks the server whether the
 * "ContrasenaClienteImporte" setting is on. If it is, the client and amount fields are enabled and
 * keyboard navigation between them is wired; otherwise the layout shrinks to hide those rows. A
 * client is chosen either through the generic search callback or by looking up the typed key when
 * the field loses focus; that lookup also loads the credit data passed to the balances popup.
 * Saving sends the password data as Base64-encoded JSON, and on success the popup shows the token
 * and closes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using Microsoft.Win32;
using System.Windows.Printing;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Resources;
using SuperCALCULADORA;
using Lite.Library;
using Lite.ExcelLibrary;
using System.Windows.Browser;
using C1.Silverlight;
using C1.Silverlight.Extended;
using SLVisifire.Charts;
using SuperCALCULADORA.Controles;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperCALCULADORA.CajaChica;

namespace SuperADMINISTRADOR.UI.Configuracion.Contraseñas
{
    public partial class CrearContrasenaTemporal : Popup
    {
        /// <summary>
        /// Company and branch ids, set once in the constructor and sent with both the setting query
        /// and the client lookup.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// Selected client id; 0 means no client, which blocks the balances popup and, when the
        /// client field is enabled, blocks saving.
        /// </summary>
        private int _idCliente;
        private bool _buscando;
        private bool _creditoSuspendido;
        /// <summary>
        /// Stays true while a balances popup is open, so repeated clicks on the credit link do not
        /// stack popups.
        /// </summary>
        private bool _abrioPopup;
        /// <summary>
        /// Holds the client's LimiteCredito multiplied by 1000, or 0 when the client has none.
        /// </summary>
        private decimal _limiteCredito;

        public CrearContrasenaTemporal(int idEmpresa, int idSucursal)
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(CrearContrasenaTemporal_Loaded);

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            btnGenerarRandom.Boton_Click += (s, a) =>
            {
                GenerarRandom();
            };

            btnCrearContrasena.Boton_Click += (s, a) =>
            {
                EstablecerContrasenaTemporal();
            };

            // A single search service instance is captured by the keydown handler and reused for
            // every key press.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            txtCliente.CajaTexto_KeyDown += (s, a) =>
            {
                // The search callback sets only the client id and name, so _limiteCredito and
                // _creditoSuspendido keep whatever the last key lookup or reset left in them.
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Cliente), txtCliente, false, (Ss, aa) =>
                {
                    if (Ss != null)
                    {
                        _idCliente = ((SuperADMINISTRADOR.UI.Core.Cliente)Ss).Id;
                        lblNombreCliente.Text = ((SuperADMINISTRADOR.UI.Core.Cliente)Ss).Nombre;
                    }
                });
            };
        }

        void CrearContrasenaTemporal_Loaded(object sender, RoutedEventArgs e)
        {
            // A password is generated before the setting request runs, so the field is filled even
            // while the busy indicator shows.
            GenerarRandom();
            ObtenerCampoValorByCampo();
            txtContrasenaActual.Foco(100);
            lblDatosCredito.Hipervinculo_onClick += new EventHandler(lblDatosCredito_Hipervinculo_onClick);
            // Leaving the client field runs a lookup by key unless _buscando is true.
            txtCliente.LostFocus += (s, a) =>
            {
                if (_buscando == false)
                {
                    BuscarCliente();
                }
            };
        }

        private void lblDatosCredito_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Without a client there is nothing to show, so the user is sent back to the client
            // field.
            if (_idCliente == 0)
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Primero debe de indicar un Cliente",
                VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar,
                (s, a) =>
                {
                    txtCliente.Foco(50);
                },
                "", "_Aceptar", "_Si", "_No", "_Cancelar");
                return;
            }

            if (_abrioPopup == true)
            {
                return;
            }
            _abrioPopup = true;
            SuperADMINISTRADOR.UI.CuentasPorCobrar.PopupSaldosCliente p = new CuentasPorCobrar.PopupSaldosCliente(_idCliente, _limiteCredito, _creditoSuspendido);
            p.Closed += (s, a) =>
            {
                // Clearing the flag on Closed lets the link open a fresh popup later.
                _abrioPopup = false;
            };
            p.Show();
        }

        private void CambiarTamano()
        {
            // Fixes the heights and sets grid rows 2 and 3 to zero height so only the upper part
            // of the form stays visible, then forces a layout pass.
            fieldset.Height = 68;
            LayoutRoot_Fuente.Height = 88;
            LayoutRoot_Fuente.RowDefinitions[2].Height = new GridLength(0);
            LayoutRoot_Fuente.RowDefinitions[3].Height = new GridLength(0);
            gridPrincipal.Height = 89;
            busy_crear_contraseña.Height = 89;
            this.Height = 140;
            this.UpdateLayout();
        }

        private void GenerarRandom()
        {
            Random rnd = new Random();
            // Next excludes its upper bound, so values run from 1 to 9998; the "000#" format pads
            // to four digits, e.g. 42 becomes "0042", and "0000" never appears.
            txtContraseña.Text = rnd.Next(1, 9999).ToString("000#");
        }

        private void ObtenerCampoValorByCampo()
        {
            busy_crear_contraseña.IsBusy = true;
            AjaxRequest y = new AjaxRequest
            {
                Uri = "Configuracion/ObtenerCampoValorByCampo2",
                Params = new Dictionary<string, object> {
                    { "idEmpresa", _idEmpresa },
                    { "idSucursal", _idSucursal },
                    { "campo", "ContrasenaClienteImporte" }
                },
                AjaxResponse = (s, a) =>
                {
                    busy_crear_contraseña.IsBusy = false;
                    // An empty result and "false" both shrink the form, so the client and amount
                    // fields stay disabled.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        if (bool.Parse(a.Result) == true)
                        {
                            // Enabling both fields is what makes EstablecerContrasenaTemporal
                            // demand a client and a non-zero amount, since it checks IsEnabled on
                            // both.
                            txtCliente.IsEnabled = txtImporte.IsEnabled = true;
                            txtCliente.OnControlAdelante += (ss, aa) => { txtImporte.Foco(1); };
                            txtCliente.OnControlAtras += (ss, aa) => { txtContrasenaActual.Foco(1); };
                            txtImporte.OnControlAdelante += (ss, aa) => { btnCrearContrasena.Foco(1); };
                            btnCrearContrasena.OnControlAtras += (ss, aa) => { txtImporte.Foco(1); };
                        }
                        else
                        {
                            CambiarTamano();
                        }
                    }
                    else
                    {
                        CambiarTamano();
                    }

                    // Focus goes back to the current password field in every case once the answer
                    // arrives.
                    txtContrasenaActual.Foco(2);
                }
            };

            y.Request();
        }

        private void BuscarCliente()
        {
            // An empty key or a key of 0 skips the server call and leaves the current client state
            // as it is.
            if (string.IsNullOrEmpty(txtCliente.Text))
            {
                return;
            }

            if (int.Parse(txtCliente.Text) == 0)
            {
                return;
            }

            busy_crear_contraseña.IsBusy = true;
            ServiciosCliente.BuscarClientePorClave(int.Parse(txtCliente.Text), _idEmpresa, _idSucursal, false, (s, a) =>
            {
                busy_crear_contraseña.IsBusy = false;

                if (s != null)
                {
                    SuperADMINISTRADOR.UI.Core.Cliente cliente = (SuperADMINISTRADOR.UI.Core.Cliente)s;
                    // An Id of 0 or less counts as not found, the same as a null result.
                    if (cliente.Id > 0)
                    {
                        _idCliente = cliente.Id;
                        lblNombreCliente.Text = cliente.Nombre;
                        _creditoSuspendido = cliente.SuspenderCredito;
                        // A limit of 5, for example, is stored as 5000; a null limit gives 0.
                        _limiteCredito = cliente.LimiteCredito.HasValue ? cliente.LimiteCredito.Value * 1000 : 0;
                        // The credit data loaded here is what the balances popup receives when the
                        // link is clicked.
                        txtImporte.Foco(10);
                    }
                    else
                    {
                        ClienteNoEncontrado();
                    }
                }
                else
                {
                    ClienteNoEncontrado();
                }
            });
        }

        /// <summary>
        /// Resets all client state so a later save or balances popup cannot use the previous
        /// client's id or credit data.
        /// </summary>
        private void ClienteNoEncontrado()
        {
            _limiteCredito = 0;
            _creditoSuspendido = false;
            lblNombreCliente.Text = "";
            _idCliente = 0;
            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("No se encontró el Cliente",
            VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar,
            (ss, aa) =>
            {
                txtCliente.Foco(100);
            },
            "", "_Aceptar", "_Si", "_No", "_Cancelar");
        }

        private void EstablecerContrasenaTemporal()
        {
            // Token, Clave and Nombre all come from the generated text; Clave is its integer
            // value, so "0042" gives 42.
            Contrasena c = new Contrasena
            {
                Token = txtContraseña.Text,
                ContrasenaActual = txtContrasenaActual.Text,
                Clave = Convert.ToInt32(txtContraseña.Text),
                Nombre = txtContraseña.Text,
            };

            // Client and amount are checked and attached only when the server setting enabled both
            // fields; otherwise the password is sent without them.
            if ((txtCliente.IsEnabled == true) && (txtImporte.IsEnabled == true))
            {
                if (_idCliente == 0)
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indcar el Cliente",
                    VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar,
                    (ss, aa) =>
                    {
                        txtCliente.Foco(10);
                    },
                    "", "_Aceptar", "_Si", "_No", "_Cancelar");
                    return;
                }
                // Only the client id is sent; the name and credit fields are not part of the
                // payload.
                c.Cliente = new SuperADMINISTRADOR.UI.Core.ClienteDTO { Id = _idCliente };


                if (string.IsNullOrEmpty(txtImporte.Text))
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indcar el importe a autorizar",
                    VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar,
                    (ss, aa) =>
                    {
                        txtImporte.Foco(10);
                    },
                    "", "_Aceptar", "_Si", "_No", "_Cancelar");
                    return;
                }
                // An amount that parses to zero is rejected with the same message as an empty one.
                if (decimal.Parse(txtImporte.Text) == 0)
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indcar el importe a autorizar",
                    VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar,
                    (ss, aa) =>
                    {
                        txtImporte.Foco(10);
                    },
                    "", "_Aceptar", "_Si", "_No", "_Cancelar");
                    return;
                }
                c.ImporteAutorizar = decimal.Parse(txtImporte.Text);
            }
            busy_crear_contraseña.IsBusy = true;
            // The object is turned into JSON and then Base64-encoded, and it goes to the server as
            // the single objEntity parameter.
            string objEntity = Security.Base64Encode(JsonManager.ConvertObjectToJSON(c));
            AjaxRequest y = new AjaxRequest
            {
                Uri = "Configuracion/EstablecerContrasenaTemporal",
                Params = new Dictionary<string, object> {
                    { "objEntity", objEntity },
                },
                AjaxResponse = (s, a) =>
                {
                    busy_crear_contraseña.IsBusy = false;
                    // The reply is read as a ServerResult, and its success flag picks between the
                    // two alerts.
                    ServerResult r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (r.success)
                    {
                        // The token shown is the one captured when the request was built, even if
                        // the field was regenerated while the request was pending.
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Se Generó la Contraseña Temporal "+ c.Token + " para Autorizar.",
                        VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar,
                        (ss, aa) =>
                        {
                            // The popup closes only after the user accepts the success alert.
                            this.Close();
                        },
                        "", "_Aceptar", "_Si", "_No", "_Cancelar");
                        
                    }
                    else
                    {
                        // On failure the server's message is shown and the popup stays open,
                        // returning focus to the current password field for another try.
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(r.message,
                        VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar,
                        (ss, aa) =>
                        {
                            txtContrasenaActual.Foco(0);
                        },
                        "", "_Aceptar", "_Si", "_No", "_Cancelar");
                    }
                }
            };

            y.Request();
        }
    }
}
