/*
 * Validates and loads data for a purchase comprobante capture screen, held in a partial class.
 * Quantities are converted either from per-article piece charges in ListaCargosPiezas or from the
 * first article conversion whose Tipo.Clave is 95. BuscarOpcionesEspeciales reads a pipe-delimited
 * configuration string from the server and copies each position into a field or UI setting. Fields
 * such as _noPermitirOtrosFolios and _solicitaAutorizacionFolioSugerido are later read by
 * BuscarSiguienteFolio when it reconciles the typed folio with the server's suggested one.
 * ObtenerFechaUltimaFactura passes a date parsed from the server reply to a callback, and
 * ValidarFechaComprobante runs the pre-save checks before handing off to validacionGrabar or
 * GrabarComprobante. Server calls are asynchronous, so their results are only available inside the
 * response delegates and callbacks.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using System.Security.Cryptography;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Ventas;
using System.IO.IsolatedStorage;
using System.Windows.Browser;
using C1.Silverlight.Shapes;
using SuperADMINISTRADOR.UI.Core.Enums;
using SuperADMINISTRADOR.UI.Core.Catalagos;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras 
    {
        /// <summary>
        /// Adds a converted amount for Cantidad1 to unidades and returns the sum. It works on the
        /// detail passed as d or, when d is null, on compras[z], so with d null compras must be
        /// non-null and z a valid index. With ListaCargosPiezas empty, the factor comes from the
        /// article's conversions; otherwise each matching piece charge contributes ImportePorKilo
        /// times Cantidad1. Example: Conversion1 clave 10, Conversion2 clave 95, ValorConversion2
        /// 12, Cantidad1 3 and unidades 5 return 41.
        /// </summary>
        private decimal ObtenerCantidadesEnbaseUnidad(decimal unidades = (decimal)0.0, ListaCompraDetalle compras = null, int z = 0, CompraDetalle d = null)
        {
            // The conversion path runs only when there are no piece charges. A non-empty list
            // replaces conversions entirely, so an article without a matching entry adds nothing.
            if (ListaCargosPiezas.Count == 0)
            {


                // Conversion1 must exist for any conversion to be checked, so an article with only
                // Conversion2 to Conversion4 set adds nothing here.
                if ((d == null && (compras[z].Articulo.Conversion1 != null)) || (d != null && (d.Articulo.Conversion1 != null)))
                {
                    // Conversions are tried in the order 1, 2, 3, 4, and only the first whose
                    // Tipo.Clave is 95 is used. On the d side a missing conversion yields 0, which
                    // never equals 95, so the check falls through to the next conversion.
                    if ((d == null && compras[z].Articulo.Conversion1.Tipo.Clave == 95) || (d != null && ((d.Articulo.Conversion1 == null) ? 0 : d.Articulo.Conversion1.Tipo.Clave) == 95))
                    {
                        unidades += (d == null) ? compras[z].Articulo.ValorConversion1 * compras[z].Cantidad1 : d.Articulo.ValorConversion1 * d.Cantidad1;
                    }
                    else if ((d == null && compras[z].Articulo.Conversion2 != null && compras[z].Articulo.Conversion2.Tipo.Clave == 95) || (d != null && ((d.Articulo.Conversion2 == null) ? 0 : d.Articulo.Conversion2.Tipo.Clave) == 95))
                    {
                        unidades += (d == null) ? compras[z].Articulo.ValorConversion2 * compras[z].Cantidad1 : d.Articulo.ValorConversion2 * d.Cantidad1;
                    }
                    else if ((d == null && compras[z].Articulo.Conversion3 != null && compras[z].Articulo.Conversion3.Tipo.Clave == 95) || (d != null && ((d.Articulo.Conversion3 == null) ? 0 : d.Articulo.Conversion3.Tipo.Clave) == 95))
                    {
                        unidades += (d == null) ? compras[z].Articulo.ValorConversion3 * compras[z].Cantidad1 : d.Articulo.ValorConversion3 * d.Cantidad1;
                    }
                    else if ((d == null && compras[z].Articulo.Conversion4 != null && compras[z].Articulo.Conversion4.Tipo.Clave == 95) || (d != null && ((d.Articulo.Conversion4 == null) ? 0 : d.Articulo.Conversion4.Tipo.Clave) == 95))
                    {
                        unidades += (d == null) ? compras[z].Articulo.ValorConversion4 * compras[z].Cantidad1 : d.Articulo.ValorConversion4 * d.Cantidad1;
                    }
                }
            }
            else
            {
                // Entries are matched by Articulo.Id and all matches are summed, so two entries
                // for one article both count. For example, ImportePorKilo 2.5 and 1.5 with
                // Cantidad1 4 add 16.
                for (int a = 0; a < ListaCargosPiezas.Count; a++)
                {
                    if (ListaCargosPiezas[a].Articulo.Id == ((d == null) ? compras[z].Articulo.Id : d.Articulo.Id))
                    {
                        unidades += (ListaCargosPiezas[a].ImportePorKilo * (d == null ? compras[z].Cantidad1 : d.Cantidad1));
                    }
                }
            }
            // With no matching conversion or piece charge, the incoming unidades is returned
            // unchanged.
            return unidades;
        }

        /// <summary>
        /// Runs the folio lookup in validation mode. A typed folio that differs from the suggested
        /// one then leads to the reconciliation dialogs, or is replaced outright when other folios
        /// are not allowed.
        /// </summary>
        private void ValidarFolioCapturado()
        {
            BuscarSiguienteFolio(true);
        }

        /// <summary>
        /// Busca el siguiente folio
        /// </summary>
        private void BuscarSiguienteFolio(bool validar, EventHandler callback = null, bool clickNuevo = false)
        {
            // Asks for the folio of the selected empresa, sucursal, comprobante and serie text.
            // The reply's first pipe-separated field plus one is the suggested folio, so a reply
            // starting with 120 suggests 121. Everything below runs later, inside the reply
            // callback.
            BuscarFolioPorSerie(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId, cboSerie.Text,
                (s, a) =>
                {
                    // An empty reply changes nothing, not even precionoTeclaNavegacion.
                    if (!string.IsNullOrEmpty(s.ToString()))
                    {
                        string[] datos = s.ToString().Split('|');

                        // Validation mode needs a typed folio, validar true and no navigation key.
                        // Fill mode runs when validar is false or a navigation key was pressed.
                        // With validar true, no navigation key and an empty folio box, neither
                        // branch runs.
                        if (!string.IsNullOrEmpty(txtFolio.Text) && (validar != false) && (!precionoTeclaNavegacion))
                        {
                            // Only a mismatch needs handling. A typed 121 against a suggested 121
                            // is accepted as is, without touching _folioActual.
                            if (long.Parse(datos[0]) + 1 != long.Parse(txtFolio.Text))
                            {
                                // When other folios are allowed, the user chooses between the two.
                                // Otherwise the typed value is replaced by the suggestion without
                                // a prompt.
                                if (!_noPermitirOtrosFolios)
                                {
                                    // The button texts and the message put the suggested number
                                    // and the typed one side by side.
                                    string textoBotonIzquierda = string.Format("Continuar con Folio sugerido {0}", long.Parse(datos[0]) + 1);
                                    string textoBotonDerecha = string.Format("Continuar con Folio capturado {0}", txtFolio.Text);
                                    string texto = string.Format("El Folio sugerido es el {0} y el Folio capturado es el {1}", long.Parse(datos[0]) + 1, txtFolio.Text);

                                    // Si is handled as taking the suggested folio, matching
                                    // textoBotonIzquierda. Any other button keeps the typed one,
                                    // matching textoBotonDerecha.
                                    CajaAlerta.Mostrar(texto, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SiNo,
                                                      new EventHandler(delegate (object ss, EventArgs aa)
                                                      {
                                                          if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                                                          {
                                                              // The box and _folioActual are set together so both
                                                              // hold the same folio.
                                                              txtFolio.Text = (long.Parse(datos[0]) + 1).ToString();
                                                              _folioActual = long.Parse(txtFolio.Text);

                                                              // Focus moves to cboSucursalDestino when
                                                              // _tipodetipoComprobante is 1 and to txtProveedor
                                                              // otherwise. Every outcome below ends with this same
                                                              // choice.
                                                              if (_tipodetipoComprobante == 1)
                                                              {
                                                                  cboSucursalDestino.Foco(1);
                                                              }
                                                              else
                                                              {
                                                                  txtProveedor.Foco(0);
                                                              }
                                                          }
                                                          else
                                                          {
                                                              // Keeping the typed folio needs an extra
                                                              // authorization step only when
                                                              // BuscarOpcionesEspeciales loaded
                                                              // _solicitaAutorizacionFolioSugerido as true.
                                                              if (_solicitaAutorizacionFolioSugerido)
                                                              {
                                                                  string pregunta = "Requiere autorización ¿desea continuar?";
                                                                  CajaAlerta.Mostrar(pregunta, enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.SiNo, new EventHandler(delegate (object se, EventArgs ar)
                                                                  {

                                                                      if (((enumTipoBotonAlerta)se).Equals(enumTipoBotonAlerta.Si))
                                                                      {
                                                                          // The popup reports its outcome as a bool in the
                                                                          // sender. True keeps the typed folio; false falls
                                                                          // back to the suggested one.
                                                                          PopupAutorizacion um = new PopupAutorizacion(new EventHandler(delegate (object sen, EventArgs arg)
                                                                          {
                                                                              if ((bool)sen)
                                                                              {
                                                                                  _folioActual = long.Parse(txtFolio.Text);
                                                                              }
                                                                              else
                                                                              {
                                                                                  txtFolio.Text = (long.Parse(datos[0]) + 1).ToString();
                                                                                  _folioActual = long.Parse(txtFolio.Text);
                                                                              }

                                                                              if (_tipodetipoComprobante == 1)
                                                                              {
                                                                                  cboSucursalDestino.Foco(1);
                                                                              }
                                                                              else
                                                                              {
                                                                                  txtProveedor.Foco(0);
                                                                              }
                                                                          }));
                                                                          // Nothing after this call waits for the popup; the
                                                                          // folio is settled only when its callback runs.
                                                                          um.Show();
                                                                      }
                                                                      else
                                                                      {
                                                                          // Declining the authorization question also falls
                                                                          // back to the suggested folio.
                                                                          txtFolio.Text = (long.Parse(datos[0]) + 1).ToString();
                                                                          _folioActual = long.Parse(txtFolio.Text);

                                                                          if (_tipodetipoComprobante == 1)
                                                                          {
                                                                              cboSucursalDestino.Foco(1);
                                                                          }
                                                                          else
                                                                          {
                                                                              txtProveedor.Foco(0);
                                                                          }
                                                                      }
                                                                  }));
                                                              }
                                                              else
                                                              {
                                                                  // Without the authorization requirement, the typed
                                                                  // folio is accepted directly.
                                                                  _folioActual = long.Parse(txtFolio.Text);

                                                                  if (_tipodetipoComprobante == 1)
                                                                  {
                                                                      cboSucursalDestino.Foco(1);
                                                                  }
                                                                  else
                                                                  {
                                                                      txtProveedor.Foco(0);
                                                                  }
                                                              }
                                                          }
                                                      }),
                                                      "", "_Aceptar", textoBotonIzquierda, textoBotonDerecha, "_Cancelar", 270);
                                }
                                else
                                {
                                    // With other folios not allowed, the typed folio is
                                    // overwritten by the suggestion and no message is shown.
                                    if (long.Parse(txtFolio.Text) != long.Parse(datos[0]) + 1)
                                    {
                                        txtFolio.Text = (long.Parse(datos[0]) + 1).ToString();
                                        _folioActual = long.Parse(txtFolio.Text);
                                    }
                                }
                            }
                        }
                        else if (!validar || (precionoTeclaNavegacion))
                        {
                            // clickNuevo leaves _folioActual untouched while still showing the
                            // suggested folio in the box, so the two can differ after this path.
                            if (!clickNuevo)
                            {
                                _folioActual = long.Parse(datos[0]) + 1;
                            }
                            txtFolio.Text = (long.Parse(datos[0]) + 1).ToString();
                            txtFolio.Foco();

                            // The callback is raised only in fill mode; validation mode never
                            // calls it.
                            if (callback != null)
                            {
                                callback(this, new EventArgs());
                            }
                        }
                        // The navigation flag lasts for a single lookup and is cleared after any
                        // non-empty reply.
                        precionoTeclaNavegacion = false;
                    }
                });
        }

        /// <summary>
        /// Loads the screen's configuration for the selected empresa and sucursal and applies it to
        /// fields and controls. With entrando set, it also calls the structure reset methods and
        /// loads branches; cb runs once the flags are set. The reply message is split on '|' and
        /// each setting is read from a fixed position, so the meaning of each index depends on the
        /// server's field order. Boolean.Parse or Int32.Parse throws if a position holds other
        /// text.
        /// </summary>
        private void BuscarOpcionesEspeciales(bool entrando = false, EventHandler cb = null)
        {
            new AjaxRequest {
                Uri = "Compras/ObtenerConfiguracionesSL",
                Params = new Dictionary<string, Object>()
                {
                    {"iEmpresa", cboEmpresa.SelectedId},
                    {"iSucursal", cboSucursal.SelectedId}
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The message field of the decoded ServerResult carries the configuration
                    // string.
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    string[] datos = result.message.Split('|');

                    _usarColumnaDescuento  = Boolean.Parse(datos[0]);
                    _usarColumnaImporte = Boolean.Parse(datos[1]);
                    _usarCapturaRapida = Boolean.Parse(datos[5]);
                    _usarVenatanaCuentasInventario = Boolean.Parse(datos[6]);
                    _solicitarContrasenaGrabar = Boolean.Parse(datos[7]);
                    _solicitarDeshabilitarComprador = Boolean.Parse(datos[8]);
                    _usaImportacion = Boolean.Parse(datos[12]);
                    
                    // The buyer combo is hidden when the flag at position 8 is true.
                    cboComprador.Visibility = _solicitarDeshabilitarComprador ? Visibility.Collapsed : Visibility.Visible;

                    if (_usarCapturaRapida)
                    {
                        // With quick capture on, txtFacturaProveedor becomes the control the
                        // detail grid moves back to.
                        gridDetalle.ControlAnterior = txtFacturaProveedor;
                    }

                    // Column 1 is reset to 87 before any widening, so repeated calls do not
                    // accumulate. With the discount column off it becomes 137, and column 5 gets
                    // width 0.
                    gridDetalle.Columnas[1].Width = 87;

                    if (!_usarColumnaImporte || !_usarColumnaDescuento)
                    {
                        if (!_usarColumnaDescuento)
                        {
                            gridDetalle.Columnas[1].Width += 50;
                            gridDetalle.Columnas[5].Width = 0;
                        }
                        // The grid is rebuilt only when the import column or the discount column
                        // is turned off.
                        gridDetalle.IniciarGrid();
                    }

                    _validarPrecio = Boolean.Parse(datos[2]);

                    _imprimirComprobanteAlGrabar = Boolean.Parse(datos[3]);

                    _solicitaAutorizacionFolioSugerido = Boolean.Parse(datos[4]);
                    _porcParaVenta = datos[14].ToString();
                    // An empty percentage leaves txtPorcPrecioVenta empty.
                    txtPorcPrecioVenta.Text = (string.IsNullOrEmpty(_porcParaVenta)) ? "" : _porcParaVenta;
                    _noCopiarComentarios = Boolean.Parse(datos[15]);
                    _costosEntreSucursales = Boolean.Parse(datos[16]);
                    _costosPromEntreSucursales = Boolean.Parse(datos[17]);
                    _costosSinCargoExtra = Boolean.Parse(datos[18]);
                    _costosPromSinCargoExtra = Boolean.Parse(datos[19]);
                    _cargosExtrasSubtotales = Boolean.Parse(datos[20]);
                    _utilizaCargosPorImporte = Boolean.Parse(datos[21]);
                    _margenUtilidadOperativa = Boolean.Parse(datos[22]);
                    _habilitarCapturaRapidaRenglones = Boolean.Parse(datos[23]);
                    _LongitudFactProv = Int32.Parse(datos[24]);
                    _capturarVariasFacturasPorCompra = Boolean.Parse(datos[25]);
                    // Both fields start from position 25; the second one keeps the loaded value.
                    _capturarVariasFacturasPorCompraOriginal = Boolean.Parse(datos[25]);
                    _noCapturarArticulosRepetidos = Boolean.Parse(datos[26]);
                    _xMLPrecioSugeridoLista = Boolean.Parse(datos[27]);
                    _listaPrecioAfecta = Int32.Parse(datos[28]);
                    _porcAlternativaPrecioVenta = Decimal.Parse(datos[29]);
                    _permanecerFechaComprobanteFuentePagos = Boolean.Parse(datos[30]);
                    _fechaEntregaMovCXP = Boolean.Parse(datos[31]);
                    _cuentaInventarioTC = Boolean.Parse(datos[32]);
                    _utilizaListaPrecio = Boolean.Parse(datos[33]);
                    _asignaOrigenDestino = Boolean.Parse(datos[35]);
                    _asignarCostoIdentificadoFactura = Boolean.Parse(datos[34]);
                    _utilizaDescuentoAdicional = Boolean.Parse(datos[36]);
                    _articulosCostoCero = Boolean.Parse(datos[37]);
                    _convertirAPesosCXP = Boolean.Parse(datos[38]);
                    _noGuardarTipoCambio = Boolean.Parse(datos[39]);
                    _generaCarteraCargoExtra = Boolean.Parse(datos[40]);

                    // The length is applied only for values other than 15 and 0. A value of 20
                    // sets Longitud to 20, while 0 or 15 leave the control's current length.
                    if ((_LongitudFactProv != 15) && (_LongitudFactProv != 0))
                    {
                        txtFacturaProveedor.Longitud = _LongitudFactProv;
                    }

                    // Called after _margenUtilidadOperativa is loaded, with that flag as its
                    // argument.
                    ManejoMargenUtilidadOperativa(_margenUtilidadOperativa);

                    _utilizaListaPrecioUtilidad = Boolean.Parse(datos[41]);
                    _copiarDescripcionArticulo = Boolean.Parse(datos[42]);

                    #region DatosPorEmpresa
                    // Cost centre capture is read from position 71. When it is off, only the
                    // controls are hidden and _capturaCentroCosto keeps whatever value it had.
                    bool capturaCentroCosto = Boolean.Parse(datos[71]);
                    if (capturaCentroCosto)
                    {
                        // The cost centre structure is rebuilt only on entry, for the selected
                        // empresa and sucursal.
                        if (entrando)
                        {
                            ReiniciarEstructuraCentroCosto(cboEmpresa.SelectedId, cboSucursal.SelectedId, null);
                        }

                        _capturaCentroCosto = true;
                        ctrlNivelCentroCosto.Visibility = Visibility.Visible;
                        etqCentroCostoCb.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        ctrlNivelCentroCosto.Visibility = Visibility.Collapsed;
                        etqCentroCostoCb.Visibility = Visibility.Collapsed;
                    }

                    // Account capture follows the same pattern from position 43.
                    // ReiniciarEstructura runs on entry, and _capturaCuentaContable is left
                    // unchanged when the flag is off.
                    bool capturaCuenta = Boolean.Parse(datos[43]);
                    if (capturaCuenta)
                    {
                        if (entrando)
                        {
                            ReiniciarEstructura(cboEmpresa.SelectedId, cboSucursal.SelectedId);
                        }

                        _capturaCuentaContable = true;
                        ctrlNivelCuenta.Visibility = Visibility.Visible;
                        etqCuenta.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        ctrlNivelCuenta.Visibility = Visibility.Collapsed;
                        etqCuenta.Visibility = Visibility.Collapsed;
                    }

                    if (_utilizaListaPrecioUtilidad)
                    {
                        // Columns 11 and 12 get list-price headers when
                        // _utilizaListaPrecioUtilidad is on; nothing here renames them when it is
                        // off.
                        gridDetalle.Columnas[11].Encabezado = "Costo Actual LP";
                        gridDetalle.Columnas[12].Encabezado = "Costo Sugerido LP";
                    }

                    #endregion

                    
                    _usaExistenciaPorPedimento = Boolean.Parse(datos[44]);
                    _cuentaCompraObligatoria = Boolean.Parse(datos[45]);
                    _validarCuentaContable = Boolean.Parse(datos[46]);
                    _precioNoMenorCosto = Boolean.Parse(datos[47]);
                   _copiaPagosCompFuente =  Boolean.Parse(datos[48]);
                    _copiarCompVariosProv = Boolean.Parse(datos[50]);
                    _obtenerPrecioListaActAlCopiarComp = Boolean.Parse(datos[51]);
                    _grabarMemoriaTemporal = Boolean.Parse(datos[52]);
                    _noPedirAgenciaAduaneraPorArticulo = Boolean.Parse(datos[53]);
                    _kilosXPieza = Boolean.Parse(datos[54]);
                   _alertaCostoSiCambio = Boolean.Parse(datos[55]);
                    _noPermitirFechaMayorActual = Boolean.Parse(datos[56]);
                    _desabilitarImprimirComoInv = Boolean.Parse(datos[57]);
                    _solicitarPrioridades = Boolean.Parse(datos[58]);
                    _mostrarCostoImporteSC = Boolean.Parse(datos[59]);
                   _noModificarEntradaPorCompra = Boolean.Parse(datos[60]);
                    _bloquearTC = Boolean.Parse(datos[61]);
                    _alertaSicostoCambio = Boolean.Parse(datos[62]);
                    _correoSicostoCambio = Boolean.Parse(datos[63]);
                   _correosParaCostoCambio = datos[64].ToString();
                    _modificarPrecioSubioCosto = Boolean.Parse(datos[65]);
                    _listaAmodifSubioCosto = datos[66].ToString();
                   _nofiltrarSucursalCopiaXPermiso = Boolean.Parse(datos[67]);
                   _filtrarConSucursalesCopia = datos[68].ToString();
                    _noGuardarSinCompOrigen = Boolean.Parse(datos[69]);
                    _diversoConceptoProntoPago = Int32.Parse(datos[70]);
                    _capturarVariosProveedoresPorCompra = Boolean.Parse(datos[72]);
                    // The provider becomes optional when several providers per purchase are
                    // allowed.
                    txtProveedor.EsObligatorio = !_capturarVariosProveedoresPorCompra;
                   _habilitarPrecioVentaSugeridoEnSC = Boolean.Parse(datos[73]);
                   _origenDestinoVehiculoDet = Boolean.Parse(datos[74]);
                  
                    _asigPrecioListaAPrecioSugerido = Boolean.Parse(datos[75]);
                   
                    _OcultarColPrecioVentAct = Boolean.Parse(datos[76]);
                    _OcultarColPrecioSug = Boolean.Parse(datos[77]);
                    _fechaEntregaObligatoria = Boolean.Parse(datos[78]);
                    _atencionAOrdenCompra = Boolean.Parse(datos[79]);
                    _habilitarFacturaProvEnOC = Boolean.Parse(datos[80]);
                    _mostrarExistenciaConsultaporArticulos = Boolean.Parse(datos[81]);
                    _cuentaInventarioExistenciaConsultaporArticulos = Int32.Parse(datos[82]);
                    _NoGuardarSinCompOrigConfigurado = Boolean.Parse(datos[83]);
                    _solicitaDatosFactura33 = Boolean.Parse(datos[84]);
                      _noCancelarConFechaMenorMayor = Boolean.Parse(datos[87]);
                    _noRepetirFacturaProveedor = Boolean.Parse(datos[88]);
                    _desmarcarPrecioCantidad = Boolean.Parse(datos[89]);
                   _movCXPFechaFacturaProv = Boolean.Parse(datos[90]);
                    _pideOdometroAlCancelar = Boolean.Parse(datos[91]);
                    _provCargoExtraObligatorio = Boolean.Parse(datos[92]);
                    _noCargarCatalogos = Boolean.Parse(datos[93]);
                    _noActualizarConPolizaRelacionada = Boolean.Parse(datos[94]);
                    _noRecalcularImpuestosAlCopiar = Boolean.Parse(datos[95]);
                    _noCapturarFechaMenorFactProvAMesActual = Boolean.Parse(datos[96]);
                    _FechaEmisionNoMenorActual = Boolean.Parse(datos[97]);
                    _habilitarImprimirComoInv = Boolean.Parse(datos[98]);
                    bAdjuntarXmlAutomatico = Boolean.Parse(datos[99]);
                    _filtrarListaTrabajador = Boolean.Parse(datos[100]);
                  _OcultarCambiarPrecioCantidad = Boolean.Parse(datos[101]);
                    _mostrarCuentadeCompraEnOrdendeCompra = Boolean.Parse(datos[102]);
                   _validarPresupuestoDisponible = Boolean.Parse(datos[103]);
                   // Kept as raw text rather than parsed.
                   _tiposDeComprobantesAValidarPresupuestoContable = datos[104];
                  
                    _validarNoMasCantArtDeOrigen = Boolean.Parse(datos[105]);
                    _TCNoMasCantArtCompOrigen = datos[106].ToString();
                    _cuentaMayorEnCuentadeComprasPresupuestos = Boolean.Parse(datos[107]);
                    _validarPresupuestosSolodelMes = Boolean.Parse(datos[108]);
                    _tiposdeComprobantesAutorizar = datos[109].ToString();
                    _noPermitirOtrosFolios = Boolean.Parse(datos[110]);
                    _NoMensajeDespuesGrabarNC = Boolean.Parse(datos[111]);
                    _CapturaArticulosRepetidosSiManejaDescAdic = Boolean.Parse(datos[112]);
                    _DiversosComprasMismaSucursalComprobanteCopiado = Boolean.Parse(datos[113]);
                    _DiversosComprasTCcopiadosMismaSucursal = datos[114].ToString();
                    _DiversosComprasHabilitarFechaEmision = Boolean.Parse(datos[115]);
                    _PermiteCapturarArticulosConMismosNombres = Boolean.Parse(datos[116]);
                   _solicitarCuentadeComprasPorRenglon = Boolean.Parse(datos[117]);

                        #region OCULTAR CHKS

                        // Hiding also disables and unchecks both boxes. Showing enables them but
                        // keeps their checked state.
                        if (_OcultarCambiarPrecioCantidad)
                        {
                            chkCambiarCantidad.Visibility = Visibility.Collapsed;
                            chkCambiarCantidad.IsEnabled = false;
                            chkCambiarCantidad.IsChecked = false;

                            chkCambiarPrecio.Visibility = Visibility.Collapsed;
                            chkCambiarPrecio.IsEnabled = false;
                            chkCambiarPrecio.IsChecked = false;
                        }
                        else
                        {
                            chkCambiarCantidad.Visibility = Visibility.Visible;
                            chkCambiarCantidad.IsEnabled = true;

                            chkCambiarPrecio.Visibility = Visibility.Visible;
                            chkCambiarPrecio.IsEnabled = true;
                        }
                        #endregion

                        // Either the user's HabilitarFechaCompra permission or the configuration
                        // flag enables the date and time fields.
                        txtFechaEmision.IsEnabled = Principal.PermisosUsuario.HabilitarFechaCompra || _DiversosComprasHabilitarFechaEmision;
                        txtHoraEmision.IsEnabled = Principal.PermisosUsuario.HabilitarFechaCompra || _DiversosComprasHabilitarFechaEmision;

                        if (_noCargarCatalogos)
                        {
                            //Coloca los datos por default en modo Catálogos Deshabilitados (No se cargan los catálogos de Proveedores)
                            txtProveedor.TipoDato = enumTipoDato.Entero;
                            txtProveedor.TextAligment = TextAlignment.Right;
                            txtProveedor.Longitud = 9;
                        }

                        chkImpresionInv.IsChecked = !_desabilitarImprimirComoInv;
                        chkImpresionInv.IsChecked = _habilitarImprimirComoInv;

                        // cb is raised with a null sender after the flags and controls are set, so
                        // it can rely on them.
                        if (cb != null)
                        {
                            cb(null, new EventArgs());
                        }

                        // Branches are loaded, filtered by the text from position 68, only on
                        // entry.
                        if (entrando)
                        {
                            CargarSucursalesCompletas(_filtrarConSucursalesCopia, null);
                        }
                    }
            }.Request();
        }

        /// <summary>
        /// Requests a date for the current comprobante's empresa, sucursal, purchase comprobante
        /// type and serie, and hands it to callback as the sender. The message holds year, month,
        /// day, hour, minute and second separated by '|', in the order DateTime's constructor takes
        /// them. An empty message gives a null sender, and a reply with success false never calls
        /// back.
        /// </summary>
        private void ObtenerFechaUltimaFactura(EventHandler callback)
        {
            new AjaxRequest
            {
                Uri = "Ventas/ObtenerFechaUltimaFacuraSL",
                Params = new Dictionary<string, Object>()
                {
                    {"iempresa", ComprobanteActual.Empresa.Id}, 
                    {"isucursal", ComprobanteActual.Sucursal.Id},
                    {"idocumento", ComprobanteActual.TipoComprobanteCompra.Id},
                    {"strserie", cboSerie.Text}                  
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (result.success)
                    {
                        if (!string.IsNullOrEmpty(result.message))
                        {
                            string[] partesFecha = result.message.Split('|');

                            // int.Parse and the DateTime constructor throw if a part is missing,
                            // not numeric or out of range.
                            DateTime fechaUltimaFactura = new DateTime(int.Parse(partesFecha[0]), int.Parse(partesFecha[1]), int.Parse(partesFecha[2]), int.Parse(partesFecha[3]), int.Parse(partesFecha[4]), int.Parse(partesFecha[5]));

                            if (callback != null)
                            {
                                // The date is boxed into the sender, so the callback has to check
                                // for null before casting it back to DateTime.
                                callback(fechaUltimaFactura, new EventArgs());
                            }
                        }
                        else
                        {
                            if (callback != null)
                            {
                                callback(null, new EventArgs());
                            }
                        }
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Runs the pre-save checks in order: required origin comprobante, then captured articles,
        /// then the emission date. esVistaPrevia and procesar are passed unchanged to whichever
        /// save step follows.
        /// </summary>
        private void ValidarFechaComprobante(bool esVistaPrevia = false, bool procesar = false)
        {
            // The origin requirement applies only to _tipodetipoComprobante 30 with
            // _noGuardarSinCompOrigen on. A comprobante with FechaCancelacion set skips it.
            if (_noGuardarSinCompOrigen && _tipodetipoComprobante == 30)
            {
                // A folio of "0" is treated the same as an empty one.
                if (string.IsNullOrEmpty(txtFolioCopia.Text) || txtFolioCopia.Text == "0")
                {
                    if (ComprobanteActual.FechaCancelacion == null)
                    {
                        string texto = "¡Debe seleccionar el Comprobante Origen!";
                        CajaAlerta.Mostrar(texto, enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar,
                                                                                   new EventHandler(delegate(object ss, EventArgs aa)
                                                                                   {
                                                                                       cboSucursalCopia.Foco();
                                                                                   }));
                        // Returning here skips re-enabling the button bar below.
                        return;
                    }
                }
            }
            // The button bar is enabled on every path that passes the origin check, including
            // those that then stop at an alert.
            Pbase.ObtenerBarraBotones().IsEnabled = true;
            // A source with exactly one row gets the articles alert. Focus then returns to the
            // grid's first editor column, or editing starts at row 1.
            if (((ListaCompraDetalle)gridDetalle.FuenteDatos).Count == 1)
            {
                string texto = "¡Debe capturar Artículos.!";

                CajaAlerta.Mostrar(texto, enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar,
                                  new EventHandler(delegate(object ss, EventArgs aa)
                                  {
                                      if (gridDetalle.EsEdicion)
                                      {
                                          gridDetalle.EnviarFocoPrimercolumnaEditor();
                                      }
                                      else
                                      {
                                          gridDetalle.IniciarEdicion(1);
                                      }

                                  }));
            }
            else
            {
                // The comparison is textual against today in dd/MM/yyyy format. Any other text in
                // the box, even the same date written differently, triggers the confirmation.
                if (!DateTime.Today.ToString("dd/MM/yyyy").Equals(txtFechaEmision.Text))
                {
                    string texto2 = "La fecha de emisión indicada(" + txtFechaEmision.Text + ") no es la fecha actual, esta no es una operación común. ¿Desea continuar?";
                    CajaAlerta.Mostrar(texto2, enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.SiNo, new EventHandler(delegate(object s, EventArgs a)
                    {
                        if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                        {
                            // Confirming a non-current date goes through validacionGrabar with a
                            // null second argument, while today's date goes straight to
                            // GrabarComprobante.
                            validacionGrabar(esVistaPrevia, null, procesar);
                        }
                        else
                        {
                            txtFechaEmision.Foco(1);
                        }
                    }));
                }
                else
                {
                    GrabarComprobante(esVistaPrevia, procesar);
                }
            }
        }
    }
}
