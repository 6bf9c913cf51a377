/*
 * Sends one sale's fiscal document data to the CFD service, either to cancel it or to save and
 * issue it. The services come from the Spring context, and the branch depends on whether a
 * cancellation date is given. Before branching, it may switch to 3.3 mode based on the clock,
 * requires a nonzero PAC id and resolves that id to the PAC name both calls use. Almost every
 * other argument passes straight through to the chosen service call. Nothing is cached between
 * calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Handlers;
using VelleLio.CFD.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
    {
        /// <summary>
        /// The method itself only reads esVersion33, idPAC, dtFechaCancelacion and bEsUpdate. Most
        /// arguments are strings passed by position, so swapping two of them when editing the calls
        /// below still compiles and sends wrong data.
        /// </summary>
        private void GenerarEsquema70(string strFolio, DateTime dtFechaEmision, long iNoAprobacion, int iAnoAprobacion,
            string strFormaDePago, decimal dSubtotal, decimal dTotal, int iTipo, long lIdDoc, string strSerie,
            string strCondicionPago, decimal dDescuento, string strMotivoDscto, string strMetodoDePago,
            string emiRfc, string emiNombre, string emiCalle, string emiMpio, string emiEdo, string emiPais,
            string emiCp, string emiNoExt, string emiNoInt, string emiCol, string emiCd, string emiRef, bool bEsEmpDom,
            string expPais, string expCalle, string expNoExt, string expNoInt, string expCol, string expCp, string expMpio, string expEdo,
            string expCd, string expRef, string recRfc, string recPais, string recNombre, string recCalle, string recNoExt,
            string recNoInt, string recCol, string recCp, string recMpio, string recEdo, string recCd, string recRef, string strRutaCer,
            string strRutaKey, string strRutaPassKey, List<string[]> impTrasl, List<string[]> impRet, List<string[]> htConceptos,
            string strRutaRpx, string strRutaAlmacen, string strXMLAddenda, string strLogotipoRpx, DateTime? dtFechaCancelacion, bool bEsUpdate, bool bValidarCSD,
            string nombreMoneda, string tipoCambio, int idPAC, string usuarioPAC, string passwordPAC, int tipoAddenda = 0,
            string razones = "", string razonCliente = "", string etiquetaIVA = "", string etiquetaISR = "", string etiquetaIVARetenido = "", string etiquetaIEPS = "", string[] etiquetasExtras = null,
            bool esVistaPrevia = false, string observacionesCancelacion = "", string strXMLComplemento = "",
            int tipoComplemento = 0, int numeroRegistrosPagina = 0, string etiquetaRetencionLocal = "", List<string[]> impRetLocal = null,
            string nombreImpuestoRetencionLocal = "", List<string[]> htImpLoc = null, string nombreImpuestoTrasladadoLocal = "",
            string regimenFiscal = "", string numeroCuenta = "", string horaVistaPrevia = "", bool imprimir24Horas = false,
            string etiquetaILT = "", bool noGenerarPDF = false, bool bEsAmortizacion = false, int idEmpresa = 0,
            int idSucursal = 0, decimal montoFolioFiscalOriginal = 0, DateTime? fechaFolioFiscalOriginal = null,
            string folioFiscalOriginal = "", string retencionDevolucionArticulo = "", string strFormatoCantidad = "",
            decimal totalSincargos = 0, Hashtable datoscartaporte = null, Hashtable textosSubtotales = null,
            bool mostrarRetencionDevolucionArticulo = false, InformacionMedica infoMedica = null, string leyendaReguardo = "",
            int numeroHojaLeyendaResguardo = 0, bool esPruebaCFDI = false, List<string[]> listaInformacionAduanera = null,
            string uuid = "", string strMetodoDePagoImprimir = "", bool noUsarCancelacionAsincrona = false, ComercioExterior comercioExterior = null,
            bool noImprimirFechaCancelacion = false, bool noImprimirCondicionesDePago = false, string usoCFDIClave = "",
            List<string[]> htImpTraslDetalle = null, bool esVersion33 = false, string regimenFiscalClave = "", string regimenFiscalNombre = "", List<string[]> htImpRetDetalle = null, string claveTipoRelacionSAT = "", 
            IList<string> uuidRelacionados = null, bool complementoPago = false, string codigoPostalEmision = "", 
            bool esVentaGlobal = false, decimal dAmortizacionGobierno = 0, decimal dRetencionGobierno = 0, string strXmlComplemento2 = "", int tipoComplemento2 = 0, string tokenInfinito = "",
             bool esDemo = false, string motivoCancelacionSAT = "", string folioSustitucionSAT = "", string strRegimenFiscalReceptor = "",  string strPeriodicidadFacturaGlobal = "", 
             string strMesesFacturaGlobal = "", int anioFacturaGlobal = 0, int idExportacion = 1, bool usaCFDI40 = false, int idCliente = 0, bool nocancelarensat = false, bool bNoTotales = false, bool editoNombreFactura = false)
        {
            // The context and services are looked up on every call. A missing registration under
            // these names, or an object that does not implement the cast interface, fails here
            // with an exception before any PAC check.
            var contextoSpring = ContextRegistry.GetContext();
            IServiciosCFD servicioCFD = (IServiciosCFD)contextoSpring.GetObject("ServiciosCFD");

            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)contextoSpring.GetObject("ServiciosEmpresa");

            PathSettings pathSettings = (PathSettings)ConfigurationManager.GetSection("pathSettings");

            // This can only turn the flag on, never off. A caller passing false gets true once the
            // local server clock reaches the cutoff date. The flag is used only to choose the
            // document type passed to Guardar.
            if (!esVersion33)
            {
                //Habilitar Version 3.3 a partir de 01 Enero 2018
                if (DateTime.Now >= new DateTime(2018, 1, 1))
                {
                    esVersion33 = true;
                }
            }

            // This check runs before either branch, so cancellations also need a PAC. The message
            // is shown to the user, and the zero and empty arguments are fixed.
            if (idPAC == 0) { throw new VelleLioException("No se ha indicado un PAC, favor de verificar.", 0, ""); }
            // Only the Value of the lookup result goes on to the service, as the PAC name; the
            // numeric id is not passed further.
            var nombrePAC = obtenerPACById(idPAC).Value;

            // A cancellation date selects cancel over save. If the date is set but bEsUpdate is
            // false, neither call is made and the method returns without doing anything.
            if (dtFechaCancelacion.HasValue)
            {
                if (bEsUpdate)
                {
                    // The reason text is a fixed literal, and a literal 0 sits between
                    // observacionesCancelacion and noGenerarPDF. Credentials, certificate and key
                    // paths, uuid and the SAT cancellation motive and substitution folio are
                    // forwarded unchanged, along with nocancelarensat.
                    servicioCFD.Cancelar(emiRfc, strFolio, iNoAprobacion, strSerie, iAnoAprobacion, "Cancelado desde el SuperADMINISTRADOR.", strRutaRpx,
                        strLogotipoRpx, strRutaAlmacen, strRutaCer, strRutaKey, strRutaPassKey, nombrePAC, usuarioPAC, passwordPAC, razonCliente, dtFechaCancelacion, observacionesCancelacion,
                        0, noGenerarPDF, uuid, noUsarCancelacionAsincrona, tokenInfinito, esDemo, motivoCancelacionSAT, folioSustitucionSAT, nocancelarensat);
                }
            }
            else
            {
                // In this branch dtFechaCancelacion is always null, yet it is still forwarded.
                // strXMLAddenda must not be null, because ToString is called on it. Several
                // positions hold literals rather than parameters: 0 before tipoCambio, false after
                // idEmpresa, a null IList after tipoComplemento, false after horaVistaPrevia, and
                // an empty string after noImprimirCondicionesDePago. The document type comes from
                // esVersion33: when the flag is true, whether passed in or set by the clock check,
                // Guardar receives Ingreso; otherwise it receives ReciboDePago.
                servicioCFD.Guardar(strFolio, dtFechaEmision, iNoAprobacion, iAnoAprobacion, strFormaDePago,
                    dSubtotal, dTotal, iTipo, lIdDoc, strSerie, strCondicionPago, dDescuento, strMotivoDscto, strMetodoDePago,
                    emiRfc, emiNombre, emiCalle, emiMpio, emiEdo, emiPais, emiCp, emiNoExt, emiNoInt, emiCol, emiCd, emiRef, bEsEmpDom,
                    expPais, expCalle, expNoExt, expNoInt, expCol, expCp, expMpio, expEdo, expCd, expRef,
                    recRfc, recPais, recNombre, recCalle, recNoExt, recNoInt, recCol, recCp, recMpio, recEdo, recCd, recRef,
                    strRutaCer, strRutaKey, strRutaPassKey, impTrasl, impRet, htConceptos,
                    strRutaRpx, strRutaAlmacen, strXMLAddenda.ToString(), strLogotipoRpx,
                    bValidarCSD,
                    nombrePAC, usuarioPAC, passwordPAC, 0, tipoCambio,
                    nombreMoneda,
                    esVersion33 ? EnumTipoComprobanteEmitir.Ingreso : EnumTipoComprobanteEmitir.ReciboDePago,
                    tipoAddenda,
                    idEmpresa, false, razones, etiquetaIVA, etiquetaISR, etiquetaIVARetenido, etiquetaIEPS, razonCliente, etiquetasExtras,
                    esVistaPrevia, 
                    observacionesCancelacion, strXMLComplemento, tipoComplemento, (IList<string>)null,
                    numeroRegistrosPagina,
                    etiquetaRetencionLocal, impRetLocal, nombreImpuestoRetencionLocal, htImpLoc, nombreImpuestoTrasladadoLocal,
                    regimenFiscal, numeroCuenta, horaVistaPrevia, false, imprimir24Horas, dtFechaCancelacion, etiquetaILT,
                    noGenerarPDF, bEsAmortizacion, idSucursal, montoFolioFiscalOriginal, fechaFolioFiscalOriginal,
                    folioFiscalOriginal, retencionDevolucionArticulo,
                    strFormatoCantidad, totalSincargos, datoscartaporte, textosSubtotales,
                    mostrarRetencionDevolucionArticulo, infoMedica, leyendaReguardo,
                    numeroHojaLeyendaResguardo, esPruebaCFDI, listaInformacionAduanera,
                    comercioExterior, noImprimirFechaCancelacion, noImprimirCondicionesDePago, "",
                    usoCFDIClave, htImpTraslDetalle, regimenFiscalClave, regimenFiscalNombre, htImpRetDetalle, claveTipoRelacionSAT, uuidRelacionados,
                    complementoPago,
                    codigoPostalEmision, esVentaGlobal, dAmortizacionGobierno, dRetencionGobierno, strXmlComplemento2, tipoComplemento2,
                    tokenInfinito, esDemo,
                    strRegimenFiscalReceptor, strPeriodicidadFacturaGlobal, strMesesFacturaGlobal, anioFacturaGlobal, idExportacion, usaCFDI40, idCliente, bNoTotales, editoNombreFactura);
            }
        }
    }
}
