/*
 * Declares the business-service contract for comprobantes and related fiscal documents: querying
 * and paging, storing (Guardar), storing received XML, cancelling and changing status, downloads,
 * PDF and zip output, email, monthly reports, addendas and a generic SQL search. Several members
 * take an optional SqlTransaction, so a caller can run them inside a transaction it already holds.
 * Several members return extra results through ref or out parameters. Many related members repeat
 * the same identifying values (emitter RFC, folio, serie, approval number and year, or an id), but
 * with different numeric types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;


using VelleLio.CFD;
using VelleLio.CFD.Core;
using VelleLio.CFD.Documentos;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Helpers;
using VelleLio.Infraestructure.MetaData;

namespace VelleLio.Infraestructure.Core.BusinessInterfaces
{
	public interface IServiciosCFD
	{


		/// <summary>
		/// Returns a concrete List of the fully qualified
		/// VelleLio.Infraestructure.Core.ComprobanteFiscal type. That is the same list type
		/// AplicarREPsEnPoliza accepts, so the result can be passed straight back to it.
		/// </summary>
		List<VelleLio.Infraestructure.Core.ComprobanteFiscal> ObtenerREPsEnPoliza(rptREPsEnPolizaUI rpt);
		void AplicarREPsEnPoliza(List<VelleLio.Infraestructure.Core.ComprobanteFiscal> lista);

		/// <summary>
		/// The date range is passed as strings, not DateTime, so the accepted text format is set by
		/// the implementation.
		/// </summary>
		void ReprocesarCFDIDetalle(string fechaInicio, string fechaFin);
		/// <summary>
		/// The ids are passed as one string, not as a collection, like the ids parameters of
		/// ObtenerComprobantesXML and EnviarComprobantes.
		/// </summary>
		void RecalcularXML(string ids);
		/// <summary>
		/// Takes and returns a Comprobante. The signature does not say whether the same instance
		/// comes back, so callers should use the returned value.
		/// </summary>
		Comprobante CalcularNomina(Comprobante compr);
        /// <summary>
        /// comercioExterior is typed object. ObtenerCadenaComplementoComercioExterior takes a
        /// parameter of the same name and type plus an es40 flag.
        /// </summary>
        string ObtenerCadenaComplementoCartaPorte(object comercioExterior);

        /// <summary>
        /// This, DescargaMasivaSATConFiel and DescargaMasivaSAT all take a Parametros and return
        /// IList&lt;Comprobante&gt;. Only their names separate them.
        /// </summary>
        IList<Comprobante> DescargaMasivaSATNueva(Parametros parametros);//descarga masiva normal
		IList<Comprobante> DescargaMasivaSATConFiel(Parametros parametros);//descarga masiva con fiel

		/// <summary>
		/// Uses the same credential group as VerificarSolicitud and SolicitarDescargaSAT
		/// (rfcSolicita, rutaCer, rutaKey, passKey). tipoDescarga is a plain int, not an enum.
		/// </summary>
		IList<Comprobante> DescargaXml(string rfcSolicita, string rutaCer, string rutaKey, string passKey, string idPaquete,
			string rutaDescarga, int tipoDescarga);

		/// <summary>
		/// codigoEstado is ref, so the caller must assign a string variable before the call and
		/// read the status code back from it. The returned string is a separate result.
		/// </summary>
		string VerificarSolicitud(string rfcSolicita, string rutaCer, string rutaKey, string passKey,
			string uuidVerificar, ref string codigoEstado);

		/// <summary>
		/// Like VerificarSolicitud, it returns a string and also writes codigoEstado through ref.
		/// The dates here are DateTime, unlike the string dates of ReprocesarCFDIDetalle.
		/// </summary>
		string SolicitarDescargaSAT(DateTime fechaInicio, DateTime fechaFin, string rfcSolicita, string rutaCer,
			string rutaKey, string passKey, bool esEmitido, ref string codigoEstado);

		void ValidarNumeroCFDIDespacho(int idEmpresa);

		/// <summary>
		/// The last two parameters are optional: validarEstatusCancelacion defaults to false and
		/// subirNomina to true. Omitting them therefore gives different behaviour for each flag.
		/// </summary>
		RespuestaMetaData ConciliarSASAT(DateTime fechaInicio, DateTime fechafin, string rfc, string clave, string rutaGuardar, string nombrearchivo, string sessionid, string[] fileContent, bool validarEstatusCancelacion = false, bool subirNomina = true);

        List<ComprobanteDTO> BuscarComprobantesCancelacion();

        /// <summary>
        /// The VelleLio.CFDI.Core types used here and below are fully qualified, because that
        /// namespace is not among the using directives.
        /// </summary>
        string ReenviarCancelacion(VelleLio.CFDI.Core.CFDIConsultarRelacion parametros);

	    void AceptarRechazarSolicitudes(IList<VelleLio.CFDI.Core.CfdiAceptadoRechazado> lista, VelleLio.CFDI.Core.CFDIConsultarRelacion parametros);

	    IList<Comprobante> ObtenerSolicitudesPendientes(string usuario, string password, string rfcReceptor);

		/// <summary>
		/// Obtiene los UUIDs relacionados de un comprobantes
		/// </summary>
		/// <param name="cfdiConsultar"></param>
		/// <returns></returns>
	    IList<string> ObtenerUUIDsRelacionados(VelleLio.CFDI.Core.CFDIConsultarRelacion cfdiConsultar);

		/// <summary>
		/// Verifica el estado del CFDI en el PAC
		/// </summary>
		/// <param name="rfcEmisor"></param>
		/// <param name="rfcReceptor"></param>
		/// <param name="total"></param>
		/// <param name="uuid"></param>
        /// <param name="usuario"></param>
        /// <param name="esDemo"></param>
		/// <returns></returns>
		VelleLio.CFDI.Core.CfdiEstadoSAT VerificarEstadoCfdiPAC(string rfcEmisor, string rfcReceptor, decimal total, string uuid, string usuario, bool esDemo = false);

        /// <summary>
        /// Takes the same four identifying values as VerificarEstadoCfdiPAC (rfcEmisor,
        /// rfcReceptor, total, uuid) but no usuario or esDemo. It returns an Acuse type from
        /// Infraestructure.WS_CONSULTA_SAT.
        /// </summary>
        Infraestructure.WS_CONSULTA_SAT.Acuse VerificaEstadoCancelacionSAT(string rfcEmisor, string rfcReceptor, decimal total, string uuid);

		/// <summary>
		/// Returns a single string for the whole set of ids. trans defaults to null, so a call
		/// without it is not tied to a caller's transaction.
		/// </summary>
		string ObtenerDocumentosCompletos(string[] strIds, EnumTipoBusquedaComprobante tipoBusqueda, EnumTipoArchivo tipoArchivo,
										 string FisicPath, SqlTransaction trans = null);

	    /// <summary>
	    /// Only the first six parameters are required. The flags default to false and comprobante
	    /// defaults to null.
	    /// </summary>
	    string CopiarArchivosTemporalJoinDocuments(IList<Comprobante> listDownload, IList<string> listaEmpSuc,
			string FisicPath, string SitePathTemp, EnumTipoArchivo tipoArchivo, IList<string> listaArchivos,
			bool esDescarga = false, bool imprimir24horas = false, Comprobante comprobante = null);

        string ObtenerCadenaComplementoComercioExterior(object comercioExterior, bool es40, string tipoComprobante = "");

		/// <summary>
		/// Takes the connection string explicitly instead of relying on one held by the service.
		/// </summary>
		IList<Comprobante> ObtenerAuditoriaCfdiCancelados(string fechaInicio, string fechaFin, string cadenaConexion,
			bool ejecutarSockets);

        /// <summary>
        /// One XML string can yield a list of ReciboNomina, so callers should not assume exactly
        /// one result.
        /// </summary>
        IList<ReciboNomina> XmlNominaToComprobante(string strXML);

		/// <summary>
		/// Same four identifying values as VerificaEstadoCancelacionSAT, but the result is an int.
		/// </summary>
		int VerificaExistenciaCFDISAT(string rfcEmisor, string rfcReceptor, decimal total, string uuid);

		/// <summary>
		/// Unlike ConsultarXML(long), this overload also takes the emitido and esNomina flags.
		/// </summary>
		string ConsultarXMLPorId(long id, bool emitido, bool esNomina);

		/// <summary>
		/// Every filter here is required, unlike the defaulted filters of ObtenerComprobantesXML
		/// and ObtenerComprobantes.
		/// </summary>
		IList<Comprobante> ObtenerComprobantesReposicion(DateTime fechaInicio, DateTime fechaFin, string rfcProveedor,
			string nombreProveedor, decimal total, string uuid, bool mostrarAsignados, string rfcreceptor);

		/// <summary>
		/// Adds serie and folio to the four identifying values and returns only a bool.
		/// </summary>
		bool VerificaEstadoCFDIenSAT(string rfcEmisor, string rfcReceptor, decimal total, string uuid, string serie,
			string folio);

	    /// <summary>
	    /// serie defaults to "-1" and most text filters to StringHelper.Vacio. Paging uses
	    /// iPageIndex and iPageSize, both defaulting to 0. folio is a string here, while
	    /// ObtenerTotalComprobantes takes it as long.
	    /// </summary>
	    IList<Comprobante> ObtenerComprobantesXML(string serie = "-1", string folio = "", DateTime? fechaInicio = null,
			DateTime? fechaFin = null, TipoComprobante tipoComprobante = 0, string metodoPago = StringHelper.Vacio,
			decimal importe = 0, string emisorRFC = StringHelper.Vacio, string emisorNombre = StringHelper.Vacio,
			string receptorRFC = StringHelper.Vacio, string receptorNombre = StringHelper.Vacio, bool emitidos = true,
			EstatusDoc estatusDocumento = EstatusDoc.NoAplica, int iPageIndex = 0, int iPageSize = 0, long iId = 0,
			long iNoAprobacion = 0, int iAnoAprobacion = 0, long iIdDocto = 0, TipoCFD tipoCFD = TipoCFD.NoAplica,
			bool sinSerie = false, int iEsquema = 0, string ids = StringHelper.Vacio);

		IList<Comprobante> DescargaMasivaSAT(Parametros parametros);

	    /// <summary>
	    /// configArticulo and configCliente are typed object, so the signature places no constraint
	    /// on what is passed.
	    /// </summary>
	    ResultadoImportacion MigrarCatalogosDesdeXML(string path, bool guardar, string rfcEmisor, int idEmpresa,
			int idSucursal, object configArticulo, object configCliente);

		/// <summary>
		/// sqltran, idCancelacionAsincrona and segundosCancelar are optional, defaulting to null,
		/// StringHelper.Vacio and 0.
		/// </summary>
		void ActualizarDatosCancelacionCFDI(long idCfdi, bool sincronizadoSAT, string mensaje, string cadenaConexion,
			SqlTransaction sqltran = null, string idCancelacionAsincrona = StringHelper.Vacio, int segundosCancelar = 0);

		/// <summary>
		/// Takes its connection string as a parameter, as ObtenerEsquemaComprobante does.
		/// </summary>
		long ObtenerIdCFD(long idComprobante, string conn);

		/// <summary>
		/// Here the SqlTransaction is required and comes first, whereas most members take it as a
		/// trailing optional parameter.
		/// </summary>
		IList<Comprobante> ObtenerComprobanteEliminar(SqlTransaction sqlTrans, long idDocumento);

		int ObtenerEsquemaComprobante(long idComprobante, string conn);

	    /// <summary>
	    /// Its leading parameters repeat those of Cancelar in the same order, from strEmiRfc to
	    /// razonCliente. numeroRegistrosPagina comes last and defaults to 0.
	    /// </summary>
	    void RegenerarPDF(string strEmiRfc, string strFolio, long iNoAprobacion, string strSerie, int iAnoAprobacion,
			string strComentario, string strRutaRpx, string strLogotipoRpx, string strRutaAlmacen, string rutaCer = StringHelper.Vacio,
			string rutaKey = StringHelper.Vacio, string contrasenaCSD = StringHelper.Vacio, string PAC = StringHelper.Vacio, string usuarioPAC = "",
			string contrasenaPAC = "", string razonCliente = StringHelper.Vacio, string observacionesCancelacion = StringHelper.Vacio, int numeroRegistrosPagina = 0);

	    /// <summary>
	    /// Shares most filters with ObtenerComprobantes, but folio is long here and string there.
	    /// iNoAprobacion is int here and long there. A caller pairing the count with the page query
	    /// must convert between them.
	    /// </summary>
	    long ObtenerTotalComprobantes(string serie = "-1", long folio = 0, DateTime? fechaInicio = null,
			DateTime? fechaFin = null, TipoComprobante tipoComprobante = TipoComprobante.Ninguno,
			string metodoPago = StringHelper.Vacio, decimal importe = 0, string emisorRFC = StringHelper.Vacio, string emisorNombre = StringHelper.Vacio,
			string receptorRFC = StringHelper.Vacio, string receptorNombre = StringHelper.Vacio, bool emitidos = true,
			EstatusDoc estatusDocumento = EstatusDoc.NoAplica, int iPageIndex = 0, int iPageSize = 0, long iId = 0,
			int iNoAprobacion = 0, int iAnoAprobacion = 0, long iIdDocto = 0, TipoCFD tipoCFD = TipoCFD.NoAplica,
			bool sinSerie = false, string filtroExtra = StringHelper.Vacio, bool esNomina = false, string claveReceptor = StringHelper.Vacio, string UUID = StringHelper.Vacio);

        /// <summary>
        /// Parameters are required through passwordPAC and optional after it. Emitter, expedition
        /// and receptor addresses come in separate strEmi, strExp and strRec groups, with
        /// bMismoDomicilioExpedicion between them. Taxes and concepts are List&lt;string[]&gt;,
        /// whose column layout the signature does not fix. idExportacion defaults to the int value
        /// of ClaveExportacion.NoAplica.
        /// </summary>
        void Guardar(string strFolio, DateTime dtFecha, long iNoAprobacion, int iAnoAprobacion, string strFormaDePago,
			decimal dSubtotal, decimal dTotal, int iTipoComprobante, long iIdDoc, string strSerie, string strCondPago,
			decimal dDescuento, string strMotDscto, string strMetodoDePago, string strEmiRfc, string strEmiNombre,
			string strEmiCalle, string strEmiMunicipio, string strEmiEstado, string strEmiPais,
			string iEmiCodigoPostal, string strEmiNoExterior, string strEmiNoInterior, string strEmiColonia,
			string strEmiLocalidad, string strEmiReferencia, bool bMismoDomicilioExpedicion, string strExpPais,
			string strExpCalle, string strExpNoExterior, string strExpNoInterior, string strExpColonia,
			string iExpCodigoPostal, string strExpMunicipio, string strExpEstado, string strExpLocalidad,
			string strExpReferencia, string strRecRfc, string strRecPais, string strRecNombre, string strRecCalle,
			string strRecNoExterior, string strRecNoInterior, string strRecColonia, string iRecCodigoPostal,
			string strRecMunicipio, string strRecEstado, string strRecLocalidad, string strRecReferencia,
			string strRutaCertificado, string strRutaLlave, string strContrasenaLlave, List<string[]> htImpTrasl,
			List<string[]> htImpRet, List<string[]> htConceptos, string strRutaRpx, string strRutaAlmacen,
			string strAddenda, string strLogotipoRpx, bool bValidarCSD, string rutaPAC, string usuarioPAC,
            string passwordPAC, long iComp = 0, string TipoCambio = StringHelper.Vacio, string Moneda = StringHelper.Vacio, EnumTipoComprobanteEmitir tipoComprobanteEmitir = EnumTipoComprobanteEmitir.Normal,
			int tipoAddenda = 0, int idEmpresa = 0, bool esInterfaz = false,
			string razones = StringHelper.Vacio, string etiquetaIVA = StringHelper.Vacio, string etiquetaISR = StringHelper.Vacio,
			string etiquetaIVARetenido = StringHelper.Vacio, string etiquetaIEPS = StringHelper.Vacio,
			string razonCliente = StringHelper.Vacio, string[] etiquetasExtras = null, bool esVistaPrevia = false, string observacionesCancelacion = StringHelper.Vacio,
			string strXMLComplemento = StringHelper.Vacio, int tipoComplemento = 0, IList<string> regimenesFiscales = null, int numeroRegistrosPagina = 0,
			string etiquetaRetencionLocal = StringHelper.Vacio, List<string[]> impRetLocal = null, string nombreImpuestoRetencionLocal = StringHelper.Vacio, List<string[]> htImpLoc = null,
			string nombreImpuestoTrasladadoLocal = StringHelper.Vacio, string regimenFiscal = StringHelper.Vacio, string numeroCuenta = StringHelper.Vacio, string horaVistaPrevia = StringHelper.Vacio, bool permiteActualizar = false, bool imprimir24Horas = false,
	        DateTime? fechaCancelacion = null, string etiquetaILT = StringHelper.Vacio, bool noGenerarPDF = false, bool bEsAmortizacion = false, int idSucursal = 0, decimal montoFolioFiscalOriginal = 0,
			DateTime? fechaFolioFiscalOriginal = null, string folioFiscalOriginal = StringHelper.Vacio, string retencionDevolucionArticulo = StringHelper.Vacio, string strFormatoCantidad = StringHelper.Vacio,
			decimal totalSincargos = 0, Hashtable datoscartaporte = null, Hashtable textosSubtotales = null, bool mostrarRetencionDevolucionArticulo = false, object inforMedica = null,
			string leyendaReguardo = StringHelper.Vacio,int numeroHojaLeyendaResguardo = 0, bool esPruebaCFDI = false, List<string[]> listaInformacionAduanera = null, object comercioExterior = null, 
			bool noImprimirFechaCancelacion = false, bool noImprimirCondicionesDePago = false, string strSegundoFormato = StringHelper.Vacio, string usoCFDIClave = StringHelper.Vacio,
            List<string[]> htImpTraslDetalle = null, string regimenFiscalClave = StringHelper.Vacio, string regimenFiscalNombre = StringHelper.Vacio, 
			List<string[]> htImpRetDetalle = null, string claveTipoRelacionSAT = StringHelper.Vacio, IList<string> uuidRelacionados = null, bool esComplementoPago = false, string codigoPostalEmision = StringHelper.Vacio, bool esVentaGlobal = false,
			decimal dAmortizacionGobierno = 0, decimal dRetencionGobierno = 0, string strXmlComplemento2 = StringHelper.Vacio, int tipoComplemento2 = 0, string tokenInfinito = StringHelper.Vacio, bool esDemo = false, string strRegimenFiscalReceptor = StringHelper.Vacio, 
			string strPeriodicidadFacturaGlobal = StringHelper.Vacio, string strMesesFacturaGlobal = StringHelper.Vacio, int anioFacturaGlobal = 0, int idExportacion = (int) ClaveExportacion.NoAplica, bool usaCFDI40 = false, int idCliente = 0, bool bNoTotales = false, bool editoNombreFactura = false);

        string RecibirValidarCFD(string strXml, string strRutaAlmacen);

        /// <summary>
        /// totalCount is an out parameter, so it is assigned by the implementation, and the list
        /// holds one page selected by pageIndex and pageSize.
        /// </summary>
        IList<Comprobante> CFDConsultaRecibidos(string estatus, int pageIndex, int pageSize, out int totalCount);

        IList<Comprobante> ObtenerComprobantes(string serie = "-1", string folio = StringHelper.Vacio, DateTime? fechaInicio = null,
			DateTime? fechaFin = null, TipoComprobante tipoComprobante = TipoComprobante.Ninguno,
			string metodoPago = StringHelper.Vacio, decimal importe = 0, string emisorRFC = StringHelper.Vacio,
			string emisorNombre = StringHelper.Vacio, string receptorRFC = StringHelper.Vacio,
			string receptorNombre = StringHelper.Vacio, bool emitidos = true,
			EstatusDoc estatusDocumento = EstatusDoc.NoAplica, int iPageIndex = 0, int iPageSize = 0, long iId = 0, long iNoAprobacion = 0,
			int iAnoAprobacion = 0, long iIdDocto = 0, TipoCFD tipoCFD = TipoCFD.NoAplica, bool sinSerie = false, int iEsquema = 0, string ids = StringHelper.Vacio, string UUID = StringHelper.Vacio, string filtroExtra = StringHelper.Vacio,
			bool esNomina = false, string claveReceptor = StringHelper.Vacio);

        /// <summary>
        /// This overload works on one Comprobante and returns one path. The overload below works on
        /// ids and returns a list of paths.
        /// </summary>
        string ObtenerRutaZipComprobantesFisicos(Comprobante com, string FisicPath);

        IList<string> ObtenerRutaZipComprobantesFisicos(string[] strIds, EnumTipoBusquedaComprobante tipoBusqueda,
			EnumTipoArchivo tipoArchivo,
			string FisicPath, SqlTransaction trans = null, bool esDescarga = false, bool imprimir24horas = false, Hashtable hashRelaciones = null);

		/// <summary>
		/// Recipients come as a string array in para. Attachments come as rutaArchivos, with
		/// listaArchivos optional and defaulting to null.
		/// </summary>
		void EnviarCorreoComprobantes(string correoelectronico, string servidorSMTP, int puertoSMTP, bool SSL, string usuarioSMTP,
			string passwordSMTP, string[] para, List<string> rutaArchivos, string nombreEmpresa, string paginaDistribuidor,
			IList<string> listaArchivos = null, string cuerpoCorreoFactura = StringHelper.Vacio);

		string ConsultarXML(long iIdDocto);

		/// <summary>
		/// Totals are reported both through the return value and through the ref parameters
		/// listaErrores and importeSinIVA. insertarEnTabla defaults to false, so by default nothing
		/// is written to the monthly report table.
		/// </summary>
		string ObtenerTotalesReporteMensualCFD(string rfc, int anio, int mes, int esquema, ref IList<string> listaErrores, ref decimal importeSinIVA, bool insertarEnTabla = false, PostedFile archivoAnexar = null);

		/// <summary>
		/// This, InsertarComprobantesTablaReporteMensualCFD and ExistenComprobantesInsertadosCFD
		/// all key the monthly data by rfc, anio, mes and esquema.
		/// </summary>
		void EliminarComprobantesReporteMensualCFD(string rfc, int anio, int mes, int esquema);

		void InsertarComprobantesTablaReporteMensualCFD(IList<Comprobante> comprobantes, string rfc, int anio, int mes, int esquema);

		bool ExistenComprobantesInsertadosCFD(string rfc, int anio, int mes, int esquema);


		/// <summary>
		/// Numeric filters default to -1 and text filters to StringHelper.Vacio, while esquema
		/// defaults to 1. The result is an untyped DataTable.
		/// </summary>
		DataTable ObtenerComprobantesTablaReporteMensualCFD(string rfcReceptor = StringHelper.Vacio, string rfcEmisor = StringHelper.Vacio, string serie = StringHelper.Vacio,
													string folio = StringHelper.Vacio, int anio = -1, int noAprobacion = -1, string fechaExpedicionInicio = StringHelper.Vacio, string fechaExpedicionFin = StringHelper.Vacio,
													string horaExpedicionInicio = StringHelper.Vacio, string horaExpedicionFin = StringHelper.Vacio, decimal montoTotalOperacionInicio = -1,
													decimal montoTotalOperacionFin = -1, decimal montoTotalIvaInicio = -1, decimal montoTotalIvaFin = -1, int tipoIva = -1,
													int estatusDoc = -1, string tipoDoc = StringHelper.Vacio, int numeroPedAduanal = -1, string fechaPedAduaneroInicio = StringHelper.Vacio,
													string fechaPedAduaneroFin = StringHelper.Vacio, string nombreAduana = StringHelper.Vacio, int ordenarPor = -1, int anioGenerado = -1, int mesGenerado = -1, int esquema = 1);

		/// <summary>
		/// Reports previous-period and added figures separately through many ref parameters, which
		/// the implementation assigns.
		/// </summary>
		IList<string> ExportarComprobantes(int anio, int mes, string rfcEmisor, int idEmpresa, int esquema, ref int numRegistrosAnterior, ref int numRegistrosAdicionado,
			ref decimal importeAnterior, ref decimal importeAdicionado, ref decimal totalVigente, ref decimal totalCancelado,
			ref decimal totalImpuestoVigente, ref decimal totalImpuestoCancelado,
			ref int totalComVig, ref int totalComCan,
			ref int totalComCanAnt, ref int totalComVigAnt, ref decimal totalVigenteAnterior, ref decimal totalCanceladoAnterior,
			ref decimal totalImpuestoVigenteAnterior, ref decimal totalImpuestoCanceladoAnterior, int numeroComplementaria);

		/// <summary>
		/// Both the validation type and the value are passed as strings.
		/// </summary>
		string TextoValidacionParse(string strTipoVal, string strVal);

		/// <summary>
		/// tipoBusqueda is a string here, while ObtenerDocumentosCompletos and
		/// ObtenerRutaZipComprobantesFisicos take EnumTipoBusquedaComprobante.
		/// </summary>
		long ObtenerIdInternoCFD(long idDocto, string tipoBusqueda);

        /// <summary>
        /// bEmpaquetar defaults to true, trans to null and paginaDistribuidor to a fixed string
        /// literal, so omitting them does not leave those values empty.
        /// </summary>
        void EnviarComprobantes(string ids, string tipoBusqueda, string correoelectronico, string[] cuentaCorreo,
            string nombreEmpresa, string fisicPath, string servidorSMTP, int puertoSMTP, bool SSL, string usuarioSMTP,
            string password, bool bEmpaquetar = true, SqlTransaction trans = null, string paginaDistribuidor = "http://www.portal-facturas.example", string cuerpoCorreo = StringHelper.Vacio, bool imprimir24horas = false);

		#region Addendas

		Addenda ObtenerAddenda(string nombreAddenda);

		IList<Addenda> ObtenerAddendas();

		#endregion

		#region Cancelar y Cambiar Estatus

		/// <summary>
		/// Cambia estado del comprobante, y agrega comentario.
		/// </summary>
		/// <param name="strEmiRfc"></param>
		/// <param name="strFolio"></param>
		/// <param name="iNoAprobacion"></param>
		/// <param name="strSerie"></param>
		/// <param name="iAnoAprobacion"></param>
		/// <param name="eEstatus"></param>
		/// <param name="strComentario"></param>
		void CambiarEstatus(string strEmiRfc, string strFolio, int iNoAprobacion, string strSerie, int iAnoAprobacion, EstatusDoc eEstatus, string strComentario);

		/// <summary>
		/// Cambia estado del comprobante, 
		/// Cancelado  DocumentoFiscalDigital
		/// Agendado para Cancelar/Cancelado pendiente de aceptar cancelacion  Comprobante
		/// y agrega comentario
		/// </summary>
		void CambiarEstatus(long id, EstatusDoc eEstatus, string strComentario, DateTime? fechaCancelacion = null);

		/// <summary>
		/// Besides the document keys and optional signing and PAC credentials, it has flags
		/// (noGenerarPdf, noUsarCancelacionAsincrona, esDemo, nocancelarensat) that all default to
		/// false.
		/// </summary>
		void Cancelar(string strEmiRfc, string strFolio, long iNoAprobacion, string strSerie, int iAnoAprobacion, string strComentario, string strRutaRpx,
		              string strLogotipoRpx, string strRutaAlmacen, string rutaCer = StringHelper.Vacio, string rutaKey = StringHelper.Vacio, string contrasenaCSD = StringHelper.Vacio, string PAC = StringHelper.Vacio, string usuarioPAC = StringHelper.Vacio, string contrasenaPAC = StringHelper.Vacio, 
					  string razonCliente = StringHelper.Vacio, DateTime? fechaCancelacion = null, string observacionesCancelacion = StringHelper.Vacio, int numeroRegistrosPagina = 0,
		              bool noGenerarPdf = false, string uuid = StringHelper.Vacio, bool noUsarCancelacionAsincrona = false, string tokenInfinito = StringHelper.Vacio, bool esDemo = false, string motivoCancelacionSAT = StringHelper.Vacio, string folioSustitucionSAT = StringHelper.Vacio, bool nocancelarensat = false);

		#endregion

		void ActualizarIdDocumento(SqlTransaction sqlTrans, long idDoc);

		/// <summary>
		/// Unlike most lookups, iNoAprobacion here is long while iAnoAprobacion stays int. estatus
		/// defaults to an integer cast to EstatusDoc, not to a named member.
		/// </summary>
		Comprobante ConsultarCFD(string strEmiRfc, string strFolio, long iNoAprobacion, string strSerie,
		                         int iAnoAprobacion, EstatusDoc estatus = (EstatusDoc)3,
		                         TipoComprobante enumTipoComprobante = TipoComprobante.Ninguno, long iCom = 0);

		/// <summary>
		/// The two Eliminar overloads differ in where the transaction goes. Here it is an optional
		/// last parameter next to emitido. In the other it is a required first parameter.
		/// Eliminar(id) binds to this one, and Eliminar(trans, id) binds to the other.
		/// </summary>
		void Eliminar(long iId, string strRutaArchivo = StringHelper.Vacio, string strNombreArchivo = StringHelper.Vacio, bool emitido = true, SqlTransaction sqlTrans = null);

		void Eliminar(SqlTransaction sqlTrans, long iId, string strRutaArchivo = StringHelper.Vacio, string strNombreArchivo = StringHelper.Vacio);

		/// <summary>
		/// The usados, disponibles and contratados counts come back only through out parameters,
		/// which the implementation must assign.
		/// </summary>
		void ObtenerCFDIDisponibles(string PAC, string usuarioPac, string passwordPac, string rfcEmisor, string tokenInfinito,
		                            out long usados, out long disponibles, out long contratados);

		DateTime ObtenerFechaServidorPac(string pac);

		void ExtensionXmlValida(PostedFile postedFile);

		/// <summary>
		/// totalComprobantes and montoComprobantes are ref, so the caller supplies initial values
		/// and reads the totals back.
		/// </summary>
		IList<Comprobante> VistaPreviaXmlRecividos(PostedFile postedFile, ref int totalComprobantes, ref decimal montoComprobantes);

		/// <summary>
		/// xmls and, in ValidarComprobante, ids are untyped Array values. The returned
		/// List&lt;long&gt; holds ids.
		/// </summary>
		List<long> AlmacenarCFDRecibidos(Array xmls, bool emitido = false, int idEmpresa = 0, int idSucursal = 0, bool esMigracion = false);

		IList<CFDResultadoValidacion> ValidarComprobante(Array ids);

		/// <summary>
		/// noAprobacion is a string here, although other members take the approval number as long
		/// or int.
		/// </summary>
		string CFDValidarPapel(string rfcEmisor, string serie, long folio, string noAprobacion, int anioAprobacion, DateTime fechaEmision,
							   string noCertificado);

		#region Nuevos CFDI

		/// <summary>
		/// Metodo para obtener los CFDI que han sido timbrados por el PAC Infinto
		/// </summary>
		/// <remarks></remarks>
		VelleLio.CFDI.Core.CFDIResponseBuscar ObtenerCFDIsTimbrados(VelleLio.CFDI.Core.CFDIParametrosBuscar parametros);

		#endregion

        #region Reporte Diario de Comprobantes

        /// <summary>
        /// Returns IList&lt;object&gt;, so callers must cast the elements themselves.
        /// </summary>
        IList<object> ObtenerDiarioCF(rptDiarioCFUI rptParametros);

	    #endregion
        /// <summary>
        /// The where clause and field list are passed as raw strings. The result is typed only as
        /// object.
        /// </summary>
        object BusquedaGenericaSQL(string textoBusqueda, string campos, int limite, string where);
	}
}
