/*
 * Handles the purchase-document emission screen: deleting an emitted document under authorization,
 * loading series and folio settings, the series VAT rate, the company RFC and default delivery
 * data, and looking up a purchase by folio to show it or to start a new one. Every server call is
 * asynchronous, so each step that depends on a result runs inside the previous call's response
 * handler, and callers must chain on the callbacks rather than on return.
 * BuscarComprobantePorFolio returns the raw response as a ServerResult whose message is the
 * purchase JSON, and AsignarComprobante reads that same shape, loading the purchase through
 * CargarCompraEnPantalla when the message is non-empty and building a fresh Compra otherwise.
 * Shared state lives in ComprobanteActual, ctrlAP.Entidad, LayoutRoot_Fuente.DataContext and
 * private fields such as the series flags and _rfcEmpresa.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Common;
using System.Windows.Controls;
using C1.Silverlight;
using C1.Silverlight.Data;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Reporteador.Controls;
using VelleLio.SuperCALCULADORA.Control;
using VelleLio.SuperCALCULADORA.Control.Core;
using SLVisifire.Charts;
using SuperADMINISTRADOR.UI.Compras.Reportes;
using SuperADMINISTRADOR.UI.Control;
using SuperADMINISTRADOR.UI.Control.Core;
using SuperADMINISTRADOR.UI.Control.Window;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.SuperUtilerias.Layout;
using Lite.ExcelLibrary.BinaryFileFormat;
using LiteLibrary.Webdeveloper.com.menguzzo;
using Microsoft.Maps.MapControl;
using Microsoft.Maps.MapControl.Core;
using Lite.Library;
using VelleLio.Silverlight.Controls.Callbacks;


namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        #region Metodos

        /// <summary>
        /// Sends the current document's Id with the authorizing user's id and the MD5 hash of the
        /// given password. On success the screen is reset to an empty Compra that keeps the
        /// company, branch, series and document type. On failure only the text before the first '|'
        /// of the server message is shown. If a second, non-empty part follows, closing the alert
        /// opens the authorization window, and its continuation calls this method again.
        /// </summary>
        private void EliminarComprobante(int idUsuarioAutoriza, string usuarioContrasena)
        {
            var ajax = new AjaxRequest
            {
                Uri = "Compras/EliminarDocumentoCompraEmitido",
                Params = new Dictionary<string, object>
                            {
                                {"lId", ComprobanteActual.Id},
                                {"iUsuarioAutoriza", idUsuarioAutoriza},
                                {"strContrasenaUsuarioAutoriza", MD5.GetMd5String(usuarioContrasena)}
                            },
                AjaxResponse = (ss, aa) =>
                {
                    // A null deserialized result is ignored, so no alert appears and the screen is
                    // left as it was.
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);

                    if (result != null)
                    {
                        if (result.success)
                        {
                            // These ids are read before the DataContext and the Empresa and
                            // Sucursal objects are replaced below, so they can be restored onto
                            // the empty document afterwards.
                            var idtipocomprobante = ComprobanteActual.TipoComprobanteCompra.Id;
                            var idempresa = ComprobanteActual.Empresa.Id;
                            var idsucursal = ComprobanteActual.Sucursal.Id;
                            var idserie = cboSerie.SelectedId;

                            lblNombreProveedor.Text = "";
                            // A new Compra as DataContext clears every bound field of the deleted
                            // document in one step.
                            LayoutRoot_Fuente.DataContext = new Compra();

                            // New DTO instances carry only the restored Id, so none of the other
                            // data from the deleted document's company or branch objects remains.
                            ComprobanteActual.Empresa = new EmpresaDTO();
                            ComprobanteActual.Sucursal = new SucursalDTO();

                            ComprobanteActual.Empresa.Id = idempresa;
                            ComprobanteActual.Sucursal.Id = idsucursal;
                            cboSerie.SelectedId = idserie;
                            ComprobanteActual.TipoComprobanteCompra = new TipoComprobanteCompraDTO { Id = idtipocomprobante };

                            gridDetalle.FuenteDatos = ComprobanteActual.Detalle;
                            // The XML attachment images are refreshed from the new empty Compra,
                            // so they show the no-XML and no-credit-note state.
                            CambiarImagenAnexarXML(((Compra)LayoutRoot_Fuente.DataContext).TieneXML);
                            CambiarImagenAnexarXMLNC(!string.IsNullOrEmpty(((Compra)LayoutRoot_Fuente.DataContext).UUIDsNota));
                            txtHoraEmision.Text = string.Empty;
                            cboSerieCopia.SelectedId = 0;
                            cboComprobanteCopia.SelectedId = 0;
                            txtFolioCopia.Text = string.Empty;

                            // The callback is empty because only the side effects matter here:
                            // _rfcEmpresa and _manejaModuloInventario are refreshed. Nothing
                            // happens if no company is selected.
                            ObtenerRfcEmpresa(cboEmpresa.SelectedId, (a, s) => {});
                          
                            // The branch combo is reloaded for the kept company. Every dependent
                            // step runs in its completion callback because the saved branch id can
                            // only be selected once the items exist.
                            cboSucursal.Recargar("entidad.Empresa.Id =" + idempresa, (s, a) =>
                                {
                                    cboSucursal.SelectedId = idsucursal;
                                    RecargarComboSucursalDestino(null);
                                    VerificarComparteCatalogos(null);
                                    // The folio callback resets _folioActual to 0 after the next
                                    // folio is looked up.
                                    BuscarSiguienteFolio(false, (se, ar) => { _folioActual = 0; });
                                    ObtenerTotalRegistros(null);
                                    
                                    // Server time is used instead of the client clock, and it is
                                    // written as dd/MM/yyyy for the date and HH:mm:ss for the
                                    // time.
                                    ObtenerFechaServidor((sss, aaa) =>
                                        {
                                            MostrarOcultarTextoCancelado(ComprobanteActual);
                                            MostrarOcultarTextoImpreso(ComprobanteActual);

                                            var now = (DateTime)sss;
                                            txtFechaEmision.Text = now.ToString("dd/MM/yyyy");
                                            txtHoraEmision.Text = now.ToString("HH:mm:ss");

                                            MostrarGridOtrosCargos();
                                        });

                                }, null, "EmpresaVehiculo.Id,SucursalVehiculo.Id,CodigoCatalogoEmpresa.Id,CodigoCatalogoSucursal.Id");
                        }
                        else
                        {
                            // The message has the form text|flag. For "Needs authorization|1" the
                            // alert shows "Needs authorization", and the non-empty "1" later
                            // triggers the authorization window.
                            string mensaje = result.message.Split('|')[0];
                            enumTipoAlerta tipoAlerta = enumTipoAlerta.Error;
                            enumTipoSecuenciaBotones secuenciaBotones = enumTipoSecuenciaBotones.ninguno;

                            EventHandler cb = (sen, arg) =>
                                                  {
                                                      if (result.message.Split('|').Length > 1)
                                                      {
                                                          if (!string.IsNullOrEmpty(result.message.Split('|')[1]))
                                                          {
                                                              bool editable = false;
                                                              // The retry reads
                                                              // ComprobanteActual.UsuarioAutoriza.Id and
                                                              // _contrasenaUsuarioAutoriza. Both must already hold
                                                              // the credentials entered in the authorization
                                                              // window when this continuation runs.
                                                              EventHandler cbCont = (sss, aaa) =>
                                                                                        {
                                                                                            EliminarComprobante(ComprobanteActual.UsuarioAutoriza.Id, _contrasenaUsuarioAutoriza);
                                                                                        };

                                                              AbrirVetanaAutorizacion(editable, cbCont, "", 1);
                                                          }
                                                      }
                                                  };
                            CajaAlerta.Mostrar(mensaje,tipoAlerta,secuenciaBotones,cb);
                        }
                    }
                }
            };
            // Unlike the other requests here, this one passes the busy indicator, so the screen
            // shows busy while the deletion runs.
            ajax.Request(busy_emitir_comprobantes_compras);
        }

        /// <summary>
        /// Splits the series data returned by BuscarFolioPorSerie on '|'. Index 0 is the last folio
        /// used, and indexes 2 to 10 fill the retention, CFDI counter and printing flags. Index 1
        /// is not read here. The message must therefore have at least eleven parts. An empty
        /// message does nothing, and the callback is not invoked.
        /// </summary>
        private void BuscarInformacionSerie(bool asignar, EventHandler callback = null)
        {
            BuscarFolioPorSerie(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId, cboSerie.Text, (s, a) =>
                {
                    if (!string.IsNullOrEmpty(s.ToString()))
                    {
                        var datosFolio = s.ToString().Split('|');

                        _retieneISR = bool.Parse(datosFolio[2]);
                        _retieneIVA = bool.Parse(datosFolio[3]);
                        _esCartaPorte = bool.Parse(datosFolio[4]);
                        _cfdi_usados = int.Parse(datosFolio[5]);
                        _cfdi_disponibles = int.Parse(datosFolio[6]);
                        _cfdi_contratados = int.Parse(datosFolio[7]);
                        _imprimePagare = bool.Parse(datosFolio[8]);
                        _imprimeObservaciones = bool.Parse(datosFolio[9]);
                        _esParaEnvioPlataforma = bool.Parse(datosFolio[10]);

                        // The screen is re-initialised after the series flags are stored, so it
                        // uses the values just parsed.
                        InicializarPantalla();

                        if (asignar)
                        {
                            // The next folio is the last one plus one. For a message starting
                            // "57|" the folio box gets "58".
                            txtFolio.Text = (long.Parse(datosFolio[0]) + 1).ToString();
                            txtFolio.ValorAnterior = "";
							
							// When a folio is assigned, the callback runs only after the server
							// date is set, and then PerderFocoFolio follows it. Without assignment
							// the callback runs at once.
							ObtenerFechaServidor((ss,aa)=>
							{
								var hoy = (DateTime)ss;
								txtFechaEmision.Text = hoy.ToString("dd/MM/yyyy");
								txtHoraEmision.Hora = hoy;
							
								if (callback != null)
									callback(this, new EventArgs());

								PerderFocoFolio();
							});
                        }
                        else
                        {
                            if (callback != null)
                                callback(this, new EventArgs());
                        }

                    }
                });
        }

        /// <summary>
        /// Requests the series' VAT rate only when a branch is selected. The reply has the form
        /// rate|flag|types, so "16|false|X" gives _tasaIvaSerie 16, shows "16.00" and keeps the
        /// copy controls visible. cb is invoked on both paths and is called without a null check,
        /// so callers must pass one.
        /// </summary>
        private void ObtenerIvaSerie(EventHandler cb)
        {
            if (cboSucursal.SelectedId > 0)
            {
                var ajax = new AjaxRequest
                {
                    Uri = "Configuracion/BuscarTasaIvaSerieCompra",
                    Params = new Dictionary<string, object>
                            {
                                {"idSerie", cboSerie.SelectedId}
                            },
                    AjaxResponse = (s, a) =>
                    {
                        string[] simbolonSerie = a.Result.Split('|');
                        _tasaIvaSerie = decimal.Parse(simbolonSerie[0]);
                        txtPorcientoIVA.Text = _tasaIvaSerie.ToString("0.00");
                        _noPermitirCapturaRegistros = bool.Parse(simbolonSerie[1]);
                        _tiposComprobantesCoparEspecialesSerie = simbolonSerie[2];

                        // One assignment shows or hides all four labels and the four copy-source
                        // controls together: they collapse when _noPermitirCapturaRegistros is
                        // true.
                        lbl1.Visibility = lbl2.Visibility = lbl3.Visibility = lbl4.Visibility = cboSucursalCopia.Visibility =
                                          cboComprobanteCopia.Visibility = cboSerieCopia.Visibility = txtFolioCopia.Visibility = _noPermitirCapturaRegistros ? Visibility.Collapsed : Visibility.Visible;

                        cb(null, new EventArgs());
                    }
                };
                ajax.Request();
                // The return stops the fallback call below, so cb runs exactly once on the request
                // path.
                return;
            }

            cb(null, new EventArgs());
        }

        /// <summary>
        /// Stores the RFC and then asks whether the company has the Inventario module. Only after
        /// both replies does it call the callback, with the RFC string as sender. The guard checks
        /// the company combo, not idEmpresa, so with no company selected neither request is made
        /// and the callback never runs.
        /// </summary>
        private void ObtenerRfcEmpresa(int idEmpresa, EventHandler callback)
        {
            if (cboEmpresa.SelectedId > 0)
            {
                var ajax = new AjaxRequest
                                {
                                    Uri = "Configuracion/BuscarRfcEmpresa",
                                    Params = new Dictionary<string, object>
                                        {
                                            {"empresa", idEmpresa}
                                        },
                                    AjaxResponse = (s, a) =>
                                    {
                                        _rfcEmpresa = a.Result;

                                        ServiciosEmpresa.VerificarModuloEmpresa(idEmpresa, Core.Enumeraciones.enumModulosEmpresa.Inventario, (ss, aa) =>
                                        {
                                            _manejaModuloInventario =  (bool)ss;
                                            callback(a.Result, new EventArgs());
                                        });
                                    }
                                };
                ajax.Request();
            }
        }

        /// <summary>
        /// Sends both the series text and the selected series id. On success the callback receives
        /// the server message as its sender. On failure the busy indicator is turned off and the
        /// error is shown. After the alert, focus returns to the series combo, and the callback is
        /// not called.
        /// </summary>
        private void BuscarFolioPorSerie(int idEmp, int idSuc, int idComp, string serie, EventHandler callback = null)
        {
            var ajax = new AjaxRequest
                           {
                               Uri = "Compras/BuscarSerieSL",
                               Params = new Dictionary<string, object>
                                            {
                                                {"empresa", idEmp},
                                                {"sucursal", idSuc},
                                                {"documento", idComp},
                                                {"serie", serie},
                                                {"idSerie", cboSerie.SelectedId}
                                            },
                               AjaxResponse = (s, a) =>
                                                  {
                                                      var res = (ServerResult)JsonManager.ConvertJsonToObject(typeof (ServerResult), a.Result);
                                                      if (res.success)
                                                      {
                                                          if (callback != null)
                                                              callback(res.message, new EventArgs());
                                                      }
                                                      else
                                                      {
                                                          busy_emitir_comprobantes_compras.IsBusy = false;

                                                          string mensaje = res.message;
                                                          enumTipoAlerta tipoAlerta = enumTipoAlerta.Error;
                                                          enumTipoSecuenciaBotones secuenciaBotones = enumTipoSecuenciaBotones.ninguno;

                                                          EventHandler cb = (ss, aa) =>
                                                                                cboSerie.Foco();

                                                          CajaAlerta.Mostrar(mensaje, tipoAlerta, secuenciaBotones, cb);
                                                      }
                                                  }
                           };
            ajax.Request();
        }

        /// <summary>
        /// The reply has the form conductoId|tipoId. For "3|2" the delivery conduit gets Id 3 and
        /// the delivery type gets Id 2. Each is a new object carrying only that Id.
        /// </summary>
        public void ObtenerTipoyConductoEntrega(EventHandler cb = null)
        {
            var ajax = new AjaxRequest
            {
                Uri = "Compras/ObtenerTipoyConductoEntrega",                   
                AjaxResponse = (a, s) =>
                {
                    ComprobanteActual.ConductoEntrega = new ConductoEntrega()
                    {
                        Id = int.Parse(s.Result.Split('|')[0])
                    };

                    ComprobanteActual.TipoEntrega = new TipoEntregaProveedor()
                    {
                        Id = int.Parse(s.Result.Split('|')[1])
                    };

                    if (cb != null)
                        cb(null, new EventArgs());
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Queries a purchase by company, branch, type, series and folio. primero, ultimo and
        /// idCompra are passed through unchanged. When the document type equals the copy-source
        /// type, consulta is forced to true whatever the caller passed.
        /// </summary>
        private void BuscarComprobantePorFolio(int idEmp, int idSuc, int idCom, string serie, long folio, EventHandler callback = null, bool consulta = true, bool primero = false, bool ultimo = false, long idCompra = 0)
        {
            if (cboComprobante.SelectedId == cboComprobanteCopia.SelectedId)
            {
                consulta = true;
            }
            busy_emitir_comprobantes_compras.IsBusy = true;
            var ajax = new AjaxRequest
                           {
                               Uri = "Compras/BuscarCompraPorParametros",
                               Params = new Dictionary<string, object>
                                            {
                                                {"empresa", idEmp},
                                                {"sucursal", idSuc},
                                                {"comprobante", idCom},
                                                {"serie", serie},
                                                {"folio", folio},
                                                {"consulta", consulta},
                                                {"obtenerPrecioListaAct", _obtenerPrecioListaActAlCopiarComp},
                                                {"primero", primero},
                                                {"ultimo", ultimo},
                                                {"idCompra", idCompra}
                                            },
                               AjaxResponse = (s, a) =>
                               {
                                   // The response is not parsed here: success simply means a
                                   // non-empty reply. An empty reply means no purchase was found,
                                   // and the raw JSON is kept in message for AsignarComprobante.
                                   var res = new ServerResult { message = a.Result, success = a.Result != string.Empty };
                                   
                                   // With account capture enabled, any selected account line is
                                   // reset to 0 before the callback, so a previous document's
                                   // account does not carry over.
                                   if (_capturaCuentaContable && ctrlNivelCuenta.ObtenerIdSeleccionado(true) != 0)
                                       ctrlNivelCuenta.ObtenerLineaPorId(0, false);

                                   // The busy indicator is cleared before the callback, so a
                                   // callback that starts another lookup can set it again.
                                   busy_emitir_comprobantes_compras.IsBusy = false;

                                    if (callback != null)
                                       callback(res, new EventArgs());                                      
                               }
                           };
            ajax.Request();
        }

        /// <summary>
        /// A non-empty message is deserialized and shown. An empty one starts a new Compra
        /// prefilled from the combos and the folio box. If Principal is null the method returns
        /// without calling the callback.
        /// </summary>
        private void AsignarComprobante(ServerResult res, EventHandler callback)
        {
            if (Principal == null) return;

            if (!string.IsNullOrEmpty(res.message))
            {
                HabilitarLinkPagos(true);

                var entidad = (Compra)JsonManager.ConvertJsonToObject(typeof(Compra), res.message);

                if (entidad != null && entidad.CargosExtras != null)
                {
                    // An empty extra-charges list is stored as null. Otherwise, each charge that
                    // has a CargoCompra takes its Moneda, TipoCambio and Cxp from it.
                    if (entidad.CargosExtras.Count == 0)
                        entidad.CargosExtras = null;
                    else
                    {
                        for (int i = 0; i < entidad.CargosExtras.Count; i++)
                        {
                            if (entidad.CargosExtras[i].CargoCompra != null)
                            {
                                entidad.CargosExtras[i].Moneda = entidad.CargosExtras[i].CargoCompra.Moneda;
                                entidad.CargosExtras[i].TipoCambio = entidad.CargosExtras[i].CargoCompra.TipoCambio;
                                entidad.CargosExtras[i].Cxp = entidad.CargosExtras[i].CargoCompra.Cxp;
                            }
                        }
                    }
                }

                var vistaPrevia = new Compra();

                if (entidad != null)
                    vistaPrevia.Detalle = entidad.Detalle;

                // The account and cost-center selectors are positioned on the ids stored in the
                // loaded purchase.
                if (_capturaCuentaContable)
                {
                    ctrlNivelCuenta.ObtenerLineaPorId(entidad.IdCuentaContable, false);
                    ctrlNivelCentroCosto.ObtenerLineaPorId(entidad.IdCentroCosto, false);
                }

                if (entidad.Proveedor != null)
                {
                    _claveProveedor = entidad.Proveedor.Clave;
                }

                // Characters are replaced before the purchase is bound to the screen, so the
                // controls show the replaced text.
                RemplazarCaracteres(entidad);
                CargarCompraEnPantalla(entidad);
                HabilitarBotonVistaPrevia();

                // When exactly one destination branch is available, it is selected automatically.
                // The new-document branch below does the same.
                if(cboSucursalDestino.ItemsSource != null && ((ListaConsultaGenerica)cboSucursalDestino.ItemsSource).Count == 1)
                {
                    cboSucursalDestino.SelectedId = ((ListaConsultaGenerica)cboSucursalDestino.ItemsSource)[0].Id;
                }

                // The callback's sender is the purchase JSON string, not the deserialized Compra.
                if (callback != null)
                    callback(res.message, new EventArgs());

                return;
            }
            // New-document path: the detail grid is enabled again, the printed and order-status
            // animations stop, and the payments link is disabled.
            gridDetalle.Habilitar = true;
            txtImpreso.FinalizarAnimacion();
            HabilitarLinkPagos(false);
            txtEstatusOrdenCompra.FinalizarAnimacion();

            var idEmpresa = 0;
            var idSucursal = 0;
            int idComprobante = 0;
            var idCuentaInventario = 0;
            var serieb = "";
            long foliob = 0;

            ResetearCargoExtra();

            // The combo values and folio are captured before NuevoRegistro, and its callback
            // copies them into the new entity. txtFolio must hold a number, or long.Parse throws.
            idEmpresa = cboEmpresa.SelectedId;
            idSucursal = cboSucursal.SelectedId;
            ctrlAP.IdAnterior = 0;

            idComprobante = cboComprobante.SelectedId;
            serieb = cboSerie.Text;
            foliob = long.Parse(txtFolio.Text);

            ctrlAP.Entidad = new Compra();
            ctrlAP.ControlFoco = "";
            // The new record gets PagoA 1 and empty comment and verdict texts. The logged-in user
            // is set as both elaborator and buyer.
            ctrlAP.NuevoRegistro(true, (ss, aa) =>
                                           {
                                               ((Compra)ctrlAP.Entidad).Empresa.Id = idEmpresa;
                                               ((Compra)ctrlAP.Entidad).Sucursal.Id = idSucursal;
                                               ((Compra)ctrlAP.Entidad).TipoComprobanteCompra.Id = idComprobante;
                                               ((Compra)ctrlAP.Entidad).Serie = serieb;
                                               ((Compra)ctrlAP.Entidad).Folio = foliob;
                                               ((Compra)ctrlAP.Entidad).PagoA = 1;
                                               ((Compra)ctrlAP.Entidad).TextoComentario = string.Empty;
                                               ((Compra)ctrlAP.Entidad).TextoVeredicto = string.Empty;
                                               ((Compra)ctrlAP.Entidad).UsuarioElabora = new UsuarioDTO
                                                                                             {
                                                                                                 Id = Principal.DatosConexion.idUsuario
                                                                                             };
                                               ((Compra)ctrlAP.Entidad).Comprador = new UsuarioDTO
                                                                                        {
                                                                                            Id = Principal.DatosConexion.idUsuario
                                                                                        };

                                               // No callback is passed, so the delivery type and
                                               // conduit are filled in whenever that reply arrives,
                                               // independently of the steps below.
                                               ObtenerTipoyConductoEntrega(null);
                                               cboSerieCopia.SelectedId = 0;
                                               cboComprobanteCopia.SelectedId = 0;
                                               txtFolioCopia.Text = "";

                                               ObtenerFechaServidor((sen, arg) =>
                                               {
                                                   var now = (DateTime)sen;

                                                   // The delivery date defaults to today only when it
                                                   // is not mandatory. When it is mandatory, it stays
                                                   // empty so the user must enter it.
                                                   if (!_fechaEntregaObligatoria)
                                                       ((Compra)ctrlAP.Entidad).FechaEntrega = now;

                                                   txtFechaEmision.Text = now.ToString("dd/MM/yyyy");
                                                   ComprobanteActual.FechaEmision = now;
                                                   // The original emission date is kept as a dd/MM/yyyy
                                                   // string, the same format CargarCompraEnPantalla
                                                   // uses for loaded purchases.
                                                   _fechaEmisionOriginal = now.ToString("dd/MM/yyyy");
                                                   txtHoraEmision.Text = now.ToString("HH:mm:ss");
                                                   ((Compra)ctrlAP.Entidad).HoraEmision = now;
                                                   ((Compra)ctrlAP.Entidad).FechaEmision = now;
                                                   // The new entity is initialised before it becomes
                                                   // the DataContext, so the bindings see the
                                                   // initialised values.
                                                   InicializarCompra((Compra)ctrlAP.Entidad);

                                                   txtProveedor.Text = "";

                                                   HabilitarBotonVistaPrevia();
                                                   MostrarGridOtrosCargos();

                                                   LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                                   if (idCuentaInventario > 0)
                                                       ComprobanteActual.CuentaInventario = new CuentaInventario { Id = idCuentaInventario };
                                                   else
                                                       ComprobanteActual.CuentaInventario = null;

                                                   cboMoneda.SeleccionarPrimerItem();

                                                   // Subtotals are recalculated for the empty document.
                                                   ColocarSubtotales(false, null);

                                                   gridDetalle.FuenteDatos = ((Compra)LayoutRoot_Fuente.DataContext).Detalle;
                                                   CambiarImagenAnexarXML(((Compra)LayoutRoot_Fuente.DataContext).TieneXML);
                                                   CambiarImagenAnexarXMLNC(!string.IsNullOrEmpty(((Compra)LayoutRoot_Fuente.DataContext).UUIDsNota));

                                                   if (cboSucursalDestino.ItemsSource != null && ((ListaConsultaGenerica)cboSucursalDestino.ItemsSource).Count == 1)
                                                   {
                                                       cboSucursalDestino.SelectedId = ((ListaConsultaGenerica)cboSucursalDestino.ItemsSource)[0].Id;
                                                   }

                                                   if (callback != null)
                                                       callback(res.message, new EventArgs());
                                               });
                                           });
            // ControlFoco was blanked while NuevoRegistro ran and is set to the provider box once
            // that call returns, which may be before its callback has finished.
            ctrlAP.ControlFoco = "txtProveedor";
        }
        
        /// <summary>
        /// Shows a loaded purchase. Single quotes in the comment and verdict become double quotes,
        /// so "it's" becomes it"s. The entity is initialised and assigned to ctrlAP, and the order
        /// settings and status are applied. Then the purchase is bound, and the detail grid, XML
        /// images, cancellation time, copy-source fields and subtotals are filled. FechaEmision
        /// must have a value and TipoComprobanteCompra.Tipo must be set, or this throws.
        /// </summary>
        private void CargarCompraEnPantalla(Compra com, EventHandler callback = null)
        {            
            if (!string.IsNullOrEmpty(com.TextoComentario))
            {
                com.TextoComentario = com.TextoComentario.Replace("'", "\"");
            }

            if (!string.IsNullOrEmpty(com.TextoVeredicto))
            {
                com.TextoVeredicto = com.TextoVeredicto.Replace("'", "\"");
            }

            InicializarCompra(com);
            ctrlAP.Entidad = com;
            ctrlAP.IdAnterior = com.Id;
            // IdAnterior is set to the loaded Id and the New action is hidden, so ctrlAP treats
            // this as an existing record.
            ctrlAP.OcultarNuevo();

            ConfigurarOrdenCompra(com.TipoComprobanteCompra.Tipo.Clave, null);
            ColocarEstatusOrdenCompra(com);

            _fechaEmisionOriginal = com.FechaEmision.Value.ToString("dd/MM/yyyy");

            int idMetodoPago=0;
            int idFormaPago=0;

            if (com.Proveedor != null)
            {
                if (com.Proveedor.MetodoPago != null)
                {
                    idMetodoPago = com.Proveedor.MetodoPago.Id;
                }

                if (com.Proveedor.FormaPago != null)
                {
                    idFormaPago = com.Proveedor.FormaPago.Id;
                }

                // Payment method and form ids fall back to 0 when the provider has none. Provider
                // variables are set only when a provider exists.
                AsignarVariablesProveedor(com.Proveedor.Id, com.Proveedor.Rfc, idFormaPago, idMetodoPago, "");                
            }

                                             // Any exception while binding is swallowed and
                                             // loading continues. The lines below still read
                                             // LayoutRoot_Fuente.DataContext.
                                             try
                                             {
                                                 LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                             }
                                             catch
                                             {

                                             }

            gridDetalle.FuenteDatos = ((Compra)ctrlAP.Entidad).Detalle;
            CambiarImagenAnexarXML(((Compra)LayoutRoot_Fuente.DataContext).TieneXML);
            CambiarImagenAnexarXMLNC(!string.IsNullOrEmpty(((Compra)LayoutRoot_Fuente.DataContext).UUIDsNota));
            // The cancellation time is written only when one exists. Otherwise the box keeps its
            // previous text.
            if (((Compra)ctrlAP.Entidad).HoraCancelacion != null)
                txtHoraCancelacion.Text = ((Compra)ctrlAP.Entidad).HoraCancelacion.Value.ToString("HH:mm:ss");

            if (((Compra)ctrlAP.Entidad).TipoComprobanteCompraCopia != null)
                cboComprobanteCopia.SelectedId = ((Compra)ctrlAP.Entidad).TipoComprobanteCompraCopia.Id;
            else
                cboComprobanteCopia.SelectedId = 0;
            // The copy-source series combo is filtered by company, copy branch (0 when there is
            // none) and copy type. This gives, for example, "entidad.Empresa.Id=1 and
            // entidad.Sucursal.Id=0 and entidad.TipoComprobante.Id=4". Once reloaded, it selects
            // the series whose Clave equals SerieDocumentoCopia.
            cboSerieCopia.Recargar(
                String.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}",
                              ((Compra)ctrlAP.Entidad).Empresa.Id,
                              ((Compra)ctrlAP.Entidad).SucursalCopia == null ? 0 : ((Compra)ctrlAP.Entidad).SucursalCopia.Id,
                              cboComprobanteCopia.SelectedId),
                (s, a) => cboSerieCopia.SelectByProperty("Clave", ((Compra)ctrlAP.Entidad).SerieDocumentoCopia, true),
                null, "0");
            // A copy-source folio is shown only when it is greater than zero. Otherwise the box is
            // cleared.
            if (((Compra)ctrlAP.Entidad).FolioDocumentoCopia > 0)
                txtFolioCopia.Text = ((Compra)ctrlAP.Entidad).FolioDocumentoCopia.ToString();
            else
                txtFolioCopia.Text = "";

            HabilitarBotonVistaPrevia();
            ColocarSubtotales(false, null);
            MostrarGridOtrosCargos();
            // Unlike AsignarComprobante, this callback receives the page itself as sender.
            if (callback != null)
                callback(this, new EventArgs());
        }
        #endregion
    }
}
