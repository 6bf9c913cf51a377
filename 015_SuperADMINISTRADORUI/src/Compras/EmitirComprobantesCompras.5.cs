/*
 * Saves a purchase voucher from the emission screen. An event handler validates, normalizes and
 * serializes the current voucher, then posts it to "Compras/GuardarCompraSL". A response handler
 * either reloads the saved voucher by the folio the server returns, or routes server error codes
 * to alerts and authorization prompts. Nested helper objects carry the handler, the shared state
 * held in aodc and the parsed result into later callbacks, such as alert buttons, one-shot timers
 * and the folio search, which chain printing and post-save configuration. The page flag
 * guardandoCompra blocks overlapping saves: it is set just before the request and cleared on
 * failure, on a duplicate-description stop, or once the saved voucher is reloaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using System.Linq;
using System.Net;
using VelleLio.Base.Security;
using SuperADMINISTRADOR.UI.Core.ParametrosReportes;

namespace SuperADMINISTRADOR.UI.Compras {
    public partial class EmitirComprobantesCompras:PaginaBase {

        private sealed partial class dos {

            internal sealed partial class dot {

                /// <summary>
                /// Builds and sends the save request. Steps run in a fixed order: validation that
                /// can abort, copying combo and flag values into ComprobanteActual, escaping and
                /// Base64-encoding free text, the in-progress guard, and finally the asynchronous
                /// post whose reply goes to GuardarCompraRespuesta.
                /// </summary>
                public void aode( object s_s3, EventArgs a_a22 ) {
                    // A non-null s_s is unboxed as DateTime, and a non-DateTime value would throw
                    // InvalidCastException. Null clears the platform deadline.
                    if( s_s != null ) {
                        aodc.aocj.ComprobanteActual.FechaLimiteEnvioPlataforma = (DateTime) s_s;
                    } else {
                        aodc.aocj.ComprobanteActual.FechaLimiteEnvioPlataforma = null;
                    }
                    // The duplicate-description check is skipped for the listed
                    // _tipodetipoComprobante values and for previews. Otherwise it runs only for a
                    // new voucher (Id 0) with no cancellation date and when repeated article names
                    // are not permitted.
                    if( aodc.aocj._tipodetipoComprobante != 35 && aodc.aocj._tipodetipoComprobante != 95 && aodc.aocj._tipodetipoComprobante != 15 && aodc.aocj._tipodetipoComprobante != 12 && aodc.aocj._tipodetipoComprobante != 2 && aodc.aocj._tipodetipoComprobante != 13 && aodc.aocj._tipodetipoComprobante != 36 && !aodc.esVistaPrevia ) {
                        if( string.IsNullOrEmpty( aodc.aocj.txtFechaCancelacion.Text ) ) {
                            if( aodc.aocj.ComprobanteActual.Id == 0 ) {
                                if( !aodc.aocj._PermiteCapturarArticulosConMismosNombres ) {
                                    bool existeRepetidos = aodc.aocj.ValidarDescripcionRepetida();
                                    if( existeRepetidos ) {
                                        // Busy indicator and save flag are reset before returning,
                                        // so the user can correct the lines and save again;
                                        // nothing in ComprobanteActual has been altered yet at
                                        // this point.
                                        aodc.aocj.busy_emitir_comprobantes_compras.IsBusy = false;
                                        aodc.aocj.guardandoCompra = false;
                                        string textoConfirmacion = " Corregir ";
                                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar( "Se encontraron Artículos repetidos en descripción o en código de artículo cuya descripcion no corresponde.", VelleLio.Silverlight.Controls.enumTipoAlerta.Alerta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SOLO_ACEPTAR, delegate( object _ba, EventArgs bc ) {
                                            return;
                                        }, "", textoConfirmacion, "_Si", "_No", "_Cancelar", 270 );
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // cancelarCeros is forced to false here, so ObtenerCadenaDetalle below always
                    // receives false from this path.
                    aodc.cancelarCeros = false;
                    aodc.contrasenaElabora = aodc.aocj._contrasenaUsuarioElabora;
                    aodc.contrasenaAutoriza = aodc.aocj._contrasenaUsuarioAutoriza;
                    aodc.aocj.ComprobanteActual.Empresa.Id = aodc.aocj.cboEmpresa.SelectedId;
                    aodc.aocj.ComprobanteActual.Sucursal.Id = aodc.aocj.cboSucursal.SelectedId;
                    aodc.aocj.ComprobanteActual.TipoComprobanteCompra.Id = aodc.aocj.cboComprobante.SelectedId;
                    // Passwords are sent as MD5 hex strings, never in clear; an empty or null
                    // password is left as is and sent unchanged.
                    if( !string.IsNullOrEmpty( aodc.contrasenaElabora ) ) {
                        aodc.contrasenaElabora = VelleLio.Silverlight.Base.MD5.GetMd5String( aodc.contrasenaElabora );
                    }
                    if( !string.IsNullOrEmpty( aodc.contrasenaAutoriza ) ) {
                        aodc.contrasenaAutoriza = VelleLio.Silverlight.Base.MD5.GetMd5String( aodc.contrasenaAutoriza );
                    }
                    aodc.strDetalle = aodc.aocj.ObtenerCadenaDetalle( aodc.cancelarCeros );
                    // Escapes characters for transport, e.g. "A+B&C" becomes "A_mas_B_ampersam_C";
                    // a null or empty detail string is passed through untouched.
                    if( !string.IsNullOrEmpty( aodc.strDetalle ) ) {
                        aodc.strDetalle = aodc.strDetalle.Replace( "+", "_mas_" ).Replace( "&", "_ampersam_" );
                    }
                    // For this branch the voucher always prints pagaré and observation texts, and
                    // AgenciaAduanal, FechaImportacion and NumPedimento are blanked regardless of
                    // what was captured.
                    if( aodc.aocj.EsSOLTEDEX() ) {
                        aodc.aocj.ComprobanteActual.TextoPagare = true;
                        aodc.aocj.ComprobanteActual.TextoObservaciones = true;
                        aodc.aocj.ComprobanteActual.AgenciaAduanal = "";
                        aodc.aocj.ComprobanteActual.FechaImportacion = null;
                        aodc.aocj.ComprobanteActual.NumPedimento = "";
                    }
                    aodc.aocj.ComprobanteActual.CuentaContable = aodc.aocj.ctrlNivelCuenta.ObtenerLineaImpresion();
                    // The toolbar stays disabled while the request is pending;
                    // GuardarCompraRespuesta re-enables it on every reply.
                    aodc.aocj.Pbase.ObtenerBarraBotones().IsEnabled = false;
                    if( !aodc.aocj.ComprobanteActual.FechaEntrega.HasValue ) {
                        // Missing delivery date defaults to the emission date text;
                        // Convert.ToDateTime throws FormatException if that text cannot be parsed.
                        aodc.aocj.ComprobanteActual.FechaEntrega = Convert.ToDateTime( aodc.aocj.txtFechaEmision.Text );
                    }
                    if( !aodc.aocj.ComprobanteActual.FechaEmisionProveedor.HasValue ) {
                        // Missing supplier date defaults to FechaEmision, which may itself be
                        // null.
                        aodc.aocj.ComprobanteActual.FechaEmisionProveedor = aodc.aocj.ComprobanteActual.FechaEmision;
                    }
                    // Only types 12 and 13 get a vehicle movement type, built from the cboTipoMov
                    // selection.
                    if( aodc.aocj._tipodetipoComprobante == 12 || aodc.aocj._tipodetipoComprobante == 13 ) {
                        aodc.aocj.ComprobanteActual.TipoMovimientoVehiculo = new TipoCompraVehiculos {
                            Id = aodc.aocj.cboTipoMov.SelectedId
                        };
                    }

                    {
                        // The cost-change mail is built from ComprobanteActual.Detalle before it
                        // is replaced by the grid rows further down, so it reflects the lines as
                        // they stood before that refresh.
                        if( aodc.aocj._correoSicostoCambio ) {
                            if( !string.IsNullOrEmpty( aodc.aocj._correosParaCostoCambio ) ) {
                                string pieCorreo = "<font size=2>Artículos con costos modificados:</font> <TABLE BORDER = 1 width=600> <tbody>";
                                for( int i = 0; i < aodc.aocj.ComprobanteActual.Detalle.Count; i++ ) {
                                    // Only lines whose mailed cost differs from PrecioBase get a
                                    // row; e.g. 1234.5 versus 1300 formats as "1,234.50" and
                                    // "1,300.00" in a culture that uses comma grouping and a dot
                                    // decimal separator.
                                    if( aodc.aocj.ComprobanteActual.Detalle[ i ].CostoCorreo != aodc.aocj.ComprobanteActual.Detalle[ i ].PrecioBase ) {
                                        pieCorreo += "<tr><TD WIDTH=200> <font size=2>" + aodc.aocj.ComprobanteActual.Detalle[ i ].ClaveArticuloRender + " " + aodc.aocj.ComprobanteActual.Detalle[ i ].Descripcion + "   Costo Ant: " + aodc.aocj.ComprobanteActual.Detalle[ i ].CostoCorreo.ToString( "#,##0.00" ) + "   Costo Nuevo: " + aodc.aocj.ComprobanteActual.Detalle[ i ].PrecioBase.ToString( "#,##0.00" ) + "</font></TD>  </tr>";
                                    }
                                }
                                pieCorreo += "</tbody> </TABLE>";
                                // The mail is sent even if no line changed cost, in which case the
                                // table holds only its header and closing tags.
                                aodc.aocj.mandarCorreo( pieCorreo );
                            }
                        }
                        // Null text becomes empty; otherwise HTML and control characters are
                        // replaced by placeholder tokens. The escaping happens before the Base64
                        // encoding below, so decoding later gives back the escaped form, not the
                        // typed text.
                        aodc.aocj.ComprobanteActual.TextoComentario = aodc.aocj.ComprobanteActual.TextoComentario == null ? "" : aodc.aocj.ComprobanteActual.TextoComentario.Replace( "&", "_ampersam_" ).Replace( "'", "_apostrofe_" ).Replace( "nbsp;", "_espacio_" ).Replace( "\n", "_enter_" ).Replace( "\t", "_tab_" ).Replace( "<p>", "_parrafoAbre_" ).Replace( "</p>", "_parrafoCierra_" );
                        aodc.aocj.ComprobanteActual.TextoVeredicto = aodc.aocj.ComprobanteActual.TextoVeredicto == null ? "" : aodc.aocj.ComprobanteActual.TextoVeredicto.Replace( "&", "_ampersam_" ).Replace( "'", "_apostrofe_" ).Replace( "nbsp;", "_espacio_" ).Replace( "\n", "_enter_" ).Replace( "\t", "_tab_" ).Replace( "<p>", "_parrafoAbre_" ).Replace( "</p>", "_parrafoCierra_" );
                        // A supplier with Id 0 is replaced by null so it serializes as no supplier
                        // rather than as an empty entity.
                        if( aodc.aocj.ComprobanteActual.Proveedor != null ) {
                            if( aodc.aocj.ComprobanteActual.Proveedor.Id == 0 ) {
                                aodc.aocj.ComprobanteActual.Proveedor = null;
                            }
                        }
                        // The grid rows become the authoritative detail list that is serialized
                        // into compraEnt.
                        aodc.aocj.ComprobanteActual.Detalle = aodc.aocj.gridDetalle.ObtenerListaDatos();
                        aodc.aocj.ComprobanteActual.IdSerie = aodc.aocj.cboSerie.SelectedId;
                        aodc.aocj.ComprobanteActual.EsVistaPrevia = aodc.esVistaPrevia;
                        aodc.aocj.ComprobanteActual.NoAfectaListaPrecio = aodc.aocj.Principal.PermisosUsuario.NoAfectaListaPrecio;
                        aodc.aocj.ComprobanteActual.ListaPrecioAfecta = aodc.aocj._listaPrecioAfecta;
                        aodc.aocj.ComprobanteActual.PorcAlternativaPrecioVenta = aodc.aocj._porcAlternativaPrecioVenta;
                        aodc.aocj.ComprobanteActual.FechaEntregaMovCXP = aodc.aocj._fechaEntregaMovCXP;
                        aodc.aocj.ComprobanteActual.CuentaInventarioTC = aodc.aocj._cuentaInventarioTC;
                        aodc.aocj.ComprobanteActual.ArticulosCostoCero = aodc.aocj._articulosCostoCero;
                        aodc.aocj.ComprobanteActual.ConvertirAPesosCXP = aodc.aocj._convertirAPesosCXP;
                        aodc.aocj.ComprobanteActual.NoGuardarTipoCambio = aodc.aocj._noGuardarTipoCambio;
                        aodc.aocj.ComprobanteActual.GeneraCarteraCargoExtra = aodc.aocj._generaCarteraCargoExtra;
                        aodc.aocj.ComprobanteActual.VariasFacturasporCompra = aodc.aocj._capturarVariasFacturasPorCompra;
                        aodc.aocj.ComprobanteActual.IvaIncluido = aodc.aocj.chkIncluirIva.IsChecked;
                        // An empty IVA box means 0. Any other text goes through decimal.Parse with
                        // the current culture, which throws FormatException on non-numeric input.
                        aodc.aocj.ComprobanteActual.PorcientoIVA = aodc.aocj.txtPorcientoIVA.Text != "" ? decimal.Parse( aodc.aocj.txtPorcientoIVA.Text ) : 0;
                        aodc.aocj.ComprobanteActual.TextoComentario = EncryptionHelper.Base64Encode( aodc.aocj.ComprobanteActual.TextoComentario );
                        aodc.aocj.ComprobanteActual.TextoVeredicto = EncryptionHelper.Base64Encode( aodc.aocj.ComprobanteActual.TextoVeredicto );
                        // Guard against overlapping saves: while a request is outstanding, a
                        // second invocation stops here before any request is built. Note that it
                        // does so after the fields above have been overwritten and encoded.
                        if( aodc.aocj.guardandoCompra ) {
                            return;
                        }
                        aodc.aocj.guardandoCompra = true;

                        aodc.aocj.ComprobanteActual.IdsComprasDetalles = aodc.aocj._idsComprasDetalles;

                        // Tipo may be null on the voucher type; an empty ComprobanteTipoCompra is
                        // created so Clave can be set from _tipodetipoComprobante.
                        if( aodc.aocj.ComprobanteActual.TipoComprobanteCompra.Tipo == null ) {
                            aodc.aocj.ComprobanteActual.TipoComprobanteCompra.Tipo = new ComprobanteTipoCompra();
                        }
                        aodc.aocj.ComprobanteActual.TipoComprobanteCompra.Tipo.Clave = aodc.aocj._tipodetipoComprobante;
                        // Value throws InvalidOperationException if FechaEmision is null. Both
                        // dates are sent as zero-padded year-month-day strings.
                        string strFecha = aodc.aocj.ComprobanteActual.FechaEmision.Value.ToString( "yyyy-MM-dd" );
                        string strFechaProveedor = "";

                        if( aodc.aocj.ComprobanteActual.FechaEmisionProveedor.HasValue ) {
                            strFechaProveedor = aodc.aocj.ComprobanteActual.FechaEmisionProveedor.Value.ToString( "yyyy-MM-dd" );
                        }

                        // compraOriginal is the JSON baseline stored by ComprobanteEncontrado
                        // after the last load, and compraEnt is the full voucher JSON; both travel
                        // Base64-encoded.
                        new AjaxRequest {
                            Uri = "Compras/GuardarCompraSL",
                            Params = new Dictionary<string, object>{
                                { "strUsuarioElaboraContrasena", aodc.contrasenaElabora},
                                {"strUsuarioAutorizaContrasena",aodc.contrasenaAutoriza},
                                {"compraOriginal",EncryptionHelper.Base64Encode(aodc.aocj.compraOriginal)},
                                { "compraEnt",EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON( aodc.aocj.ComprobanteActual))},
                                { "strFechaEmision",strFecha},
                                { "strfechaFacturaProveedor",strFechaProveedor}
                            },
                            AjaxResponse = GuardarCompraRespuesta
                        }.Request( null, null );
                    }
                }

                /// <summary>
                /// Handles the server reply. It restores the UI (decoded texts, toolbar enabled,
                /// busy off) and parses a ServerResult. On success it clears local pending state
                /// and reloads the voucher by folio; on failure it dispatches on NumError.
                /// </summary>
                public void GuardarCompraRespuesta( object se, UploadStringCompletedEventArgs ar ) {
                    RespuestaGuardado respuesta = new RespuestaGuardado();
                    respuesta.peticion = this;
                    respuesta.datos = aodc;
                    aodc.aocj.ComprobanteActual.TextoComentario = EncryptionHelper.Base64Decode( aodc.aocj.ComprobanteActual.TextoComentario );
                    aodc.aocj.ComprobanteActual.TextoVeredicto = EncryptionHelper.Base64Decode( aodc.aocj.ComprobanteActual.TextoVeredicto );
                    aodc.aocj.Pbase.ObtenerBarraBotones().IsEnabled = true;
                    // Set to true here, but ComprobanteEncontrado sets it to false before any
                    // post-save configuration reads it on the success path.
                    respuesta.enviarCorreo = true;
                    aodc.aocj.busy_emitir_comprobantes_compras.IsBusy = false;
                    // ar.Result throws if the web request itself failed, so transport errors
                    // surface here rather than through NumError.
                    respuesta.result = ( ServerResult )JsonManager.ConvertJsonToObject( typeof( ServerResult ), ar.Result );
                    if( respuesta.result.success ) {
                        // Persists the two extra labels and the two change checkboxes under
                        // _nombreArchivoUltimosTecleados so they can be restored on the next
                        // capture.
                        IsolatedStorage.GrabarArchivo( JsonManager.ConvertObjectToJSON(new CompraTemporal{ Etiqueta1 = aodc.aocj.txtEtiquetaOtro1.Text, Etiqueta2 = aodc.aocj.txtEtiquetaOtro2.Text,CambiarCantidad = aodc.aocj.chkCambiarCantidad.IsChecked,CambiarPrecio = aodc.aocj.chkCambiarPrecio.IsChecked}),aodc.aocj._nombreArchivoUltimosTecleados);
                        if( aodc.aocj.EsCYVANO() ) {
                            if( aodc.aocj._capturarVariasFacturasPorCompra ) {
                                // Multi-invoice capture is switched off, both current and original
                                // flag, only in that branch and only when the copy combo's
                                // selected id is 25.
                                if( aodc.aocj.cboComprobanteCopia.SelectedId == 25 ) {
                                    aodc.aocj._capturarVariasFacturasPorCompra = false;
                                    aodc.aocj._capturarVariasFacturasPorCompraOriginal = false;
                                }
                            }
                        }
                        // Pending customs data, the pending-voucher entry and its isolated storage
                        // files are discarded because the voucher is now persisted on the server.
                        aodc.aocj._pedimentosTemporales = null;
                        aodc.aocj.EliminarComprobantePendientePorId( aodc.aocj.ComprobanteActual.IdComprobantePendiendte );
                        IsolatedStorage.BorrarArchivo( "ComprobantePendienteGrabarCompra" );
                        aodc.aocj.ResetearCargoExtra();
                        aodc.aocj.ObtenerTotalRegistros( null );
                        aodc.aocj._idMarcarComoCopiado = "";
                        aodc.aocj._clavesCopiadas = "";
                        aodc.aocj.Pbase.ObtenerBarraBotones().ModificarBarra( false );
                        IsolatedStorage.BorrarArchivo( "Emitir Comprobantes de COMPRAS.txt" );
                        // On success the server message carries the new folio, e.g. "1045" reloads
                        // folio 1045; long.Parse throws if the message is not numeric.
                        // guardandoCompra stays true until ComprobanteEncontrado clears it.
                        aodc.aocj.BuscarComprobantePorFolio( aodc.aocj.cboEmpresa.SelectedId, aodc.aocj.cboSucursal.SelectedId, aodc.aocj.cboComprobante.SelectedId, aodc.aocj.cboSerie.Text, long.Parse( respuesta.result.message ), respuesta.ComprobanteEncontrado, true, false, false, 0 );
                        return;
                    }
                    // Any failure frees the guard so the user can retry.
                    aodc.aocj.guardandoCompra = false;
                    if( respuesta.result.NumError > 0 ) {
                        RespuestaError error = new RespuestaError();
                        error.respuesta = respuesta;
                        error.peticion = this;
                        error.datos = aodc;
                        // Codes 10, 20 and 30 ask for authorization, with focus handling requested
                        // only for 20. Code 123 resets the current folio, and 214 asks to
                        // revalidate the date. Any other positive code shows nothing.
                        switch( respuesta.result.NumError ) {
                            case 2:
                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar( respuesta.result.message, enumTipoAlerta.Informacion );
                                break;
                            case 10:
                            case 20:
                            case 30:
                                error.enviarFoco = false;
                                if( respuesta.result.NumError.Equals( 20 ) ) {
                                    error.enviarFoco = true;
                                }
                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar( respuesta.result.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, error.ConfirmarAutorizacion );
                                break;
                            case 123:
                                aodc.aocj._folioActual = 0;
                                aodc.aocj.PerderFocoFolio();
                                break;
                            case 214:
                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar( respuesta.result.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, respuesta.ConfirmarValidacionFecha );
                                break;
                            default:
                                break;
                        }
                    } else {
                        // NumError of zero or below still means failure; the server message is
                        // shown as a plain alert.
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar( respuesta.result.message );
                    }
                }

                /// <summary>
                /// Carries the reply context (handler, shared state, parsed result, mail flag) into
                /// callbacks that fire later, such as the folio search and the one-shot timers,
                /// which cannot see the handler's locals.
                /// </summary>
                internal sealed class RespuestaGuardado {
                    public dot peticion;
                    public dos datos;

                    public ServerResult result;

                    public bool enviarCorreo;

                    public RespuestaGuardado() {
                    }

                    /// <summary>
                    /// Callback of BuscarComprobantePorFolio; the sender is expected to be the
                    /// ServerResult whose message is the voucher JSON. It reloads the screen and
                    /// then chains printing or post-save configuration.
                    /// </summary>
                    public void ComprobanteEncontrado( object s, EventArgs a ) {
                        datos.aocj.guardandoCompra = false;
                        ServerResult algo = ( ServerResult )s;
                        if( !string.IsNullOrEmpty( algo.message ) ) {
                            datos.aocj.GuardarUltimosTecleados();
                        }
                        // The reloaded voucher, with its comment texts blanked, becomes
                        // compraOriginal, the baseline sent with the next save.
                        Compra c = (Compra)JsonManager.ConvertJsonToObject(typeof(Compra),algo.message);
                        c.TextoComentario = "";
                        c.TextoVeredicto = "";
                        datos.aocj.compraOriginal = JsonManager.ConvertObjectToJSON( c );
                        datos.aocj.AsignarComprobante( algo, delegate( object aa, EventArgs ss ) {
                        } );
                        // long.Parse throws if the folio box is empty or non-numeric after
                        // assignment.
                        datos.aocj._folioActual = long.Parse( datos.aocj.txtFolio.Text );
                        datos.aocj.ctrlAP.OcultarNuevo();
                        enviarCorreo = false;
                        if( datos.aocj.ComprobanteActual.HoraCancelacion != null && datos.aocj.ComprobanteActual.HoraCancelacion != null ) {
                            datos.aocj.txtHoraCancelacion.Text = datos.aocj.ComprobanteActual.HoraCancelacion.Value.ToString( "HH:mm:ss" );
                        }
                        // Missing policy ids are passed as 0.
                        int idPolizaNormal = datos.aocj.ComprobanteActual.idCapturaPoliza != null ? datos.aocj.ComprobanteActual.idCapturaPoliza.Value : 0;
                        int idPolizaReversa = datos.aocj.ComprobanteActual.idCapturaPoliza2 != null ? datos.aocj.ComprobanteActual.idCapturaPoliza2.Value : 0;
                        datos.aocj.MostrarFondosPoliza( idPolizaNormal, idPolizaReversa );
                        datos.aocj.txtFolio.Foco( 0 );
                        datos.aocj._idsComprasDetalles = "";
                        // Rebuilds the comma list of existing line ids from the assigned entity,
                        // skipping unsaved lines (Id 0 or less).
                        foreach( CompraDetalle det in ( ( Compra )datos.aocj.ctrlAP.Entidad).Detalle ) {
                            if( det.Id > 0 ) {
                                datos.aocj._idsComprasDetalles += det.Id.ToString() + ",";
                            }
                        }
                        // Drops the trailing comma, e.g. ids 7 and 9 give "7,9," and then "7,9";
                        // with no saved lines the value stays empty.
                        if( !string.IsNullOrEmpty( datos.aocj._idsComprasDetalles ) ) {
                            datos.aocj._idsComprasDetalles = datos.aocj._idsComprasDetalles.Substring( 0, datos.aocj._idsComprasDetalles.Count() - 1 );
                        }

                        datos.aocj.gridDetalle.EsEdicion = false;
                        if( datos.aocj.ComprobanteActual.TipoComprobanteCompra.Tipo != null ) {
                            // For Clave 50 only the first detail line decides: the loop breaks on
                            // it either way. If that line's ClaseArticulo.Id is 2, a regeneration
                            // notice is shown, and inventory printing is unchecked when the grid
                            // has exactly one row.
                            if( datos.aocj.ComprobanteActual.TipoComprobanteCompra.Tipo.Clave == 50 ) {
                                bool requerirRegeneracion = false;
                                foreach( CompraDetalle item in datos.aocj.ComprobanteActual.Detalle ) {
                                    if( item.Articulo.ClaseArticulo.Id != 2 ) {
                                        break;
                                    }
                                    if( ( ( ListaCompraDetalle )datos.aocj.gridDetalle.ObtenerListaDatos() ).Count() == 1 ) {
                                        datos.aocj.chkImpresionInv.IsChecked = false;
                                    }
                                    requerirRegeneracion = true;
                                    break;
                                }
                                if( requerirRegeneracion ) {
                                    if( !datos.aocj._NoMensajeDespuesGrabarNC ) {
                                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar( "Después de registrar esta Nota de Crédito deberá de regenerar los artículos afectados.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.SOLO_ACEPTAR );
                                    }
                                }
                            }
                        }

                        // Printing runs 1500 ms later via the ticket printer lookup and only then
                        // runs post-save configuration. A cancelled voucher in the SOLTEDEX branch
                        // just stops the animation and runs no post-save configuration.
                        if( datos.aocj._imprimirComprobanteAlGrabar ) {
                            if( !datos.aocj.EsSOLTEDEX() ) {
                                // Se deja fijo mientras guardamos en archivo la tiquetera.
                                int milisegundos = 1500;
                                Tools.TimerUnaSolaVez( milisegundos, ImprimirComprobante );
                            } else {
                                if( datos.aocj.ComprobanteActual.FechaCancelacion != null ) {
                                    datos.aocj.txtImpreso.FinalizarAnimacion();
                                } else {
                                    int milisegundos = 1500;
                                    Tools.TimerUnaSolaVez( milisegundos, ImprimirComprobanteVigente );
                                }
                            }
                        } else {
                            datos.aocj.EjecutarConfiguracionesDespuesGrabar(enviarCorreo);
                        }
                        // Scheduled at 500 ms, so preview is re-enabled before the delayed print
                        // callbacks fire.
                        Tools.TimerUnaSolaVez( 500, HabilitarVistaPrevia );
                    }

                    /// <summary>
                    /// Sender is the clicked alert button; only Aceptar triggers date revalidation,
                    /// and any other button does nothing.
                    /// </summary>
                    public void ConfirmarValidacionFecha( object sdr, EventArgs ags ) {
                        if( ( ( enumTipoBotonAlerta )sdr ).Equals( enumTipoBotonAlerta.Aceptar ) ) {
                            datos.aocj.ValidarFechaComprobante( datos.esVistaPrevia, false );
                        }
                    }

                    public void ImprimirComprobante( object S, EventArgs A ) {
                        datos.aocj.BuscarConfiguracionTiquetera( false, TiqueteraConfigurada );
                    }

                    public void ImprimirComprobanteVigente( object S, EventArgs A ) {
                        datos.aocj.BuscarConfiguracionTiquetera( false, TiqueteraConfiguradaVigente );
                    }

                    private void HabilitarVistaPrevia( object sss, EventArgs aaa ) {
                        datos.aocj.HabilitarBotonVistaPrevia();
                    }

                    /// <summary>
                    /// Both ticket printer callbacks end the same way, passing the enviarCorreo
                    /// value left by ComprobanteEncontrado.
                    /// </summary>
                    public void TiqueteraConfigurada( object ss, EventArgs aa ) {
                        datos.aocj.EjecutarConfiguracionesDespuesGrabar( enviarCorreo );
                    }

                    public void TiqueteraConfiguradaVigente( object ss, EventArgs aa ) {
                        datos.aocj.EjecutarConfiguracionesDespuesGrabar( enviarCorreo );
                    }
                }

                /// <summary>
                /// Carries the failed reply and shared state into the authorization alert's button
                /// callback.
                /// </summary>
                internal sealed class RespuestaError {
                    public RespuestaGuardado respuesta;
                    public dot peticion;
                    public dos datos;
                    public bool enviarFoco;

                    /// <summary>
                    /// On Aceptar, the authorization window receives only the text before the first
                    /// '|', e.g. "ABC|123" yields "ABC". Any other button moves the grid selection
                    /// to row 1 instead.
                    /// </summary>
                    public void ConfirmarAutorizacion( object sdr, EventArgs ags ) {
                        if( ( ( enumTipoBotonAlerta )sdr ).Equals( enumTipoBotonAlerta.Aceptar ) ) {
                            datos.aocj.AbrirVetanaAutorizacion( enviarFoco, Autorizado, respuesta.result.message.Split( new char[]{ '|' } )[ 0 ], 1 );
                        } else {
                            datos.aocj.gridDetalle.SeleccionarRenglon( 1, false, false, false, false, true, false );
                        }
                    }

                    /// <summary>
                    /// After authorization the save is not resent directly; ValidarFechaComprobante
                    /// is invoked with the current preview flag.
                    /// </summary>
                    public void Autorizado( object sr, EventArgs ag ) {
                        datos.aocj.ValidarFechaComprobante( datos.esVistaPrevia, false );
                    }
                }
            }
        }

        private sealed partial class dqb {
            /// <summary>
            /// Public-field holder with an empty constructor and no behaviour of its own.
            /// </summary>
            public EmitirComprobantesCompras aogo;
            public string fecha;
            public bool asignar;
            public EventHandler callback;

            public dqb() {
            }
        }
    }
}
