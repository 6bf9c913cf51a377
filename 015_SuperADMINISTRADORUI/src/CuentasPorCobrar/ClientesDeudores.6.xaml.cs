/*
 * Loads and checks client data for the debtor-client page by sending AjaxRequest calls to server
 * endpoints and copying the replies into the form and into the current client entity. Replies come
 * back either as pipe-delimited text, as JSON, or as a ServerResult whose message carries further
 * data. Problems are reported through CajaAlerta dialogs, whose callbacks reset fields and move
 * focus. ObtenerConfiguracionEmpresaSucursal fills the page's configuration fields, and BuscarRFC
 * later reads one of them, _rfcRepetido. BuscarCliente replaces the entity held in
 * Pmanager.Entidad and LayoutRoot_Fuente.DataContext, and the other lookups then read or change
 * that entity.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Base.Extentions;
using VelleLio.Base.Utils;
using VelleLio.Base.Security;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Buscador;
using VelleLio.Silverlight.ReportViewer.Web;
using VelleLio.Silverlight.DatosAdministrador;
using System.Xml.Serialization;
using System.Windows.Controls.DataVisualization.Charting;
using VelleLio.Silverlight.Controls.EditorHTML;

using SuperADMINISTRADOR.UI.Buscadores;
using VelleLio.Silverlight.SuperCalculadora;
using SuperADMINISTRADOR.UI.CuentasPorCobrar;
using SuperADMINISTRADOR.UI.AlmacenRecepcion;
using SuperADMINISTRADOR.UI.Catalogos;

using SuperADMINISTRADOR.UI.Ventas;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class ClientesDeudores : PaginaBase
    {

        #region Referencias

        /// <summary>
        /// Resolves the consignee key typed in txtConsignado for ClienteActual and does nothing
        /// when there is no current client. A request goes out only when the client has a nonzero
        /// Id and the box has text. Otherwise any consignee already attached is cleared.
        /// </summary>
        private void ObtenerConsignados()
        {
            if (ClienteActual != null)
            {
                if (ClienteActual.Id != 0 && !String.IsNullOrEmpty(txtConsignado.Text))
                {
                    new AjaxRequest
                    {
                        // The text is converted with int.Parse, so the box is expected to hold an
                        // integer; tipo is always sent as 1.
                        Uri = "Control/BusquedaConsignadosAPorClaveSL",
                        Params = new Dictionary<string, object> {
                            {"idPersona",ClienteActual.Id },
                            {"tipo",1},
                            {"claveConsignadoA",int.Parse(txtConsignado.Text) }
                        },
                        AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                        {
                            // On success, message is Base64 text that decodes to the JSON of a
                            // ConsignadoA.
                            ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (result.success)
                            {
                                ConsignadoA Consignado = (ConsignadoA)JsonManager.ConvertJsonToObject(typeof(ConsignadoA), EncryptionHelper.Base64Decode(result.message));
                                lblNombreConsignado.Text = Consignado.Nombre;
                                // The DTO is created first when missing, so the three fields below
                                // always have an object to be copied into.
                                if (ClienteActual.Consignado == null)
                                    ClienteActual.Consignado = new ConsignadoDTO();
                                ClienteActual.Consignado.Id = Consignado.Id;
                                ClienteActual.Consignado.Clave = Consignado.Clave;
                                ClienteActual.Consignado.Nombre = Consignado.Nombre;
                                // The box is rewritten with the key as the server returned it, so
                                // the displayed key matches the stored Clave.
                                txtConsignado.Text = Consignado.Clave.ToString();
                                return;
                            }
                            else
                            {
                                // The label is cleared at once, while the box and the client's
                                // consignee are only cleared after the user confirms the alert.
                                lblNombreConsignado.Text = string.Empty;

                                string Texto = "No existe el Cosignado indicado.";
                                enumTipoAlerta Icono = enumTipoAlerta.Informacion;
                                enumTipoSecuenciaBotones tipoSecuenciaBotones = enumTipoSecuenciaBotones.Confirmacion;

                                EventHandler confirmacion = delegate(object ss, EventArgs aa)
                                {
                                    // Both the previous value and the text are emptied, and the
                                    // consignee is detached so an invalid key is not kept on the
                                    // client.
                                    this.txtConsignado.ValorAnterior = string.Empty;
                                    this.txtConsignado.Text = string.Empty;
                                    lblNombreConsignado.Text = string.Empty;
                                    if (ClienteActual.Consignado != null)
                                        ClienteActual.Consignado = null;
                                    txtConsignado.Foco(1);
                                };

                                CajaAlerta.Mostrar(Texto, Icono, tipoSecuenciaBotones, confirmacion);
                            }
                        }
                    }.Request();
                }
                else if (ClienteActual.Consignado != null)
                {
                    // Reached when the Id is 0 or the box is empty: the stale consignee and its
                    // shown name are removed.
                    ClienteActual.Consignado = null;
                    lblNombreConsignado.Text = string.Empty;
                }
            }
        }
        /// <summary>
        /// Reads the client-module settings for a company and branch into the page's fields. If
        /// either id is 0 it returns at once, and the callback is not run.
        /// </summary>
        private void ObtenerConfiguracionEmpresaSucursal(int idEmpresa, int idSucursal, EventHandler callback = null)
        {
            if (idEmpresa == 0 || idSucursal == 0)
                return;
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/BuscarConfiguracionClientesSL",
                Params = new Dictionary<string, object> { 
                        {"iIdEmpresa",idEmpresa},
                        {"iIdSucursal",idSucursal}
                },
                AjaxResponse = delegate(object ssss, UploadStringCompletedEventArgs aaaa)
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aaaa.Result);

                    if (result.success)
                    {
                        // The message must hold at least 13 pipe-separated fields: 0 RFC-repeat
                        // rule, 1 name-repeat rule, 2 highest-key flag, 3 route-code flag, 4 to 10
                        // further options, 11 disable-New flag, 12 session-defaults flag. Note
                        // that 11 and 12 are read in reverse order here.
                        _nombreRepetido = result.message.Split('|')[1];
                        _rfcRepetido = result.message.Split('|')[0];
                        string sClaveMasAlta = result.message.Split('|')[2];
                        string sCodigoRuta = result.message.Split('|')[3];
                        // Flag fields are lower-cased before the comparison, so "True" and "TRUE"
                        // both count; fields 2 and 3 are compared to "true" exactly.
                        _confirmarActualizar = result.message.Split('|')[4].ToLower() == "true";
                        _solicitarAutorizacion = result.message.Split('|')[5].ToLower() == "true";
                        _predefinirNuevo = result.message.Split('|')[6].ToLower() == "true";
                        _noCambiarNombreRFC = result.message.Split('|')[7].ToLower() == "true";
                        _filtrarVendedores = result.message.Split('|')[8].ToLower() == "true";
                        _bloquearListasPrecios = result.message.Split('|')[9].ToLower() == "true";
                        _clientesBloqueados = result.message.Split('|')[10];
                        _tomarPredefinidosSession = result.message.Split('|')[12].ToLower() == "true";
                        _clienteDesabilitarNuevoConsDatos = result.message.Split('|')[11].ToLower() == "true";
                        // Locking price lists disables both price-list combos together.
                        cboListadePrecio.IsEnabled = !_bloquearListasPrecios;
                        cboListadePrecio2.IsEnabled = !_bloquearListasPrecios;
                        // The toolbar's New button is hidden when field 11 is true.
                        PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Nuevo, !_clienteDesabilitarNuevoConsDatos);
                        // This branch only ever turns the route-code box on; a reply with "false"
                        // leaves an earlier visible state as it is.
                        if (sCodigoRuta == "true")
                        {
                            _codigoExtra = true;
                            txtCodigoRuta.Visibility = Visibility.Visible;
                        }
                        if (sClaveMasAlta == "true")
                        _claveMasAlta = true;
                    else
                        _claveMasAlta = false;

                    }
                    // The callback runs after every reply, successful or not, so callers continue
                    // even when the settings could not be read.
                    if (callback != null)
                    callback(null, new EventArgs());
            }
            }.Request();
        }
        private void ActivarNumeroCuenta(bool aplicaDigitos)
        {
           
        }
        /// <summary>
        /// Checks whether the RFC is already used by another client of the company and branch, then
        /// moves focus. The emptiness test uses txtRFC.Valor, while the value sent is the RFC
        /// argument.
        /// </summary>
        private void BuscarRFC(string RFC, int idEmpresa, int idSucursal, bool isSaving = false)
        {
            ((ControlBase)txtRFC).CancelarNavegacion = true;

            string nombre;
            

            // The name goes with apostrophes replaced (see nombreRepetidoPersona), together with
            // the Id of the entity being edited.
            nombre = nombreRepetidoPersona();
            var rfc = this.txtRFC.Valor;
            if (!string.IsNullOrEmpty(rfc))
            {
                new AjaxRequest
                {
                    Uri = "CuentasPorCobrar/BuscarRFCNombreClientePorEmpresaSucursalSL",
                    Params = new Dictionary<string, object>{
                        {"RFCCliente",RFC},
                        {"idEmpresa",idEmpresa},
                        {"idSucursal",idSucursal},
                        {"nombreCliente",nombre},
                        {"idCliente",((Cliente)Pmanager.Entidad).Id}
                    },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        // Reply fields: 0 is the found flag, 1 an identifier whose part after '?'
                        // is the other client's display text, and 3 the duplicate flag.
                        if (a.Result.Split('|')[0] == "true")
                        {
                            // The generic Mexican RFCs for the general public and for foreign
                            // clients are exempt, since many clients share them.
                            if (a.Result.Split('|')[3] == "true" && txtRFC.Text != "XAXX010101000" && txtRFC.Text != "XEXX010101000")
                            {

                                // _rfcRepetido comes from field 0 of the configuration. "false"
                                // makes a duplicate a hard stop, while any other value lets the
                                // user choose to continue.
                                if (_rfcRepetido == "false")
                                {
                                    string texto = "El RFC capturado ya existe en el Cliente: ";
                                    string identificador = a.Result.Split('|')[1];
                                            // For example, an identifier of "12?NOMBRE" appends
                                            // "NOMBRE".
                                            texto = texto + identificador.Split('?')[1];
                                    var icono = enumTipoAlerta.Seguridad;
                                    var tipoSecuenciaBotones = enumTipoSecuenciaBotones.Confirmacion;
                                    CajaAlerta.Mostrar(texto, icono, tipoSecuenciaBotones, delegate(object ss, EventArgs aa)
                                    {
                                        tabGenerales.IsSelected = true;
                                        txtRFC.Foco(100);
                                    });
                                }
                                else {
                                    string texto = "El RFC capturado ya existe en el Cliente: ";
                                    string identificador = a.Result.Split('|')[1];
                                    texto = texto + identificador.Split('?')[1] + "\n \nDesea continuar";
                                    var icono = enumTipoAlerta.Pregunta;
                                    var tipoSecuenciaBotones = enumTipoSecuenciaBotones.Decision;
                                    CajaAlerta.Mostrar(texto, icono, tipoSecuenciaBotones, delegate(object ss, EventArgs aa)
                                    {
                                        // The dialog reports the pressed button through the
                                        // sender's text, and "No" sends the user back to the RFC.
                                        if (ss.ToString() == "No")
                                        {
                                            tabGenerales.IsSelected = true;

                                            txtRFC.Foco(100);
                                        }
                                        else
                                        {

                                            // A 12-character RFC is the length used for legal
                                            // entities, so with person type 2 the address window
                                            // opens. Otherwise focus goes to the CURP.
                                            if (txtRFC.Text.Length == 12 && cmbTipoPersona.SelectedId == 2)
                                            {
                                                ((ControlBase)txtRFC).CancelarNavegacion = true;
                                                txtDomicilio.MostrarVentanaDireccion();
                                            }
                                            else
                                            {
                                                txtCURP.Foco(100);
                                            }

                                        }
                                    });
                                }
                                // Returning here skips the company-specific navigation below once
                                // a duplicate has been shown.
                                return;
                            }
                        
                        }

                        // Reached when there is no duplicate, or when the duplicate flag is not
                        // "true".
                        var sNombreEmpresa = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)this.cboEmpresas.SelectedItem).Nombre;

                        // The follow-on navigation happens only for this one company name; for any
                        // other company, focus is left where it is.
                        if(sNombreEmpresa.Equals("EMPRESA EJEMPLO SC")){
                            if (txtRFC.Text.Length == 12 && cmbTipoPersona.SelectedId == 2)
                            {
                                ((ControlBase) txtRFC).CancelarNavegacion = true;
                                txtDomicilio.MostrarVentanaDireccion();
                            }
                            else
                            {
                                // Unlike the other calls, no delay argument is passed here.
                                txtCURP.Foco();
                            }
                        }
                        
                    }
                }.Request(null, RequestManager);
            }
        }
        /// <summary>
        /// Looks up a client by key for either the header client (esCabecera true) or the portfolio
        /// client (false). Navigation is cancelled on txtClienteCabecera in both modes.
        /// </summary>
        private void BuscarClienteCabecera(bool esCabecera = true)
        {
            if (esCabecera ? !(string.IsNullOrEmpty(txtClienteCabecera.Valor)) : !(string.IsNullOrEmpty(txtClienteCartera.Valor)))
            {
                ((ControlBase)txtClienteCabecera).CancelarNavegacion = true;
                new AjaxRequest
                {
                    Uri = "CuentasPorCobrar/BuscarClientePorClaveCompletoSL",
                    Params = new Dictionary<string, object>
                    {
                        {"claveCliente",esCabecera ? int.Parse(txtClienteCabecera.Valor) : int.Parse(txtClienteCartera.Valor)},
                        {"idEmpresa",cboEmpresas.SelectedId},
                        {"idSucursal",cboSucursales.SelectedId}
                    },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        // A first field of "false" means not found; in any other case the whole
                        // reply is parsed as a ClienteDTO.
                        if (a.Result.Split('|')[0] == "false")
                        {
                            string texto = "El Cliente indicado no existe.";
                            var icono = enumTipoAlerta.Seguridad;
                            var tipoSecuenciaBotones = enumTipoSecuenciaBotones.Confirmacion;
                            CajaAlerta.Mostrar(texto, icono, tipoSecuenciaBotones, delegate(object ss, EventArgs aa)
                            {
                                // After "not found", the header is reset to an empty DTO and its
                                // label cleared, while the portfolio reference is set to null.
                                if (esCabecera)
                                {
                                    ((Cliente)this.LayoutRoot_Fuente.DataContext).ClienteCabecera = new ClienteDTO();
                                    txtClienteCabecera.Foco(100);
                                    lblNombreCabecera.Text = "";
                                }
                                else
                                {
                                    ((Cliente)this.LayoutRoot_Fuente.DataContext).ClienteParaCartera = null;
                                    txtClienteCartera.Foco(100);
                                }

                            });
                            return;
                        }
                        ClienteDTO _Cliente = (ClienteDTO)JsonManager.ConvertJsonToObject(typeof(ClienteDTO), a.Result);
                        // The self-reference check applies only to a saved client (Id > 0),
                        // because a new client with Id 0 cannot match a stored one.
                        if (ClienteActual.Id > 0 && _Cliente.Id == ClienteActual.Id)
                        {
                            string texto = "No puede seleccionar el mismo Cliente, seleccione otro.";
                            var icono = enumTipoAlerta.Seguridad;
                            var tipoSecuenciaBotones = enumTipoSecuenciaBotones.Confirmacion;
                            CajaAlerta.Mostrar(texto, icono, tipoSecuenciaBotones, delegate(object ss, EventArgs aa)
                            {
                                if (esCabecera)
                                {
                                    this.txtClienteCabecera.Text = "";
                                    lblNombreCabecera.Text = "";
                                    ClienteActual.ClienteCabecera = null;
                                    txtClienteCabecera.Foco(100);
                                }
                                else
                                {
                                    this.txtClienteCartera.Text = "";
                                    ClienteActual.ClienteParaCartera = null;
                                    txtClienteCartera.Foco(100);
                                }
                            });
                            return;
                        }

                        // Focus moves on to the price list before the found client is assigned.
                        this.cboListadePrecio.Foco(100);

                        if (esCabecera)
                        {
                            lblNombreCabecera.Text = _Cliente.Nombre;
                            ((Cliente)this.LayoutRoot_Fuente.DataContext).ClienteCabecera = _Cliente;
                        }

                        else
                            ((Cliente)this.LayoutRoot_Fuente.DataContext).ClienteParaCartera = _Cliente;

                    }
                }.Request(null, RequestManager);
            }
        }
        /// <summary>
        /// Asks which company and branch supply the catalogs for the selected branch, and only when
        /// a branch is selected.
        /// </summary>
        private void VerificarComparteCatalogos()
        {
            if (cboSucursales.SelectedId > 0)
            {
                new AjaxRequest
                {
                    Uri = "Configuracion/VerificarComparteCatalogos",
                    Params = new Dictionary<string, object> {
                     {"idSucursal",cboSucursales.SelectedId},
                },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        // The reply is expected as two integers, for example "3|5" stores company
                        // 3 and branch 5.
                        string[] resultado = a.Result.Split('|');
                        this._idEmpresaObtieneCatalogo = int.Parse(resultado[0]);
                        this._idSucursalObtieneCatalogo = int.Parse(resultado[1]);
                    }
                }.Request();
            }

        }

        /// <summary>
        /// Shows the payment condition as a banner: 1 ANTICIPADO, 2 CONTADO, 3 CREDITO. Any other
        /// value leaves the previous text, but the animation still starts.
        /// </summary>
        private void mensajeTipoCliente(int CondicionClave, string codigoRuta = "")
        {
            if (CondicionClave == 1)
            {
                this.txtImpreso.Text = "ANTICIPADO";
            }

            if (CondicionClave == 2)
            {
                this.txtImpreso.Text = "CONTADO";
            }

            if (CondicionClave == 3)
            {
                this.txtImpreso.Text = "CREDITO";

            }

            this.txtImpreso.IniciarAnimacion();
        }
        /// <summary>
        /// Loads the client whose key is in cboCliente, or the last one when ultimo is true, and
        /// disables the page until the reply arrives.
        /// </summary>
        private void BuscarCliente(EventHandler callback = null, bool ultimo = false)
        {
            this.IsEnabled = false;
            AjaxRequest ajaxrequest = new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerClienteSoloIDs",
                Params = new Dictionary<string, object> {
                        {"iIdEmpresa",cboEmpresas.SelectedId},
                        {"iIdSucursal",cboSucursales.SelectedId},
                        {"Clave",cboCliente.Text},
                        {"Ultimo",ultimo}
                    }
            };
            ajaxrequest.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                // The selection flag, the movements grid and the toolbar state are reset before
                // the reply is examined, so data from the previous client is not kept.
                _aplicoSeleccion = false;

                gridMovimientos.FuenteDatos = new ListaVenta();
                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                // The typed key is saved now because switching to New mode can clear cboCliente;
                // the key is then restored in the callback below.
                var claveAnterior = cboCliente.Text;
                this.txtNombre.ValorAnterior = string.Empty;
                if (a.Result.Split('|')[0] != "false")
                {
                    Cliente ClientePersistente = (Cliente)JsonManager.ConvertJsonToObject(typeof(Cliente), a.Result);
                    // The same object becomes both the binding source and the persistence
                    // manager's entity, so edits on the form reach what gets saved.
                    this.LayoutRoot_Fuente.DataContext = Pmanager.Entidad = ClientePersistente;
                    AsignarCliente((Cliente)Pmanager.Entidad);
                    txtNombre.Foco(150);
                }
                else
                {
                    // Not found puts the toolbar into New mode and puts the typed key back, so a
                    // new client can be created with that key.
                    PaginaBase.ObtenerBarraBotones().FuncionNuevo(true, delegate(object ss, EventArgs aa)
                    {
                        this.busy_clientes.IsBusy = false;
                        if (!string.IsNullOrEmpty(claveAnterior))
                        {
                            cboCliente.Text = claveAnterior;
                            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                        }
                    });
                }
                this.IsEnabled = true;
                // A user who may not change sellers can only pick one when none is assigned
                // (SelectedId <= 0); any other user can always edit both combos.
                if (PaginaPrincipal.PermisosUsuario.NoPuedeModificarVendedor)
                {
                    cboVendedorAsignado.IsEnabled = cboVendedorAsignado.SelectedId <= 0;
                    cboVendedorAsignado2.IsEnabled = cboVendedorAsignado2.SelectedId <= 0;
                }
                else
                {
                    cboVendedorAsignado.IsEnabled = true;
                    cboVendedorAsignado2.IsEnabled = true;
                }
                // The callback runs after the entity and the seller combos are set.
                if (callback != null)
                    callback(null, new EventArgs());
            };
            ajaxrequest.Request(null, RequestManager);

        }
        /// <summary>
        /// Escapes apostrophes in the name with a text marker, for example "D'ARCO" becomes
        /// "D_apostrofe_ARCO".
        /// </summary>
        private string nombreRepetidoPersona()
        {
            return txtNombre.Text.Replace("'", "_apostrofe_");
        }
        #endregion
    }
}
