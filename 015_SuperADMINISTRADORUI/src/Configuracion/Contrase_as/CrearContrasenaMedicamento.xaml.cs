/*
 * Shows a popup where an operator picks empresa, sucursal, comprobante type, agrupador and client,
 * adds a comment and asks the server to generate a medication token. The constructor stores the
 * empresa and sucursal to preselect. On Loaded the busy indicator is raised and handlers are
 * wired, and RequestManager_FormComplete later applies those two ids and lowers the indicator. The
 * client id lives in _idCliente: BuscarCliente fills it on focus loss, the key-driven generic
 * search also fills it, and ClienteNoEncontrado clears it. GuardarToken checks every field in a
 * fixed order before posting, then shows the token returned in the server message.
 */
namespace SuperADMINISTRADOR.UI.Configuracion.Contraseñas
{
    using VelleLio.Silverlight.Base;
    using VelleLio.Silverlight.Controls;
    using VelleLio.Silverlight.Controls.Core;
    using SuperADMINISTRADOR.UI.Core;
    using SuperADMINISTRADOR.UI.Servicios;
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Windows;
    using System.Windows.Browser;
    using System.Windows.Controls;
    using System.Windows.Controls.Navigation;
    using System.Windows.Input;

    public partial class CrearContrasenaMedicamento : Popup
    {
        /// <summary>
        /// LostFocus on txtCliente runs BuscarCliente only while this flag is false.
        /// </summary>
        private bool _buscando;
        /// <summary>
        /// Id of the resolved client, or 0 when there is none; GuardarToken refuses to post while
        /// it is 0.
        /// </summary>
        private int _idCliente;
        /// <summary>
        /// Empresa and sucursal ids given by the caller. RequestManager_FormComplete applies them,
        /// and it selects the sucursal only after the sucursal combo has been reloaded for that
        /// empresa.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;

        public CrearContrasenaMedicamento(int idEmpresa, int idSucursal)
        {
            this.InitializeComponent();
            this._idEmpresa = idEmpresa;
            this._idSucursal = idSucursal;
            // Handlers are wired in Loaded, after InitializeComponent has created the controls.
            base.Loaded += new RoutedEventHandler(this.CrearContrasenaPrecios_Loaded);
        }

        private void BuscarCliente()
        {
            // Empty text clears the client. A clave of 0 matches neither branch, so the previous
            // _idCliente and name stay in place.
            if (string.IsNullOrEmpty(this.txtCliente.Text))
            {
                this._idCliente = 0;
                this.lblNombreCliente.Text = "";
            }
            else if (int.Parse(this.txtCliente.Text) != 0)
            {
                this.busy.IsBusy = true;
                // Looks the clave up within the currently selected empresa and sucursal; the
                // callback receives a Cliente or null. Busy is cleared first so the indicator
                // drops on every outcome.
                ServiciosCliente.BuscarClientePorClave(int.Parse(this.txtCliente.Text), this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId, false, delegate (object s, EventArgs a) {
                    this.busy.IsBusy = false;
                    if (s != null)
                    {
                        Cliente Cli = (Cliente) s;
                        // Only a positive Id counts as found; a Cliente with Id 0 is handled the
                        // same way as null.
                        if (Cli.Id > 0)
                        {
                            this._idCliente = Cli.Id;
                            this.lblNombreCliente.Text = Cli.Nombre;
                            this.txtComentario.Foco(1);
                        }
                        else
                        {
                            this.ClienteNoEncontrado();
                        }
                    }
                    else
                    {
                        this.ClienteNoEncontrado();
                    }
                });
            }
        }

        private void CrearContrasenaPrecios_Loaded(object sender, RoutedEventArgs e)
        {
            this.busy.IsBusy = true;
            // Picking another empresa reloads the sucursal list, through
            // cboEmpresa_ElementoSeleccionado.
            this.cboEmpresa.ElementoSeleccionado += new EventHandler(this.cboEmpresa_ElementoSeleccionado);
            // RequestManager_FormComplete applies the caller's empresa and sucursal, and it is the
            // step that lowers the busy indicator raised above.
            RequestManager.FormComplete += new EventHandler(this.RequestManager_FormComplete);
            // One search service instance is captured by the key handler below and reused on every
            // key press.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            this.txtCliente.LostFocus += delegate (object s, RoutedEventArgs a) {
                if (!this._buscando)
                {
                    this.BuscarCliente();
                }
            };
            this.btnCrearContrasena.Boton_Click += delegate (object s, EventArgs a) {
                this.GuardarToken();
            };
            this.txtCliente.CajaTexto_KeyDown += delegate (object s, KeyEventArgs a) {
                // Each key press in txtCliente runs the generic Cliente search. A chosen client
                // sets _idCliente and the name directly, without going through BuscarCliente.
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), this.txtCliente, false, delegate (object Ss, EventArgs aa) {
                    if (Ss != null)
                    {
                        this._idCliente = ((Cliente) Ss).Id;
                        this.lblNombreCliente.Text = ((Cliente) Ss).Nombre;
                        this.txtComentario.Foco(1);
                    }
                }, "Clave", 0, "", false, "", "", null, "");
            };
        }

        private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            this.busy.IsBusy = true;
            // Filters sucursales by the chosen empresa; for empresa 3 the filter is
            // "entidad.Empresa.Id = 3". After the reload, busy is cleared and focus returns to the
            // client box.
            this.cboSucursal.Recargar("entidad.Empresa.Id = " + this.cboEmpresa.SelectedId, delegate (object s, EventArgs a) {
                this.busy.IsBusy = false;
                this.txtCliente.Foco(0);
            }, null, "0");
        }

        private void ClienteNoEncontrado()
        {
            this.lblNombreCliente.Text = "";
            this._idCliente = 0;
            // State is cleared before the alert, so GuardarToken sees no client whatever the user
            // does next. After Aceptar, focus goes back to txtCliente.
            CajaAlerta.Mostrar("No se encontró el Cliente", enumTipoAlerta.aError, enumTipoSecuenciaBotones.btn_Aceptar, delegate (object ss, EventArgs aa) {
                this.txtCliente.Foco(100);
            }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270.0, null);
        }

        private void GuardarToken()
        {
            // Checks run in a fixed order. Only the first missing value is reported, and its
            // control gets focus once the alert is closed.
            if (this.cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Empresa.", enumTipoAlerta.aAviso, enumTipoSecuenciaBotones.btn_Aceptar, delegate (object s, EventArgs a) {
                    this.cboEmpresa.Foco(0);
                }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270.0, null);
            }
            else if (this.cboSucursal.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Sucursal.", enumTipoAlerta.aAviso, enumTipoSecuenciaBotones.btn_Aceptar, delegate (object s, EventArgs a) {
                    this.cboSucursal.Foco(0);
                }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270.0, null);
            }
            else if (this.cboComprobante.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Tipo de Comprobante.", enumTipoAlerta.aAviso, enumTipoSecuenciaBotones.btn_Aceptar, delegate (object s, EventArgs a) {
                    this.cboComprobante.Foco(0);
                }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270.0, null);
            }
            else if (this.cboAgrupador.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Agrupador.", enumTipoAlerta.aAviso, enumTipoSecuenciaBotones.btn_Aceptar, delegate (object s, EventArgs a) {
                    this.cboAgrupador.Foco(0);
                }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270.0, null);
            }
            else if (this._idCliente == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Cliente.", enumTipoAlerta.aAviso, enumTipoSecuenciaBotones.btn_Aceptar, delegate (object s, EventArgs a) {
                    this.txtCliente.Foco(0);
                }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270.0, null);
            }
            else if (string.IsNullOrEmpty(this.txtComentario.Text))
            {
                CajaAlerta.Mostrar("Debe agregar un Comentario.", enumTipoAlerta.aAviso, enumTipoSecuenciaBotones.btn_Aceptar, delegate (object s, EventArgs a) {
                    this.txtComentario.Foco(0);
                }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270.0, null);
            }
            else
            {
                // Every check passed, so the request carries all six values.
                this.busy.IsBusy = true;
                new AjaxRequest {
                    Uri = "Ventas/GuardarTokenMedicamento",
                    Params = new Dictionary<string, object> {
                        { "idEmpresa", this.cboEmpresa.SelectedId },
                        { "idSucursal", this.cboSucursal.SelectedId },
                        { "idCliente", this._idCliente },
                        { "idTipoComprobante", this.cboComprobante.SelectedId },
                        { "idAgrupador", this.cboAgrupador.SelectedId },
                        { "comentario", this.txtComentario.Text }
                    },
                    AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a) {
                        this.busy.IsBusy = false;
                        // The response JSON becomes a ServerResult. success picks the branch, and
                        // message carries either the generated token or the error text.
                        ServerResult Result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (Result.success)
                        {
                            CajaAlerta.Mostrar("Se generó el Token: " + Result.message + " favor de indicarlo al Usuario.", enumTipoAlerta.aInformacion, enumTipoSecuenciaBotones.btn_Aceptar, delegate (object ss, EventArgs aa) {
                                // The popup closes only after the success alert is acknowledged.
                                // On error it stays open with the entries intact so the user can
                                // retry.
                                this.Close();
                            }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270.0, null);
                        }
                        else
                        {
                            CajaAlerta.Mostrar("Ocurrio un error al generar el Token: " + Result.message, enumTipoAlerta.aInformacion, enumTipoSecuenciaBotones.btn_Aceptar, null, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270.0, null);
                        }
                    }
                }.Request(null, null);
            }
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Sets the empresa first, then reloads its sucursales. _idSucursal is selected inside
            // the callback, once that id is present in the reloaded list.
            this.cboEmpresa.SelectedId = this._idEmpresa;
            this.cboSucursal.Recargar("entidad.Empresa.Id = " + this._idEmpresa, delegate (object s, EventArgs a) {
                this.busy.IsBusy = false;
                this.cboSucursal.SelectedId = this._idSucursal;
                this.cboComprobante.Foco(1);
            }, null, "0");
        }
    }
}
