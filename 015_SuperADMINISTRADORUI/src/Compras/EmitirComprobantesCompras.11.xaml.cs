/*
 * Handles two steps of capturing a purchase document on this page: checking whether a supplier
 * invoice folio is already registered, and copying an existing document into the one being
 * captured. BuscarFolioFacturaProveedor asks the server about the folio and, depending on the
 * answer and on _noRepetirFacturaProveedor, either goes on to ObtenerDatosFacturaProveedor or
 * clears the folio. CopiarComprobante fetches the source document by company, branch, type, series
 * and folio, strips or resets the data that must not carry over, loads it through
 * InicializarCompra, and recomputes the line prices. It then chains asynchronous calls for the
 * supplier, the server date, payments and totals. The copiando flag and the busy indicator are
 * shared across these callbacks, and the combo selections are saved first and reapplied later. The
 * EsCYVANO, EsCALNORIA, EsLANREVIO and EsSelva checks compare the selected company name with fixed
 * names.
 */
#pragma warning disable 436
#region Using directives

using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.MonthPicker;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.AplicacionPrincipal;
using SuperADMINISTRADOR.UI.Controles;
using SuperADMINISTRADOR.UI.Compras;
using VelleLio.Silverlight.Controls.Core;
using C1.Silverlight;
using System.Windows.Interop;
using SuperADMINISTRADOR.UI.PickerWindow;


#endregion

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        /// <summary>
        /// Checks the supplier invoice folio against the server, and only when the page is not set
        /// to capture several suppliers per purchase. With an empty folio or a supplier key of "0"
        /// it sends no request and never calls callback. When the server reports a duplicate,
        /// callback reaches ObtenerDatosFacturaProveedor only if the user accepts; otherwise it is
        /// dropped. A tipo of 1 adds the focus moves and the clearing of the folio and UUIDs; other
        /// values only show the alerts.
        /// </summary>
        private void BuscarFolioFacturaProveedor(string facturaProveedor = "", int tipo=1 ,EventHandler callback=null)
        {
            if (!_capturarVariosProveedoresPorCompra)
            {
                // The supplier key is required before any folio lookup, so the user is sent back
                // to the supplier box.
                if (string.IsNullOrEmpty(txtProveedor.Text))
                {
                    CajaAlerta.Mostrar("Primero debe de indicar el Proveedor.", enumTipoAlerta.Info, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { txtProveedor.Foco(); });
                    return;
                }

                if (!string.IsNullOrEmpty(facturaProveedor) && !string.IsNullOrEmpty(txtProveedor.Text) && txtProveedor.Text!="0")
                {
                    // idCompra goes along with the other keys; it holds whatever
                    // ComprobanteActual.Id is at this moment.
                    var peticion = new AjaxRequest
                    {
                        Uri = "Compras/BuscarFolioFacturaProveedorSL",
                        Params = new Dictionary<string, dynamic>
                        {
                            {"claveProveedor", txtProveedor.Text},
                            {"idEmpresa", cboEmpresa.SelectedId },
                            {"idSucursal", cboSucursal.SelectedId },
                            {"FolioProveedor", facturaProveedor},
                            { "idCompra", ComprobanteActual.Id }
                        },
                        AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                        {
                            // A false success is read as a duplicate: the message then carries
                            // comma-separated fields about the existing purchase, not an error
                            // text.
                            ServerResult sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult),
                                                                a.Result);
                            if (!sr.success)
                            {
                                //si no esta vacio entonces hay una compra con ese folio
                                var split = sr.message.Split(',');

                                // The folio shown in the alert comes from the text box, not from
                                // the facturaProveedor argument.
                                var FolioP = txtFacturaProveedor.Text;
                                // The first two fields are parsed as integers and padded to three
                                // digits, so "7" shows as "007"; a non-numeric field makes
                                // Convert.ToInt32 throw.
                                var idSucursal = Convert.ToInt32(split[0]).ToString("000");
                                var idSucursalCop= Convert.ToInt32(split[1]).ToString("000");
                                // Fields at index 2 to 5 are taken as text, so the message needs
                                // at least six comma-separated parts.
                                var CDFolio = ((String)split[2]).ToString();
                                var CDSerie = ((String)split[3]).ToString();
                                var CD = ((String)split[4]).ToString();
                                var CDSerieProve = ((String)split[5]).ToString();


                                var msgError = $"La Factura: {FolioP}, fue ingresada en el Tipo de Comprobante: {CD} {CDSerie}, Empresa: {idSucursal}, Sucursal: {idSucursalCop}, Serie: {CDSerieProve}, Folio: {CDFolio}";
                                // When repeating a supplier invoice is allowed, the user may
                                // accept the duplicate and continue, or cancel and retype it.
                                if (!_noRepetirFacturaProveedor)
                                {
                                    CajaAlerta.Mostrar(msgError, enumTipoAlerta.Info, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
                                    {
                                        // The sender of the alert callback is the button pressed,
                                        // cast to enumTipoBotonAlerta.
                                        if (((enumTipoBotonAlerta)ss) == enumTipoBotonAlerta.Aceptar)
                                        {
                                            // Accepting continues exactly as a non-duplicate folio
                                            // would, passing the caller's callback along.
                                            ObtenerDatosFacturaProveedor(callback);
                                            if (tipo == 1)
                                                txtNoGuia.Foco();
                                        }
                                        else
                                        {
                                            if (tipo == 1)
                                            {
                                                // UUIDs are cleared along with the folio, so a stale
                                                // XML reference is not kept for the rejected
                                                // invoice.
                                                ComprobanteActual.UUIDs = "";
                                                txtFacturaProveedor.Text = "";
                                                txtFacturaProveedor.Foco();
                                            }
                                        }


                                    });

                                }
                                else
                                {
                                    // When repeats are forbidden, only an Aceptar button is
                                    // offered and the folio is always discarded, never loaded.
                                    CajaAlerta.Mostrar(msgError, enumTipoAlerta.Info, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                                    {
                                        if (tipo == 1)
                                        {
                                            txtFacturaProveedor.Text = "";
                                            ComprobanteActual.UUIDs = "";
                                            txtFacturaProveedor.Foco();
                                        }
                                    });
                                }


                            }
                            else
                            {
                                // A folio that is not yet registered goes straight on to loading
                                // the invoice data.
                                ObtenerDatosFacturaProveedor(callback);
                            }
                        }
                    };

                    // The request is asynchronous; everything after the duplicate check happens
                    // inside AjaxResponse.
                    peticion.Request();
                }
            }
        }

        /// <summary>
        /// True when the selected company's name equals any of three fixed names exactly, using an
        /// ordinal, case-sensitive comparison; any other spelling or spacing returns false.
        /// </summary>
        private bool EsCYVANO()
        {
            if (((ConsultaGenerica)(cboEmpresa.SelectedItem)).Nombre.Equals("COMERCIAL ALFA UNO, S.A. DE C.V."))
            {
                return true;
            }
            if (((ConsultaGenerica)(cboEmpresa.SelectedItem)).Nombre.Equals("COMERCIAL ALFA DOS SAPI DE CV"))
            {
                return true;
            }
            if (((ConsultaGenerica)(cboEmpresa.SelectedItem)).Nombre.Equals("COMERCIAL ALFA TRES SAPI DE CV"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when the selected company's name matches one fixed name exactly.
        /// </summary>
        private bool EsCALNORIA()
        {
            if (((ConsultaGenerica)(cboEmpresa.SelectedItem)).Nombre.Equals("DISTRIBUIDORA BETA, S.A. DE C.V."))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when the selected company's name matches one fixed name exactly.
        /// </summary>
        private bool EsLANREVIO()
        {
            if (((ConsultaGenerica)(cboEmpresa.SelectedItem)).Nombre.Equals("PROCESADORA BETA, S.A. DE C.V."))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when the selected company's name matches one fixed name exactly.
        /// </summary>
        private bool EsSelva()
        {
            if (((ConsultaGenerica)(cboEmpresa.SelectedItem)).Nombre.Equals("GASTRONOMIA GAMMA, S.A. DE C.V."))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Copies the document named by the copy combos and folio box into the document being
        /// captured. With an empty folio box it only undoes the multi-invoice mode that an earlier
        /// copy may have turned on. The busy indicator stays on from the server answer until the
        /// last callback of the chain, or until the user dismisses a rejection alert.
        /// </summary>
        private void CopiarComprobante()
        {
            if (!string.IsNullOrEmpty(txtFolioCopia.Text))
            {
                // copiando blocks a second copy while a lookup is pending, and is cleared as soon
                // as the answer arrives.
                if (EsCombinacionValida() && !copiando)
                {
                    copiando = true;
#pragma warning disable CS0219 // The variable 'sucursalClave' is assigned but its value is never used
                    var sucursalClave = ComprobanteActual.Sucursal.Clave;
#pragma warning restore CS0219 // The variable 'sucursalClave' is assigned but its value is never used
                    var idEmpresa = cboEmpresa.SelectedId;
                    var idSucursalCopia = cboSucursalCopia.SelectedId;
                    var tipoComprobanteCopia = cboComprobanteCopia.SelectedId;
                    var serieDocumento = cboSerieCopia.Text;
                    // The folio must be numeric; long.Parse throws a FormatException on anything
                    // else.
                    var folioDocumento = long.Parse(txtFolioCopia.Text);

                    BuscarComprobantePorFolio(idEmpresa, idSucursalCopia, tipoComprobanteCopia,
                        serieDocumento,
                        folioDocumento, (s, a) =>
                        {
                            // The flag is released before any validation, so a rejected copy can
                            // be retried at once.
                            copiando = false;
                            busy_emitir_comprobantes_compras.IsBusy = true;

                            var sr = (ServerResult)s;
                            // An empty message means the server found no document with that folio.
                            if (!string.IsNullOrEmpty(sr.message))
                            {
                                // The current combo selections are captured here because loading
                                // the copy can change them; they are reapplied after
                                // InicializarCompra and again once the server date arrives.
                                int idSucursal = cboSucursal.SelectedId;
                                int idSucursalCop = cboSucursalCopia.SelectedId;
                                int tipoComprobante = cboComprobante.SelectedId;
                                int tipoComprobanteCop = cboComprobanteCopia.SelectedId;
                                int idSerie = cboSerieCopia.SelectedId;

                                var copiaTemp = (Compra)JsonManager.ConvertJsonToObject(typeof(Compra), sr.message);
                                // The untouched source is kept in _compraOrigen before copiaTemp
                                // is modified below.
                                _compraOrigen = copiaTemp;
                                // Missing policy ids are passed as 0.
                                var idCapturaPoliza = (copiaTemp.idCapturaPoliza != null) ? copiaTemp.idCapturaPoliza.Value : 0;
                                var idCapturaPoliza2 = (copiaTemp.idCapturaPoliza2 != null) ? copiaTemp.idCapturaPoliza2.Value : 0;

                                MostrarFondosPoliza(idCapturaPoliza, idCapturaPoliza2);


                                // For the companies matched by EsCYVANO, copying a source of type
                                // Id 25 issued before a fixed cutoff date switches on
                                // multi-invoice capture, for both the current and the original
                                // flag. The else branch at the end of the method switches both off
                                // again.
                                if ((EsCYVANO() && !_capturarVariasFacturasPorCompra) && copiaTemp.TipoComprobanteCompra.Id == 25)
                                {
                                    if (copiaTemp.FechaEmision < new DateTime(2018, 9, 7))
                                    {

                                        _capturarVariasFacturasPorCompraOriginal = _capturarVariasFacturasPorCompra = true;
                                    }
                                }
                               

                                // The buyer and platform-sending data of the source are dropped,
                                // and the buyer is then set to the current connected user.
                                copiaTemp.Comprador = null;
                                copiaTemp.EsParaEnvioPlataforma = false;
                                copiaTemp.FechaLimiteEnvioPlataforma = null;

                                // Payments are copied only when _copiaPagosCompFuente is set;
                                // otherwise an empty list is left, which later triggers
                                // AsignarPagosDefault.
                                if (!_copiaPagosCompFuente)
                                {
                                    copiaTemp.Pagos = new ListaCompraPago();
                                }
                                copiaTemp.Comprador = new UsuarioDTO();
                                copiaTemp.Comprador.Id = Principal._datosConexion.idUsuario;
                                txtTipoCambio.IsEnabled = true;

                                if (_noCopiarComentarios)
                                {
                                    copiaTemp.TextoComentario = "";
                                }
                                if ((copiaTemp.TipoComprobanteCompra.Tipo.Clave.Equals((int)enumTipoComprobanteCompra.SolicitudCompra_Requisicion))) //si el copiado es Solicitud de requisicion
                                {
                                    foreach (var item in copiaTemp.Detalle) //incrustando id de copia en la solc compra para modificar despues el surtido correcto 
                                    {
                                        item.IdDetalleSolComp = item.Id;
                                    }
                                }
                                // When the document being captured is of the maximum/minimum stock
                                // kind, every line keeps its article but has all quantities and
                                // amounts set to zero.
                                if (_tipodetipoComprobante.Equals((int)enumTipoComprobanteCompra.StockMaximoMinimo))
                                {
                                    foreach (var item in copiaTemp.Detalle)
                                    {
                                        item.Cantidad1 = 0;
                                        item.PrecioBase = 0;
                                        item.Costo = 0;
                                        item.Subtotal = 0;
                                        item.Total = 0;
                                        item.CantidadPendiente = 0;
                                        item.SubtotalProrra = 0;
                                        item.SubTotalQueGravaIva = 0;
                                        item.TotalProrra = 0;
                                    }
                                }

                                // With the exchange rate locked, the rate controls are disabled
                                // and the rate is fetched for the emission date, formatted as
                                // year, month and day in eight digits, and the selected currency.
                                if (_bloquearTC)
                                {
                                    txtTipoCambio.IsEnabled = !_bloquearTC;
                                    linkTiposCambio.IsEnabled = !_bloquearTC;
                                    linkTiposCambio.EsHipervinculo = !_bloquearTC;
                                    if (txtFechaEmision.Fecha.HasValue)
                                    {
                                        ObtenerTipoCambio(txtFechaEmision.Fecha.Value.ToString("yyyyMMdd"), cboMoneda.SelectedId);
                                    }
                                }


                                // For the EsCYVANO companies, a copy combo whose text is "6"
                                // removes supplied lines through EliminarDetallesSurtidos even
                                // when the types match.
                                if ((EsCYVANO())
                                    && (cboComprobanteCopia.Text == "6"))
                                {
                                    EliminarDetallesSurtidos(copiaTemp);
                                }


                                // Pending-quantity handling only applies when copying into a
                                // different type, and only from the five source kinds listed.
                                if (cboComprobante.SelectedId != cboComprobanteCopia.SelectedId)
                                {
                                    if ((copiaTemp.TipoComprobanteCompra.Tipo.Clave.Equals((int)enumTipoComprobanteCompra.StockMaximoMinimo) ||
                                        copiaTemp.TipoComprobanteCompra.Tipo.Clave.Equals((int)enumTipoComprobanteCompra.PedidoProveedores) ||
                                        copiaTemp.TipoComprobanteCompra.Tipo.Clave.Equals((int)enumTipoComprobanteCompra.ComprasDevoluciones) ||
                                        copiaTemp.TipoComprobanteCompra.Tipo.Clave.Equals((int)enumTipoComprobanteCompra.OrdenCompra) ||
                                        copiaTemp.TipoComprobanteCompra.Tipo.Clave.Equals((int)enumTipoComprobanteCompra.SolicitudCompra_Requisicion))
                                        )
                                    {
                                        // The maximum/minimum stock target is skipped here because
                                        // its lines were already zeroed above.
                                        if (!_tipodetipoComprobante.Equals((int)enumTipoComprobanteCompra.StockMaximoMinimo))
                                        {
                                            foreach (var item in copiaTemp.Detalle)
                                            {
                                                // Each line takes its pending quantity, so a line
                                                // ordered for 10 with 4 received is copied with 6.
                                                item.Cantidad1 = item.CantidadPendiente;

                                                if (copiaTemp.TipoComprobanteCompra.Clave == 1)
                                                {
                                                    item.IdDetalleSolComp = item.Id;//incrustando id de copia en la solc compra para modificar despues el surtido correcto 
                                                }
                                            }

                                            // A cancelled source is rejected; the folio box is
                                            // cleared and busy is turned off only when the alert
                                            // is dismissed.
                                            if (!copiaTemp.Estado)
                                            {
                                                CajaAlerta.Mostrar(
                                                   "El Comprobante con el Folio " +
                                                   copiaTemp.Folio +
                                                   ", está cancelada.", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar, (se, so) =>
                                                   {
                                                       busy_emitir_comprobantes_compras.IsBusy = false;
                                                       txtFolioCopia.Text = "";
                                                       txtFolioCopia.Foco();
                                                   });
                                                return;
                                            }

                                            // A status Id of 1 is treated as fully supplied and
                                            // rejected the same way.
                                            if (copiaTemp.EstatusCompras != null)
                                                if (copiaTemp.EstatusCompras.Id == 1)
                                                {
                                                    CajaAlerta.Mostrar(
                                                       "El Comprobante ya fue surtido totalmente, no se puede registrar una entrada relacionada a esta Ordén de Compra verifique.", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar, (se, so) =>
                                                       {
                                                           busy_emitir_comprobantes_compras.IsBusy = false;
                                                           txtFolioCopia.Text = "";
                                                           txtFolioCopia.Foco();
                                                       });
                                                    return;
                                                }

                                            // Source types listed in _tiposdeComprobantesAutorizar
                                            // must be authorized before they can be copied.
                                            if (_tiposdeComprobantesAutorizar.IndexOf(copiaTemp.TipoComprobanteCompra.Clave.ToString()) > -1)
                                            {
                                                if (!copiaTemp.Autorizado)
                                                {

                                                    CajaAlerta.Mostrar(
                                                        "El Comprobante " + copiaTemp.Serie + " " + copiaTemp.Folio.ToString() +
                                                        ", No esta AUTORIZADO y no puede ser procesado, favor de solicitar su autorización o utilizar otro.", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar, (se, so) =>
                                                        {
                                                            busy_emitir_comprobantes_compras.IsBusy = false;
                                                            txtFolioCopia.Text = "";
                                                            txtFolioCopia.Foco();
                                                        });
                                                    return;
                                                }
                                            }
                                            // Runs only after all three checks pass, so rejected
                                            // sources leave their lines untouched.
                                            EliminarDetallesSurtidos(copiaTemp);
                                        }
                                    }
                                }

                                // This check runs for every path, so a source left with no lines
                                // after removal is rejected here.
                                if (copiaTemp.Detalle.Count == 0)
                                {
                                    CajaAlerta.Mostrar(
                                                   "El Comprobante ya fue surtido totalmente, verifique.", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar, (se, so) =>
                                                   {
                                                       busy_emitir_comprobantes_compras.IsBusy = false;
                                                       txtFolioCopia.Text = "";
                                                       txtFolioCopia.Foco();
                                                   });
                                    return;

                                }

                                // The source folio and series are saved as the copy reference
                                // before they are overwritten with the current document's folio
                                // and series just below; doing it in the other order would lose
                                // them.
                                copiaTemp.FolioDocumentoCopia = copiaTemp.Folio;
                                copiaTemp.SerieDocumentoCopia = copiaTemp.Serie;

                                // Shown with two decimals, so 16 becomes "16.00".
                                txtPorcientoIVA.Text = copiaTemp.PorcientoIVA.ToString("0.00");

                                copiaTemp.Folio = ComprobanteActual.Folio;
                                copiaTemp.Serie = ComprobanteActual.Serie;
                                // The copy takes on the type of the document being captured, not
                                // the type of the source.
                                cboComprobante.SelectedId = ComprobanteActual.TipoComprobanteCompra.Id; //Comprobante la serie ya se puso correctamente desde que se eligió en el cbo
                                copiaTemp.TipoComprobanteCompra = ComprobanteActual.TipoComprobanteCompra;
                                copiaTemp.TipoComprobanteCompra.Id = ComprobanteActual.TipoComprobanteCompra.Id;
                                // When the selected type's Clave is "30", the type's Clave and Id
                                // are taken from the combo item instead.
                                if (((ConsultaGenerica)(cboComprobante.SelectedItem)).Clave == "30")
                                {
                                    copiaTemp.TipoComprobanteCompra.Clave = int.Parse(((ConsultaGenerica)(cboComprobante.SelectedItem)).Clave);
                                    copiaTemp.TipoComprobanteCompra.Id = ((ConsultaGenerica)(cboComprobante.SelectedItem)).Id;
                                }

                                string fechaHoraEmisionCopia = txtHoraEmision.Text;

                                // The copy starts as unprinted, with no update user, date or time.
                                copiaTemp.Impreso = false;

                                //Informción del Usuario
                                copiaTemp.UsuarioActualizo = null;

                                copiaTemp.UsuarioActualizoFecha = null;

                                copiaTemp.UsuarioActualizoHora = null;

                                // Authorization data is carried over only when
                                // _copiarUsuarioFechaAutoriza is set.
                                if (!_copiarUsuarioFechaAutoriza)
                                {
                                    copiaTemp.UsuarioAutoriza = null;
                                    copiaTemp.UsuarioAutorizaFecha = null;
                                    copiaTemp.UsuarioAutorizaHora = null;
                                }

                                // The preparing user is the connected user, and the source's
                                // preparation date and time are cleared.
                                ComprobanteActual.UsuarioElabora = new UsuarioDTO();
                                ComprobanteActual.UsuarioElabora.Id = Principal.DatosConexion.idUsuario;
                                copiaTemp.UsuarioElaboraFecha = null;
                                copiaTemp.UsuarioElaboraHora = null;

                                // InicializarCompra loads the prepared copy into the page;
                                // ctrlAP.Entidad is then read back as Compra by the steps below.
                                InicializarCompra(copiaTemp);
                                ctrlAP.Entidad = copiaTemp;

                                // Account and cost center lines are only looked up when account
                                // capture is enabled.
                                if (_capturaCuentaContable)
                                {
                                    ctrlNivelCuenta.ObtenerLineaPorId(copiaTemp.IdCuentaContable, false);
                                    ctrlNivelCentroCosto.ObtenerLineaPorId(copiaTemp.IdCentroCosto, false);
                                }

                                // First reapplication of the combos saved at the start.
                                cboSerieCopia.SelectedId = idSerie; //el comprobante SE elige por el folio de la copia
                                cboComprobante.SelectedId = tipoComprobante;
                                cboComprobanteCopia.SelectedId = tipoComprobanteCop;
                                cboSucursalCopia.SelectedId = idSucursalCop;
                                cboSucursal.SelectedId = idSucursal;
                                // The copy takes the current branch, with its Clave and Id then
                                // taken from the selected branch item; int.Parse throws if that
                                // Clave is not numeric.
                                copiaTemp.Sucursal = ComprobanteActual.Sucursal;
                                copiaTemp.Sucursal.Id = ComprobanteActual.Sucursal.Id;
                                copiaTemp.Sucursal.Clave = int.Parse(((ConsultaGenerica)(cboSucursal.SelectedItem)).Clave);
                                copiaTemp.Sucursal.Id = ((ConsultaGenerica)(cboSucursal.SelectedItem)).Id;

                                _fechaEmisionOriginal = txtFechaEmision.Text;

                                int claveFormaPago = 0;
                                var idFormaPago = 0;
                                // The cast to object makes these comparisons plain reference
                                // checks, bypassing any == operator the types define. Both payment
                                // ids default to 0 when missing, and nothing is assigned without a
                                // supplier.
                                if ((object)copiaTemp.Proveedor != null)
                                {
                                    if ((object)copiaTemp.Proveedor.FormaPago != null)
                                    {
                                        idFormaPago = copiaTemp.Proveedor.FormaPago.Id;
                                    }


                                    if (copiaTemp.Proveedor.MetodoPago != null)
                                    {
                                        claveFormaPago = copiaTemp.Proveedor.MetodoPago.Id;
                                    }
                                    AsignarVariablesProveedor(copiaTemp.Proveedor.Id, copiaTemp.Proveedor.Rfc,
                                          idFormaPago, claveFormaPago);
                                }

                                // Any exception from binding the data context is ignored, and the
                                // copy goes on.
                                try
                                {
                                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                }
                                catch
                                {
                                }
                                // Unless article descriptions are to be copied, each line's
                                // description is replaced by its article's name.
                                if (!_copiarDescripcionArticulo)
                                {
                                    for (int i = 0; i < ((Compra)ctrlAP.Entidad).Detalle.Count; i++)
                                    {
                                        ((Compra)ctrlAP.Entidad).Detalle[i].Descripcion =
                                            ((Compra)ctrlAP.Entidad).Detalle[i].Articulo.Nombre;
                                    }
                                }
                                // The discounted price applies the main discount, then each
                                // comma-separated extra discount in turn on the already reduced
                                // price. For example, 100 with 10 gives 90, and extras "5,2" give
                                // 85.5 and then 83.79.
                                foreach (var item in ((Compra)ctrlAP.Entidad).Detalle)
                                {
                                    item.PrecioBaseDesc = item.PrecioBase - (item.PrecioBase * (item.DescuentoUnidadMedida1 / 100));

                                    if (!string.IsNullOrEmpty(item.DescuentoUnidadMedida1Extras))
                                    {
                                        for (int i = 0; i < (item.DescuentoUnidadMedida1Extras.Split(',').Length); i++)
                                        {
                                                        item.PrecioBaseDesc = item.PrecioBaseDesc - (item.PrecioBaseDesc *
                                                            (decimal.Parse(item.DescuentoUnidadMedida1Extras.Split(',')[i].ToString()) / 100));
                                        }
                                    }

                                    // SubtotalProrra keeps full precision, while Subtotal is
                                    // rounded to two decimals by formatting and parsing back; for
                                    // example, 2 x 83.794 = 167.588 becomes 167.59.
                                    item.SubtotalProrra = item.Cantidad1 * item.Costo;
                                    item.Subtotal = decimal.Parse((item.Cantidad1 * item.PrecioBaseDesc).ToString("#,##0.00"));
                                }

                                // The grid and the XML indicators are refreshed from the copied
                                // entity, with the note indicator on when UUIDsNota is not empty.
                                gridDetalle.FuenteDatos = ((Compra)ctrlAP.Entidad).Detalle;
                                CambiarImagenAnexarXML(((Compra)LayoutRoot_Fuente.DataContext).TieneXML);
                                
                                CambiarImagenAnexarXMLNC(!(string.IsNullOrEmpty(((SuperADMINISTRADOR.UI.Core.Compra)LayoutRoot_Fuente.DataContext).UUIDsNota)));
                                // The copy loses the source's identity: its Id goes to 0 and its
                                // cancellation date and time are cleared.
                                ComprobanteActual.Id = 0;
                                txtFechaCancelacion.Fecha = null;
                                txtHoraCancelacion.Text = string.Empty;

                                ResetearIds();
                                string condicion = "";

                                // The supplier is reloaded with an empty condition. If asking is
                                // enabled and the supplier applies the fiscal stimulus, Cancelar
                                // turns it off for this document, while Aceptar leaves it on.
                                BuscarProveedor(condicion,(ss, aa) =>
                                {
                                    //Preguntar si aplica o no para estimulo fiscal
                                    if (_preguntarAplicaEstimulo)
                                    {
                                        if (ComprobanteActual.Proveedor.AplicaEstimuloFiscal)
                                        {
                                            CajaAlerta.Mostrar("¿El proveedor Aplica el estímulo Fiscal?", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.AceptarCancelar,
                                                    (sss, ssss) =>
                                                    {
                                                        if (((enumTipoBotonAlerta)sss).Equals(enumTipoBotonAlerta.Cancelar))
                                                        {
                                                            ComprobanteActual.Proveedor.AplicaEstimuloFiscal = false;
                                                        }
                                                    });

                                        }
                                    }
                            }, false);

                                // Started right after BuscarProveedor rather than from its
                                // callback. The emission date and time come from the server
                                // instead of the source, and FechaEmision keeps only the date
                                // part.
                                ObtenerFechaServidor((ss, aa) =>
                                {
                                    var fechaHora = (DateTime)ss;
                                    txtFechaEmision.Text = fechaHora.ToString("dd/MM/yyyy");
                                    txtHoraEmision.Text = fechaHora.ToString("HH:mm:ss");
                                    _fechaEmisionOriginal = txtFechaEmision.Text;
                                    ComprobanteActual.FechaEmision = Convert.ToDateTime(fechaHora.ToString("yyyy/MM/dd"));
                                    ComprobanteActual.HoraEmision = fechaHora;

                                    // Clears the folio box's previous value once, through a
                                    // one-shot timer set to 150.
                                    Tools.TimerUnaSolaVez(150, (se, ar) =>
                                    {
                                        txtFolio.ValorAnterior = "";
                                    });

                                    // The payments are replaced by the copy's list, so when that
                                    // list is empty, defaults are assigned instead.
                                    if (ComprobanteActual.Pagos == null)
                                    {
                                        ComprobanteActual.Pagos = new ListaCompraPago();
                                    }
                                    ComprobanteActual.Pagos = copiaTemp.Pagos;
                                    if (ComprobanteActual.Pagos.Count == 0)
                                    {
                                        AsignarPagosDefault((asig, def) =>
                                        {
                                        });
                                    }

                                    ObtenerTipoyConductoEntrega();

                                    // The combos are reapplied a second time so the steps that
                                    // follow see the user's original selection.
                                    cboSerieCopia.SelectedId = idSerie; //el comprobante SE elige por el folio de la copia
                                    cboComprobante.SelectedId = tipoComprobante;
                                    cboComprobanteCopia.SelectedId = tipoComprobanteCop;
                                    cboSucursalCopia.SelectedId = idSucursalCop;
                                    cboSucursal.SelectedId = idSucursal;

                                    MostrarGridOtrosCargos();
                                    seleccionarTipoMovCompra();

                                    // Totals are rebuilt in sequence: movement type, then totals,
                                    // then subtotals. Only the last callback refocuses the
                                    // supplier, computes costs and turns busy off;
                                    // AsignarExtrasVehiculos runs right after ColocarSubtotales is
                                    // started, not after its callback.
                                    RecargarTipoMovimientoCompra((aas, ssa) =>
                                    {
                                        RecalcularTotales((aaas, asss) =>
                                        {
                                            ColocarSubtotales(false, (aaaa, ssss) =>
                                            {
                                                txtProveedor.Foco();
                                                CalcularCostos();
                                                busy_emitir_comprobantes_compras.IsBusy = false;
                                            });
                                            AsignarExtrasVehiculos();
                                        });
                                    });
                                });
                            }
                            else
                            {
                                // Nothing was found: the folio box is kept so the user can correct
                                // it.
                                CajaAlerta.Mostrar(
                                    "No se encontro el Comprobante a copiar.", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar, (se, so) =>
                                    {
                                        busy_emitir_comprobantes_compras.IsBusy = false;
                                        txtFolioCopia.Foco();
                                    });
                            }
                        }, false, false, false, 0);
                }
            }
            else
            {
                // With no folio to copy, the multi-invoice mode set for a type-25 source is
                // switched back off for the EsCYVANO companies.
                if (EsCYVANO() && (_capturarVariasFacturasPorCompra) && (cboComprobanteCopia.SelectedId == 25))
                {
                    _capturarVariasFacturasPorCompraOriginal= _capturarVariasFacturasPorCompra = false;
                }
            }

        }

    }
}
