/*
 * Builds and checks a Venta (sales document) from a long list of screen parameters and returns it.
 * The same entry point serves three cases. A zero iId creates a new document. A positive iId with
 * an empty strFechaCancelacion updates an existing one. A non-empty strFechaCancelacion cancels
 * one. Services are pulled by name from the Spring context. Most steps read the series and folio
 * setup, company and branch settings ("Diversos"), or run SQL in the current transaction, and each
 * rule that fails throws a VelleLioException or CFDException. Several steps write to the database
 * along the way, such as deletes, flag updates and complement saves. These writes happen before
 * later checks that can still throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web;
using System.Collections;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Configuration.Install;
using System.Net.Mail;
using System.ServiceProcess;
using System.Security.Cryptography.X509Certificates;
using Ionic.Zip;
using System.Xml.Serialization;
using Bytescout.XLS;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Asn1.Nist;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using ExcelDataReader;

using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.CFD;
using VelleLio.Base;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Validation;
using SuperADMINISTRADOR.Core;
using VelleLio.CFD.Core;
using SuperADMINISTRADOR.Retenciones;
using VelleLio.CFD.Documentos;
using VelleLio.Base.Utils;
using VelleLio.Base.Sockets;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta {

        /// <summary>
        /// The mode is picked from iId and strFechaCancelacion, and many blocks test both. Dates
        /// arrive as strings: strFechaEmision is split on '/' as day/month/year and strHoraEmision
        /// on ':' as hour:minute:second. The other date strings go through DateTime.Parse or
        /// Convert.ToDateTime, so they follow the current culture. The Array parameters are row
        /// arrays read by the ObtenerXxxPorArray helpers. Ids of zero mean "not given", and the
        /// matching reference is then left null.
        /// </summary>
        public Venta ParametrizarVenta(long iId, int iCliente, int iConductoEntrega, int iConsignado, decimal dCostoVenta, Nullable<long> iDocumentoAfectaCxcFolio, string strDocumentoAfectaCxcSerie, int iDocumentoVenta, int iEmpresa, string strFechaEntrega, long iFolio, int iMoneda, string strSerie, int iSucursal, string strTextoComentario, decimal dTipoCambio, int iTipoEntregaCliente, int iUsuarioElabora, string strFechaCancelacion, string strFechaEmision, string strHoraEmision, Array arrVentaPago, Array arrVentaDetalle, Array arrVentaOtro, bool bPagare, bool bObservaciones, bool bComentarioGlobal, string strComentarioGlobal, Array arrAddendaSoriana, string strOrdenCompra, string strOrdenCompraFecha, string strUsuarioElaboraContrasena, int iUsuarioAutoriza, string strUsuarioAutorizaContrasena, string strFechaUsuarioElabora, string strFechaUsuarioAutoriza, int iTipoPago, decimal iDescuentoGlobalProrrateado, Array documentosFuente, int cuentaInve, int vendedor, int trabajador, int listaPrecio, int iCreditoContado, int iUsuarioEntregaMercancia, string strContrasenaUsuarioEntregaMercancia, string strFechaUsuarioEntregaMercancia, int iUsuarioRecibeMercancia, string strFechaUsuarioRecibeMercancia, string strContrasenaRecibeMercancia, string strNombreUsuarioRecibeMercancia, int operador, int tractor, int remolque, string etiquetaOperador, string etiquetaTractor, string etiquetaRemolque, decimal dMontoDecimalesSumarIVA, decimal dMontoDecimalesSumarIEPS, decimal dMontoDecimalesSumarILT, decimal dMontoDecimalesSumarISR, decimal dMontoDecimalesSumarIVAR, string strSerieDocumentoCopia, Int64 iFolioDocumentoCopia, string serieDocuFuente, int folioDocuFuente, bool ivaIncluido = false, bool imprimirCompleto = true, bool validarFacturaDuplicada = false, int iTipoComprobanteVentaCopia = 0, int idCargoExtra = 0, decimal importeCargoExtra = 0, string strObservacionesCancelacion = "", bool esVistaPrevia = false, int idEmpresaTraspaso = 0, int idSucursalTraspaso = 0, decimal subtotalAntesDesglose = 0, decimal totalIvaAntesDesglose = 0, int idCuentaVenta = 0, string horaVistaPrevia = "", string afectaSerie = "", long afectaFolio = 0, int idCuentaCXCAfecta = 0, int idSerie = 0, int idTipoComprobanteAfecta = 0, string strVentaAfecta = "", Array[] arrVentaAfecta = null, bool bSeEntregoMercancia = true, string strDireccionFacturacion = "", int iTipoNotaCredito = 0, string idMarcarComoCopiado = "", string clavesCopiadas = "", bool enviaMercanciaTraspaso = true, string requisicionesCopiadas = "", string strFechaProximaVisita = "", bool bfueSoloVisita = false, string strComentarioVisita = "", decimal dEfectivoRecibeUsuario = 0, decimal dEfectivoCambioCliente = 0, int iIdAtendio = 0, bool bEsAmortizacion = false, bool bSePagaConCheque = false, int idDestinatario = 0, int idConsignadoDestinatario = 0, string determinante = "", string plazoEntrega = "", string placas = "", string referencia = "", string embarque = "", int tipoMovimiento = 0, string otrosCartaPorte = "", Array[] arrDetalleCartaPorte = null, string determinanteRecoleccion = "", string placasRemolque = "", string autorizaCartaPorte = "", int idTipoCartaPorte = 0, string referenciaCartaPorte = "", int tipoFormaPago = 1, int parcialidadX = 0, int parcialidadDeX = 0, int idTipoComprobanteFacturaPadre = 0, string serieFacturaPadre = "", long folioFacturaPadre = 0, bool esFacturaPadre = false, bool cargoAfectaTotales = false, bool cargoAplicaComoDescuento = false, bool bEntregarPorNuestraCuenta = false, string strCadenaEntrega = "", bool verificarAbonosAlCancelar = true, int idOtraSucursalAfectaInventario = 0, int IdTipoPolizaGenerada = 0, int NumeroPolizaGenerada = 0, bool validarDuplicidad = true, int IdCuentaInventarioOrigen = 0, int IdCuentaInventarioDestino = 0, string strDescripcionFalla = "", string strServicioRealizado = "", int idOportunidad = 0, int ordenOportunidad = 0, bool verificarFacturasAfectadas = true, string strDatosMedicos = "", int idProyecto = 0, int idFase = 0, bool esResguardo = false, long idFacturaRemisionada = 0, string strAtencionA = "", bool bExisteAutorizacion = false, int iIdUsuarioAutorizaCrediroSuspendido = 0, bool bExisteAutorizacionCreditoExcedido = false, int iIdUsuarioAutorizaCrediroExcedido = 0, bool bExisteAutorizacionCreditoComprobantesVencidos = false, int iIdUsuarioAutorizaComprobantesVencidos = 0, decimal importeVentaAutorizada = 0, int idCobrador = 0, int idSucursalCopia = 0, bool requisicionCopiada = false, bool EsRefacturacion = false, string SerieFolioRefacturacionDe = "", long IdRefacturacionDe = 0, int idEstadoORdenServicio = 0, string strComplementoComercioExterior = "", string strContactosCotizacion = "", string strAddendaBrinovo = "", string strCodigoTarjetaPuntos = "", int iTipoNotaCreditoSeleccionada = 0, int iEstadoCotizacion = 0, int idProspecto = 0, string strMotivoGanarPerder = "", int iIdPeticionCotizacion = 0, int iIdUsoCfdi = 0, int iIdTipoRelacionSat = 0, string strComplementoPagos = "", bool esVentaGlobal = false, bool bActualizado = false, string jsonAnticiposRelacionados = "", bool bNoMoverInventario = false, string contrasenaParaGrabar = "", string uuidsRelacionados = "", int idSucursalAfecta = 0, Array arrFacturasComplemento = null, bool seleccionoUuidNotaCredito = false, string uuidsRelacionadosSinFactura = "", decimal dAmortizadoGobierno = 0, decimal dRetencionGobierno = 0, int iIdDepartamento = 0, string strNumeroRequisicion = "", string strComplementoParcialesConstruccion = "", Array arrFacturasComplementoManual = null, int estadoCancelacion = 0, bool esRegresoAnticipo = false, string addendaWellario = "", bool esNotaCreditoAutomatica = false, decimal totalFacturasNotaCredito = 0, string strFacturasNotaCreditoAutomatica = "", string addendaSorianaReverse = "", bool modificadoOffline = false, bool bTieneTokenCreditoOffline = false, bool bEsRefacturacionCargaEntrega = false, string strComplementosExtras = "", string disposicionFiscal = "", string normaFiscal = "", string leyendaFiscal = "", long idComprobanteCargaEntrega = 0, bool esDonacionCovid = false, string strComplementoCartaPorte = "", int idExportacion = 1, int idEstadoSolicitudNotaCredito = 0, string observacionesSolicitudNotaCredito = "", int idUsuarioAutorizaCredito = 0, string addendaInbursa = "",string ObservacionesPedido="", bool confirmacionNotaCreditoVacia = false, bool liberadoCredito = false, decimal importeLiberado = 0, int idConceptoSeleccionado = 0, string strInformacionRenta = ""
            ) {

            _arrAddendaSoriana = arrAddendaSoriana;
            // This transaction is passed to most queries below, so their reads and writes share
            // the unit of work that the caller opened for sm.currentDataBase. Queries that are
            // given sm.cadenaConexion instead take the connection string overload.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();

            // Every service is resolved by its registered object name and cast to its interface. A
            // name missing from the Spring configuration fails here, before any validation runs.
            IServiciosCFD servicioCFD = (IServiciosCFD)context.GetObject("ServiciosCFD");
            IServiciosAutorizacionComprobante _serviciosAutorizacionComprobante = (IServiciosAutorizacionComprobante)context.GetObject("ServiciosAutorizacionComprobante");
            IServiciosc_RegimenFiscal servicioRegimenFiscal = (IServiciosc_RegimenFiscal)context.GetObject("Serviciosc_RegimenFiscal");
            IServiciosConfiguracionBaseDatosEcommerce servicioConfiguracionBaseDatosEcommerce = (IServiciosConfiguracionBaseDatosEcommerce)context.GetObject("ServiciosConfiguracionBaseDatosEcommerce");
            IServiciosConfiguracionPedidosVigentes servicioConfiguracionPedidosVigentes = (IServiciosConfiguracionPedidosVigentes)context.GetObject("ServiciosConfiguracionPedidosVigentes");
            IServiciosOtroCargo servicioOtroCargo = (IServiciosOtroCargo)context.GetObject("ServiciosOtroCargo");
            IServiciosSerieFolioDocumento _servicioSerieFolioDocumento = (IServiciosSerieFolioDocumento)context.GetObject("ServiciosSerieFolioDocumento");
            IServiciosCliente servicioCliente = (IServiciosCliente)context.GetObject("ServiciosCliente");
            IServiciosPeticionCotizacion _servicioPeitcionCotizacion = (IServiciosPeticionCotizacion)context.GetObject("ServiciosPeticionCotizacion");
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            IServiciosBaseDatos _servicioBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            IServiciosFormaPago servicioFormaPago = (IServiciosFormaPago)context.GetObject("ServiciosFormaPago");
            IServiciosMetodoPago servicioMetodoPago = (IServiciosMetodoPago)context.GetObject("ServiciosMetodoPago");
            IServiciosSucursal servicioSucursal = (IServiciosSucursal)context.GetObject("ServiciosSucursal");
            IServiciosComercioExterior _servicioComercioExterior = (IServiciosComercioExterior)context.GetObject("ServiciosComercioExterior");
            IServiciosCompra servicioCompra = (IServiciosCompra)context.GetObject("ServiciosCompra");
            IServiciosUsuario servicioUsuarios = (IServiciosUsuario)context.GetObject("ServiciosUsuario");
            IServiciosCuentaVenta servicioCuentaVenta = (IServiciosCuentaVenta)context.GetObject("ServiciosCuentaVenta");
            IServiciosConfiguracionGlobal servicioConfiguracionGlobal = (IServiciosConfiguracionGlobal)context.GetObject("ServiciosConfiguracionGlobal");
            IServiciosMovimientoInventario servicioMovimientoInventario = (IServiciosMovimientoInventario)context.GetObject("ServiciosMovimientoInventario");
            IServiciosMovimientoCXC servicioMovimientoCXC = (IServiciosMovimientoCXC)context.GetObject("ServiciosMovimientoCXC");
            IServiciosTipoComprobanteVenta _servicioTipoComprobanteVenta = (IServiciosTipoComprobanteVenta)context.GetObject("ServiciosTipoComprobanteVenta");

            bool ejecutarCFDCancelacionIntelisis = false;
            Venta venta = null;

            // Sends a progress text to the socket channel keyed by the ASP.NET session id. This
            // line needs HttpContext.Current and its Session to be available, so the method cannot
            // run outside a web request with session state.
            CFSocketServer.EscribirSocket("Parametrizando...", System.Web.HttpContext.Current.Session.SessionID);
            // Loads the series and folio setup for company, branch, document type and series, with
            // a null series passed as an empty string. Almost every later rule reads
            // servieformato, so a missing row stops the method at once.
            SerieFolioDocumento servieformato = _servicioSerieFolioDocumento.ObtenerSerieFolioDocumentoConsulta(iEmpresa, iSucursal, iDocumentoVenta, string.IsNullOrEmpty(strSerie) ? "" : strSerie);
            if (servieformato == null) {
                throw new VelleLioException("No existen datos de Series y Folios de Comprobantes.", 0, "");
            }

            // NoPermiteActualizacion blocks only edits. A cancellation of an existing document,
            // where strFechaCancelacion is non-empty, passes this check.
            if (iId > 0 && string.IsNullOrEmpty(strFechaCancelacion) && servieformato.NoPermiteActualizacion) {
                throw new VelleLioException("No se permite actualizar el Comprobante, consulte al administrador de Sistema.", 0, "");
            }
            // With NoPermiteActualizacionSurtido on, the existing document's series, folio, branch
            // and type are read. The code then counts other documents whose copy fields point back
            // at it. Any count above zero means the document was copied or supplied onward, and
            // the update or cancel is refused. Rows[0] assumes the id exists.
            if (iId > 0 && servieformato.NoPermiteActualizacionSurtido) {
                DataTable dt = _servicioBaseDatos.ObtenerDataTable(transaction, "select isnull(serie,''),folio,idSucursal,idDocumentoVenta from tblDocumentosVentasEmitidos with(nolock) where id = " + iId + ";");
                DataRow dr = dt.Rows[0];
                string serieComprobante = dr[0].ToString();
                Int64 folioComprobante = Convert.ToInt64(dr[1]);
                int sucursalComprobante = Convert.ToInt32(dr[2]);
                int tipoComprobante = Convert.ToInt32(dr[3]);

                string sqlSurtido = @" select count(id) from tblDocumentosVentasEmitidos with(nolock)  
                     where serieDocumentoCopia='{0}' 
                    and folioDocumentoCopia={1} 
                    and idSucursalCopia={2}
                
                and idTipoComprobanteCopia={3} ";
                // Single quotes in the series are doubled so the value can sit inside the quoted
                // SQL literal. The numeric parts are formatted straight in.
                sqlSurtido = string.Format(sqlSurtido, serieComprobante.Replace("'", "''"), folioComprobante, sucursalComprobante, tipoComprobante);
                int existeSurtido = Convert.ToInt32(_servicioBaseDatos.ExecuteScalar(transaction, sqlSurtido));
                if (existeSurtido > 0) {
                    throw new VelleLioException("No se permite actualizar el Comprobante, consulte al administrador de Sistema.", 0, "");
                }
            }
            // A series with a Baja value blocks only new documents. Existing documents on a
            // retired series can still be edited or cancelled.
            if (iId == 0 && servieformato.InformacionGenerica.Baja != null) { throw new VelleLioException("No se permite generar comprobantes, la serie está dada de baja.", 0, ""); }
            // On an edit, the affected-document, other-charge and payment rows are deleted first,
            // along with the series and customs-entry rows of each detail. The arrays passed in
            // then rebuild them. Detail ids come from element 0 of each arrVentaDetalle row.
            if (iId > 0 && string.IsNullOrEmpty(strFechaCancelacion)) {
                string detallesId = "";
                _servicioBaseDatos.ExecuteNonQuery("delete tblDocumentosVentasEmitidosAfecta with(rowlock) where idDocumentoVentaEmitido = " + iId, transaction);
                _servicioBaseDatos.ExecuteNonQuery("delete tblDocumentosVentasEmitidosOtros with(rowlock) where idDocumentoVentaEmitido = " + iId, transaction);
                _servicioBaseDatos.ExecuteNonQuery("delete tblDocumentosVentasEmitidosPagos with(rowlock) where idDocumentoVentaEmitido = " + iId, transaction);
                foreach (Array arr in arrVentaDetalle) {
                    detallesId += string.Format("{0},", arr.GetValue(0));
                    _servicioBaseDatos.ExecuteNonQuery("delete tblComprobantesVentasEmitidosDetalleSeriesPedimentos with(rowlock) where idComprobanteVentaEmitidoDetalle = " + arr.GetValue(0), transaction);
                }
                // detallesId collects ids with a trailing comma, for example "5,8," which becomes
                // "5,8". The stored detail is removed only when arrVentaDetalle had at least one
                // row. An edit with an empty detail array keeps the old lines, and those lines
                // later fail or pass the one-row check.
                if (!string.IsNullOrEmpty(detallesId)) {
                    detallesId = detallesId.Substring(0, detallesId.Length - 1);
                    _DAO.EliminarDetallesComprobante(iId);
                }
            }

            // Any existing document is checked against its stored cancellation date. A non-null
            // value in the database means it was already cancelled, so neither an edit nor a
            // second cancellation is allowed.
            if (iId > 0) {
                object canceladoFecha = _servicioBaseDatos.ExecuteScalar(transaction, "select fechaCancelacion from tblDocumentosVentasEmitidos with(nolock) where id = " + iId);
                if (canceladoFecha != DBNull.Value) {
                    throw new VelleLioException("El comprobante ya se ha cancelado, no se puede actualizar.", 0, "");
                }
            }

            // An existing document is loaded with its current children so that later steps can
            // keep stored values. For example, Cliente and UsuarioElabora are kept on some paths.
            // A new document starts empty with Id 0.
            venta = (iId > 0 ? ObtenerVentaPorIdPantalla(iId, sm.cadenaConexion, false) : new Venta());

            venta.LiberadoCredito = liberadoCredito;
            venta.ImporteLiberado = importeLiberado;
            // Editing a document that came from the e-commerce source records now as its attention
            // time and tells the e-commerce service about the update. A cancellation does neither.
            if (venta.Id > 0 && venta.DesdeEcommerce && string.IsNullOrEmpty(strFechaCancelacion)) {
                venta.FechaAtencionEmail = DateTime.Now;
                servicioConfiguracionBaseDatosEcommerce.ActualizarCotizacionEcommerce(venta.Id);
            }
            // The parsed addenda object is saved through its own service before the sale, and only
            // for new documents. The sale then holds the persisted instance.
            if (venta.Id == 0 &&!string.IsNullOrEmpty(addendaInbursa)) {
                AddendaInbursa addendaInbursaN = (AddendaInbursa)JsonManager.ConvertJsonToObject(typeof(AddendaInbursa), addendaInbursa);
                IServiciosAddendaInbursa servicioAddendaInbursa = (IServiciosAddendaInbursa)context.GetObject("ServiciosAddendaInbursa");
                servicioAddendaInbursa.Save(addendaInbursaN);
                venta.AddendaInbursa = addendaInbursaN;
            }

            if (!string.IsNullOrEmpty(strInformacionRenta)) {
                InformacionRenta informacionRenta = (InformacionRenta)JsonManager.ConvertJsonToObject(typeof(InformacionRenta), strInformacionRenta);
                venta.InformacionRenta = informacionRenta;
                venta.InformacionRenta.Id = 0;
                if (venta.InformacionRenta != null) {
                    if (venta.InformacionRenta.Id > 0) {
                        _servicioBaseDatos.ExecuteNonQuery(sm.cadenaConexion, "delete tblPersonasAutorizadas where idInformacionRenta = " + venta.InformacionRenta.Id);
                    }
                    // Each authorized person gets Id 0 and a back-reference to the rental
                    // information object. They are then treated as new rows that belong to this
                    // sale's rental data.
                    foreach (var item in venta.InformacionRenta.PersonasAutorizadas) {
                        item.Id = 0;
                        item.InformacionRenta = venta.InformacionRenta;
                    }
                }
            }
            venta.IdPeticionCotizacion = iIdPeticionCotizacion;
            // Linking a quotation request marks it as used, with true, when a new document is
            // saved without cancellation. Any cancellation that carries the request id sets it
            // back to false.
            if(iId == 0 && string.IsNullOrEmpty(strFechaCancelacion) && iIdPeticionCotizacion > 0) {
                _servicioPeitcionCotizacion.ActualizarPeticionCotizacion(iIdPeticionCotizacion,true);
            } else if(!string.IsNullOrEmpty(strFechaCancelacion) && iIdPeticionCotizacion > 0) {
                _servicioPeitcionCotizacion.ActualizarPeticionCotizacion(iIdPeticionCotizacion, false);
            }
            venta.Actualizado = bActualizado;
            venta.MotivoGanoPerdio = strMotivoGanarPerder;
            venta.ContactosCotizacion = strContactosCotizacion;
            venta.GanadaPerdida = iEstadoCotizacion;
            venta.ConfirmacionNotaCreditoVacia = confirmacionNotaCreditoVacia;
            // Like the other optional references below, a positive id becomes a stub entity
            // carrying only that Id, and zero clears the reference. Only the key is filled, so the
            // ORM links to the existing row by id.
            if (idProspecto > 0) {
                venta.Prospecto = new Prospecto { Id = idProspecto };
            }else {
                venta.Prospecto = null;
            }
            if (iIdDepartamento > 0) {
                venta.DepartamentoCliente = new DepartamentoCliente() { Id = iIdDepartamento };
            }
            else {
                venta.DepartamentoCliente = null;
            }
            venta.NumeroRequisicion = strNumeroRequisicion;
            // The folio key concatenates company, branch, document type and series with no
            // separators. For example, company 1, branch 2, type 3 and series "A" give "123A".
            venta.LlavesFolio = string.Format("{0}{1}{2}{3}", iEmpresa, iSucursal, iDocumentoVenta, strSerie);
            venta.ObservacionesPedido = ObservacionesPedido;

            // Everything in this block is set only when creating. On an edit or cancellation these
            // fields keep what the loaded document already had.
            if (venta.Id == 0) {
                if (idConceptoSeleccionado > 0) {
                    venta.IdConceptoSeleccionado = idConceptoSeleccionado;
                }
                if (idUsuarioAutorizaCredito > 0) {
                    venta.UsuarioAutorizaContadoCredito = new UsuarioDTO { Id = idUsuarioAutorizaCredito };
                }
                venta.IdEstadoSolicitudNotaCredito = idEstadoSolicitudNotaCredito;
                venta.ObservacionesSolicitudNotaCredito = observacionesSolicitudNotaCredito;
                if (idExportacion > 0) {
                    venta.Exportacion = new c_Exportacion { Id = idExportacion };
                }
                venta.EsDonacionCovid = esDonacionCovid;
                venta.IdComprobanteCargaEntrega = idComprobanteCargaEntrega;
                // A credit note built from a load-and-deliver document marks every line of that
                // source as fully delivered. It sets cantidadEntregada equal to cantidad1 and
                // flags the source as supplied by credit note.
                if (venta.IdComprobanteCargaEntrega > 0) {
                    _servicioBaseDatos.ExecuteScalar(transaction, "update tblDocumentosVentasEmitidosDetalle set cantidadEntregada = cantidad1 where idDocumentoVentaEmitido =" + venta.IdComprobanteCargaEntrega);
                    _servicioBaseDatos.ExecuteScalar(transaction, "update tblDocumentosVentasEmitidos set marcadoSurtidoPorNotaCredito = 1 where id =" + venta.IdComprobanteCargaEntrega);
                }
                // The three fiscal legend fields are copied together, and only when leyendaFiscal
                // has text. A disposition or norm given without a legend is ignored.
                if (!string.IsNullOrEmpty(leyendaFiscal)) {
                    venta.DisposicionFiscal = disposicionFiscal;
                    venta.NormaFiscal = normaFiscal;
                    venta.LeyendaFiscal = leyendaFiscal;
                }
                venta.EsRefacturacionCargaEntrega = bEsRefacturacionCargaEntrega;
               
                venta.TieneTokenCreditoOffline = bTieneTokenCreditoOffline;
                venta.ModificadoOffline = modificadoOffline;
                venta.StrFacturasNotaCreditoAutomatica = strFacturasNotaCreditoAutomatica;
                venta.EsNotaCreditoAutomatica = esNotaCreditoAutomatica;
                venta.TotalFacturasNotaCreditoAutomatica = totalFacturasNotaCredito;
                // The Id is forced to 0 so that the deserialized addenda is saved as a new row,
                // even if the JSON carried an id.
                if (!string.IsNullOrEmpty(addendaWellario)) {
                    venta.AddendaWellario = (AddendaWellario)JsonManager.ConvertJsonToObject(typeof(AddendaWellario), addendaWellario);
                    venta.AddendaWellario.Id = 0;
                }
                if (!string.IsNullOrEmpty(addendaSorianaReverse)) {
                    venta.AddendaSorianaReverse = (AddendaSorianaReverse)JsonManager.ConvertJsonToObject(typeof(AddendaSorianaReverse), addendaSorianaReverse);
                }
                venta.EsRegresoDeAnticipo = esRegresoAnticipo;

                

                venta.AmortizacionGobierno = dAmortizadoGobierno;
                venta.RetencionGobieno = dRetencionGobierno;
                venta.SeleccionoUuidNotaCredito = seleccionoUuidNotaCredito;
                venta.UuidsRelacionadosSinFactura = uuidsRelacionadosSinFactura;
                // The SAT use-of-CFDI code is read now by id, so the reference carries both Id and
                // Clave without another lookup later.
                if (iIdUsoCfdi > 0) {
                    venta.UsoCfdi = new c_UsoCFDI {Id = iIdUsoCfdi, Clave = _servicioBaseDatos.ExecuteScalar(transaction, "select clave from tblc_UsoCFDI with(nolock) where id = " + iIdUsoCfdi).ToString() };
                }
                venta.UuidsRelacionados = uuidsRelacionados;
                venta.CodigoTarjetaPuntos = strCodigoTarjetaPuntos;

                #region Complemento de Pago para factura electrónica
                // The payment complement applies only to new, non-cancelled documents. The JSON
                // arrives with "&" and "+" replaced by "_ampersam_" and "_mas_", and both
                // replacements are undone before parsing.
                if (!string.IsNullOrEmpty(strComplementoPagos) && string.IsNullOrEmpty(strFechaCancelacion) && venta.Id == 0) {
                    try {
                        strComplementoPagos = strComplementoPagos.Replace("_ampersam_", "&").Replace("_mas_", "+");
                        ComplementoPagoVenta complementoPago = (ComplementoPagoVenta)JsonManager.ConvertJsonToObject(typeof(ComplementoPagoVenta), strComplementoPagos);
                        // FechaPagoString is read by position in the form yyyy-MM-dd HH:mm:ss. The
                        // date part gives year at 0–3, month at 5–6 and day at 8–9. The time part
                        // gives hours at 0–1, minutes at 3–4 and seconds at 6–7. For example,
                        // "08:15:30" adds 8 h 15 min 30 s.
                        if (!string.IsNullOrEmpty(complementoPago.FechaPagoString)) {
                            string fechaPago = complementoPago.FechaPagoString.Split(' ')[0];
                            string horaPago = complementoPago.FechaPagoString.Split(' ')[1];
                            complementoPago.FechaPago = new DateTime(int.Parse(fechaPago.Substring(0, 4)), int.Parse(fechaPago.Substring(5, 2)), int.Parse(fechaPago.Substring(8, 2)));
                            complementoPago.FechaPago = complementoPago.FechaPago.AddHours(int.Parse(horaPago.Substring(0, 2)));
                            complementoPago.FechaPago = complementoPago.FechaPago.AddMinutes(int.Parse(horaPago.Substring(3, 2)));
                            complementoPago.FechaPago = complementoPago.FechaPago.AddSeconds(int.Parse(horaPago.Substring(6, 2)));
                        }
                        venta.ComplementoPago = complementoPago;
                    } catch {
                        throw new CFDException("Ocurrio un error al procesar el Complemento de pago.", 0, "");
                    }
                }
                #endregion

                #region COMPEMENTO PAGO ADICIONAL
                // A list of extra payment complements is parsed the same way. Its presence marks
                // the document as a multiple payment receipt, which later selects
                // CrearComplementoReciboDePagoElectronicoLista.
                if (!string.IsNullOrEmpty(strComplementosExtras) && string.IsNullOrEmpty(strFechaCancelacion) && venta.Id == 0) {
                    try {
                        strComplementosExtras = strComplementosExtras.Replace("_ampersam_", "&").Replace("_mas_", "+");
                        IList<ComplementoPagoVenta> listaComplementos = (IList<ComplementoPagoVenta>)JsonManager.ConvertJsonToObject(typeof(IList<ComplementoPagoVenta>), strComplementosExtras);
                        venta.ListaComplementoPago = listaComplementos;
                        venta.EsReciboDePagoMultiple = true;
                    } catch {
                        throw new CFDException("Ocurrio un error al procesar el Complemento de pago.", 0, "");
                    }
                }
                #endregion


                #region Complemento Parciales Construccion
                // The construction partials complement skips the cancellation guard only in
                // wording. It sits inside the new-document block, so it also applies only when Id
                // is 0.
                if (!string.IsNullOrEmpty(strComplementoParcialesConstruccion) && string.IsNullOrEmpty(strFechaCancelacion)) {
                    venta.ComplementoParcialesConstruccion = (ParcialesConstruccion)JsonManager.ConvertJsonToObject(typeof(ParcialesConstruccion), strComplementoParcialesConstruccion.Replace("_ampersam_","&").Replace("_mas_","+"));
                }
                #endregion
                #region Complemento Carta Porte
                if (!string.IsNullOrEmpty(strComplementoCartaPorte)) {
                    IServiciosComplementoCartaPorte _servicioCartaPorte = (IServiciosComplementoCartaPorte)context.GetObject("ServiciosComplementoCartaPorte");
                    // The carta porte JSON arrives Base64 encoded, unlike the other complements.
                    // The version string is chosen per company: "3.0" when UsaCP30 is true,
                    // otherwise "2.0".
                    strComplementoCartaPorte = EncryptionHelper.Base64Decode(strComplementoCartaPorte);
                    ComplementoCartaPorte cartaPorte = (ComplementoCartaPorte)JsonManager.ConvertJsonToObject(typeof(ComplementoCartaPorte), strComplementoCartaPorte);
                    cartaPorte.Version = _servicioEmpresa.UsaCP30(iEmpresa) ? "3.0" : "2.0";

                    #region Mercancias
                    // Each goods line gets its parent back-reference so the whole graph can be
                    // saved in one call. Catalog references left with Id 0 by the screen are
                    // turned into null, so no link to an id-0 catalog row is stored.
                    foreach (var mercancia in cartaPorte.Mercancias.Mercancia) {
                        mercancia.CartaPorteMercancias = cartaPorte.Mercancias;
                        if (mercancia.ClaveUnidad != null) {
                            if (mercancia.ClaveUnidad.Id == 0) {
                                mercancia.ClaveUnidad = null;
                            }
                        }
                        // Looks up the product key in the carta porte product catalog. The
                        // hazardous flag is set only when the stored value is exactly the string
                        // "0,1". The quote doubling keeps keys with apostrophes inside the SQL
                        // literal.
                        string materialPeligroso = _servicioBaseDatos.ExecuteScalar(sm.cadenaConexion, "select materialPeligroso from tblcp_ClaveProdServCP with(nolock) where clave = '" + (mercancia.BienesTransp.Clave ?? "").Replace("'", "''") + "'").ToString();
                        if (materialPeligroso == "0,1") {
                            mercancia.ColocarMaterialPeligroso = true;
                        }
                        if (mercancia.CveMaterialPeligroso != null) {
                            if (mercancia.CveMaterialPeligroso.Id == 0) {
                                mercancia.CveMaterialPeligroso = null;
                            }
                        }
                        if (mercancia.Embalaje != null) {
                            if (mercancia.Embalaje.Id == 0) {
                                mercancia.Embalaje = null;
                            }
                        }
                        if (mercancia.Moneda != null) {
                            if (mercancia.Moneda.Id == 0) {
                                mercancia.Moneda = null;
                            }
                        }
                        if (mercancia.FraccionArancelaria != null) {
                            if (mercancia.FraccionArancelaria.Id == 0) {
                                mercancia.FraccionArancelaria = null;
                            }
                        }

                        if (mercancia.Pedimentos != null) {
                            foreach (var pedimento in mercancia.Pedimentos) {
                                pedimento.CartaPorteMercancia = mercancia;
                            }
                        }
                        if(mercancia.GuiasIdentificacion != null) {
                            foreach (var guiaIdentificacion in mercancia.GuiasIdentificacion) {
                                guiaIdentificacion.CartaPorteMercancia = mercancia;
                            }
                        }
                        // An empty quantity-transported list is replaced by null, so an empty
                        // collection is not saved. Non-empty lists get back-references, and Id-0
                        // transport keys are cleared.
                        if (mercancia.DetalleCantidadTransporta != null) {
                            if (mercancia.DetalleCantidadTransporta.Count > 0) {
                                foreach (var cantidadTrans in mercancia.DetalleCantidadTransporta) {
                                    cantidadTrans.CartaPorteMercancia = mercancia;
                                    if (cantidadTrans.CvesTransporte != null) {
                                        if (cantidadTrans.CvesTransporte.Id == 0) {
                                            cantidadTrans.CvesTransporte = null;
                                        }
                                    }
                                }
                            } else {
                                mercancia.DetalleCantidadTransporta = null;
                            }
                        }
                        // The goods detail is dropped whole when it has no weight unit or the
                        // weight unit has Id 0. A detail without a usable unit is never kept.
                        if(mercancia.DetalleMercancia != null) {
                            if(mercancia.DetalleMercancia.UnidadPeso == null) {
                                mercancia.DetalleMercancia = null;
                            } else if(mercancia.DetalleMercancia.UnidadPeso.Id == 0) {
                                mercancia.DetalleMercancia = null;
                            }
                        }
                    }

                    // The same back-reference wiring is applied to road insurance and trailers,
                    // maritime containers, and rail rights of way, cars and their containers. Each
                    // section is checked for null first, because only the transport mode that was
                    // filled in is present.
                    if(cartaPorte.Mercancias.AutoTransporte != null) {
                        if(cartaPorte.Mercancias.AutoTransporte.Seguros != null) {
                            foreach(var seg in cartaPorte.Mercancias.AutoTransporte.Seguros) {
                                seg.CartaPorteAutoTransporte = cartaPorte.Mercancias.AutoTransporte;
                            }
                        }
                        if(cartaPorte.Mercancias.AutoTransporte.Remolques != null) {
                            foreach(var rem in cartaPorte.Mercancias.AutoTransporte.Remolques) {
                                rem.CartaPorteAutoTransporte=cartaPorte.Mercancias.AutoTransporte;
                            }
                        }
                    }
                    if(cartaPorte.Mercancias.TransporteMaritimo != null) {
                        if(cartaPorte.Mercancias.TransporteMaritimo.Contenedor != null) {
                            foreach(var contenedor in cartaPorte.Mercancias.TransporteMaritimo.Contenedor) {
                                contenedor.CartaPorteTransporteMaritimo = cartaPorte.Mercancias.TransporteMaritimo;
                            }
                        }
                    }
                    if(cartaPorte.Mercancias.TransporteFerroviario != null) {
                        if(cartaPorte.Mercancias.TransporteFerroviario.DerechosDePaso != null) {
                            foreach(var derchosPaso in cartaPorte.Mercancias.TransporteFerroviario.DerechosDePaso) {
                                derchosPaso.CartaPorteTransporteFerroviario = cartaPorte.Mercancias.TransporteFerroviario;
                            }
                        }
                        if(cartaPorte.Mercancias.TransporteFerroviario.Carros != null) {
                            foreach(var carro in cartaPorte.Mercancias.TransporteFerroviario.Carros) {
                                carro.CartaPorteTransporteFerroviario = cartaPorte.Mercancias.TransporteFerroviario;
                                if(carro.Contenedores != null) {
                                    foreach(var contenedorCarro in carro.Contenedores) {
                                        contenedorCarro.CartaPorteCarro = carro;
                                    }
                                }
                            }
                        }
                    }

                    #endregion

                    #region Ubicaciones
                    foreach (var ubicacion in cartaPorte.Ubicaciones) {
                        ubicacion.CartaPorte = cartaPorte;
                    }
                    #endregion
                    #region TiposFigura
                    // Each transport figure points back to the complement, and its transport parts
                    // point back to the figure, so figures and parts are saved with the
                    // complement.
                    foreach (var tipoFigura in cartaPorte.FigurasTransporte) {
                        tipoFigura.ComplementoCartaPorte = cartaPorte;
                        if (tipoFigura.PartesTransporte != null) {
                            foreach (var parteTransporte in tipoFigura.PartesTransporte) {
                                parteTransporte.CartaPorteTipoFigura = tipoFigura;
                            }
                        }
                    }
                    #endregion
                    // The complement is inserted or updated by its own service first. It is then
                    // evicted from the session and re-read by id, so the sale references the
                    // instance as persisted rather than the deserialized object. Failures on
                    // reload are wrapped with a generic prefix.
                    if (cartaPorte.Id == 0) {
                        _servicioCartaPorte.Save(cartaPorte);
                    } else {
                        _servicioCartaPorte.Update(cartaPorte);
                    }
                    try {
                        NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase).Evict(cartaPorte);
                        cartaPorte = _servicioCartaPorte.FindById(cartaPorte.Id);
                        venta.ComplementoCartaPorte = cartaPorte;
                    } catch(Exception ex) {
                        throw new Exception("Ocurrio un error al guardar el complemento: " + ex.Message);   
                    }
                }
                #endregion

                #region Complemento Comercio Exterior
                // Foreign trade needs the receiver's tax registration number from the clients
                // table. An empty value stops with a message. Client and company rows are read by
                // Rows[0], so both ids must exist.
                if (!string.IsNullOrEmpty(strComplementoComercioExterior) && string.IsNullOrEmpty(strFechaCancelacion)) {
                    try {
                        IServiciosComercioExterior servicioComercioExterior = (IServiciosComercioExterior)context.GetObject("ServiciosComercioExterior");
                        strComplementoComercioExterior = strComplementoComercioExterior.Replace("_ampersam_", "&").Replace("_mas_", "+");
                        ComercioExterior complementoComercioExterior = (ComercioExterior)JsonManager.ConvertJsonToObject(typeof(ComercioExterior), strComplementoComercioExterior);
                        if (complementoComercioExterior.DetalleMercancia != null) {
                            foreach (var mercancia in complementoComercioExterior.DetalleMercancia) {
                                mercancia.Cabecera = complementoComercioExterior;
                            }
                        }
                        string sqlReceptor = "select isnull(registroFiscalPaisResidencia,''), isnull(curp,''), isnull(rfc,'') from tblclientes with(nolock) where id =" + iCliente;
                        string sqlEmisor = "select isnull(curp,''), isnull(rfc,'') from tblEmpresas with(nolock) where id =" + iEmpresa;
                        DataTable dtReceptor = _servicioBaseDatos.ObtenerDataTable(transaction, sqlReceptor);
                        DataTable dtEmisor = _servicioBaseDatos.ObtenerDataTable(transaction, sqlEmisor);
                        string numRegistroReceptor = dtReceptor.Rows[0][0].ToString();
                        string curpReceptor = dtReceptor.Rows[0][1].ToString();
                        string rfcReceptor = dtReceptor.Rows[0][2].ToString();
                        if (string.IsNullOrEmpty(numRegistroReceptor)) {
                            throw new Exception("Complemento Comercio Exterior: El Receptor debe de tener el No. de registro tributario.");
                        }
                        string curpEmisor = dtEmisor.Rows[0][0].ToString();
                        string rfcEmisor = dtEmisor.Rows[0][1].ToString();
                        // The complement is saved and reloaded as above. Addresses, CURP and
                        // registration number are set only afterwards, on the reloaded instance,
                        // so they travel with the sale object and are not written in this save.
                        servicioComercioExterior.Save(complementoComercioExterior);
                        NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase).Evict(complementoComercioExterior);
                        complementoComercioExterior = _servicioComercioExterior.FindById(complementoComercioExterior.Id);
                        complementoComercioExterior.DireccionEmisor = _servicioEmpresa.ObtenerDireccionComplementoComercioExterior(iEmpresa);
                        complementoComercioExterior.DireccionReceptor = servicioCliente.ObtenerDireccionComplementoComercioExterior(iCliente).DireccionSAT;
                        complementoComercioExterior.CurpEmisor = curpEmisor;
                        complementoComercioExterior.NumeroRegistroTributarioReceptor = numRegistroReceptor;
                        complementoComercioExterior.CurpReceptor = curpReceptor;
                        venta.ComplementoComercioExterior = complementoComercioExterior;
                    } catch (Exception ex) {
                        throw new CFDException(ex.Message,0,"");
                    }
                }
                #endregion
                if (iTipoNotaCreditoSeleccionada > 0) {
                    venta.TipoNotaCreditoSeleccionada = new TipoNotaCredito { Id = iTipoNotaCreditoSeleccionada };
                }
                venta.EsRefacturacion = EsRefacturacion;
                venta.SerieFolioRefacturacionDe = SerieFolioRefacturacionDe;
                venta.IdRefacturacionDe = IdRefacturacionDe;
                venta.Cobrador = idCobrador > 0 ? new UsuarioDTO() { Id = idCobrador } : null;
                venta.ImporteVentaAutorizada = importeVentaAutorizada;
                venta.ExisteAutorizacionCreditoSuspendido = bExisteAutorizacion;
                if (iIdUsuarioAutorizaCrediroSuspendido> 0) {
                    venta.UsuarioAutorizaCreditoSuspendido = new UsuarioDTO { Id = iIdUsuarioAutorizaCrediroSuspendido };
                }
                venta.ExisteAutorizacionCreditoExcedido = bExisteAutorizacionCreditoExcedido;
                if (iIdUsuarioAutorizaCrediroExcedido > 0) {
                    venta.UsuarioAutorizaCreditoExcedido = new UsuarioDTO { Id = iIdUsuarioAutorizaCrediroExcedido };
                }
                venta.ExisteAutorizacionComprobantesVencidos = bExisteAutorizacionCreditoComprobantesVencidos;
                if (iIdUsuarioAutorizaComprobantesVencidos > 0) {
                    venta.UsuarioAutorizaComprobantesVencidos = new UsuarioDTO { Id = iIdUsuarioAutorizaComprobantesVencidos };
                }
                venta.IdFacturaRemisionada = idFacturaRemisionada;
                venta.EsResguardo = esResguardo;
                // For schema key 70 the test-data flag follows whichever PAC is selected in the
                // series. When the series uses the company certificate, the company's PAC choice
                // is applied afterwards and overrides it.
                if (servieformato.Esquema.Clave == 70 ) {
                    if (servieformato.PacUnoSeleccionado) {
                        venta.CfdiPrueba = servieformato.UsarDatosPruebaPAC;
                    } else if (servieformato.PacDosSeleccionado) {
                        venta.CfdiPrueba = servieformato.UsarDatosPruebaPAC2;
                    }
                }
                if (servieformato.UtilizaCertificadoEmpresa) {
                    Empresa pacEmpresa = _servicioSerieFolioDocumento.ObtenerPacEmpresa(iEmpresa);
                    if (pacEmpresa.PacUnoSeleccionado) {
                        venta.CfdiPrueba = pacEmpresa.UsarDatosPruebaPAC;
                    } else if (pacEmpresa.PacDosSeleccionado) {
                        venta.CfdiPrueba = pacEmpresa.UsarDatosPruebaPAC2;
                    }
                }
            }
            venta.AtencionA = strAtencionA;
            venta.EstadoOrdenServicio = idEstadoORdenServicio > 0 ? new EstadoOrdenDeServicio { Id = idEstadoORdenServicio } : null;
            #region Folio Flete
            // A rental contract folio is taken only for new documents of type key 30 that carry
            // rental information. The next folio is max plus 1 per company, so max 41 gives 42. It
            // is inserted right away so that later calls see it.
            TipoComprobanteVenta tipoComprobanteRenta = _servicioTipoComprobanteVenta.ObtenerTipoComprobanteTraspaso(iDocumentoVenta);
            if(tipoComprobanteRenta.Tipo.Clave == 30 && venta.Id == 0 && venta.InformacionRenta != null) {
                string sqlFoliosStatus = "select isnull(max(foliocontrato),0) +1 from tblFoliosContratos with(nolock) where idEmpresa = " + iEmpresa;
                long folioContratoFlete = long.Parse(_servicioBaseDatos.ExecuteScalar(transaction, sqlFoliosStatus).ToString());
                venta.FolioContratoRenta = folioContratoFlete;
                sqlFoliosStatus = "insert into tblFoliosContratos(idEmpresa, folioContrato) values(" + iEmpresa + "," + folioContratoFlete + ")";
                _servicioBaseDatos.ExecuteNonQuery(sqlFoliosStatus, transaction);
            }
            #endregion
            #region Validar si se cancela una Cotización que no tenga facturas asociadas
            // Editing an existing document of type key 5 is refused while any non-cancelled type
            // key 30 document lists it as idVentaCopiada. The query returns series plus folio of
            // the first match, for example "A" and 15 giving "A15", or an empty string when none.
            if (venta.Id > 0 && venta.TipoComprobanteVenta.Tipo.Clave == 5) {
                if (string.IsNullOrEmpty(strFechaCancelacion)) {
                    string sqlFacturasCotizacion = "select isnull((select top 1 f.serie + cast(f.folio as varchar) from tblDocumentosVentasEmitidos f with(nolock) " +
                        " inner join tblTiposComprobantesVentas tcvf with(nolock) on tcvf.id = f.idDocumentoVenta " +
                        " inner join tblTiposDocumentos tdc with(nolock) on tdc.id = tcvf.idComprobanteTipo " +
                        " where tdc.clave = 30 and f.idVentaCopiada = " + venta.Id + " and f.fechaCancelacion is null),'')";

                    string respuegaFacturasCotizacion = _servicioBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sqlFacturasCotizacion).ToString();
                    if (!string.IsNullOrEmpty(respuegaFacturasCotizacion)) {
                        throw new VelleLioException("La cotización no puede ser modificada ya que fue facturada en: " + respuegaFacturasCotizacion, 0, "");
                    }
                }
            }
            #endregion
            #region Validar Fecha de Emisión para cancelar Facturas
            // Checks that apply only when cancelling an existing document. A minimum emission date
            // setting blocks cancelling type key 30 or 31 documents issued before that date. Other
            // types pass.
            if (venta.Id > 0 && !string.IsNullOrEmpty(strFechaCancelacion)) {
                object diversoFechaMinima = ObtenerDiversosEmpresaSucursal(iEmpresa, iSucursal, "DiversosVentasMinimaFechaEmisionParaCancelar", transaction);
                DateTime? fechaMinimaEmision = null;
                if (diversoFechaMinima != null) {
                   if (!string.IsNullOrEmpty(diversoFechaMinima.ToString())) {
                        fechaMinimaEmision = Convert.ToDateTime(diversoFechaMinima.ToString());
                   }
                }
                if (fechaMinimaEmision != null) {
                    if (venta.FechaEmision < fechaMinimaEmision) {
                        if (venta.TipoComprobanteVenta.Tipo.Clave == 30 ||
                            venta.TipoComprobanteVenta.Tipo.Clave == 31) {
                            throw new VelleLioException("No se permite cancelar el Comprobante, solo a partir del día: " + fechaMinimaEmision.Value.ToString("dd/MM/yyyy"), 0, "");
                        }
                    }
                }
                // When this setting is on, a cancellation date after today is refused. Today is
                // round-tripped through a dd/MM/yyyy string, which drops the time. The stored SAT
                // cancellation status is then taken from estadoCancelacion.
                object objNoCancelarComprobantesConFechaMayorNow = ObtenerDiversosEmpresaSucursal(venta.Empresa.Id, venta.Sucursal.Id, "DiversosVentasNoCancelarComprobantesFechaMayor", transaction);
                bool noCancelarComprobantesConFechaMayorNow = objNoCancelarComprobantesConFechaMayorNow != null ? bool.Parse(objNoCancelarComprobantesConFechaMayorNow.ToString()) : false;
                if (noCancelarComprobantesConFechaMayorNow) {
                    if(Convert.ToDateTime(strFechaCancelacion) > Convert.ToDateTime(DateTime.Today.ToString("dd/MM/yyyy"))) {
                        throw new VelleLioException("La fecha de cancelación no es válida, debe ser una fecha menor o igual a: " + Convert.ToDateTime(DateTime.Today.ToString("dd/MM/yyyy")).ToString("dd/MM/yyyy"), 0, "");
                    }
                }
                venta.EstatusCanceladoSAT = estadoCancelacion;
            }
            #endregion
            #region PEDIDOS VIGENTES
            // For new sales, the pending-orders setup can require authorization when the client
            // has overdue balance. For example, oldest pending at 45 days with a limit of 30 sets
            // SolicitarAutorizacionFacturar. If there are no pending documents, the flag is left
            // as it was.
            if (venta.Id == 0 && string.IsNullOrEmpty(strFechaCancelacion)) {
                venta.NoMoverInventario = bNoMoverInventario;
                venta.IdTipoPolizaGenerada = IdTipoPolizaGenerada;
                venta.NumeroPolizaGenerada = NumeroPolizaGenerada;
                ConfiguracionPedidosVigentes cpv = servicioConfiguracionPedidosVigentes.ObtenerConfiguracion(iEmpresa, iSucursal);
                if (cpv != null) {
                    if (cpv.NoFacturarConSaldoVencido) {
                        IList<FacturaPorPagar> cxc = servicioMovimientoCXC.ObtenerComprobantesPendientes(iEmpresa, iSucursal, 0, iCliente, sm.cadenaConexion.ToString(),0,0);
                        if (cxc.Count > 0) {
                            int dias = cxc.Max(P => P.DiasTranscurridos);
                            if (dias > cpv.NumeroDiasSaldoVencido) {
                                venta.SolicitarAutorizacionFacturar = true;
                            } else {
                                venta.SolicitarAutorizacionFacturar = false;
                            }
                        }
                    }
                }
            }
            #endregion
            venta.Proyecto = idProyecto > 0 ? new Proyecto() { Id = idProyecto } : null;
            venta.Fase = idFase > 0 ? new FaseProyecto() { Id = idFase } : null;

            if (!string.IsNullOrEmpty(strFechaProximaVisita)) {
                venta.FechaProximavisita = Convert.ToDateTime(strFechaProximaVisita);
            }
            // The delivery data object is cleared and then replaced from the JSON string. An empty
            // string leaves whatever the loaded document had.
            if (!string.IsNullOrEmpty(strCadenaEntrega)) {
                venta.DatosEntregaNuestraCuenta = null;
                venta.DatosEntregaNuestraCuenta = (DatosEntregaComprobante)JsonManager.ConvertJsonToObject(typeof(DatosEntregaComprobante),strCadenaEntrega);
            }
            if (string.IsNullOrEmpty(strFechaCancelacion)) {
                venta.IdOtraSucursalAfectaInventario = idOtraSucursalAfectaInventario;
            }
            // Medical information is parsed only when given, with Id-0 category, insurer and
            // doctor cleared to null. An empty string removes the medical information from the
            // sale.
            if (!string.IsNullOrEmpty(strDatosMedicos)) {
                venta.InformacionMedica = (InformacionMedica)JsonManager.ConvertJsonToObject(typeof(InformacionMedica), strDatosMedicos);
                if (venta.InformacionMedica.Categoria != null) {
                    if (venta.InformacionMedica.Categoria.Id == 0) {
                        venta.InformacionMedica.Categoria = null;
                    }
                }
                if (venta.InformacionMedica.Aseguradora != null) {
                    if (venta.InformacionMedica.Aseguradora.Id == 0) {
                        venta.InformacionMedica.Aseguradora = null;
                    }
                }
                if (venta.InformacionMedica.MedicoTratante != null) {
                    if (venta.InformacionMedica.MedicoTratante.Id == 0) {
                        venta.InformacionMedica.MedicoTratante = null;
                    }
                }
            } else {
                venta.InformacionMedica = null;
            }
            venta.IdOportunidad = idOportunidad;
            venta.OrdenOportunidad = ordenOportunidad;
            venta.EntregarPorNuestraCuenta = bEntregarPorNuestraCuenta;
            
            venta.CargoAfectaTotales = cargoAfectaTotales;
            venta.CargoAplicaComoDescuento = cargoAplicaComoDescuento;

            // existe keeps the original mode from iId and is used later in the cancel
            // authorization block, independent of anything assigned to venta.Id in between.
            bool existe = (iId > 0);

            venta.FueSoloVisita = bfueSoloVisita;
            venta.ComentariosVisita = strComentarioVisita;
            // Cash received and change given are recorded only when not cancelling, so a
            // cancellation keeps the stored amounts.
            if (string.IsNullOrEmpty(strFechaCancelacion)) { 
                venta.EfectivoRecibeUsuario = dEfectivoRecibeUsuario;
                venta.CambioRecibeCliente = dEfectivoCambioCliente;   
            }

            // A payment form type of 0 is stored as 1. The later checks read 1 and 2, whose
            // messages name PUE and PPD.
            venta.TipoFormaPago = tipoFormaPago == 0 ? 1 : tipoFormaPago;
            venta.ParcialidadX = parcialidadX;
            venta.ParcialidadDeX = parcialidadDeX;
            venta.EsFacturaPadre = esFacturaPadre;
            venta.TipoCartaPorte = idTipoCartaPorte == 0 ? null : new TipoCartaPorte { Id = idTipoCartaPorte };
            venta.DescripcionFalla = strDescripcionFalla;
            venta.ServicioRealizado = strServicioRealizado;
            venta.ReferenciaCartaPorteOriginal = referenciaCartaPorte;
            venta.AutorizaCartaPorte = autorizaCartaPorte;
            venta.PlacasRemolque = placasRemolque;
            venta.Destinatario = idDestinatario > 0 ? new Destinatario { Id = idDestinatario } : null;
            venta.ConsignadoDestinatario = idConsignadoDestinatario > 0 ? new ConsignadoA { Id = idConsignadoDestinatario } : null;
            venta.Determinante = determinante;
            venta.DeterminanteRecoleccion = determinanteRecoleccion;
            venta.PlazoEntrega = plazoEntrega;
            venta.Placas = placas;
            venta.Referencia = referencia;
            venta.Embarque = embarque;
            venta.TipoMovimiento = tipoMovimiento > 0 ? new TipoMovimientoCartaPorte { Id = tipoMovimiento } : null;
            venta.OtrosDatosCartaPorte = otrosCartaPorte;
            venta.EsAmortizacion = bEsAmortizacion;
            venta.Atendio = iIdAtendio > 0 ? new UsuarioDTO { Id = iIdAtendio } : null;
            venta.CuentaVenta = idCuentaVenta > 0 ? new CuentaVenta { Id = idCuentaVenta } : null;
            // New, non-cancelled documents on schema key 70 call ValidarNumeroCFDIDespacho for the
            // company. The affected branch is also set only in this case, and on edits the loaded
            // value stays.
            if (iId == 0 && string.IsNullOrEmpty(strFechaCancelacion)) { 
                SerieFolioDocumento formatoCFD = _servicioSerieFolioDocumento.ObtenerSerieFolioDocumentoImpresion(iEmpresa, iSucursal, iDocumentoVenta, strSerie);
                if(formatoCFD.Esquema.Clave == 70) {
                    servicioCFD.ValidarNumeroCFDIDespacho(iEmpresa);
                }
                if (idSucursalAfecta > 0) {
                    venta.SucursalAfecta = new SucursalDTO { Id = idSucursalAfecta };
                } else {
                    venta.SucursalAfecta = null;
                }
            }
            venta.CuentaCXCAfecta = idCuentaCXCAfecta > 0 ? new CuentaDeCuentaPorCobrar { Id = idCuentaCXCAfecta } : null;
            venta.IdSerie = idSerie;
            // When no series id is passed, the id of the series setup found at the start is used.
            if (idSerie == 0) {
                if (servieformato != null) {
                    venta.IdSerie = servieformato.Id;
                }
            }
            venta.TipoComprobanteAfecta = idTipoComprobanteAfecta > 0 ? new TipoComprobanteVentaDTO { Id = idTipoComprobanteAfecta } : null;
            venta.RequisicionesCopiadas = requisicionesCopiadas;
            venta.IdCuentaInventarioOrigen = IdCuentaInventarioOrigen;
            venta.IdCuentaInventarioDestino = IdCuentaInventarioDestino;
            venta.SeHizoEntradaMercanciaTraspaso = enviaMercanciaTraspaso;
            // Setting both inventory accounts marks the transfer's goods as already received,
            // whatever enviaMercanciaTraspaso says.
            if (venta.IdCuentaInventarioDestino > 0 && venta.IdCuentaInventarioOrigen > 0) { 
                venta.SeHizoEntradaMercanciaTraspaso = true;
            }

            venta.AfectaSerie = afectaSerie;
            venta.AfectaFolio = afectaFolio;
            venta.IdCargoExtra = idCargoExtra;
            // A non-zero extra charge id is looked up to copy its prorate flag, so the charge row
            // must exist. Zero leaves EsCargoProrrateado unchanged.
            if (venta.IdCargoExtra != 0) {
                OtroCargo otroCargo = servicioOtroCargo.FindById(venta.IdCargoExtra);
                venta.EsCargoProrrateado = otroCargo.Prorrateado;
            }
            venta.MontoCargoExtra = importeCargoExtra;
            venta.IvaIncluido = ivaIncluido;
            venta.SePagaConCheque = bSePagaConCheque;
            venta.TotalIvaAntesDesglose = totalIvaAntesDesglose;
            venta.SubtotalAntesDesglose = subtotalAntesDesglose;
            venta.SeEntregoMercancia = bSeEntregoMercancia;
            venta.HoraVistaPrevia = horaVistaPrevia;

            venta.TipoNotaCredito = iTipoNotaCredito;
            // The address JSON uses "_amp_" for "&", unlike the other fields. The parsed address
            // is kept, with Id 0 so it is saved as new, only when both name and RFC are present.
            // Otherwise the loaded value is left as it is.
            if (!string.IsNullOrEmpty(strDireccionFacturacion)) {
                strDireccionFacturacion = strDireccionFacturacion.Replace("_amp_", "&");
                Direccion direccion = (Direccion)JsonManager.ConvertJsonToObject(typeof(Direccion), strDireccionFacturacion);
                if (!string.IsNullOrEmpty(direccion.Nombre) && !string.IsNullOrEmpty(direccion.Rfc)) {
                    venta.DireccionFacturacion = direccion;
                    venta.DireccionFacturacion.Id = 0;
                }
            } else {
                venta.DireccionFacturacion = null;
            }
            venta.EmpresaTraspaso = idEmpresaTraspaso > 0 ? new EmpresaDTO() { Id = idEmpresaTraspaso } : null;
            venta.SucursalTraspaso = idSucursalTraspaso > 0 ? new SucursalDTO() { Id = idSucursalTraspaso } : null;
            venta.ConsignadoA = iConsignado > 0 ? new ConsignadoA { Id = iConsignado } : null;
            venta.TipoComprobanteVenta = new TipoComprobanteVenta { Id = iDocumentoVenta };
            TipoComprobanteVenta tipoComp = _servicioTipoComprobanteVenta.ObtenerTipoComprobanteTraspaso(iDocumentoVenta);
            
            // Type keys 23, 24 and 93 never carry a client. New documents take iCliente. Existing
            // documents change client only when the type is not 30 or 31 and they are not being
            // cancelled, so the stored client stays in those cases.
            if (tipoComp.Tipo.Clave.Equals(23) || tipoComp.Tipo.Clave.Equals(24) || tipoComp.Tipo.Clave.Equals(93)) { 
                venta.Cliente = null;
            }else {
                if(venta.Id == 0) {
                    venta.Cliente = iCliente > 0 ? new ClienteDTO { Id = iCliente } : null;
                }else {
                    if (!tipoComp.Tipo.Clave.Equals(30) && !tipoComp.Tipo.Clave.Equals(31) && string.IsNullOrEmpty(strFechaCancelacion)) {
                        venta.Cliente = iCliente > 0 ? new ClienteDTO { Id = iCliente } : null;
                    }
                }
               
            }

            venta.Empresa = new EmpresaDTO { Id = iEmpresa };

            // New documents get the creation date and time stamps, whether or not a cancel date
            // came in. Cancelling an existing one sets the update stamps. A plain edit changes
            // neither.
            if (venta.Id == 0 && string.IsNullOrEmpty(strFechaCancelacion) || venta.Id == 0 && !string.IsNullOrEmpty(strFechaCancelacion)) {
                venta.UsuarioElaboraFecha = DateTime.Today;
                venta.UsuarioElaboraHora = DateTime.Now;
            }else if(venta.Id > 0 && !string.IsNullOrEmpty(strFechaCancelacion)) {
                venta.UsuarioActualizaFecha = DateTime.Today;
                venta.UsuarioActualizaHora = DateTime.Now;
            }

            // On a non-cancel save the document is active, with no cancel date. The emission date
            // is built from the day/month/year parts and the clock parts. For example, "14:30:05"
            // adds 14 h 30 min 5 s. HoraEmision holds the same combined value.
            if (string.IsNullOrEmpty(strFechaCancelacion)) {
                venta.Estado = true;
                venta.FechaCancelacion = null;
                venta.HoraCancelacion = null;
                venta.FechaEmision = new DateTime(int.Parse(strFechaEmision.Split('/')[2]), int.Parse(strFechaEmision.Split('/')[1]), int.Parse(strFechaEmision.Split('/')[0]));
                int Hora = 0, Minutos = 0, Segundos = 0;
                Hora = int.Parse(strHoraEmision.Split(':')[0]);
                Minutos = int.Parse(strHoraEmision.Split(':')[1]);
                Segundos = int.Parse(strHoraEmision.Split(':')[2]);
                venta.FechaEmision = venta.FechaEmision.Value.AddHours(Hora).AddMinutes(Minutos).AddSeconds(Segundos);
                venta.HoraEmision = venta.FechaEmision;
            } else {
                if(venta.FechaCancelacion != null) {
                    
                    // An existing document that already has a stored cancellation date cannot be
                    // cancelled again when the series schema key is 50 or 90.
                    if (venta.Id > 0) {
                            if (servieformato.Esquema.Clave.Equals(50) || servieformato.Esquema.Clave.Equals(90)) {
                                throw new VelleLioException("No se puede actualizar un Comprobante Cancelado.", 0, "");
                        }
                    }

                }
                venta.Estado = false;
                venta.FechaCancelacion = VelleLio.Base.Utils.Tools.ConvertirFechaSinHora(Convert.ToDateTime(strFechaCancelacion));
                venta.ObservacionesCancelacion = strObservacionesCancelacion;
                // The cancellation time is the given cancel date plus the current hour, minute and
                // second of the server clock.
                venta.HoraCancelacion = Convert.ToDateTime(strFechaCancelacion).AddHours(DateTime.Now.Hour).AddMinutes(DateTime.Now.Minute).AddSeconds(DateTime.Now.Second);
            }
            // When the cancellation would be earlier than the emission, it is moved to emission
            // plus 4 minutes. For example, emission 10:00 with a computed cancel time of 09:50
            // becomes 10:04.
            if (venta.HoraCancelacion != null && venta.HoraEmision != null) {
                venta.HoraCancelacion = venta.HoraCancelacion < venta.HoraEmision ? venta.HoraEmision.Value.AddMinutes(4) : venta.HoraCancelacion;
            }

            venta.Moneda = iMoneda > 0 ? new Moneda { Id = iMoneda } : null;

            venta.Serie = !string.IsNullOrEmpty(strSerie) ? strSerie : null;
            // Date stamps for the authorizer, deliverer and receiver are parsed from strings,
            // while their hour stamps use the current time. Empty strings clear both.
            venta.UsuarioAutorizaFecha = string.IsNullOrEmpty(strFechaUsuarioAutoriza) ? null : new Nullable<DateTime>(DateTime.Parse(strFechaUsuarioAutoriza));
            venta.UsuarioAutorizaHora = string.IsNullOrEmpty(strFechaUsuarioAutoriza) ? null : new Nullable<DateTime>(DateTime.Now);
            venta.Sucursal = new SucursalDTO { Id = iSucursal };

            venta.TipoCambio = dTipoCambio;

            venta.ConductoEntrega = iConductoEntrega > 0 ? new ConductoEntrega { Id = iConductoEntrega } : null;
            venta.FechaEntrega = (string.IsNullOrEmpty(strFechaEntrega) ? null : new Nullable<DateTime>(DateTime.Parse(strFechaEntrega)));

            venta.TipoEntrega = iTipoEntregaCliente > 0 ? new TipoEntregaCliente { Id = iTipoEntregaCliente } : null;

            venta.UsuarioEntrega = iUsuarioEntregaMercancia > 0 ? new UsuarioDTO { Id = iUsuarioEntregaMercancia } : null;
            venta.UsuarioEntregaFecha = (string.IsNullOrEmpty(strFechaUsuarioEntregaMercancia) ? null : new Nullable<DateTime>(DateTime.Parse(strFechaUsuarioEntregaMercancia)));
            venta.UsuarioEntregaHora = (string.IsNullOrEmpty(strFechaUsuarioEntregaMercancia) ? null : new Nullable<DateTime>(DateTime.Now));

            venta.UsuarioRecibe = iUsuarioRecibeMercancia > 0 ? new UsuarioDTO { Id = iUsuarioRecibeMercancia } : null;
            venta.UsuarioRecibeFecha = (string.IsNullOrEmpty(strFechaUsuarioRecibeMercancia) ? null : new Nullable<DateTime>(DateTime.Parse(strFechaUsuarioRecibeMercancia)));
            venta.UsuarioRecibeHora = (string.IsNullOrEmpty(strFechaUsuarioRecibeMercancia) ? null : new Nullable<DateTime>(DateTime.Now));

            venta.NombreUsuarioRecibeMercancia = !string.IsNullOrEmpty(strNombreUsuarioRecibeMercancia) ? strNombreUsuarioRecibeMercancia : "";

            #region Usuarios
            // The current user's noValidarPrecios flag decides who is stored as creator. When it
            // is off, iUsuarioElabora always replaces the creator. When it is on, iUsuarioElabora
            // is used only if the document has no creator yet, so an edit keeps the original one.
            bool noValidarPreciosUsuario = (bool)_servicioBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull(noValidarPrecios,0) from tblUsuarios u with(nolock) where id = " + sm.idUsuario);

            if (!noValidarPreciosUsuario) {
                venta.UsuarioElabora = new UsuarioDTO { Id = iUsuarioElabora };
            } else {
                if (venta.UsuarioElabora == null) {
                    venta.UsuarioElabora = new UsuarioDTO { Id = iUsuarioElabora };
                }
            }
            #endregion Usuarios
            // Cancelling an existing document skips reading the affected, payment and detail
            // arrays, so the loaded lines and payments are kept as stored. These three helpers run
            // in this order, and the totals used below come from the detail they build.
            bool agregarDetalle = true;
            if (iId > 0 && !string.IsNullOrEmpty(strFechaCancelacion)) {
                agregarDetalle = false;
            }
            if (agregarDetalle) {
                ObtenerVentaAfectaPorArray(arrVentaAfecta, venta);
                ObtenerFormaDePagoPorArray(arrVentaPago, venta);
                ObtenerVentaDetallePorArray(arrVentaDetalle, venta);
            }

            #region Recetarios de marco Facturados
            // For new documents, refactured load-and-deliver lines are marked as fully delivered.
            // Linked prescription ids are stripped to digits and commas, for example "12, 15;x"
            // becomes "12,15". Those documents are then flagged as invoiced, or unflagged when a
            // cancel date came in.
            if (iId == 0) {
                foreach (VentaDetalle detalle in venta.Detalle) {
                    if (venta.EsRefacturacionCargaEntrega) {
                        detalle.CantidadEntregada = detalle.Cantidad1;
                    }
                    if (!string.IsNullOrEmpty(detalle.IdRecetaMarcoFacturada)) {
                        string idsRecetas = Regex.Replace(detalle.IdRecetaMarcoFacturada, "[^0-9,]", "");
                        if (string.IsNullOrEmpty(strFechaCancelacion)) {
                            _servicioBaseDatos.ExecuteNonQuery("update tblDocumentosVentasEmitidos with(rowlock) set recetaFacturada = 1 where id in(" + idsRecetas + ")", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                        }else {
                            _servicioBaseDatos.ExecuteNonQuery("update tblDocumentosVentasEmitidos with(rowlock) set recetaFacturada = 0 where id in(" + idsRecetas + ")", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                        }
                    }
                }
            }
            #endregion
            // Invoices paid by a payment complement are read only for new documents. Existing ones
            // keep their stored lists.
            if (iId == 0) {
                ObtenerFactruasComplementoPorArray(arrFacturasComplemento, venta);
                ObtenerFactruasComplementoPorArrayManual(arrFacturasComplementoManual, venta);
            }



            // CFDI 3.3 handling is on when the company flag is set or the emission date is on or
            // after a fixed cutoff. It stays on only for the listed type keys. When it is on and
            // the type key is not 1, a company that blocks stamping raises code 514.
            bool empresaUsaCFDI33 = (bool)_servicioBaseDatos.ExecuteScalar(transaction, "select isnull(usarCfdi33,0) from tblEmpresas with(nolock) where id = " + iEmpresa);
            bool empresaCfdiVersion40 = _servicioEmpresa.EmpresaUsaCfdiVersion40(iEmpresa);
            int tipoComprobanteClave = _servicioTipoComprobanteVenta.ObtenerTipoComprobanteTraspaso(iDocumentoVenta).Tipo.Clave;
            if (!empresaUsaCFDI33) {
                if (venta.FechaEmision != null) {
                    if (venta.FechaEmision.Value >= new DateTime(2018, 1, 1)) {
                        empresaUsaCFDI33 = true;
                    }
                }
            }
            if (empresaUsaCFDI33) {
                if (tipoComprobanteClave == 30 || tipoComprobanteClave == 31 || tipoComprobanteClave == 50 || tipoComprobanteClave == 40 || tipoComprobanteClave == 58 || tipoComprobanteClave == 80 || tipoComprobanteClave == 1 || tipoComprobanteClave == 60 || tipoComprobanteClave == 70) {
                    
                } else {
                    empresaUsaCFDI33 = false;
                }
            }
            if ((empresaUsaCFDI33) && tipoComprobanteClave != 1) {
                bool noPermitirFacturas = (bool)_servicioBaseDatos.ExecuteScalar(transaction, "select isnull(noPermitirTimbrarCFDI,0) from tblEmpresas with(nolock) where id = " + iEmpresa);
                if (noPermitirFacturas) {
                    throw new CFDException("", 514, "");
                }
            }

            #region Regimen Fiscal
            // The fiscal regime, advance-payment and addenda checks below run only for new
            // documents with no cancellation date.
            bool isNotCancelando = true;
            if(venta.Id > 0 || venta.FechaCancelacion != null) {
                isNotCancelando = false;
            }
            if(isNotCancelando) { 
                if (empresaUsaCFDI33) {
                    // Under CFDI 4.0 a client must have a fiscal regime id in the clients table,
                    // and the regime entity is loaded onto the sale's client. A zero id stops the
                    // save.
                    if (empresaCfdiVersion40) {
                        if (venta.Cliente != null) {
                            int regimemFiscalClienteId = (int)_servicioBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull(idRegimenSAT,0) from tblclientes with(nolock) where id = " + venta.Cliente.Id);
                            if (regimemFiscalClienteId > 0) {
                                venta.Cliente.RegimenSAT = servicioRegimenFiscal.FindById(regimemFiscalClienteId);
                            } else {
                                throw new CFDException("Debe de indicar el Régimen fiscal del Cliente, vaya al catálogo de Clientes.", 0, "");
                            }
                        }
                    }
                    // A single-line sale is treated as an advance payment when its description,
                    // lowercased with newlines and trailing space removed, contains the advance
                    // phrase and the type key is 30. The available advance equals the total. On
                    // type key 50 an exact "aplicación de anticipo" line marks an applied advance
                    // with nothing available.
                    if (venta.Detalle.Count == 1) {
                        if ((venta.Detalle[0].Descripcion.ToLower().Replace("\n", "").TrimEnd().IndexOf("anticipo del bien o servicio") != -1 || venta.Detalle[0].Descripcion.ToLower().Replace("\n", "").TrimEnd().IndexOf("anticipo del bien o servicio.") != -1) && tipoComprobanteClave == 30) {
                            // The advance description is normalized to the standard text unless
                            // EsLANRODOR returns true for the company. In that case the user's
                            // text is kept.
                            if (!EsLANRODOR(venta.Empresa.Id)) { 
                                venta.Detalle[0].Descripcion = "Anticipo del bien o servicio";
                            }
                            venta.EsAnticipo = true;
                            venta.AplicadoAnticipo = 0;
                            venta.DisponibleAnticipo = venta.Total;
                        } else if (venta.Detalle[0].Descripcion.ToLower() == "aplicación de anticipo" && tipoComprobanteClave == 50) {
                            venta.EsAnticipo = true;
                            venta.AplicadoAnticipo = 0;
                            venta.DisponibleAnticipo = 0;
                        }
                    }
                }
                #endregion
                // The addenda header and detail rows are numbered in their original order before
                // rows missing a reference value or type are filtered out. With three rows and the
                // second empty, the kept rows carry numbers 1 and 3. The detail count that remains
                // must match the sale's line count.
                if (!string.IsNullOrEmpty(strAddendaBrinovo)) {
                    venta.AddendaBrinovo = (AddendaBrinovoAriba)JsonManager.ConvertJsonToObject(typeof(AddendaBrinovoAriba), strAddendaBrinovo);
                    venta.AddendaBrinovo.Id = 0;
                    int numeroReferencia = 1;
                    foreach (var item in venta.AddendaBrinovo.Encabezado) {
                        item.Addenda = venta.AddendaBrinovo;
                        item.NumeroReferencia = numeroReferencia;
                        numeroReferencia++;
                    }
                    int numeroLinea = 1;
                    foreach (var item in venta.AddendaBrinovo.Detalle) {
                        item.Addenda = venta.AddendaBrinovo;
                        item.NumeroLinea = numeroLinea;
                        numeroLinea++;
                    }
                    venta.AddendaBrinovo.Encabezado = venta.AddendaBrinovo.Encabezado.Where(P => !string.IsNullOrEmpty(P.ValorReferencia) && !string.IsNullOrEmpty(P.TipoReferencia)).Cast<EncabezadoBrinovo>().ToList();
                    venta.AddendaBrinovo.Detalle = venta.AddendaBrinovo.Detalle.Where(P => !string.IsNullOrEmpty(P.ValorReferencia) && !string.IsNullOrEmpty(P.TipoReferencia)).Cast<DetalleBrinovo>().ToList();
                    if (!(venta.Detalle.Count == venta.AddendaBrinovo.Detalle.Count)) {
                        throw new CFDException("El número de renglones de detalle de la addenda debe de ser igual al número de renglones del CFDI", 0, "");
                    }

                }
            }

            #region Método de Pago y Forma de Pago
            // For type key 1, each payment's condition and method names are refreshed from their
            // catalogs by id, so the names stored reflect the catalog and not the screen.
            if (tipoComp.Tipo.Clave == 1) {
                if (venta.Pagos != null) {
                    foreach (VentaPago obj in venta.Pagos) {
                        if (obj.Condicion != null) {
                            FormaPago fpago = servicioFormaPago.ObtenerFormaPagoComprobante(obj.Condicion.Id);
                            obj.Condicion.Nombre = fpago.Nombre;
                        }
                        if (obj.Metodo != null) {
                            MetodoPago mpago = servicioMetodoPago.ObtenerMetodoPagoComprobante(obj.Metodo.Id);
                            obj.Metodo.Nombre = mpago.Nombre;
                        }
                    }
                }
            }
            #endregion

            // At least one line is required in every mode. When cancelling an existing document,
            // this counts the stored lines, because the detail array was not read.
            venta.TotalRegistros = venta.Detalle.Count;

            if (venta.Detalle.Count == 0) {
                throw new VelleLioException("Debe de indicar por lo menos un renglón del Comprobante.", 0, "");
            }

            // Other charges and carta porte detail are read after the line check, even when
            // cancelling. The folio passed in is used only for new documents, and an existing
            // document keeps its folio.
            ObtenerVentaOtroPorArray(arrVentaOtro, venta);
            ObtenerVentaCartaPortePorArray(arrDetalleCartaPorte, venta);
            if(venta.Id == 0) {
                venta.Folio = iFolio;
          } 
            venta.DescuentoGlobalProrrateado = iDescuentoGlobalProrrateado;
            venta.TipoPago = iTipoPago;
            venta.TextoPagare = bPagare;
            venta.TextoObservaciones = bObservaciones;

            venta.ImprimirComentarioGlobal = bComentarioGlobal;
            venta.TextoComentario = strComentarioGlobal.Replace("_ampersam_", "&");

            // When EsCALNORIA returns true, for type keys 5, 10 and 7, the order remarks are
            // appended to the comment on a new line. The IndexOf test keeps repeated saves from
            // adding them twice.
            if (EsCALNORIA()) {
                if (tipoComp.Tipo.Clave == 5 || tipoComp.Tipo.Clave == 10 || tipoComp.Tipo.Clave == 7) {
                    if (!string.IsNullOrEmpty(venta.ObservacionesPedido)) {
                        if (string.IsNullOrEmpty(venta.TextoComentario)) {
                            venta.TextoComentario = "";
                        }
                        if (venta.TextoComentario.IndexOf(venta.ObservacionesPedido) == -1) {
                            venta.TextoComentario = venta.TextoComentario + Environment.NewLine + venta.ObservacionesPedido;
                        }
                    }
                }
            }
            #region Validar Movimientos en la Cartera del Cliente al Cancelar Comprobante (SI/NO)
            // On any cancellation with this setting on, the code counts receivables detail rows
            // that name this folio and series as the affected document. Any row blocks the cancel,
            // unless the document is flagged conTraspasoMovimientos or is not yet stored.
            // bool.Parse needs the setting to hold "True" or "False".
            if (!string.IsNullOrEmpty(strFechaCancelacion)) {
                bool noCancComprobantesMovimientosEnCartera = bool.Parse(ObtenerDiversosEmpresaSucursal(venta.Empresa.Id, venta.Sucursal.Id, "DiversosVentasNoCancelarSiHayMovimientosEfect", transaction).ToString());

                if (noCancComprobantesMovimientosEnCartera) {
                    IServiciosBaseDatos _service = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
                    SqlTransaction transactionDetalle = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
                    string consultaNC = "select COUNT(id) from tblMovimientosCXCDetalle as cxcd with(nolock) where cxcd.docuAfectaNumero =" + venta.Folio + " and cxcd.docuAfectaSerie ='" + (venta.Serie ?? "").Replace("'", "''") + "'";
                    DataTable resultadoNDC = _service.ObtenerDataTable(transactionDetalle, consultaNC);
                    int resultado = int.Parse(resultadoNDC.Rows[0][0].ToString());
                    if (resultado > 0) {
                        bool conTraspasoMovimientos = false;
                        object valorConMovimientos = _service.ExecuteScalar(transactionDetalle, "select isnull(conTraspasoMovimientos,0) from tblDocumentosVentasEmitidos  with(nolock) where id = " + venta.Id);
                        if (valorConMovimientos != null) {
                            conTraspasoMovimientos = (bool)valorConMovimientos;
                        }
                        if (!conTraspasoMovimientos && venta.Id > 0) {
                            throw new VelleLioException("No se permite cancelar el Comprobante: " + venta.Serie + " " + venta.Folio + ", tiene movimientos en cartera de Clientes.", 0, "");
                        }
                    }
                }
            }
            #endregion
            venta.Impreso = false;
            venta.SerieDocumentoCopia = strSerieDocumentoCopia;
            venta.FolioDocumentoCopia = iFolioDocumentoCopia;
            venta.SucursalCopia = idSucursalCopia > 0 ? new SucursalDTO { Id = idSucursalCopia } : null;
            venta.TipoComprobanteVentaCopia = iTipoComprobanteVentaCopia > 0 ? new TipoComprobanteVenta { Id = iTipoComprobanteVentaCopia } : null;
            string rfcEmpresa = _servicioEmpresa.BuscarRfcEmpresa(iEmpresa);
            // With source-printing on, the copied keys are appended to the global comment. When
            // the no-OS setting is absent they follow a plain <br>. When it is false they go in a
            // small font. When it is true nothing is appended. The text starts again from
            // strComentarioGlobal rather than from TextoComentario.
            bool imprimirComprobanteFuente = bool.Parse(ObtenerDiversosEmpresaSucursal(venta.Empresa.Id, venta.Sucursal.Id, "DiversosVentasImprimirComprobanteFuente", transaction).ToString());
            if (imprimirComprobanteFuente) {
                object noPintarOs = ObtenerDiversosEmpresaSucursal(venta.Empresa.Id, venta.Sucursal.Id, "DiversosVentasNoImprimirOS", transaction);
                if (noPintarOs == null) {
                    venta.TextoComentario = !string.IsNullOrEmpty(clavesCopiadas) ? strComentarioGlobal.Replace("_ampersam_", "&") + "<br>" + clavesCopiadas : venta.TextoComentario;
                } else {
                    bool noImprimirOs = bool.Parse(noPintarOs.ToString());
                    if (!noImprimirOs) {
                        venta.TextoComentario = !string.IsNullOrEmpty(clavesCopiadas) ? strComentarioGlobal.Replace("_ampersam_", "&") + "<font size=\"1\"><br>" + clavesCopiadas + "</font>" : venta.TextoComentario;
                    }
                }
            }

            #region Vendedor
            venta.Vendedor = vendedor > 0 ? new UsuarioDTO(vendedor) : null;
            venta.UsuarioAutoriza = iUsuarioAutoriza > 0 ? new UsuarioDTO(iUsuarioAutoriza) : null;
            #endregion
            venta.PagoA = iCreditoContado;

            #region Identificadores complemento de Carta Porte
            venta.Operador = operador > 0 ? new Operador { Id = operador } : null;
            venta.Tractor = tractor > 0 ? new Tractor { Id = tractor } : null;
            venta.Remolque = remolque > 0 ? new Remolque { Id = remolque } : null;
            #endregion

            #region Autorizaciones de accesos personalizados
            // Rules for cancelling an existing document. With the no-cancel-with-payments setting
            // on, a type key 30 or 31 document with abonos above zero raises code 541, whose
            // message asks whether to go on. Passing verificarAbonosAlCancelar as false, or the
            // traspaso flag on the document, skips this.
            if (existe) {
                if (strFechaCancelacion != "") {
                    object diversosPagos = _servicioBaseDatos.ObtenerDiversos(iEmpresa, iSucursal, "DiversosVentasNoCancelarSiHayPagos", transaction);
                    bool noCancelarTienePagos = false;
                    if (diversosPagos != null) {
                        noCancelarTienePagos = bool.Parse(diversosPagos.ToString());
                    }
                    if (noCancelarTienePagos) {
                        TipoComprobanteVenta tipoComprobante = _servicioTipoComprobanteVenta.ObtenerTipoComprobanteParaMovimientoInventario(venta.TipoComprobanteVenta.Id);
                        if (tipoComprobante != null) {
                            if (tipoComprobante.Tipo.Clave == 30 || tipoComprobante.Tipo.Clave == 31) {
                                decimal totalAbonos = servicioMovimientoCXC.ObtenerAbonosPorComprobante(venta.Empresa.Id, venta.Sucursal.Id, venta.Serie, venta.Folio);
                                if (totalAbonos > 0) {
                                    if (verificarAbonosAlCancelar) {
                                        bool conTraspasoMovimientos = false;
                                        conTraspasoMovimientos = (bool)_servicioBaseDatos.ExecuteScalar(transaction, "select isnull(conTraspasoMovimientos,0) from tblDocumentosVentasEmitidos with(nolock) where id = " + venta.Id);
                                        //Verifico si viene de transpaso para no mostrar el mensaje.
                                        if (!conTraspasoMovimientos && venta.Id > 0) {
                                            throw new VelleLioException("El Comprobante no puede ser cancelado ya que presenta pagos por: " + totalAbonos.ToString("#,##0.00") + "\n¿desea continuar y cancelarla?", 541, "");
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // With cancel authorization required, an explicit authorizer must be among the
                    // users allowed to authorize for the creator, or code 30 is raised. With no
                    // authorizer given, a current user who is allowed is recorded as both
                    // authorizer and canceller, and no password is asked.
                    object solicitarAutorizacionFlag = _servicioBaseDatos.ObtenerDiversos(iEmpresa, iSucursal, "DiversosVentasSolicitarAutorizacionCancelar", transaction);
                    ejecutarCFDCancelacionIntelisis = (solicitarAutorizacionFlag != null && bool.Parse(solicitarAutorizacionFlag.ToString()));
                    if (ejecutarCFDCancelacionIntelisis) {
                        IList<UsuarioDTO> UsuariosAutorizan = servicioUsuarios.ObtenerUsuariosAutorizan(venta.UsuarioElabora.Id, 0, 0);
                        bool usuarioAsignado = false;
                        if (iUsuarioAutoriza > 0) {
                            foreach (UsuarioDTO u in UsuariosAutorizan) {
                                if (u.Id == iUsuarioAutoriza) {
                                    usuarioAsignado = true;
                                    break;
                                }
                            }
                            if (!usuarioAsignado) {
                                string nombreUsuarioElabora = servicioUsuarios.obtenerUsuarioClaveNombrePorId(venta.UsuarioElabora.Id).Nombre;
                                throw new VelleLioException(string.Format("El Usuario indicado no esta autorizado para cancelar comprobantes de: {0}.\r\n Favor de revisar el Catálogo de Usuarios, pestaña permisos. ¿Desea continuar cancelando?", nombreUsuarioElabora), 30, "");
                            }
                        } else {
                            foreach (UsuarioDTO u in UsuariosAutorizan) {
                                if (u.Id == int.Parse(sm.idUsuario)) {
                                    ejecutarCFDCancelacionIntelisis = false;
                                    usuarioAsignado = true;
                                    venta.UsuarioAutoriza = new UsuarioDTO { Id = int.Parse(sm.idUsuario) };
                                    venta.UsuarioCancela = new UsuarioDTO { Id = int.Parse(sm.idUsuario) };
                                    break;
                                }
                            }
                        }
                        // When authorization is still pending, a missing authorizer id or a wrong
                        // password raises code 30. On success the authorizer, the current user as
                        // canceller and the authorization date and time are recorded.
                        if (ejecutarCFDCancelacionIntelisis) {

                            if (iUsuarioAutoriza.Equals(0)) {
                                throw new VelleLioException("Se requiere Autorización para cancelar el Comprobante.", 30, "");
                            }
                            if (!servicioUsuarios.ValidarContrasenaUsuario(iUsuarioAutoriza, strUsuarioAutorizaContrasena)) {
                                throw new VelleLioException("Contraseña incorrecta del Usuario que autoriza, verifique.", 30, "");
                            }


                            if (iUsuarioAutoriza > 0) {
                                venta.UsuarioAutoriza = new UsuarioDTO { Id = iUsuarioAutoriza };
                            }
                            venta.UsuarioCancela = new UsuarioDTO { Id = int.Parse(sm.idUsuario) };
                            venta.UsuarioAutorizaFecha = DateTime.Today;
                            venta.UsuarioAutorizaHora = DateTime.Now;
                        }
                    } else {
                        // Without the authorization setting, the current session user is recorded
                        // as the one who cancelled.
                        venta.UsuarioCancela = new UsuarioDTO { Id = int.Parse(sm.idUsuario) };
                    }
                }

            }
            #endregion
            venta.OrdenCompraCliente = strOrdenCompra;
            venta.OrdenCompraFecha = string.IsNullOrEmpty(strOrdenCompraFecha) ? null : new Nullable<DateTime>(DateTime.Parse(strOrdenCompraFecha));
            // New documents call ProtegerTabla before the folio is checked and possibly moved, so
            // the check and the assignment below run with that protection in place.
            if (venta.Id == 0 && venta.FechaCancelacion == null) {
                _DAO.ProtegerTabla();
            }
            // When the folio is taken, the first pass asks ObtenerUltimoFolio for the last used
            // folio and adds one. Later passes just add one to the current folio. For example,
            // last 100 gives 101, and if 101 is also taken the next pass tries 102. The loop runs
            // until a free folio is found.
            if (venta.Id == 0 && venta.FechaCancelacion == null) {
                bool validarFolio = ValidarFolioComprobante(venta.Empresa.Id, venta.Sucursal.Id, venta.TipoComprobanteVenta.Id, venta.Serie, venta.Folio);
                int intentos = 0;
                while (!validarFolio) {
                    int auxEntero = 0;
                    bool f1 = false, f2 = false, f3 = false, f4 = false, f5 = false, f6 = false, f7 = false, f8 = false;
                    string efecto = "", noAutorizacion = "", anioAutorizacion = "";
                    Int64 ultimo = venta.Folio;
                    int auxNumero = 0;
                    if (intentos == 0) {
                        SerieFolioDocumento series = null;
                        ultimo = _servicioSerieFolioDocumento.ObtenerUltimoFolio(venta.Empresa.Id, venta.Sucursal.Id, venta.TipoComprobanteVenta.Id, venta.Serie, out auxEntero, out f2, out f1, out f3, out f4, out f5, out f7, out efecto, out f6, out series, out noAutorizacion, out auxNumero, out f8, out anioAutorizacion, false);
                    }
                    venta.Folio = (ultimo + 1);
                    validarFolio = ValidarFolioComprobante(venta.Empresa.Id, venta.Sucursal.Id, venta.TipoComprobanteVenta.Id, venta.Serie, venta.Folio);
                    intentos++;
                }
            }
            #region Detecta Supuesto Ventas en Mostrador y calcula el Subtotal e IVA para la publico general.
            // For a client whose RFC is the generic general-public literal, the tax-inclusive
            // totals are split back out using the series tax rate. At 16%, a line with a "G" tax
            // and total 116 becomes 100 base plus 16 tax. Lines without a "G" tax stay wholly in
            // the subtotal.
            if (iCliente > 0) {
                string rfcCliente = _servicioBaseDatos.ExecuteScalar(transaction, "select isnull(rfc,'') from tblclientes with(nolock) where id = " + iCliente).ToString();
                if (!string.IsNullOrEmpty(rfcCliente)) {
                    if (rfcCliente.ToUpper().Equals("XAXX010101000")) {
                        if(servieformato != null) {
                            decimal ivaEmpresa = servieformato.Impuesto.Tasa;
                            decimal totalComprobante = venta.Total;
                            foreach (var det in venta.Detalle) {
                                if (det.Impuestos != null) {
                                    foreach(var imp in det.Impuestos) {
                                        if (imp.Tipo.Equals("G")) {
                                            totalComprobante -= det.Total - decimal.Round((det.Total / (1 + (ivaEmpresa / 100))), 6);
                                            break;
                                        }
                                    }
                                }
                            }
                            // Both figures are rounded to 2 decimals through a "0.00" format
                            // string and parsed back.
                            venta.SubtotalAntesDesglose = decimal.Parse(totalComprobante.ToString("0.00"));
                            venta.TotalIvaAntesDesglose = decimal.Parse((venta.Total - totalComprobante).ToString("0.00"));
                        }
                    }
                }
            }
            #endregion
            // A document counts as reasoned only when the series requires reasons and actually
            // lists some.
            venta.EsRazonado = servieformato.RazonarComprobantes && !string.IsNullOrEmpty(servieformato.RazonesComprobantes);
      
            #region Validar Límite máximo de Venta para Pedidos
            // A released-credit amount skips the credit-limit check while the total stays within
            // the release plus the allowed percentage variation. For example, 1000 released with
            // 5% allows up to 1050. At 1040 the check is skipped, and at 1100 the release is
            // dropped and the check runs.
            bool validarVariacionTotal = true;
            if (venta.LiberadoCredito) {
                object variacionTotalComprobante = ObtenerDiversosEmpresaSucursal(venta.Empresa.Id, venta.Sucursal.Id, "DiversosVentasVariacionPedCot", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                decimal variacionTotal = string.IsNullOrEmpty(variacionTotalComprobante.ToString()) ? 0 : decimal.Parse(variacionTotalComprobante.ToString());
                if (variacionTotal > 0) {
                    decimal calculoTotal = Math.Round(venta.ImporteLiberado * (1 + (variacionTotal / 100)), 2);
                    if (venta.Total > calculoTotal) {
                        venta.ImporteLiberado = 0;
                        venta.LiberadoCredito = false;
                    } else {
                        validarVariacionTotal = false;
                    }
                } else {
                    if (venta.Total > venta.ImporteLiberado) {
                        venta.ImporteLiberado = 0;
                        venta.LiberadoCredito = false;
                    } else {
                        validarVariacionTotal = false;
                    }
                }
            }
            // Type key 30 never keeps a credit release, whatever was computed above.
            if (tipoComprobanteClave == 30) {
                venta.ImporteLiberado = 0;
                venta.LiberadoCredito = false;
            }
            if (venta.Cliente != null && validarVariacionTotal) {
                if (venta.Cliente.Id > 0) {
                    #region Validar Límite de Crédito Cliente
                    // The credit checks apply only to a positive total on a non-cancelled document
                    // without an offline credit token, whose sales account is of type 2 and whose
                    // receivables type is key 30 with a receivables concept and account.
                    if (venta.Total > 0 && !venta.TieneTokenCreditoOffline) {
                        if (venta.FechaCancelacion == null) {
                            int tipoCuentaVenta = servicioCuentaVenta.ObtenerTipoCuentaVenta(venta.CuentaVenta.Id);
                            if (tipoCuentaVenta == 2) {
                                TipoComprobanteVenta tipocomp = _servicioTipoComprobanteVenta.ObtenerTipoComprobanteCXC(venta.TipoComprobanteVenta.Id);
                                int idCliente = venta.Cliente.Id;
                                int idClienteCabecera = 0;
                                bool creditoConsolidado = false;
                                object creditoConsolidadoCliente = ObtenerDiversosEmpresaSucursal(iEmpresa, iSucursal, "DiversosVentasCreditoCliCabecera", transaction);
                                creditoConsolidado = (creditoConsolidadoCliente != null && bool.Parse(creditoConsolidadoCliente.ToString()));
                                if (tipocomp.ConceptoxCobrar != null && tipocomp.CuentaxCobrar != null && tipocomp.Tipo.Clave == 30) {
                                    // A suspended credit blocks the sale unless both the
                                    // authorization flag and an authorizing user are present. With
                                    // consolidated credit on, the suspension is checked on the
                                    // header client when the client has one.
                                    if (!venta.ExisteAutorizacionCreditoSuspendido || venta.UsuarioAutorizaCreditoSuspendido == null) { 
                                        if (creditoConsolidado) {
                                            idClienteCabecera = (int)_servicioBaseDatos.ExecuteScalar(transaction, "select isnull(idclientecabecera,0) from tblClientes with(nolock) where id = " + venta.Cliente.Id);
                                            if (idClienteCabecera > 0) {
                                                idCliente = idClienteCabecera;
                                            }
                                        }
                                        if (servicioCliente.TieneCreditoSuspendido(idCliente)) {
                                            throw new VelleLioException("El Cliente tiene suspendido el Crédito.", 0, "");
                                        }
                                    }
                                    object noVenderConMontoExcedido = ObtenerDiversosEmpresaSucursal(iEmpresa, iSucursal, "DiversosVentasNoVenderLimiteCredito", transaction);
                                    if (noVenderConMontoExcedido != null) {
                                        if (bool.Parse(noVenderConMontoExcedido.ToString())) {
                                            // The credit limit is stored in thousands, so it is
                                            // multiplied by 1000. For example, a limit of 50 means
                                            // 50000. With a balance of 30000 the available amount
                                            // is 20000, and a total of 25000 is refused.
                                            decimal limiteCreditoCliente = servicioCliente.ObtenerLimiteCredito(idCliente) * 1000;
                                            decimal saldoCliente = 0;
                                            if (!creditoConsolidado) {
                                                saldoCliente = servicioMovimientoCXC.ObtenerSaldoGeneralCliente(0, 0, 0, venta.Cliente.Id, sm.cadenaConexion.ToString());
                                            } else {
                                                // With consolidated credit, the balance covers the
                                                // header and every client whose header it is. For
                                                // example, client 11 under header 10, with children
                                                // 11 and 12, gives "10,11,12". Without a header, the
                                                // client's own id and its children are used.
                                                int idClienteValidar = 0;
                                                string clientesConsolidado = venta.Cliente.Id + ",";
                                                if(idClienteCabecera > 0) {
                                                    clientesConsolidado = idClienteCabecera.ToString() + ",";
                                                    idClienteValidar = idClienteCabecera;
                                                } else {
                                                    idClienteValidar = venta.Cliente.Id;
                                                }
                                                DataTable dtClientes = _servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, "select id from tblClientes with(nolock) where idClienteCabecera = " + idClienteValidar);
                                                foreach (DataRow drClientes in dtClientes.Rows) {
                                                    clientesConsolidado += string.Format("{0},", drClientes[0].ToString());
                                                }
                                                clientesConsolidado = clientesConsolidado.Substring(0, clientesConsolidado.Length - 1);
                                                saldoCliente = servicioMovimientoCXC.ObtenerSaldoGeneralClienteCabecera(0, 0, 0, clientesConsolidado, sm.cadenaConexion.ToString());
                                            }
                                            saldoCliente = limiteCreditoCliente - saldoCliente;
                                            if (venta.Total > saldoCliente) {
                                                // The over-limit error is raised unless the excess
                                                // authorization flag is set and either an
                                                // authorizing user is present or the company name
                                                // equals the fixed literal. When EsCALNORIA returns
                                                // true, sales accounts 7 and 10 are also exempt.
                                                if (!venta.ExisteAutorizacionCreditoExcedido || (venta.UsuarioAutorizaCreditoExcedido == null && _servicioEmpresa.ObtenerNombreEmpresa(iEmpresa) != "EMPRESA MODELO, S.A. DE C.V.")) {
                                                    bool continuar = true;
                                                    if(EsCALNORIA() && (venta.CuentaVenta.Id == 7 || venta.CuentaVenta.Id == 10)) { 
                                                        continuar = false;
                                                    }
                                                    if(continuar) { 
                                                        throw new VelleLioException("Se ha excedido el límite de Crédito del Cliente, disponible: " + saldoCliente.ToString("#,##0.00"), 0, "");
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
            #endregion
            // The ids of copied documents are taken only for new documents. When the setting is
            // on, abonos for them are generated, or reversed when a cancel date is present,
            // through the receivables service.
            if (venta.Id == 0) {
                venta.IdsComprobantesCopiados = idMarcarComoCopiado;
            }
            if (!string.IsNullOrEmpty(venta.IdsComprobantesCopiados)) {
                object noGenerarAbonosComprobantesCopiados = ObtenerDiversosEmpresaSucursal(venta.Empresa.Id, venta.Sucursal.Id, "DiversosVentasAbonosComprobantesCopiados", transaction);
                bool prendidoNoGenerarAbonosComprobantesCopiados = bool.Parse(noGenerarAbonosComprobantesCopiados.ToString());
                if (prendidoNoGenerarAbonosComprobantesCopiados) {
                    servicioMovimientoCXC.GenerarAbonosComprobantesPorId(venta.IdsComprobantesCopiados, venta.Empresa.Id, venta.Sucursal.Id, venta.Cliente.Id, !string.IsNullOrEmpty(strFechaCancelacion));
                }
            }
            // Turning a type key 10, 5 or 20 document into a type key 30 one can cancel the
            // source. Its inventory movements are cancelled and the source gets a text naming this
            // document's series and folio. Preview mode skips this. When EsCALNORIA returns true,
            // only a source type with Clave 6 is cancelled.
            if (venta.TipoComprobanteVentaCopia != null && venta.FolioDocumentoCopia > 0 && !esVistaPrevia) {
                int tipoComprobanteActual = _servicioTipoComprobanteVenta.ObtenerTipoComprobanteParaMovimientoInventario(venta.TipoComprobanteVenta.Id).Tipo.Clave;
                TipoComprobanteVenta tipoComprobanteAnterior = _servicioTipoComprobanteVenta.ObtenerTipoComprobanteParaMovimientoInventario(venta.TipoComprobanteVentaCopia.Id);
                int tipoComprobanteAnteriorClave = tipoComprobanteAnterior.Tipo.Clave;
                if (tipoComprobanteActual == 30 && (tipoComprobanteAnteriorClave == 10 || tipoComprobanteAnteriorClave == 5 || tipoComprobanteAnteriorClave == 20)) {
                    SqlTransaction transactionGlobal = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
                    object cancelarPedido = ObtenerDiversosEmpresaSucursal(venta.Empresa.Id, venta.Sucursal.Id, "DiversosVentasCancelarPedidoAlFacturarlo", transactionGlobal);
                    bool prendidoCancelarPedido = (cancelarPedido != null && bool.Parse(cancelarPedido.ToString()));
                    if(EsCALNORIA() && tipoComprobanteAnterior.Clave != 6) {
                        prendidoCancelarPedido = false;
                    }
                    if (prendidoCancelarPedido) {
                        long ventaId = BuscarIdVentaPorEmpresaSucursal(venta.Empresa.Id, venta.Sucursal.Id, venta.TipoComprobanteVentaCopia.Id, venta.SerieDocumentoCopia, venta.FolioDocumentoCopia);
                        if (ventaId > 0) {
                            DateTime today = DateTime.Now;
                            IList<MovimientoInventario> movimientosById = servicioMovimientoInventario.ObtenerMovimientoInventarioPorComprobanteVenta(ventaId);
                            CancelarMovimientoInventario(movimientosById, today, false);
                            //Cancelar pedido al Surtir
                            _servicioBaseDatos.CancelarPedidoSql(transactionGlobal, today, int.Parse(sm.idUsuario), "Por Factura: " + venta.Serie + venta.Folio, ventaId);
                        }
                    }
                }
            }

            #region Validar Partidas en la Nota de Credito y los artículos/precios de la factura
            // For new type key 50 documents with this setting on, the credit note is checked
            // against the invoice it affects. The check is skipped for one fixed company RFC
            // paired with two fixed client RFCs, and for invoices marked as global sales.
            if (tipoComprobanteClave == 50) {
                bool validarPartidasDevolucion = bool.Parse(ObtenerDiversosEmpresaSucursal(venta.Empresa.Id, venta.Sucursal.Id, "DiversosVentasNotasCreditoValidarFactura", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase)).ToString());
                if(venta.Id == 0 && validarPartidasDevolucion != false && string.IsNullOrEmpty(strFechaCancelacion)) { 
                    string rfcEmpresaVenta = _servicioEmpresa.BuscarRfcEmpresa(venta.Empresa.Id);
                    string rfcCliente = servicioCliente.ObtenerRFCCliente(venta.Cliente.Id);
                    if (rfcEmpresaVenta == "AAA010101AA1" && (rfcCliente == "BBB010101BB2" || rfcCliente == "CCC010101CC3")) {
                        //No validar
                    } else {
                        if (venta.SucursalAfecta != null && venta.TipoComprobanteAfecta != null && venta.AfectaFolio > 0) {
                            long facturaId = BuscarIdVentaPorEmpresaSucursal(venta.Empresa.Id, venta.SucursalAfecta.Id, venta.TipoComprobanteAfecta.Id, venta.AfectaSerie, venta.AfectaFolio);
                            if (facturaId > 0) {
                                Venta facturaAfecta = ObtenerVentaPorIdPantalla(facturaId, sm.cadenaConexion, true);
                                if (facturaAfecta != null) {
                                    if (!facturaAfecta.EsVentaGlobal) { 
                                        string rfcClienteNota = servicioCliente.ObtenerRFCCliente(venta.Cliente.Id);
                                        if (rfcClienteNota != facturaAfecta.Cliente.Rfc) {
                                            throw new VelleLioException("El RFC del Cliente de la factura no corresponda al RFC del cliente de la Nota de Credito.", 0, "");
                                        }
                                        // Each credit note line, except bonus and advance lines,
                                        // must name an article on the invoice. Its total quantity
                                        // across the note must not exceed the invoice's. For
                                        // example, returning 5 of an article invoiced as 3 stops
                                        // the save.
                                        foreach (var detalleNota in venta.Detalle) {
                                            if (detalleNota.Descripcion.ToLower().IndexOf("bonificacion") != -1) {
                                                continue;
                                            }
                                            if (detalleNota.Descripcion.ToLower() == "aplicación de anticipo" || detalleNota.Descripcion.ToLower() == "anticipo del bien o servicio") {
                                                continue;
                                            }
                                            int encontrarArticulo = facturaAfecta.Detalle.Where(P => P.Articulo.Id == detalleNota.Articulo.Id).Count();
                                            if (encontrarArticulo == 0) {
                                                throw new VelleLioException(string.Format("El Artículo {0} no existe en la factura {1}{2} favor de verificar.", detalleNota.CodigoBarra, venta.AfectaSerie, venta.AfectaFolio), 0, "");
                                            }
                                            decimal cantidaddNota = venta.Detalle.Where(P => P.Articulo.Id == detalleNota.Articulo.Id).Sum(P => P.Cantidad1);
                                            decimal cantidaddFactura = facturaAfecta.Detalle.Where(P => P.Articulo.Id == detalleNota.Articulo.Id).Sum(P => P.Cantidad1);
                                            if (cantidaddNota > cantidaddFactura) {
                                                throw new VelleLioException(string.Format("La cantidad a regresar del Artículo {0} es mayor al facturado, verifique.", detalleNota.CodigoBarra), 0, "");
                                            }
                                            List<VentaDetalle> detallesFactura = facturaAfecta.Detalle.Where(P => P.Articulo.Id == detalleNota.Articulo.Id).Cast<VentaDetalle>().ToList();
                                            bool noEncontroPrecioBase = false;
                                            bool encotroPrecioBase = false;
                                            // The price passes if any invoice line for the article
                                            // has a base price within 0.2 after rounding to 2
                                            // decimals. Invoice 10.00 against note 10.15 gives a
                                            // difference of 0.15, which matches. Once one line
                                            // matches, later lines cannot flip the result.
                                            foreach (VentaDetalle ok in detallesFactura) {
                                                decimal divisionPrecioBase = Math.Abs(Math.Round(ok.PrecioBase, 2) - Math.Round(detalleNota.PrecioBase, 2));
                                                if (divisionPrecioBase >= decimal.Parse(".2")) {
                                                    if (!encotroPrecioBase) {
                                                        noEncontroPrecioBase = true;
                                                    }
                                                } else {
                                                    encotroPrecioBase = true;
                                                    noEncontroPrecioBase = false;
                                                }
                                            }
                                            if (noEncontroPrecioBase) {
                                                throw new VelleLioException(string.Format("El precio del Artículo {0} es diferente al facturado, verifique.", detalleNota.CodigoBarra), 0, "");
                                            }
                                        }
                                    }
                                }
                            } else {
                                throw new VelleLioException("La factura que origina la Nota de Crédito no existe, favor de verificar.", 0, "");
                            }
                        }
                    }
                }
            }
            #endregion

            #region Validar Facturas que se van a afectar que no esten canceladas o que el importe que se quiere afectar no se exceda.
            // For new type key 50 documents with this setting on, each affected invoice's open
            // balance is compared with the amount applied to it. Every excess is listed in one
            // message raised with code 542, which asks whether to continue.
            if (venta.Id == 0 && verificarFacturasAfectadas) {
                TipoComprobanteVenta tipoComprobanteConf = _servicioTipoComprobanteVenta.ObtenerTipoComprobanteParaMovimientoInventario(venta.TipoComprobanteVenta.Id);
                object financierasnotasFactura = ObtenerDiversosEmpresaSucursal(venta.Empresa.Id, venta.Sucursal.Id, "DiversosVentasValidarNotasCreditoFacturas", transaction);
                if (financierasnotasFactura != null) {
                    if (bool.Parse(financierasnotasFactura.ToString())) {
                        if(tipoComprobanteConf != null) {
                            if (tipoComprobanteConf.Tipo.Clave == 50) {
                                if (venta.VentaAfecta != null) {
                                    string detallesNoAfectados = "";
                                    foreach (var afecta in venta.VentaAfecta) {
                                        decimal saldoFactura = servicioMovimientoCXC.ObtenerSaldoPorComprobante(venta.Empresa.Id, venta.Sucursal.Id, afecta.Serie, afecta.Folio);
                                        if (afecta.Importe > saldoFactura) {
                                            detallesNoAfectados += string.Format("La factura {0}{1} presenta un saldo de : {2} y se le quiere aplicar un importe de {3}\n", afecta.Serie, afecta.Folio, saldoFactura.ToString("#,##0.00"), afecta.Importe.ToString("#,##0.00"));
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(detallesNoAfectados)) {
                                        throw new VelleLioException(detallesNoAfectados + "¿Desea continuar y aplicar la Nota de Crédito?", 542, "");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            
            #endregion
            #region Obtener totales sin redondeo y calcular IEPS Gasolina
            // The current computed totals are copied into the "SinFormula" fields before the
            // per-line figures below are added. TotalImporteDescuento is the sum of every line's
            // prorated global discount.
            venta.TotalComprobante = venta.Total;
            venta.TotalIvaTrasladadoSinFormula = venta.TotalIvaTrasladado;
            venta.TotalSubtotalSinFormula = venta.TotalSubtotal;
            venta.TotalSubtotalParaIVASinFormula = venta.TotalSubtotalParaIVA;
            venta.TotalSubtotalParaTasaCeroSinFormula = venta.TotalSubtotalParaTasaCero;
            venta.TotalSubtotalExentoSinFormula = venta.TotalSubtotalExento;
            venta.TotalImporteDescuento = venta.Detalle.Sum(P => P.DescuentoGlobalProrrateado);
            venta.TotalIvaRetenidoSinFormula = venta.TotalIvaRetenido;
            venta.TotalISRRetenidoSinFormula = venta.TotalIsrRetenido;
            if (venta.Detalle.Count > 0) {
                // The average discount divides the sum of the per-line unit discounts by the line
                // count. For example, 10 and 20 give 15. The count check avoids dividing by zero.
                venta.TotalDescuentoPromedio = venta.Detalle.Sum(P => P.DescuentoUnidadMedida1) / venta.Detalle.Count;
            }

            // Local transferred ("ILT") and local withheld ("IRL") taxes are added onto the sale's
            // SinFormula fields, across every line.
            foreach (VentaDetalle detalleDatosRetencion in venta.Detalle) {
                if (detalleDatosRetencion.Impuestos != null) {
                    foreach (VentaImpuesto impuestoDetalleImpuesto in detalleDatosRetencion.Impuestos) {
                        if (impuestoDetalleImpuesto.Tipo == "ILT") {
                            venta.TotalImpuestoLocalTrasladadoSinFormula += impuestoDetalleImpuesto.Importe;
                        }
                        if (impuestoDetalleImpuesto.Tipo == "IRL") {
                            venta.TotalImpuestoLocalRetenidoSinFormula += impuestoDetalleImpuesto.Importe;
                        }
                    }
                }
            }

            List<string> listaImpuestos1 = new List<string>();
            foreach (VentaDetalle detalleVenta in venta.Detalle) {
                // Profit per line is subtotal minus list cost times quantity. For example,
                // subtotal 200 with cost 30 × 5 gives 50 profit and 25%. Without a cost the whole
                // subtotal is profit at 100%. A zero subtotal or zero document total gives 0.
                if(!venta.EsNotaCreditoAutomatica) {
                    if (venta.Total != 0) {
                        if (detalleVenta.Subtotal != 0) {
                            if (detalleVenta.CostoLista > 0) {
                                detalleVenta.Utilidad = Math.Round(detalleVenta.Subtotal - (detalleVenta.CostoLista * detalleVenta.Cantidad1), 2);
                                detalleVenta.PorcentajeUtilidad = Math.Round((detalleVenta.Utilidad / detalleVenta.Subtotal) * 100, 2);
                            } else {
                                detalleVenta.Utilidad = detalleVenta.Subtotal;
                                detalleVenta.PorcentajeUtilidad = 100;
                            }
                        } else {
                            detalleVenta.Utilidad = 0;
                            detalleVenta.PorcentajeUtilidad = 0;
                        }
                    } else {
                        detalleVenta.Utilidad = 0;
                        detalleVenta.PorcentajeUtilidad = 0;
                    }
                }else {
                    // For an automatic credit note, each line's percentage is the note total over
                    // the invoices' total. For example, 500 over 2000 gives 25.00. A zero invoices
                    // total would divide by zero here.
                    detalleVenta.PorcentajeUtilidad = decimal.Parse((venta.Total * 100 / venta.TotalFacturasNotaCreditoAutomatica).ToString("0.00"));
                }
                if (detalleVenta.Impuestos != null) {
                    List<string> _tipo = new List<string>();
                    foreach (VentaImpuesto impuestoDetalleVenta in detalleVenta.Impuestos) {
                        // "IT" taxes with tax key 25 add quantity × rate to a separate total
                        // instead of the tax amount. For example, 40 × 5.5 adds 220. Every other
                        // "IT" tax adds its amount. Each distinct tax type is counted per line and
                        // across the sale.
                        if(impuestoDetalleVenta.Tipo == "IT" && impuestoDetalleVenta.Impuesto.Clave != 25) {
                            venta.TotalIepsTrasladadoSinFormula += impuestoDetalleVenta.Importe;
                        }
                        else if(impuestoDetalleVenta.Tipo=="IT" && impuestoDetalleVenta.Impuesto.Clave == 25) {
                            venta.TotalIEPSGasolinaSinFormula += detalleVenta.Cantidad1 * impuestoDetalleVenta.Tasa;
                        }
                        if (!_tipo.Contains(impuestoDetalleVenta.Tipo)) {
                            _tipo.Add(impuestoDetalleVenta.Tipo);
                        }
                        if (!listaImpuestos1.Contains(impuestoDetalleVenta.Tipo)) { 
                            listaImpuestos1.Add(impuestoDetalleVenta.Tipo);
                        }
                    }

                    detalleVenta.TotalNumeroImpuestos = _tipo.Count;
                }
            }
            venta.TotalNumeroImpuestos = listaImpuestos1.Count;
            decimal totalKilos = 0;
            // The kilos for each line come from the article's units and are summed into
            // TotalCantidadKilos. The service and transaction are fetched again for every line.
            foreach (VentaDetalle detalle in venta.Detalle) {
                _servicioBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
                SqlTransaction transactionDetalle = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
                // When EsCALNORIA returns true, an article whose base unit has type 19 counts its
                // quantity as kilos. Any other article multiplies the quantity by the article's
                // pesoEnKilos.
                if (EsCALNORIA()) {
                    decimal factorConversion = 0;
                    DataTable dtTipo = _servicioBaseDatos.ObtenerDataTable(transactionDetalle, "select (select idTipo from tblUnidadesMedida um with(nolock) where um.id = a.idUnidadMedidaUno) from tblArticulos a with(nolock) where a.id = " + detalle.Articulo.Id);
                    if (dtTipo.Rows.Count > 0) {
                        foreach (DataRow drTipo in dtTipo.Rows) {
                            if (drTipo[0] != null) {
                                if (!string.IsNullOrEmpty(drTipo[0].ToString())) {
                                    if (int.Parse(drTipo[0].ToString()) == 19) {
                                        detalle.TotalKilos = detalle.Cantidad1;
                                    } else {
                                        factorConversion = decimal.Parse(_servicioBaseDatos.ExecuteScalar(transaction, "select pesoEnKilos from tblArticulos a with(nolock) where a.id = " + detalle.Articulo.Id).ToString());
                                        detalle.TotalKilos = detalle.Cantidad1 * factorConversion;
                                    }
                                }
                            }
                        }
                    }

                } else {
                    // Otherwise the query returns the factor of the first of conversions 1 to 4
                    // whose unit has type 19, or 1 if the base unit has that type. For example, a
                    // factor of 25 with quantity 4 gives 100 kilos. No match gives no row, and the
                    // line keeps its previous kilos.
                    DataTable dtTipo = _servicioBaseDatos.ObtenerDataTable(transactionDetalle, " if (select  (select idTipo from tblUnidadesMedida with(nolock) where id = idConversion1) from  tblArticulos with(nolock) where id = " + detalle.Articulo.Id + ") = 19 BEGIN " +
                        " (select  (select valorConversion1 from tblUnidadesMedida with(nolock) where id = idConversion1) from  tblArticulos with(nolock) where id = " + detalle.Articulo.Id + ");" +
                        " end else " +
                        " if (select  (select idTipo from tblUnidadesMedida with(nolock) where id = idConversion2) from  tblArticulos with(nolock) where id = " + detalle.Articulo.Id + ") = 19 BEGIN " +
                        " (select (select valorConversion2 from tblUnidadesMedida with(nolock) where id = idConversion2) from  tblArticulos with(nolock) where id = " + detalle.Articulo.Id + ");" +
                        " end else " +
                        " if (select  (select idTipo from tblUnidadesMedida with(nolock) where id = idConversion3) from  tblArticulos with(nolock) where id =" + detalle.Articulo.Id + ") = 19 BEGIN " +
                        " select  (select valorConversion3 from tblUnidadesMedida with(nolock) where id = idConversion3) from  tblArticulos with(nolock) where id = " + detalle.Articulo.Id + " ;" +
                        " end else " +
                        " if (select  (select idTipo from tblUnidadesMedida with(nolock) where id = idConversion4) from  tblArticulos with(nolock) where id = " + detalle.Articulo.Id + ") = 19 BEGIN " +
                        " select  (select valorConversion4 from tblUnidadesMedida with(nolock) where id = idConversion4) from  tblArticulos with(nolock) where id = " + detalle.Articulo.Id + ";" +
                        " end else" +
                        " if (select  (select idTipo from tblUnidadesMedida with(nolock) where id = idUnidadMedidaUno) from  tblArticulos with(nolock) where id = " + detalle.Articulo.Id + ") = 19 BEGIN " +
                        " select 1 ;" +
                        " end ");
                    if (dtTipo.Rows.Count > 0) {
                        foreach (DataRow drTipo in dtTipo.Rows) {
                            if (drTipo[0] != null) {
                                if (!string.IsNullOrEmpty(drTipo[0].ToString())) {
                                    detalle.TotalKilos = decimal.Parse(drTipo[0].ToString()) * detalle.Cantidad1;
                                }
                            }
                        }
                    }
                }
                totalKilos += detalle.TotalKilos;
                // Per-line tax figures. The "G" amounts give the line's IVA. The subtotal is added
                // once for each "T" and once for each "E" tax entry. "IVA", "ISR", "ILT" and the
                // two kinds of "IT" are summed on their own.
                if (detalle.Impuestos != null) {
                    detalle.ImporteIvaDetalle = detalle.Impuestos.Where(P => P.Tipo == "G").Sum(P => P.Importe);
                    foreach (VentaImpuesto impuestoDetalleTotalSinFormula in detalle.Impuestos) {
                        if (impuestoDetalleTotalSinFormula.Tipo == "T") {
                            detalle.TotalSubtotalParaTasaCeroSinFormula += detalle.Subtotal;
                        }
                    }
                    foreach (VentaImpuesto impuestoDetalleSinFormula in detalle.Impuestos) {
                        if (impuestoDetalleSinFormula.Tipo == "E") {
                            detalle.TotalSubtotalExentoSinFormula += detalle.Subtotal;
                        }
                    }

                    detalle.TotalIvaRetenidoSinFormula = detalle.Impuestos.Where(P => P.Tipo == "IVA").Sum(P => P.Importe);
                    detalle.TotalISRRetenidoSinFormula = detalle.Impuestos.Where(P => P.Tipo == "ISR").Sum(P => P.Importe);
                    detalle.TotalImpuestoLocalTrasladadoSinFormula = detalle.Impuestos.Where(P => P.Tipo == "ILT").Sum(P => P.Importe);
                    detalle.TotalIepsTrasladadoSinFormula = detalle.Impuestos.Where(P => P.Tipo == "IT" && P.Impuesto.Clave != 25).Sum(P => P.Importe);
                    detalle.TotalIEPSGasolinaSinFormula = detalle.Impuestos.Where(P => P.Tipo == "IT" && P.Impuesto.Clave == 25).Sum(P => P.Importe);
                }
            }
            venta.TotalCantidadKilos = totalKilos;
            #endregion
            #region Obtener Año, mes y Día de la Emisión
            // When emission dates are locked, a new non-global document dated on another day is
            // moved to today. The clock part from strHoraEmision is kept. The comparison uses
            // dd/MM/yyyy strings.
            if (venta.Id == 0 && venta.FechaCancelacion == null && !esVentaGlobal) {
                object bloquearFechaEmision = ObtenerDiversosEmpresaSucursal(venta.Empresa.Id, venta.Sucursal.Id, "DiversosVentasBloquearFechaEmision", transaction);
                bool prendidoBloquearFechaEmision = (bloquearFechaEmision != null && bool.Parse(bloquearFechaEmision.ToString()));
                if (prendidoBloquearFechaEmision) {
                    if (venta.FechaEmision.Value.ToString("dd/MM/yyyy") != DateTime.Today.ToString("dd/MM/yyyy")) {
                        Int64 Hora = 0, Minutos = 0, Segundos = 0;
                        Hora = int.Parse(strHoraEmision.Split(':')[0]);
                        Minutos = int.Parse(strHoraEmision.Split(':')[1]);
                        Segundos = int.Parse(strHoraEmision.Split(':')[2]);
                        venta.FechaEmision = DateTime.Today;
                        venta.FechaEmision = venta.FechaEmision.Value.AddHours(Hora).AddMinutes(Minutos).AddSeconds(Segundos);
                    }
                }
            }
            
            // Year, month and day come from the emission date, or from the cancellation date when
            // there is no emission date.
            if (venta.FechaEmision != null) {
                venta.Anio = venta.FechaEmision.Value.Year;
                venta.Mes = venta.FechaEmision.Value.Month;
                venta.Dia = venta.FechaEmision.Value.Day;
            } else if (venta.FechaCancelacion != null) {
                venta.Anio = venta.FechaCancelacion.Value.Year;
                venta.Mes = venta.FechaCancelacion.Value.Month;
                venta.Dia = venta.FechaCancelacion.Value.Day;
            }
            #endregion

            #region Relación con otras instancias CFDI 3.3
            // Related-CFDI setup for documents whose receivables type is key 50. The empty catch
            // means any error inside this block, including the CFDExceptions raised here, does not
            // stop the save.
            try {
                TipoComprobanteVenta tipoComprobanteCXC = _servicioTipoComprobanteVenta.ObtenerTipoComprobanteCXC(venta.TipoComprobanteVenta.Id);
                if (tipoComprobanteCXC.Tipo.Clave == 50) {
                    if (venta.Id == 0 && empresaUsaCFDI33) {
                        if (iIdTipoRelacionSat> 0) {
                            venta.TipoRelacionSAT = new c_TipoRelacion { Id = iIdTipoRelacionSat };
                        }
                    }

                    #region Factura que origina Nota de Crédito
                    if (empresaUsaCFDI33) {
                        if (!string.IsNullOrEmpty(venta.UuidsRelacionadosSinFactura)) {
                            venta.UuidsRelacionados = venta.UuidsRelacionadosSinFactura;
                        }
                        // Without explicit UUIDs, the affected invoice is found by series and
                        // folio. Its UUID is read, falling back to the CFD store, and linked with
                        // the chosen SAT relation type. A missing invoice or missing reference
                        // raises an error.
                        if (string.IsNullOrEmpty(venta.UuidsRelacionados)) {
                            if (venta.TipoComprobanteAfecta != null && venta.AfectaFolio > 0) {
                                long ventaIdFactura = BuscarIdVentaPorEmpresaSucursal(venta.Empresa.Id, venta.Sucursal.Id, venta.TipoComprobanteAfecta.Id, venta.AfectaSerie, venta.AfectaFolio);
                                if (ventaIdFactura > 0) {
                                    string uuid = ObtenerUUIDVentaPorId(ventaIdFactura);
                                    if (string.IsNullOrEmpty(uuid)) {
                                        Comprobante comprobante = servicioCFD.ObtenerComprobantes("-1", "", null, null, TipoComprobante.Ninguno, "", decimal.Zero, "", "", "", "", true, EstatusDoc.Cancelado, 0, 0, 0, 0, 0, ventaIdFactura, TipoCFD.NoAplica, false, 0, "", "", "", false, "").FirstOrDefault();
                                        if (comprobante != null) {
                                            uuid = comprobante.UUID;
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(uuid)) {
                                        venta.CfdisRelacionados = new List<VentaCfdiRelacionado>();
                                        venta.CfdisRelacionados.Add(new VentaCfdiRelacionado { Venta = venta, Uuid = uuid, TipoRelacion = new c_TipoRelacion { Id = venta.TipoRelacionSAT.Id } });
                                    }
                                } else {
                                    throw new CFDException("No se encontró el UUID del Comprobante con Serie y Folio: " + (string.IsNullOrEmpty(venta.AfectaSerie) ? "" : venta.AfectaSerie) + venta.AfectaFolio, 0, "");
                                }
                            } else {
                                throw new CFDException("Debe indicar la Factura que origina la Nota de Crédito y su Tipo de Relación según el catálogo del SAT", 0, "");
                            }
                        } else {
                            // A comma-separated UUID list adds one relation per non-empty entry,
                            // all with the same relation type.
                            venta.CfdisRelacionados = new List<VentaCfdiRelacionado>();
                            string[] uuids = venta.UuidsRelacionados.Split(',');
                            foreach (string uuid in uuids) {
                                if (!string.IsNullOrEmpty(uuid)) {
                                    venta.CfdisRelacionados.Add(new VentaCfdiRelacionado { Venta = venta, Uuid = uuid, TipoRelacion = new c_TipoRelacion { Id = venta.TipoRelacionSAT.Id } });
                                }
                            }
                        }
                    }
                    #endregion
                    // The credit note subtotal is stored as minus twice the computed subtotal, at
                    // document and line level. For example, 100 becomes -200.
                    venta.SubtotalNotaCredito = (venta.TotalSubtotalSinFormula * 2) * -1;
                    foreach (VentaDetalle detalle in venta.Detalle) {
                        detalle.SubtotalNotaCredito = (detalle.Subtotal * 2) * -1;
                    }
                }
            } catch {

            }

            // UUIDs given without an invoice are related directly for new documents under CFDI
            // 3.3, when a relation type id is given. When EsCALNORIA returns true with relation id
            // 4, each UUID may already appear only zero times in non-cancelled documents with that
            // relation.
            if (!string.IsNullOrEmpty(venta.UuidsRelacionadosSinFactura)) {
                if (venta.Id == 0 && empresaUsaCFDI33) {
                    if (iIdTipoRelacionSat > 0) {
                        venta.TipoRelacionSAT = new c_TipoRelacion { Id = iIdTipoRelacionSat };
                        venta.CfdisRelacionados = new List<VentaCfdiRelacionado>();
                        string[] uuids = venta.UuidsRelacionadosSinFactura.Split(',');
                        foreach (string uuid in uuids) {
                            if (!string.IsNullOrEmpty(uuid)) { 
                                venta.CfdisRelacionados.Add(new VentaCfdiRelacionado { Venta = venta, Uuid = uuid, TipoRelacion = new c_TipoRelacion { Id = venta.TipoRelacionSAT.Id } });
                            }
                            if (iIdTipoRelacionSat == 4 && EsCALNORIA()) {
                                int conteoFacturasUUIDSustitucion = int.Parse(_servicioBaseDatos.ExecuteScalar(sm.cadenaConexion, "select count(rel.id) from tblDocumentosVentasEmitidosCfdiRelacionado rel with(nolock) inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = rel.idVenta where rel.uuid = '" + uuid.Replace("'", "''") + "' and rel.idTipoRelacion = 4 and doc.fechaCancelacion is null").ToString());
                                if (conteoFacturasUUIDSustitucion > 0) {
                                    throw new CFDException("El comprobante con UUID " + uuid + " ya tiene sustituciones previas y solo se permite sistituir una sola ocasión.", 0, "");
                                }
                            }
                        }
                    }
                }
            }

            // A relation type with no related CFDI list is cleared, so no empty relation node is
            // kept.
            if (venta.TipoRelacionSAT != null && venta.CfdisRelacionados == null) {
                venta.TipoRelacionSAT = null;
            }
            #endregion

            ValidarFolioEmitidoCero(_servicioSerieFolioDocumento, venta, servieformato);

            #region Calcular Anticipos Artículo Emitido
            // Advance totals sum subtotal, IVA and total only over lines whose article is flagged
            // as an advance.
            venta.SubtotalAnticipo = venta.Detalle.Where(P => P.Articulo.EsAnticipo).Sum(P => P.Subtotal);
            venta.IvaAnticipo = venta.Detalle.Where(P => P.Articulo.EsAnticipo).Sum(P => P.ImporteIvaDetalle);
            venta.TotalAnticipo = venta.Detalle.Where(P => P.Articulo.EsAnticipo).Sum(P => P.Total);
            #endregion

            // With this setting on, any document except type key 23 is blocked while transfers of
            // type key 23 sent to this company and branch have stayed unreceived for more than 24
            // hours. The message lists them as "branch seriesFolio" separated by commas.
            object noValidarTrabajador = ObtenerDiversosEmpresaSucursal(venta.Empresa.Id, venta.Sucursal.Id, "DiversosVentasNoVentaTrasTansito", transaction);
            bool noValidarVenta = (noValidarTrabajador != null && bool.Parse(noValidarTrabajador.ToString()));
            if (noValidarVenta) {
                int tipoComprobanteDestinoClave = (int)_servicioBaseDatos.ExecuteScalar(transaction, "select td.clave from tblTiposComprobantesVentas c with(nolock) inner join tblTiposDocumentos td with(nolock) on td.id = c.idComprobanteTipo where c.id = "  + venta.TipoComprobanteVenta.Id);
                if(tipoComprobanteDestinoClave != 23) { 
                    string sqlVentaTransito = @"select 
                                     distinct v.id, isnull(v.serie,0), v.folio,v.fechaEmision,suc.nombre
                                     from tblDocumentosVentasEmitidos v with(nolock)
                                     inner join tblTiposComprobantesVentas tcv with(nolock) on  tcv.id = v.idDocumentoVenta 
                                     inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo 
                                     inner join tblSucursales suc with(nolock) on suc.id  = v.idSucursal
                                     where v.SeHizoEntradaMercanciaTraspaso = 0 
                                     and tdv.Clave = 23
                                      and v.FechaCancelacion is null    
                                      and v.idEmpresaTraspaso = " + venta.Empresa.Id + " and idSucursalTraspaso = " + venta.Sucursal.Id +
                                      " and DATEDIFF(HOUR, v.fechaEmision, GETDATE()) > 24 order by v.fechaEmision";
                    DataTable dtVentaTransito = _servicioBaseDatos.ObtenerDataTable(transaction, sqlVentaTransito);
                    if (dtVentaTransito != null) {
                        if (dtVentaTransito.Rows.Count > 0) {
                            string llaveFolioSerie = "";
                            foreach (DataRow drVentaTransito in dtVentaTransito.Rows) {
                                llaveFolioSerie += string.Format("{2} {0}{1},", drVentaTransito[1].ToString(), drVentaTransito[2].ToString(),drVentaTransito[4].ToString());
                            }
                            llaveFolioSerie = llaveFolioSerie.Substring(0, llaveFolioSerie.Length - 1);
                            throw new VelleLioException("Para poder continuar debe de recibir los siguientes Traspasos: " + llaveFolioSerie, 0, "");
                        }
                    }
                }
            }
            // The worker is set only for new documents. When EsCALNORIA returns true, type key 30
            // requires one.
            if (iId == 0) {
                venta.Trabajador = trabajador > 0 ? new UsuarioDTO(trabajador) : null;
                if (EsCALNORIA() && tipoComprobanteClave == 30) {
                    if (trabajador == 0) {
                        throw new CFDException("Debe de indicar quién Cobró.", 0, "");
                    }
                }
            }

            #region COMPLEMENTO PAGO

            // Payment complements are built only for documents that are not cancelled. Here the
            // CFDI 3.3 flag is narrowed again with a list lacking keys 80 and 1, so for those
            // types the later checks that read empresaUsaCFDI33 are skipped.
            if (venta.FacturasComplementoPago != null) {
                if (venta.FacturasComplementoPago.Count > 0) {
                    if (empresaUsaCFDI33) {
                        if (tipoComprobanteClave == 30 || tipoComprobanteClave == 31 || tipoComprobanteClave == 50 || tipoComprobanteClave == 40 || tipoComprobanteClave == 58 || tipoComprobanteClave == 60 || tipoComprobanteClave == 70) {

                        } else {
                            empresaUsaCFDI33 = false;
                        }
                    }

                    if (venta.FechaCancelacion == null) {
                        CrearComplementoReciboDePagoElectronico(venta);
                        if (venta.ListaComplementoPago != null) {
                            CrearComplementoReciboDePagoElectronicoLista(venta);
                        }
                    }
                }
            }
            #region PAGOS ELECTRONICOS MANUAL EN VERSION 4.0
            if (venta.FacturasComplementoPagoManual != null) {
                if (venta.FacturasComplementoPagoManual.Count > 0) {
                    if (empresaUsaCFDI33) {
                        if (tipoComprobanteClave == 30 || tipoComprobanteClave == 31 || tipoComprobanteClave == 50 || tipoComprobanteClave == 40 || tipoComprobanteClave == 58 || tipoComprobanteClave == 60 || tipoComprobanteClave == 70) {

                        } else {
                            empresaUsaCFDI33 = false;
                        }
                    }

                    if (venta.FechaCancelacion == null) {
                        CrearComplementoReciboDePagoElectronicoManual(venta);
                    }
                }
            }

            #endregion

            // New type key 30, 1 or 50 documents cannot be assigned to a worker whose cash cut for
            // the emission day is already closed. Zero totals and global sales skip this check.
            TipoComprobanteVenta tipoComprobanteParaMovimientoInventario = _servicioTipoComprobanteVenta.ObtenerTipoComprobanteParaMovimientoInventario(venta.TipoComprobanteVenta.Id);
            if (venta.Id == 0 && (tipoComprobanteParaMovimientoInventario.Tipo.Clave == 30|| tipoComprobanteParaMovimientoInventario.Tipo.Clave == 1 || tipoComprobanteParaMovimientoInventario.Tipo.Clave == 50) && string.IsNullOrEmpty(strFechaCancelacion)) { 
                if (venta.Trabajador != null) {
                    bool validarCorteCaja = true;
                    if (venta.Total == 0 || venta.EsVentaGlobal) {
                        validarCorteCaja = false;
                    }
                    if (servicioUsuarios.EsCorteCajaValido(venta.Trabajador.Id, venta.Empresa.Id, venta.Sucursal.Id, venta.FechaEmision.Value) && validarCorteCaja) {
                        throw new CFDException("No se puede asignar el comprobante al cajero(a) seleccionado, ya que tiene cerrado su corte del día.", 0, "");
                    }
                }
            }
            #endregion //fin complemento pago
            #region Validaciones Copiar Comprobante
            // Copy data with series, folio and branch must also name the source document type.
            if (!string.IsNullOrEmpty(venta.SerieDocumentoCopia) && venta.FolioDocumentoCopia > 0 && venta.SucursalCopia != null && venta.TipoComprobanteVentaCopia == null) {
                throw new CFDException("Debe de indicar el tipo de comprobante del que está copiando.", 0, "");
            }
            #endregion
            #region Validaciones Complemento de Pago
            // Under CFDI 3.3, an advance that has already been applied cannot be cancelled. A type
            // key 50 advance application cannot be cancelled on its own either.
            if (empresaUsaCFDI33) {
                if (venta.Id > 0 && venta.EsAnticipo && venta.AplicadoAnticipo > 0 && venta.FechaCancelacion != null) {
                    throw new CFDException("No puede cancelar el Anticipo, ya está relacionado a una o varias facturas, primero se deben de cancelar las facturas relacionadas.", 0, "");
                }
                if (venta.Id > 0 && venta.FechaCancelacion != null && tipoComprobanteClave == 50 && venta.EsAnticipo == true) {
                    throw new CFDException("No puede cancelar el egreso, para cancelarlo debe cancelar la factura que originó este Egreso por Aplicación de Anticipo.", 0, "");
                }
                // Related advances from JSON are linked with the SAT relation whose key is '07'.
                // That catalog row must exist. Each advance UUID is added and the relation type is
                // set to the same value on each pass.
                if (venta.Id == 0 && !string.IsNullOrEmpty(jsonAnticiposRelacionados)) {
                    IList<AnticipoRelacionado> anticiposRelacionados = (IList <AnticipoRelacionado>)JsonManager.ConvertJsonToObject(typeof(IList<AnticipoRelacionado>), jsonAnticiposRelacionados);
                    venta.AnticiposRelacionados = anticiposRelacionados;
                    venta.CfdisRelacionados = new List<VentaCfdiRelacionado>();
                    DataTable dtHonorarios = _servicioBaseDatos.ObtenerDataTable(transaction, "select top 1 id, clave, nombre from tblc_TipoRelacion with(nolock) where clave = '07'");
                    DataRow drHonorario = dtHonorarios.Rows[0];
                    foreach (AnticipoRelacionado honorarioR in anticiposRelacionados) {
                        honorarioR.Venta = venta;
                        venta.CfdisRelacionados.Add(new VentaCfdiRelacionado { Id = 0, Uuid = honorarioR.Uuid, Venta = venta, TipoRelacion = new c_TipoRelacion { Id = int.Parse(drHonorario[0].ToString()), Clave = drHonorario[1].ToString(), Nombre = drHonorario[2].ToString() } });
                            venta.TipoRelacionSAT = new c_TipoRelacion { Id = int.Parse(drHonorario[0].ToString()), Clave = drHonorario[1].ToString(), Nombre = drHonorario[2].ToString() };
                        }
                }
            }
            #endregion

            // Series with schema key 60 or 70 read their effect code. Effect "T" skips the payment
            // method rules below.
            string referenciaV = "";
            if (servieformato.Esquema.Clave.Equals(60) || servieformato.Esquema.Clave.Equals(70)) {
                referenciaV = _servicioSerieFolioDocumento.ObtenerEfecto(servieformato.Id);
            }
            #region Métodos de Pago y Forma de Pago CFDI 3.3
            if (empresaUsaCFDI33 && !esVistaPrevia && venta.FechaCancelacion == null && referenciaV != "T") {
                if (tipoComprobanteClave == 30 || tipoComprobanteClave == 31 || tipoComprobanteClave == 80 || tipoComprobanteClave == 60 || tipoComprobanteClave == 70 || tipoComprobanteClave == 1) {
                    // The payment key comes from the first payment's method, so these types need
                    // at least one payment. Key "99" is the one the messages call Por Definir.
                    string metodoPago33 = _servicioBaseDatos.ExecuteScalar(transaction, "select fp.clave from tblMetodosPago mp with(nolock) inner join tblc_FormaPago fp with(nolock) on fp.id = mp.idMetodoPagoSAT33 where mp.id = " + venta.Pagos[0].Metodo.Id).ToString();
                    if (tipoComprobanteClave == 1) {
                        if (venta.TipoFormaPago == 2) {
                            throw new CFDException("No puede seleccionar Método de Pago PPD para un Ticket, Debe de ser PUE", 0, "");
                        }
                        if (metodoPago33 == "99") {
                            throw new CFDException("Debe de seleccionar una Forma de Pago diferente a Por Definir", 0, "");
                        }
                    } else {
                        string rfcCliente = _servicioBaseDatos.ExecuteScalar(transaction, "select isnull(rfc,'') from tblclientes with(nolock) where id = " + iCliente).ToString();
                        // Type key 1 cannot use PPD or "99". Other types with PUE cannot use "99".
                        // PPD must use "99" unless the client has permiteNoPorDefinirENPPD set.
                        if (venta.TipoFormaPago == 1 && metodoPago33 == "99") {
                            throw new CFDException("Si la forma de pago es PUE, no debe seleccionar la forma de pago: Por Definir.", 0, "");
                        } if (venta.TipoFormaPago == 2 && metodoPago33 != "99") {
                            bool prenderBancomer = true;
                            if (venta.Cliente != null) {
                                prenderBancomer = !(bool)_servicioBaseDatos.ExecuteScalar(transaction, "select isnull(permiteNoPorDefinirENPPD,0) from tblClientes with(nolock) where id = " + venta.Cliente.Id);
                            }
                            if (prenderBancomer) {
                                throw new CFDException("Si la forma de pago es PPD, debe seleccionar la forma de pago: Por Definir.", 0, "");
                            }
                        }
                    }
                    // When EsCALNORIA returns true, type key 30 must use the same payment form
                    // type as the one set on its sales account.
                    if (tipoComprobanteClave == 30 && EsCALNORIA()) {
                        if (venta.CuentaVenta != null) {
                            int formaPagoIdCuentaVenta = (int)_servicioBaseDatos.ExecuteScalar(sm.cadenaConexion, "select idMetodoPago33 from tblCuentasVentas with(nolock) where id = " + venta.CuentaVenta.Id);
                            if (venta.TipoFormaPago != formaPagoIdCuentaVenta) {
                                throw new CFDException("El Método Pago de la factura es diferente al que tiene configurado la Cuenta de Venta, verifique.", 0, "");
                            }
                        }
                    }
                }
            }

            #endregion


            #region Intentar Regrabar
            // A new document that comes with a save password has it checked against the stored
            // authorization for this company, branch, type, series and folio.
            if (venta.Id == 0 && !string.IsNullOrEmpty(contrasenaParaGrabar)) {
                _serviciosAutorizacionComprobante.ValidarAutorizacion(venta.Empresa.Id, venta.Sucursal.Id, venta.TipoComprobanteVenta.Id, venta.Serie, venta.Folio, contrasenaParaGrabar);
            }
            #endregion
            #region Validacion de recorte de Artículos
            if (iId == 0) {
                foreach (VentaDetalle detalle in venta.Detalle) {
                    if (venta.EsRefacturacionCargaEntrega) {
                        detalle.CantidadEntregada = detalle.Cantidad1;
                        detalle.ImporteRestanteEntregar = 0;
                    }
                }
            }
            #endregion
            #region Validar Orden de Compra Duplicada
            // With this setting on, a new non-cancelled type key 30 or 31 document for a client
            // cannot reuse an order number. The number must not appear on any non-cancelled type
            // key 30 or 31 document of that client, and the message names the first match.
            if (!string.IsNullOrEmpty(venta.OrdenCompraCliente)) {
                bool validarOrdenCompra = false;
                bool verificarDOC = bool.Parse(ObtenerDiversosEmpresaSucursal(venta.Empresa.Id, venta.Sucursal.Id, "DiversosVentasDobleOrdenCompra", transaction).ToString());
                if (verificarDOC) {
                    if (venta.FechaCancelacion == null) {
                        if (venta.Id == 0) {
                            if (venta.Cliente != null) {
                                if (tipoComprobanteClave == 30 || tipoComprobanteClave == 31) {
                                    validarOrdenCompra = true;
                                }
                            }
                        }
                    }
                }
                if (validarOrdenCompra) {
                    DataTable dtOcFacturada = _servicioBaseDatos.ObtenerDataTable(transaction, "select doc.serie, doc.folio, doc.ordenCompraCliente from tblDocumentosVentasEmitidos doc with(nolock) inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo where doc.fechaCancelacion is null and tdv.clave in(30,31) and isnull(doc.ordenCompraCliente,'') = '" + venta.OrdenCompraCliente.Replace("'", "''") + "' and doc.idCliente = " + venta.Cliente.Id);
                    if(dtOcFacturada.Rows.Count > 0) {
                        throw new CFDException("La orden de compra " + venta.OrdenCompraCliente + " ya fue facturada previamente en la Factura " + dtOcFacturada.Rows[0][0].ToString() + dtOcFacturada.Rows[0][1].ToString(),0,"");
                    }
                }
            }
            #endregion
            // A series with a sales limit refuses a total above it, but only when the first
            // payment's form key is "01".
            if (servieformato.LimitarVenta) {
                if(servieformato.LimiteImporteVenta > 0) {
                    if(venta.Total > servieformato.LimiteImporteVenta) {
                        string metodoPago33 = _servicioBaseDatos.ExecuteScalar(transaction, "select fp.clave from tblMetodosPago mp with(nolock) inner join tblc_FormaPago fp with(nolock) on fp.id = mp.idMetodoPagoSAT33 where mp.id = " + venta.Pagos[0].Metodo.Id).ToString();
                        if(metodoPago33 == "01") { 
                            throw new CFDException("El Total máximo para este Comprobante es " + servieformato.LimiteImporteVenta.ToString("#,##0.00"), 0, "");
                        }
                    }
                }
            }
            // Under CFDI 4.0, a client with the generic RFC gets a default use-of-CFDI. "S01" is
            // used, or "CP01" for type key 58. A global sale to "PUBLICO EN GENERAL" also gets
            // default periodicity "01" and the current month and year when none is set.
            if (empresaCfdiVersion40) {
                if (venta.Cliente != null) {
                    string rfcCliente = _servicioBaseDatos.ExecuteScalar(transaction, "select isnull(rfc,'') from tblclientes with(nolock) where id = " + venta.Cliente.Id).ToString();
                    if (rfcCliente == "XAXX010101000"){
                        string nombreCliente = _servicioBaseDatos.ExecuteScalar(transaction, "select isnull(nombre,'') from tblclientes with(nolock) where id = " + venta.Cliente.Id).ToString();
                        if(nombreCliente == "PUBLICO EN GENERAL" && esVentaGlobal) {
                            string usoCFDIDefault = _servicioBaseDatos.ExecuteScalar(transaction, "select cast(id as varchar)+','+clave from tblc_UsoCFDI with(nolock) where clave = 'S01'").ToString();
                            venta.UsoCfdi = new c_UsoCFDI { Id = int.Parse(usoCFDIDefault.Split(',')[0]), Clave = usoCFDIDefault.Split(',')[1] };
                            if(venta.PeriodicidadFacturaGlobal == null) {
                                venta.PeriodicidadFacturaGlobal = new c_Periodicidad { Id = 1, Clave = "01" };
                            }
                            if(venta.MesesFacturaGlobal == null) {
                                venta.MesesFacturaGlobal = new c_Meses { Id = DateTime.Now.Month, Clave = DateTime.Now.Month.ToString("00") };
                            }
                            venta.AnioFacturaGlobal = DateTime.Now.Year;
                        }else {
                            string usoCFDIDefault = _servicioBaseDatos.ExecuteScalar(transaction, "select cast(id as varchar)+','+clave from tblc_UsoCFDI with(nolock) where clave = '" + (tipoComprobanteClave == 58 ? "CP01" : "S01") + "'").ToString();
                            venta.UsoCfdi = new c_UsoCFDI {
                                Id = int.Parse(usoCFDIDefault.Split(',')[0]),
                                Clave = usoCFDIDefault.Split(',')[1]
                            };
                        }
                    }
                }
            }
            // Any failure while computing the financial discount is ignored, and the sale keeps
            // whatever DescuentoFinanciero it already had.
            try {
                venta.DescuentoFinanciero = ObtenerDescuentoFinanciero(venta);
            } catch(Exception) {

            }
            // Returns the filled-in sale. Child data and complements were attached above, and the
            // database writes already made by this method stay in the current transaction.
            return venta;
        }
    }
}
