/*
 * Saves sales from the mobile client, sends an issued invoice's XML to an external receiving web
 * service, and reports stock transfers still waiting to be received. GuardarVentaMovil resolves
 * its services from the Spring context and parses the client's delimited strings into arrays. For
 * an update it may first cancel the existing inventory movements. It then builds the Venta through
 * ParametrizarVenta, saves or updates it, and answers with a JSON-like string; any error, and
 * every preview, triggers a rollback of the current database transaction in its finally block.
 * SubirXMLSoriana uses obtenerBasicHttpBinding to build the SOAP binding before calling the remote
 * service.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Web.Mvc;
using System.Configuration;

using Spring.Context;
using Spring.Context.Support;

using VelleLio.Base;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Handlers;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;

using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;

using VelleLio.CFD;
using VelleLio.CFD.Core;
using VelleLio.CFD.Documentos;

using log4net;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.WS_ADD_SORIANA;
using System.ServiceModel;
using System.Xml;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// Controlador para las acciones referentes a las ventas de la aplicación
    /// </summary>
    public partial class VentasController : SuperAdminController
    {
        // Guardar Venta versión móvil
        [SessionPerRequestFilter]
        public ActionResult GuardarVentaMovil(long iId = 0, int iEmpresa = 0, int iSucursal = 0, int iDocumento = 0, string strSerie = "", int iFolio = 0, string strFechaEmision = "", string strHoraEmision = "", string strFechaCancelacion = "", int iCliente = 0, int iConductoEntrega = 0, string strFechaEntrega = "", decimal dCostoVenta = 0, int iDocumentoAfectaCxcFolio = 0, string strDocumentoAfectaCxcSerie = "", int iConsignado = 0, string strOrdenCompra = "", string strFechaOrdenCompra = "", int iMoneda = 0, decimal dTipoDeCambio = 0, int iTipoEntregaCliente = 0, string strTextoComentario = "", string strVentaPago = "", string strVentaDetalle = "", string strVentaOtro = "", bool bPagare = false, bool bObservaciones = false, bool bComentarioGlobal = false, string strComentarioGlobal = "", int iEsquema = 0, string strAddendaSoriana = "", bool bCancelarCeros = false, int iUsuarioElabora = 0, string strUsuarioElaboraContrasena = "", int iUsuarioAutoriza = 0, string strUsuarioAutorizaContrasena = "", string strFechaUsuarioElabora = "", string strFechaUsuarioAutoriza = "", int iTipoPago = 0, decimal iDescuentoGlobalProrrateado = 0, int cuentaInve = 0, int vendedor = 0, int trabajador = 0, int listaPrecio = 0, int iCreditoContado = 0, int iUsuarioEntregaMercancia = 0, string contUsuEntrMer = "", string fechaUsuEntMer = "", int iUsuarioRecibeMercancia = 0, string strFechaUsuarioRecibeMercancia = "", string strContrasenaUsuarioRecibeMercancia = "", string strNombreUsuarioRecibeMercancia = "", int operador = 0, int tractor = 0, int remolque = 0, string etiquetaOperador = "", string etiquetaTractor = "", string etiquetaRemolque = "", decimal dMontoDecimalesSumarIVA = 0, decimal dMontoDecimalesSumarIEPS = 0, decimal dMontoDecimalesSumarILT = 0, decimal dMontoDecimalesSumarISR = 0, decimal dMontoDecimalesSumarIVAR = 0, string strSerieDocumentoCopia = "", long iFolioDocumentoCopia = 0, bool ivaIncluido = false, string serieDocuFuente = "", int folioDocuFuente = 0, bool imprimirCompleto = true, bool bValidarCSD = true, bool validarFacturaDuplicada = false, int iTipoComprobanteVentaCopia = 0, int idCargoExtra = 0, decimal importeCargoExtra = 0, string strObservacionesCancelacion = "", bool esVistaPrevia = false, int idEmpresaTraspaso = 0, int idSucursalTraspaso = 0, decimal subtotalAntesDesglose = 0, decimal totalIvaAntesDesglose = 0, int idCuentaVenta = 0, string afectaSerie = "", long afectaFolio = 0, int idCuentaCXCAfecta = 0, int idSerie = 0, int idTipoComprobanteAfecta = 0, string strVentaAfecta = "", bool bSeEntregoMercancia = true, string strDireccionFacturacion = "", int iTipoNotaCredito = 0, string idMarcarComoCopiado = "", string clavesCopiadas = "", bool enviaMercanciaTraspaso = true, string requisicionesCopiadas = "", string strFechaProximaVisita = "", bool bfueSoloVisita = false, string strComentarioVisita = "", decimal dEfectivoRecibeUsuario = 0, decimal dEfectivoCambioCliente = 0, int iIdAtendio = 0, bool bEsAmortizacion = false, bool bSePagaConCheque = false, int idDestinatario = 0, int idConsignadoDestinatario = 0, string determinante = "", string plazoEntrega = "", string placas = "", string referencia = "", string embarque = "", int tipoMovimiento = 0, string otrosCartaPorte = "", string strDetalleCartaPorte = "", string determinanteRecoleccion = "", string placasRemolque = "", string autorizaCartaPorte = "", int idTipoCartaPorte = 0, string referenciaCartaPorte = "", int tipoFormaPago = 1, int parcialidadX = 0, int parcialidadDeX = 0, int idTipoComprobanteFacturaPadre = 0, string serieFacturaPadre = "", long folioFacturaPadre = 0, bool esFacturaPadre = false, bool cargoAfectaTotales = false, bool cargoAplicaComoDescuento = false, bool bEntregarPorNuestraCuenta = false, string strCadenaEntrega = "", bool verificarAbonosAlCancelar = true, int idOtraSucursalAfectaInventario = 0, int IdTipoPolizaGenerada = 0, int NumeroPolizaGenerada = 0, int IdCuentaInventarioOrigen = 0, int IdCuentaInventarioDestino = 0, string strDescripcionFalla = "", string strServicioRealizado = "", int idOportunidad = 0, int ordenOportunidad = 0, bool verificarFacturasAfectadas = true, string strDatosMedicos = "", int idProyecto = 0, int idFase = 0, string clienteCodigoExtra = "", int idSucursalCopia = 0)
        {
            // This flag drives the rollback in finally, so every catch block and the preview path
            // set it before the method returns.
            bool existeError = false;
            // Replies are built by hand as single-quoted, JSON-like strings, so every exception
            // message put into them has its single quotes removed first.
            string json = "";
            // The database name is captured before the try so that finally rolls back the same
            // connection the work used.
            string currentDB = sm.currentDataBase;

            try
            {
                //Obtenemos todos los servicios para comenzar 
                IApplicationContext ctx = ContextRegistry.GetContext();

                // All services come from the Spring registry by name; a missing or mistyped object
                // name fails in the cast or lookup and ends in the general catch.
                IServiciosVenta srv = (IServiciosVenta)ctx.GetObject("ServiciosVenta");

                IServiciosCliente srvCte = (IServiciosCliente)ctx.GetObject("ServiciosCliente");

                IServiciosUsuario srvUsu = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

                IServiciosTipoComprobanteVenta srvTipoCompVenta = (IServiciosTipoComprobanteVenta)ctx.GetObject("ServiciosTipoComprobanteVenta");
                IServiciosSerieFolioDocumento svcSerFoDoc = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");

                IServiciosMovimientoInventario srvMovInv = (IServiciosMovimientoInventario)ctx.GetObject("ServiciosMovimientoInventario");

                // Each serialized section of the sale is turned into an array of rows by the same
                // JScript helper; ParametrizarVenta receives both the arrays and, for the affected
                // sale, the raw string too.
                Array[] arre = JScript.ConvertirEnArreglo(strVentaPago);
                // The client sends '+' and '&' in the detail lines as the tokens _mas_ and
                // _ampersam_; they are restored before parsing so product text keeps those
                // characters.
                Array[] arreDetalle = JScript.ConvertirEnArreglo(strVentaDetalle.Replace("_mas_", "+").Replace("_ampersam_", "&"));
                Array[] arreOtros = JScript.ConvertirEnArreglo(strVentaOtro);
                Array[] arreAddendaSoriana = JScript.ConvertirEnArreglo(strAddendaSoriana);
                Array[] arreAfecta = JScript.ConvertirEnArreglo(strVentaAfecta);
                Array[] descargasCartaPorte = JScript.ConvertirEnArreglo(strDetalleCartaPorte);
                // This timestamp is passed to ParametrizarVenta and reused below in the preview
                // file name, so both refer to the same value.
                string strFecha = DateTime.Now.ToString("yyyyMMddhhmmss");
                // The user's own permission to modify vouchers is the starting point; the series
                // check below can only grant it for series whose scheme key is 10.
                var permisoModificar = srvUsu.ObtenerPermisoModificarComprobantes(int.Parse(sm.idUsuario.ToString()));

                //valida que la serie del usuario permite la actualizacion
                if (iId > 0)
                {
                    // Only updates that are not cancellations go through the permission check; a
                    // request with a cancellation date skips it and goes straight to
                    // parametrizing.
                    if (string.IsNullOrEmpty(strFechaCancelacion))
                    {
                        if (!permisoModificar)
                        {
                            // The user lacks the permission, so the series settings decide
                            // instead: for scheme key 10, the update is allowed unless the series
                            // is marked NoPermiteActualizacion.
                            SerieFolioDocumento serie = svcSerFoDoc.NoPermitirActualizarSerie(iEmpresa, iSucursal, iDocumento, strSerie);

                            if (serie.Esquema.Clave == 10)
                            {
                                permisoModificar = !(serie.NoPermiteActualizacion);
                            }
                        }
                        // Without permission no inventory movements are cancelled here, but the
                        // code still goes on to parametrize and update the sale.
                        if (permisoModificar)
                        {
                            //  Cancelar movimientos de inventario en caso de que se actualice el comprobante
                            var mi = srvMovInv.ObtenerMovimientoInventarioPorComprobanteVenta(iId);

                            // The inventory movements tied to the existing sale are cancelled with
                            // the emission date before the sale is rebuilt, so the update can
                            // record its movements again from the new detail.
                            srv.CancelarMovimientoInventario(mi, DateTime.Parse(strFechaEmision), true);
                        }
                    }
                }
                // Builds the Venta from the request; the arguments follow the service's positional
                // order, and the trailing literal values fill parameters that this mobile action
                // does not expose.
                Venta venta = srv.ParametrizarVenta(iId, iCliente, iConductoEntrega, iConsignado, dCostoVenta, iDocumentoAfectaCxcFolio, strDocumentoAfectaCxcSerie, iDocumento, iEmpresa, strFechaEntrega, iFolio, iMoneda, strSerie, iSucursal, strTextoComentario, dTipoDeCambio, iTipoEntregaCliente, iUsuarioElabora, strFechaCancelacion, strFechaEmision, strHoraEmision, arre, arreDetalle, arreOtros, bPagare, bObservaciones, bComentarioGlobal, strComentarioGlobal, arreAddendaSoriana, strOrdenCompra, strFechaOrdenCompra, strUsuarioElaboraContrasena, iUsuarioAutoriza, strUsuarioAutorizaContrasena, strFechaUsuarioElabora, strFechaUsuarioAutoriza, iTipoPago, iDescuentoGlobalProrrateado, null, cuentaInve, vendedor, trabajador, listaPrecio, iCreditoContado, iUsuarioEntregaMercancia, contUsuEntrMer, fechaUsuEntMer, iUsuarioRecibeMercancia, strFechaUsuarioRecibeMercancia, strContrasenaUsuarioRecibeMercancia, strNombreUsuarioRecibeMercancia, operador, tractor, remolque, etiquetaOperador, etiquetaTractor, etiquetaRemolque, dMontoDecimalesSumarIVA, dMontoDecimalesSumarIEPS, dMontoDecimalesSumarILT, dMontoDecimalesSumarISR, dMontoDecimalesSumarIVAR, strSerieDocumentoCopia, iFolioDocumentoCopia, serieDocuFuente, folioDocuFuente, ivaIncluido, true, validarFacturaDuplicada, iTipoComprobanteVentaCopia, idCargoExtra, importeCargoExtra, strObservacionesCancelacion, esVistaPrevia, idEmpresaTraspaso, idSucursalTraspaso, subtotalAntesDesglose, totalIvaAntesDesglose, idCuentaVenta, strFecha, afectaSerie, afectaFolio, idCuentaCXCAfecta, idSerie, idTipoComprobanteAfecta, strVentaAfecta, arreAfecta, bSeEntregoMercancia, strDireccionFacturacion, iTipoNotaCredito, idMarcarComoCopiado, clavesCopiadas, enviaMercanciaTraspaso, requisicionesCopiadas, strFechaProximaVisita, bfueSoloVisita, strComentarioVisita, dEfectivoRecibeUsuario, dEfectivoCambioCliente, iIdAtendio, bEsAmortizacion, bSePagaConCheque, idDestinatario, idConsignadoDestinatario, determinante, plazoEntrega, placas, referencia, embarque, tipoMovimiento, otrosCartaPorte, descargasCartaPorte, determinanteRecoleccion, placasRemolque, autorizaCartaPorte, idTipoCartaPorte, referenciaCartaPorte, tipoFormaPago, parcialidadX, parcialidadDeX, idTipoComprobanteFacturaPadre, serieFacturaPadre, folioFacturaPadre, esFacturaPadre, cargoAfectaTotales, cargoAplicaComoDescuento, bEntregarPorNuestraCuenta, strCadenaEntrega, verificarAbonosAlCancelar, idOtraSucursalAfectaInventario, IdTipoPolizaGenerada, NumeroPolizaGenerada, true, IdCuentaInventarioOrigen, IdCuentaInventarioDestino, strDescripcionFalla, strServicioRealizado, idOportunidad, ordenOportunidad, verificarFacturasAfectadas, strDatosMedicos, idProyecto, idFase, false, 0, "", false, 0, false, 0, false, 0, new decimal(0), 0, idSucursalCopia, false, false, "", 0, 0, "", "", "", "", 0, 0, 0, "", 0, 0, 0, "", false, false, "", false, String.Empty, string.Empty, 0, null, false, string.Empty, new decimal(0), new decimal(0), 0, string.Empty, string.Empty, null, 0, false, "", false, new decimal(0), string.Empty, string.Empty, false, false, false, string.Empty, string.Empty, string.Empty, string.Empty, 0, false, string.Empty, 1, 0, string.Empty, 0, "", "", false, false, new decimal(0), 0, "");
                // The captured addenda text is attached only to a new sale (Id 0) and only when
                // the client sent one.
                if (venta.Id == 0)
                {
                    if (!string.IsNullOrEmpty(strAddendaSoriana))
                    {
                        venta.AddendaCapturada = strAddendaSoriana;
                    }
                }

                // The preview flag and the mobile marker are set on the entity after
                // parametrizing, so Save and Update see them.
                venta.EsVistaPrevia = esVistaPrevia;
                venta.VentaMovil = true;

                // The voucher type key is checked before anything is saved; key 21 is rejected.
                // The exception falls to the general catch, so the client gets the generic message
                // and the specific text goes only to the log.
                int esRemi = srvTipoCompVenta.ObtenerTipoComprobanteTraspaso(venta.TipoComprobanteVenta.Id).Tipo.Clave;
                if (esRemi == 21)
                {
                    throw new Exception("No se pueden grabar remisiones desde el Celular");
                }
                // Id 0 means a new sale and goes to Save; any other id updates the existing sale
                // using the scheme, cancel-zeros flag and emission date.
                if (iId.Equals(0))
                {
                    srv.Save(venta, bValidarCSD);
                }
                else
                {
                    srv.Update(venta, iEsquema, bCancelarCeros, strFechaEmision, bValidarCSD);
                }

                // On success the whole Venta is serialized to JSON and Base64 encoded, so its
                // quotes cannot break the single-quoted message.
                json = "{success:true, message:'" + VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(venta)) + "'}";

                //Si solo se está emitiendo la Vista previa del documento
                if (esVistaPrevia)
                {
                    // A preview is marked as an error on purpose: finally then rolls back the save
                    // or update made only to render the document, and the reply becomes a report
                    // path instead of the sale.
                    existeError = true;

                    //Obtenemos la ruta física del archivo
                    var configGral = (PathSettings)ConfigurationManager.GetSection("pathSettings");
                    // The emission date is split on '/' as day/month/year; a value in dd/MM/yyyy
                    // form gives the dia, mes and ano path segments. A date with fewer than three
                    // parts throws and ends in the general catch.
                    var ano = strFechaEmision.Split('/')[2];
                    var mes = strFechaEmision.Split('/')[1];
                    var dia = strFechaEmision.Split('/')[0];

                    //Datos del cliente, si no tiene cliente viene de traspaso / entrada
                    if (venta.Cliente!=null)
                    {
                        //Validamos que el comprobante no sea una remisión o un recibo de servicio:
                        int tipoClave = srvTipoCompVenta.ObtenerTipoComprobanteTraspaso(venta.TipoComprobanteVenta.Id).Tipo.Clave;
                        // For type keys 10 or 21 the file name comes from venta.NombreReporte;
                        // other types build it from RFCs, series, folio and the timestamp.
                        if (tipoClave == 10 || tipoClave == 21)
                        {
                            //Si tienen rfc el folio y el cliente, si no lo que sea que venga en el la variable
                            json = "Reports*DocumentosEmitidos*Emitidos*" + ano + "*" + mes + "*" + dia + "*" + venta.NombreReporte;

                            json = "{success:true, message:'" + json + "'}";
                        }
                        else
                        {
                            // Path segments are joined with '*'. For example, with company RFC E,
                            // series A, folio 15, client RFC C and timestamp T, the file name part
                            // is E_A15_CT.
                            json = "Reports*DocumentosEmitidos*Emitidos*" + ano + "*" + mes + "*" + dia + "*" + String.Format("{0}_{1}{2}_{3}{4}{5}", venta.Empresa.Rfc, venta.Serie, venta.Folio, venta.Cliente.Rfc, strFecha, "");

                            json = "{success:true, message:'" + json + "'}";
                        }
                    }
                    else
                    {
                        // With no client on the sale, the file name also comes from NombreReporte,
                        // the same as the type 10 and 21 branch.
                        json = "Reports*DocumentosEmitidos*Emitidos*" + ano + "*" + mes + "*" + dia + "*" + venta.NombreReporte;

                        json = "{success:true, message:'" + json + "'}";
                    }
                }
            }
            catch (VelleLio.Base.Excepciones.SaldoVencidoException exCS)
            {
                existeError = true;
                // An overdue balance returns its own message plus saldoVencido:true, so the client
                // can tell this case apart from other failures.
                json = "{success:false, message:'" + exCS.Message.Replace("'", "") + "', saldoVencido:true}";
                // Every logger is named after the request URL, and quotes are replaced with spaces
                // in each logged message.
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(exCS.Message.Replace("'", " ").Replace("\"", " "));
            }
            catch (CFDException ex)
            {
                existeError = true;

                // Error number 1 gets a fixed question about the certificate being a FIEL, with
                // NumError:1, so the client can ask the user whether to continue; other CFD errors
                // pass their own message and number through.
                if (ex.NumeroError.Equals(1))
                {
                    json = "{success:false, message:'El Certificado usado corresponde a la FIEL. ¿desea continuar?', NumError:1}";
                }
                else
                {
                    json = "{success:false, message:'" + ex.Message.Replace("'", "") + "', NumError:" + ex.NumeroError + "}";
                }
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex.Message.Replace("'", " ").Replace("\"", " "));
            }
            catch (VelleLioException ex)
            {
                existeError = true;

                // Errors from the business layer reach the client with their message and NumError.
                json = "{success:false, message:'" + ex.Message.Replace("'", "") + "', NumError:" + ex.NumeroError + "}";

                // The stack trace is logged in a nested try; if building or logging it throws, the
                // catch still logs the bare message.
                try
                {
                    var stackTrace = new StackTrace(ex, true);

                    LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(stackTrace.ToString().Replace("'", " ").Replace("\"", " "));
                    LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex.Message.Replace("'", " ").Replace("\"", " "));
                }
                catch
                {
                    LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex.Message.Replace("'", " ").Replace("\"", " "));
                }

            }
            catch (NHibernate.HibernateException ex)
            {
                existeError = true;

                // Database errors get a fixed message, so NHibernate details appear only in the
                // log.
                json = "{success:false, message:\"Ha ocurrido un error al emitir/actualizar el Comprobante de Venta.\"}";

                try
                {
                    var stackTrace = new StackTrace(ex, true);

                    LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(stackTrace.ToString().Replace("'", " ").Replace("\"", " "));
                    LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex.Message.Replace("'", " ").Replace("\"", " "));
                }
                catch
                {
                    LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex.Message.Replace("'", " ").Replace("\"", " "));
                }
            }
            catch (Exception ex)
            {
                existeError = true;

                // Any other failure, including the remission rejection and date parsing errors,
                // returns this same fixed message.
                json = "{success:false, message:\"Ha ocurrido un error al emitir/actualizar el Comprobante de Venta.\"}";

                try
                {
                    var stackTrace = new StackTrace(ex, true);

                    LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(stackTrace.ToString().Replace("'", " ").Replace("\"", " "));
                    LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex.Message.Replace("'", " ").Replace("\"", " "));

                }
                catch
                {
                    LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex.Message.Replace("'", " ").Replace("\"", " "));
                }
            }
            finally
            {
                if (existeError)
                {
                    // The rollback runs only when existeError is true; a successful non-preview
                    // request leaves the transaction to be finished elsewhere.
                    NHibernateHelper.Instance.RollbackTransactionOn(currentDB);
                }
            }
            // The same JsonDataResult wrapper is returned on every path, so clients read the
            // outcome from the success field and not from the HTTP status.
            return new JsonDataResult(json);
        }

        /// <summary>
        /// Looks up one income invoice by id and sends its XML to the remote receiving service,
        /// then turns the acknowledgement into a JSON-like reply.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult SubirXMLSoriana(long idComprobante)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCFD srv = (IServiciosCFD)ctx.GetObject("ServiciosCFD");
            // The long positional filter selects invoices by idComprobante; FirstOrDefault gives
            // null when nothing matches, which leads to the not-found reply at the end.
            Comprobante comprobante = srv.ObtenerComprobantes("-1", "", null, null, TipoComprobante.ingreso, "", 0, "", "", "", "", true, EstatusDoc.Todos, 0, 0, 0, 0, 0, idComprobante, TipoCFD.SoloFacturas, false, 0, "", "", "", false).FirstOrDefault();

            if (comprobante != null)
            {
                // The binding is built with security mode None for a plain HTTP endpoint.
                BasicHttpBinding b = obtenerBasicHttpBinding("TimbradoHttpEndpoint", BasicHttpSecurityMode.None);
                WS_ADD_SORIANA.wseDocReciboSoapClient serviceSoap = new WS_ADD_SORIANA.wseDocReciboSoapClient(
                       b,
                       new EndpointAddress("http://serviciosweb.soriana.com/RecibeCfd/wseDocRecibo.asmx"));

                // Only this exact XML declaration string is removed before sending; any other form
                // of declaration is sent unchanged.
                string xml = comprobante.ArchivoXML.Replace("<?xml version=\"1.0\"?>", "");
                // This is a synchronous SOAP call; a network fault or timeout (one minute, set in
                // the binding) is not caught here and leaves the action unhandled.
                string result = serviceSoap.RecibeCFD(xml);//Enviar el XML a soriana

                XmlDocument doc = new XmlDocument();
                // Setting XmlResolver to null stops the parser from resolving external references
                // in the service's reply.
                doc.XmlResolver = null;
                doc.LoadXml(result);
                string status = string.Empty;
                // local-name() matches the AckErrorApplication root whatever namespace the reply
                // uses; if the root has another name, the method falls through to the not-found
                // reply.
                XmlNode node = doc.SelectSingleNode("*[local-name()='AckErrorApplication']");
                if (node != null)
                {
                    // A missing documentStatus attribute becomes SIN ESTADO, which is treated like
                    // any status other than ACCEPTED, that is as a rejection.
                    status = node.Attributes["documentStatus"] != null ? node.Attributes["documentStatus"].Value.ToString() : "SIN ESTADO";
                    if (status.Equals("ACCEPTED"))
                        return new JsonDataResult("{success:true, message:'El CFDI fue recibido satisfactoriamente'}");
                    else
                    {
                        // For a rejection, the reason is read from
                        // messageError/errorDescription/text under the root, with its single
                        // quotes stripped for the reply.
                        node = doc.SelectSingleNode("*[local-name()='AckErrorApplication']/*[local-name()='messageError']/*[local-name()='errorDescription']/*[local-name()='text']");
                        return new JsonDataResult("{success:false, message:'CFDI rechazado, causa: " + node.InnerText.Replace("'", "") + "'}");
                    }
                }
            }

            // Both a missing invoice and a reply without the expected root give this message, and
            // it still carries success:true.
            return new JsonDataResult("{success:true, message:'No se encontró el CFDI'}");
        }

        /// <summary>
        /// Builds the WCF binding in code; the Name set here is fixed and does not depend on the
        /// nombre argument.
        /// </summary>
        private System.ServiceModel.BasicHttpBinding obtenerBasicHttpBinding(string nombre, BasicHttpSecurityMode typeSecurity)
        {
            System.ServiceModel.BasicHttpBinding bscHttpBinding = new System.ServiceModel.BasicHttpBinding();
            bscHttpBinding.Name = "TimbradoHttpsEndpoint";
            // All four timeouts are one minute, so the open, the send and the wait for the reply
            // are each limited to that.
            bscHttpBinding.OpenTimeout = new System.TimeSpan(0, 1, 0);
            bscHttpBinding.CloseTimeout = new System.TimeSpan(0, 1, 0);
            bscHttpBinding.ReceiveTimeout = new System.TimeSpan(0, 1, 0);
            bscHttpBinding.SendTimeout = new System.TimeSpan(0, 1, 0);
            bscHttpBinding.AllowCookies = false;
            bscHttpBinding.BypassProxyOnLocal = false;
            bscHttpBinding.HostNameComparisonMode = System.ServiceModel.HostNameComparisonMode.StrongWildcard;
            // Buffer, message and reader quota limits are set to int.MaxValue so that large XML
            // documents and replies are not rejected for size.
            bscHttpBinding.MaxBufferSize = int.MaxValue;
            bscHttpBinding.MaxBufferPoolSize = int.MaxValue;
            bscHttpBinding.MaxReceivedMessageSize = int.MaxValue;
            bscHttpBinding.MessageEncoding = System.ServiceModel.WSMessageEncoding.Text;
            bscHttpBinding.TextEncoding = System.Text.Encoding.UTF8;
            // Buffered transfer keeps the whole message in memory; this matches MaxBufferSize
            // being equal to MaxReceivedMessageSize.
            bscHttpBinding.TransferMode = System.ServiceModel.TransferMode.Buffered;
            bscHttpBinding.UseDefaultWebProxy = true;
            bscHttpBinding.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas();
            bscHttpBinding.ReaderQuotas.MaxDepth = int.MaxValue;
            bscHttpBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            bscHttpBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            bscHttpBinding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            bscHttpBinding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
            bscHttpBinding.Security = new System.ServiceModel.BasicHttpSecurity();
            // The caller picks the security mode; the transport and message credential settings
            // below only apply in modes that use them.
            bscHttpBinding.Security.Mode = typeSecurity;
            bscHttpBinding.Security.Transport = new System.ServiceModel.HttpTransportSecurity();
            bscHttpBinding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.None;
            bscHttpBinding.Security.Transport.ProxyCredentialType = System.ServiceModel.HttpProxyCredentialType.None;
            bscHttpBinding.Security.Message = new System.ServiceModel.BasicHttpMessageSecurity();
            // UserName message credentials matter only under message security; with the None mode
            // used above, they have no effect.
            bscHttpBinding.Security.Message.ClientCredentialType = System.ServiceModel.BasicHttpMessageCredentialType.UserName;
            return bscHttpBinding;
        }

        //Valida que la empresa y la sucursal requieran hacer la recepcion de su tranferencia de mercancia
        [TransaccionSinBloqueos]
        public ActionResult ObtenerTraspasosTransito(int idEmpresa, int idSucursal)
        {
            //Obtenemos todos los servicios para comenzar 
            IApplicationContext ctx = ContextRegistry.GetContext();
            // Both the generic database service, used for the raw query, and the sales service,
            // used for the setting lookup, come from the Spring registry.
            IServiciosBaseDatos serv = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosVenta srv = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            string mensaje = "";
            //primero obtenemos si la sucursal y el cliente hacen la recepcion de las tranferencias 
            object resultado = srv.ObtenerDiversosEmpresaSucursal(idEmpresa, idSucursal, "DiversosVentasNoVentaTrasTansito", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));

            // The setting is stored as text; a null means the check is off. A non-null value that
            // is not true or false makes bool.Parse throw.
            bool necesitaUsarDescarga = resultado != null ? bool.Parse(resultado.ToString()) : false;

            //si necesitan checar si hay traspasos que verificar que la venta no le da perimido
            if (necesitaUsarDescarga)
            {
                // Finds type key 23 documents that were not received, not cancelled and issued
                // more than 24 hours ago, oldest first. The arguments only decide whether the
                // query runs; the query itself covers all sucursales. A null series comes back as
                // 0.
                string sql = @"select 
                                     distinct v.id, isnull(v.serie,0), v.folio,v.fechaEmision,suc.nombre
                                     from tblDocumentosVentasEmitidos v with(nolock) 
                                     inner join tblTiposComprobantesVentas tcv with(nolock) on  tcv.id = v.idDocumentoVenta 
                                     inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo
                                     inner join tblSucursales suc with(nolock) on suc.id  = v.idSucursal 
                                     where v.SeHizoEntradaMercanciaTraspaso = 0 
                                     and tdv.Clave = 23
                                      and v.FechaCancelacion is null    
                                      and DATEDIFF(HOUR, v.fechaEmision, GETDATE()) > 24 order by v.fechaEmision";
                // The query runs in the current transaction of the session's database;
                // with(nolock) lets it read rows without waiting on other transactions' locks.
                var ventas = serv.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sql);
                if (ventas != null)
                {
                    // With no pending rows the message stays empty, which the client can take to
                    // mean it may continue.
                    if (ventas.Rows.Count > 0)
                    {
                        string venta = "";
                        foreach (DataRow row in ventas.Rows)
                        {
                            // Each row adds sucursal name, a space, series and folio, then a
                            // comma. Rows (A, 7, Centro) and (null, 9, Norte) give Centro A7,Norte
                            // 09, before the trim.
                            venta += string.Format("{2} {0}{1},", row[1].ToString(), row[2].ToString(), row[4].ToString());
                        }
                        // The list always has at least one entry here, so dropping the last
                        // character removes only the trailing comma.
                        venta = venta.Substring(0, venta.Length - 1);//quitamos la ultima coma
                        mensaje = "Para poder continuar debe de recibir los siguientes Traspasos: " + venta;
                    }
                }
            }
            // The reply is the bare message string, empty when no check is needed or nothing is
            // pending.
            return new JsonDataResult(mensaje);
        }
    }
}
