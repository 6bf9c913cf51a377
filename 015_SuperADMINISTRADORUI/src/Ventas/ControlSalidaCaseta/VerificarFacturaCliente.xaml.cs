/*
 * Drives a Silverlight page where a sales voucher is looked up, by barcode id or by company,
 * branch, voucher type, series and folio, and then marked as handed to the customer. On load it
 * sets up the host page and wires the inputs. When the host form completes, it preselects the
 * session's company and branch and fetches a per-branch configuration. That configuration decides
 * whether focus goes to the folio or the barcode field, which voucher types are listed and whether
 * article checking is forced. Each lookup stores the result in _venta, and ColocarDatosFactura
 * redraws the panel from it and decides which buttons are usable.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Ventas.ControlSalidaCaseta
{
    public partial class VerificarFacturaCliente : PaginaBase
    {
        #region Variables
        /// <summary>
        /// Voucher currently shown; null means nothing is loaded, and every action checks it first.
        /// </summary>
        private Venta _venta = null;
        /// <summary>
        /// Set while a lookup request is pending, so repeated Enter presses start only one request.
        /// </summary>
        private bool _buscando = false;
        /// <summary>
        /// Set while the mark-as-delivered request is pending, so a double click sends a single
        /// request.
        /// </summary>
        private bool _marcando = false;
        /// <summary>
        /// True means only check that the customer takes the goods; false enables the per-article
        /// check popup. Server configuration can lower it to false but never raises it back.
        /// </summary>
        private bool _verificarQueLoLLevaCliente = true;
        /// <summary>
        /// Makes the Loaded handler run once, so handlers are not attached again if the page is
        /// loaded a second time.
        /// </summary>
        private bool _cargando = false;
        /// <summary>
        /// From server configuration: true sends focus to the folio field, false to the barcode
        /// field, after each step.
        /// </summary>
        private bool focoAFolio = false;

        private PaginaBase PaginaBase
        {
            // Found by walking up the visual tree from this control, so it is only valid once the
            // page is attached.
            get { return (PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        private Home.Principal PaginaPrincipal
        {
            get { return (Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); }
        }
        #endregion

        /// <summary>
        /// The busy overlay stays on until the branch list and configuration load in
        /// RequestManager_FormComplete.
        /// </summary>
        public VerificarFacturaCliente(bool verificarQueLoLLevaCliente = true)
        {
            this.InitializeComponent();
            this.busy.IsBusy = true;

            this._verificarQueLoLLevaCliente = verificarQueLoLLevaCliente;

            // The verify button starts hidden and is shown only in article-checking mode.
            if (!_verificarQueLoLLevaCliente)
            {
                  this.btnVerificar.Visibility = System.Windows.Visibility.Visible;
            }

            this.Loaded += VerificarFacturaCliente_Loaded;
            this.btnVerificar.Boton_Click += btnVerificar_Boton_Click;
        }

        #region Funciones
        private void btnVerificar_Boton_Click(object sender, EventArgs e)
        {
            AbrirVerificacionPorArticulo();
        }

        private void VerificarFacturaCliente_Loaded(object sender, RoutedEventArgs e)
        {
            if (this._cargando)
            {
                return;
            }

            this._cargando = true;


            PaginaBase.CajaTotalRegistros.Text = "";
            PaginaBase.Titulo = "Consulta y Actualización";
            PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, PaginaPrincipal.PermisosUsuario.VerConfiguracion);
            // The popup edits settings for the company and branch selected at the time of the
            // click.
            PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += (s, a) => {
                PopupConfiguracionVerificarFacturas _popup = new PopupConfiguracionVerificarFacturas(cboEmpresa.SelectedId, cboSucursal.SelectedId);
                _popup.Show();
            };
            // Initial data loading is deferred until the host's form is complete.
            PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;
            PaginaBase.OcultarImprimir();

            if (_verificarQueLoLLevaCliente)
            {
                PaginaBase.AyudaPagina = "Ayuda02-10-1Ventas-VerificadorComprobantesaEntregar.htm";
            }
            else
            {
                PaginaBase.AyudaPagina = "Ayuda02-10-2Ventas-VerificarArticulosEntregar.htm";
            }


            // Enter in the barcode box searches by internal id; Enter in the folio box searches by
            // the full set of fields.
            this.txtCodigoBarras.OnControlAdelante += (s, a) => {
                this.BuscarComprobantePorId();
            };

            this.txtFolio.OnControlAdelante += (s, a) => {
                this.BuscarComprobantePorFolio();
            };

            this.linkEmpresa.Hipervinculo_onClick += (s, a) => {
                PaginaPrincipal.AbrirPantalla("Empresas");
            };

            this.linkSucursal.Hipervinculo_onClick += (s, a) => {
                PaginaPrincipal.AbrirPantalla("Sucursales");
            };

            this.linkComprobante.Hipervinculo_onClick += (s, a) => {
                PaginaPrincipal.AbrirPantalla("Tipos de Comprobantes de VENTAS");
            };

            this.btnMarcar.Boton_Click += new EventHandler(btnMarcar_Boton_Click);
        }

        /// <summary>
        /// Comma-separated voucher keys from the configuration, put as-is into an "in (...)"
        /// filter. An empty value leaves the voucher type combo unfiltered.
        /// </summary>
        string comprobanteCargar = "";
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The combos stay locked while the cascade below fills them, so the user cannot pick
            // mid-load.
            cboEmpresa.IsEnabled = cboSucursal.IsEnabled = cboComprobante.IsEnabled = false;

            cboEmpresa.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
            // Steps run in order: company, then its branches, then the branch's configuration,
            // then voucher types filtered by that configuration.
            cboSucursal.Recargar("entidad.Empresa.Id = " + PaginaPrincipal._datosConexion.idEmpresa, (s, a) =>
            {
                cboSucursal.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
                EventHandler cb = (aa, ss) =>
                {
                    // Runs only after the configuration has arrived, so comprobanteCargar and
                    // focoAFolio hold the server values.
                    this.cboComprobante.Recargar(this.comprobanteCargar == "" ? "" : "entidad.Clave in (" + this.comprobanteCargar + ")", (sa, ass) =>
                    {
                        if (this.focoAFolio)
                        {
                            this.cboComprobante.Foco();
                        }
                        else
                        {
                            this.txtCodigoBarras.Foco();
                        }
                    });
                };

                ObtenerConfiguracionPorEmpresaSucursal(cb);

                // Runs once the configuration request is sent, without waiting for its response.
                cboEmpresa.IsEnabled = cboSucursal.IsEnabled = cboComprobante.IsEnabled = true;
                busy.IsBusy = false;
            });

            cboEmpresa.ElementoSeleccionado += (s, a) =>
            {
                // Changing company empties the series list, because series belong to a company,
                // branch and voucher type.
                this.cboSerie.ItemsSource = new ListaConsultaGenerica();
                this.busy.IsBusy = true;

                cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId.ToString(), (ss, aa) =>
                {
                    busy.IsBusy = false;

                    cboSucursal.Foco();
                });
            };

            cboComprobante.ElementoSeleccionado += (s, a) =>
            {
                this.busy.IsBusy = true;

                // Series are filtered by all three current selections, so company and branch must
                // be chosen before the voucher type.
                this.cboSerie.Recargar($"entidad.Empresa.Id = {cboEmpresa.SelectedId} and entidad.Sucursal.Id = {cboSucursal.SelectedId} and entidad.TipoComprobante.Id = {cboComprobante.SelectedId}", (ss, aa) => 
                {
                    busy.IsBusy = false;
                    this.cboSerie.Text = "";

                    ListaConsultaGenerica lst = (ListaConsultaGenerica)cboSerie.ItemsSource;

                    // With no series the user is sent back to the voucher type. With exactly one,
                    // it is picked and focus jumps to the folio. With several, the user must
                    // choose.
                    if (lst.Count == 0)
                    {
                        CajaAlerta.Mostrar("No se encontraron series.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                        {
                            cboComprobante.Foco();
                        });
                    }
                    else if (lst.Count == 1)
                    {
                        this.cboSerie.SelectedId = lst[0].Id;
                        this.txtFolio.Foco();
                    }
                    else
                    {
                        this.cboSerie.Foco();
                    }
                }
                );

                // Runs once Recargar returns; if the reload callback fires later, its own focus
                // move wins.
                if (this.focoAFolio)
                {
                    this.txtFolio.Foco();
                }
                else
                {
                    this.txtCodigoBarras.Foco();
                }
            };
        }

        private void btnMarcar_Boton_Click(object sender, EventArgs e)
        {
            if (this._venta == null)
            {
                CajaAlerta.Mostrar("Primero debe de indicar un Comprobante.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    if (this.focoAFolio)
                    {
                        this.txtFolio.Foco();
                    }
                    else
                    {
                        this.txtCodigoBarras.Foco();
                    }
                });

                return;
            }

            // A second click while the request is pending is ignored.
            if (this._marcando)
            {
                return;
            }

            this._marcando = true;
            this.busy.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Ventas/MarcarComprobanteEntregadoAlCliente",
                Params = new Dictionary<string, object>() { { "idVenta", this._venta.Id } },
                AjaxResponse = (d, a) =>
                {
                    this._marcando = false;
                    this.busy.IsBusy = false;
                    this._venta = null;
                    // In folio mode the series is kept, so the next folio of the same series can
                    // be typed straight away.
                    if (!focoAFolio)
                    {
                        this.cboSerie.SelectedId = 0;
                        this.cboSerie.Text = "";
                    }
                    this.txtFolio.Text = "";

                    // With _venta now null, this blanks the panel and disables both buttons before
                    // focus returns.
                    this.ColocarDatosFactura((ss, aa) =>
                    {
                        if (this.focoAFolio)
                        {
                            this.txtFolio.Foco();
                        }
                        else
                        {
                            this.txtCodigoBarras.Foco();
                        }
                    });
                }
            }.Request();
        }

        private void ObtenerConfiguracionPorEmpresaSucursal(EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Vehiculos/ObtenerconfiguracionesVerificarFacturas",
                Params = new Dictionary<string, object>() { { "idEmpresa", cboEmpresa.SelectedId }, { "idSucursal", cboSucursal.SelectedId } },
                AjaxResponse = (s, a) => {
                    // Expected reply has three pipe-separated parts: focus flag, voucher keys,
                    // force-article-check flag. For example "true|X|false" gives folio focus, keys
                    // X and no change to the mode. A non-boolean flag makes bool.Parse throw, and
                    // fewer parts throw an index error.
                    string[] respuesta = a.Result.Split('|');

                    this.focoAFolio = bool.Parse(respuesta[0]);
                    this.comprobanteCargar = respuesta[1];
                    bool requeridoTodo = bool.Parse(respuesta[2]);
                    
                    // Forcing the article check only switches the mode flag; the verify button's
                    // visibility set in the constructor is not changed here.
                    if (requeridoTodo)
                    {
                        this._verificarQueLoLLevaCliente = false;
                    }


                    if (callback != null)
                    {
                        callback(null, new EventArgs());
                    }
                }
            }.Request();
        }

        private void AbrirVerificacionPorArticulo()
        {
            // Does nothing unless a voucher is loaded and the page is in article-checking mode, so
            // ColocarDatosFactura can call it every time.
            if (this._venta != null && !_verificarQueLoLLevaCliente)
            {
                PopupVerificarArticuloFactura _popup = new PopupVerificarArticuloFactura(this._venta.Empresa.Id, this._venta.Sucursal.Id, this._venta.Detalle);
                // The popup reports its result as the sender: true moves focus to the mark button,
                // false back to the verify button.
                _popup.CerroVentana += (s, a) => {
                    if ((bool)s)
                    {
                        btnMarcar.Foco();
                    }
                    else
                    {
                        btnVerificar.Foco();
                    }
                };

                _popup.Show();
            }
        }

        private void BuscarComprobantePorId()
        {

            // An empty barcode or "0" is ignored without contacting the server.
            if (string.IsNullOrEmpty(this.txtCodigoBarras.Text) || this.txtCodigoBarras.Text == "0")
            {
                return;
            }
            if (this._buscando)
            {
                return;
            }

            this._buscando = true;
            this.busy.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Ventas/BuscarVentaPorId",
                Params = new Dictionary<string, object>() { { "id", this.txtCodigoBarras.Text } },
                AjaxResponse = (s, a) =>
                {
                    // An empty reply means not found, a reply whose first pipe-separated part is
                    // "ERROR" means a server failure, and anything else is read as the voucher's
                    // JSON.
                    var result = new ServerResult { message = a.Result };

                    this._buscando = false;
                    this.busy.IsBusy = false;
                    // The barcode is cleared on every reply, so the scanner can read the next
                    // code.
                    this.txtCodigoBarras.Text = "";

                    if (!string.IsNullOrEmpty(result.message))
                    {
                        if (result.message.Split('|')[0] == "ERROR")
                        {
                            CajaAlerta.Mostrar("No se pudo buscar el Comprobante, favor de revisarlo con el Administrador del Sistema.", enumTipoAlerta.Error);
                            this._venta = null;
                            // This path returns before ColocarDatosFactura, so the panel is not
                            // redrawn after a server error.
                            return;
                        }
                        else
                        {
                            this._venta = (Venta)JsonManager.ConvertJsonToObject(typeof(Venta), result.message);
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("El Comprobante indicado no existe.", enumTipoAlerta.Error);
                        this._venta = null;
                    }

                    // A found voucher and a missing one both redraw the panel; a missing voucher
                    // leaves it blank.
                    this.ColocarDatosFactura((_a, _b) =>
                    {
                        if (this.focoAFolio)
                        {
                            this.txtFolio.Foco();
                        }
                        else
                        {
                            this.txtCodigoBarras.Foco();
                        }
                    });
                }
            }.Request();
        }

        private void BuscarComprobantePorFolio()
        {
            //VALIDO QUE ESTEN INDICADOS TODOS LOS CAMPOS
            if (!Tools.ValidarControles(this.busy))
            {
                return;
            }

            if (this._buscando)
            {
                return;
            }

            this._buscando = true;
            this.busy.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Ventas/BuscarVentaPorParametros",
                Params = new Dictionary<string, object>() { 
                    { "empresa", cboEmpresa.SelectedId }, { "sucursal", cboSucursal.SelectedId }, { "comprobante", cboComprobante.SelectedId }, { "serie", cboSerie.Text }, { "folio", this.txtFolio.Text }
                },
                AjaxResponse = (s, a) =>
                {
                    var result = new ServerResult { message = a.Result };

                    this._buscando = false;
                    this.busy.IsBusy = false;
                    // Only the barcode box is cleared; the folio stays so it can be corrected and
                    // searched again.
                    this.txtCodigoBarras.Text = "";

                    if (!string.IsNullOrEmpty(result.message))
                    {
                        if (result.message.Split('|')[0] == "ERROR")
                        {
                            CajaAlerta.Mostrar("Ocurrio un error al buscar el Comprobante.", enumTipoAlerta.Error);
                            this._venta = null;
                            return;
                        }
                        else
                        {
                            this._venta = (Venta)JsonManager.ConvertJsonToObject(typeof(Venta), result.message);
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("El Comprobante indicado no existe.", enumTipoAlerta.Error);
                        this._venta = null;
                    }

                    // Focus always returns to the folio after this search, whatever focoAFolio
                    // says.
                    this.ColocarDatosFactura((_a, _b) =>
                    {
                        this.txtFolio.Foco();
                    });
                }
            }.Request();
        }

        private void ColocarDatosFactura(EventHandler cb)
        {
            // Buttons start disabled, and only an undelivered, uncancelled voucher enables them.
            this.btnMarcar.IsEnabled = false;
            this.btnVerificar.IsEnabled = false;

            if (this._venta != null)
            {
                if (this._venta.ClienteLlevoMercancia || this._venta.FechaCancelacion != null)
                {
                    this.btnMarcar.IsEnabled = false;
                    this.btnVerificar.IsEnabled = false;
                }
                else
                {
                    this.btnMarcar.IsEnabled = true;
                    this.btnVerificar.IsEnabled = true;

                    // Opens the article popup at once when checking by article; in customer mode
                    // the call does nothing.
                    this.AbrirVerificacionPorArticulo();
                }

                // In customer mode, goods the company itself delivers are refused. The callback
                // runs when the alert is accepted and again at the end of this method.
                if (this._venta.EntregarPorNuestraCuenta && _verificarQueLoLLevaCliente)
                {
                    CajaAlerta.Mostrar("La mercancía indicada en el Comprobante sera trasladada por parte de la Empresa.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                          cb(null, new EventArgs());
                    });


                    // Clearing the voucher here makes the fields below render blank.
                    this._venta = null;
                }
            }
            else
            {
                this.btnMarcar.IsEnabled = false;
                this.btnVerificar.IsEnabled = false;
            }


            // A delivered voucher shows its delivery time in 12-hour "dd/MM/yyyy hh:mm" format
            // with no AM/PM. The cast requires FechaClienteLlevoMercancia to be set whenever
            // ClienteLlevoMercancia is true.
            this.txtEstado.Text = this._venta == null ? "" : this._venta.ClienteLlevoMercancia ? "Entregado el día " + ((DateTime)this._venta.FechaClienteLlevoMercancia).ToString("dd/MM/yyyy hh:mm") : "No Entregado";
            this.lblDireccionCliente.Text = this._venta == null ? "" : this._venta.Cliente.Direccion.DireccionFormatoReporte;
            this.lblCliente.Text = this._venta == null ? "" : this._venta.Cliente.Nombre;
            this.gridDetalle.FuenteDatos = this._venta == null ? new ListaVentaDetalle() : this._venta.Detalle;
            this.lblFechaEmision.Text = this._venta == null ? "" : ((DateTime)this._venta.HoraEmision).ToString("dd/MM/yyyy hh:mm:ss");
            // Series and folio are joined with no separator, so series "A" and folio 123 show as
            // "A123".
            this.lblSerieFolio.Text = this._venta == null ? "" : this._venta.Serie + this._venta.Folio;

            // The cancellation reason is shown only for a loaded voucher that has a cancellation
            // date.
            if (this._venta == null)
            {
                this.txtMotivoCancelacion.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                if (this._venta.FechaCancelacion != null)
                {
                    this.txtMotivoCancelacion.Visibility = System.Windows.Visibility.Visible;
                    this.txtMotivoCancelacion.Text = this._venta.ObservacionesCancelacion;
                }
                else
                {
                    this.txtMotivoCancelacion.Visibility = System.Windows.Visibility.Collapsed;
                }
            }

            // Always called, so the caller's focus step runs whatever state the panel is left in.
            cb(null, new EventArgs());
        }
        #endregion
    }
}
