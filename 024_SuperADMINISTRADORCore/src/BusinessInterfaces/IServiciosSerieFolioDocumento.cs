/*
 * Declares the service contract for sales document series, SerieFolioDocumento entities keyed by
 * int, on top of the generic service interface. Members cover series lookup by company, branch,
 * document type and series string, folio and CSD retrieval for a given date, PAC settings on a
 * series, print formats and CFDI availability. Several lookups accept an optional nolock flag that
 * defaults to false, and some members take an explicit connection string instead of relying on a
 * shared one. ObtenerUltimoFolio is overloaded: a four-key form returning only the folio, and a
 * form that also returns fourteen series settings through out parameters. Implementations must
 * provide every overload with these defaults.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using VelleLio.CFD;
using VelleLio.Infraestructure.Core;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosSerieFolioDocumento:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SerieFolioDocumento, int>
    {
        int ObtenerEsquema(int idSerie);
        string ObtenerEfecto(int idSerie);
        bool EsParaComercioElectronico(int idEmpresa, int idSucursal, int idDocto, string serie);
        Empresa ObtenerPacEmpresa(int idEmpresa);
        /// <summary>
        /// filtroSucursales is optional, so a call may leave out the branch filter.
        /// </summary>
        long ObtenerFolioMayor(int emp, int suc, int doc, string serie, string filtroSucursales = "");
        SerieFolioDocumento ObtenerSerieFolioDocumentoImpresionPorId(int idSerie);
        IList<ConsultaGenerica> ObtenerSeriesParaMoviles(int idEmpresa, int idSucursal, int idTipoDocto);
        int ObtenerCuentasVentasNormasles(int idEmpresa, int idSucursal, int tipoComp, string serie);
        /// <summary>
        /// Returns nothing and receives its connection string from the caller rather than using a
        /// default one.
        /// </summary>
        void DisminuirFolioSerieAlEliminar(int idSerie, string cadenaConexion);
        bool VerificarSeriePac(int idPac, int idEmpresa);
        string ObtenerCategoriasSerie(int idEmpresa, int idSucursal, int idDocto, string serie);
        /// <summary>
        /// nolock is optional and false unless the caller passes true.
        /// </summary>
        IList<SerieFolioDocumento> ObtenerSerieFolioDocumentoParaFolio(int idEmp, string serie, bool nolock = false);
        bool ValidarClaveAccesoPorEmpresaPAC(int idEmpresa, string claveAccesoPAC);
        string ObtenerTiposComprobantesConSeries();
        bool ExistenSeriesCompartidas();
        SerieFolioDocumento ObtenerSerieFolioDocumentoImpresion(int idEmp, int idSuc, int idDocto, string serie);
        SerieFolioDocumento ObtenerSerieFolioDocumentoConsulta(int idEmp, int idSuc, int idDocto, string serie);
        SerieFolioDocumento NoPermitirActualizarSerie(int idEmpresa, int idSucursal, int idTipoComp, string serie);
        SerieFolioDocumento ObtenerSerieParaTicket(int idEmpresa, int idSucursal, int idTipoComp, string serie);
        void CambiarPACSerie(int idEmp, int idSuc, int idTipoComp, string serie, int pac, string usuario, string contrasena);
        /// <summary>
        /// Takes both a connection string and a database name, alongside the series id.
        /// </summary>
        IList<VelleLio.Infraestructure.Core.ComprobanteCanceladoCFDI> ObtenerCFDISCancelados(int idSerie, string cadenaConexion, string currentDatabase);
        SerieFolioDocumento ObtenerSerieImprimir(int idEmpresa, int idSucursal, int idTipoComp, string serie, string conn);
        string ObtenerNombreFormato(int idEmp, int idSuc, int idTipoComp, string serie);
        string ObtenerRazonesSerie(int idEmp, int idSuc, int idTipoCom, string serie);
        /// <summary>
        /// Overload of the previous member keyed by series id instead of the four lookup keys.
        /// </summary>
        string ObtenerRazonesSerie(int idSerie);
        decimal ObtenerTasaSerie(int idSerie);
        bool VerificarSerieEnUso(int idEmpresa, int idSucursal, int idTipoComprobante, string serie);
        string EsImprimirTiquetera(int iIdEmpresa, int iIdSucursal, int idTipoComprobante, string serie);
        IList<SerieFolioDocumento> ObtenerSeriesConFiltros(int idEmpresa, int idSucursal);
        /// <summary>
        /// Returns IList&lt;int&gt;, while the purchase series contract declares the same method
        /// name with List&lt;int&gt;.
        /// </summary>
        IList<int> ObtenerSeriesPorTiposDocumentos(int iEmpresa, int iSucursal, string whereClaveDocumentos);
        /// <summary>
        /// porClave is optional and false by default.
        /// </summary>
        SerieFolioDocumento ObtenerPorEmpresaTipoDocumento(int idEmpresa, int idSucursal, int idTipoDocumento, int idTipoDocumentoEmitir, bool porClave = false);
        IList<SerieFolioDocumento> ObtenerSeriesDesdeFiltroDocumento(int iempresa, int isucursal, int idocumento);
        /// <summary>
        /// Builds a series from its fields passed one by one, including Array values for folio and
        /// CSD history and PAC credentials.
        /// </summary>
        SerieFolioDocumento ObtenerSerieFolioDocumento(int iId, int iClave, EmpresaDTO oEmpresa, SucursalDTO oSucursal, TipoComprobanteVenta oTipoDocto, string strSerie, string strDescripcion, EsquemaCFD oEsquema, string strFiltroSucursales, string strFiltroTipoDoctos, Array arrayHistFolios, Array arrayHistCSD, string strFormatoImpresion,string strSegundoFormatoImpresion, TipoFolio oCorteFolio, long iUltimoFolio, InformacionGenerica oInformacionGenerica, bool retenerIVA, bool retenerISR, bool bCartaPorte, bool usarDatosPruebaPAC, int iPac, string strUsuarioPac, string strUsuarioPassPac, bool imprimirPagare, string pagare, bool imprimirObservaciones, string observaciones);
        /// <summary>
        /// Longer field-by-field builder; the last four parameters are optional ticket settings, so
        /// shorter calls still compile.
        /// </summary>
        SerieFolioDocumento ObtenerSerieFolioDocumentoSL(int iId, int iClave, EmpresaDTO oEmpresa, SucursalDTO oSucursal, TipoComprobanteVenta oTipoDocto, string strSerie, string strDescripcion, EsquemaCFD oEsquema, string strFiltroSucursales, string strFiltroTipoDoctos, Array arrayHistFolios, Array arrayHistCSD, string strFormatoImpresion,string strSegundoFormatoImpresion, long iUltimoFolio, InformacionGenerica oInformacionGenerica, bool retenerIVA, bool retenerISR, bool bCartaPorte, bool usarDatosPruebaPAC, int iPac, string strUsuarioPac, string strUsuarioPassPac, bool imprimirPagare, string pagare, bool imprimirObservaciones, bool imprimirImpresoraPredeterminada, string observaciones, string strNumeroAutorizacion, DateTime? dateFechaAutorizacion, bool seleccionarFormato, bool razonarComprobantes, string razonCliente, string razonCancelacion, string razonesComprobantes, string nombreLogotipo, string nombreLogotipoTiquetera, string nombreCedula, string lema, c_RegimenFiscal regimen, string cuentaVentasNormales, int iNumeroRegistrosPagina, string nombreImpresora, bool imprimirTiquetera, string nombreTiquetera, int tipoTiquetera, bool noPermitirEliminarComprobante, bool observacionesComoAddenda, int clienteParaTicket, int tipoComprobanteTicket=0,int serieTicket=0,string comentarioGlobalTicket="", bool incluirFoliosTicket=false);
        IList<string> ObtenerFormatoImpresion();
        /// <summary>
        /// Overload of ObtenerFormatoImpresion that narrows the formats by an int type.
        /// </summary>
        IList<string> ObtenerFormatoImpresion(int tipo);
        /// <summary>
        /// nolock defaults to false; it is the only difference from the four-key signature in the
        /// purchase contract.
        /// </summary>
        SerieFolioDocumento ObtenerSerieFolioDocumento(int iEmpresa, int iSucursal, int iDocumento, string strSerie, bool nolock = false);
        /// <summary>
        /// folioEmitir defaults to 0 when no specific folio is requested.
        /// </summary>
        Folio ObtenerFolioVigente(SerieFolioDocumento entity, DateTime fecha, long folioEmitir = 0);
        /// <summary>
        /// Three optional flags: decodificar and lanzarExcepcion default to true,
        /// lanzarExcepcionProximoVencer to false, so a plain call takes the first two on.
        /// </summary>
        CSD ObtenerCSDVigente(SerieFolioDocumento entity, DateTime fecha, bool decodificar = true, bool lanzarExcepcion = true, bool lanzarExcepcionProximoVencer = false);
        SerieFolioDocumento ObtenerSeriePorEmpresaSucursal(int empresa, int sucursal, int documento, string serie);
        /// <summary>
        /// Returns the folio as a long and fills fourteen out values, among them the series entity
        /// itself; nolock stays last and defaults to false.
        /// </summary>
        long ObtenerUltimoFolio(int empresa, int sucursal, int documento, string serie, out int esquema, out bool bRetieneISR, out bool bRetieneIVA, out bool bCartaPorte, out bool imprimirPagare, out bool imprimirObservaciones, out bool esImpresionDirecta, out string cuentasVentas, out bool noPermiteEliminar, out SerieFolioDocumento objetoSerie, out string formatoContraRecibo, out int idMetodoPago33, out bool permitirRetencionesDePersonaMoralAFisica, out string regimenFiscal,bool nolock=false);
        /// <summary>
        /// Short overload that returns only the folio for the four lookup keys.
        /// </summary>
        long ObtenerUltimoFolio(int empresa, int sucursal, int documento, string serie);
        /// <summary>
        /// lanzarExcepcionProximoVencer is optional and false by default.
        /// </summary>
        string ObtenerVigenciaSerie(int iEmpresa, int iSucursal, int iDocumento, string strSerie, bool lanzarExcepcionProximoVencer = false);
        /// <summary>
        /// Returns nothing; usados, disponibles and contratados come back as out longs, and
        /// objSerie follows the out parameters as an ordinary argument.
        /// </summary>
        void ObtenerCFDIDisponibles(int empresa, int sucursal, int documento, string serie, string tokenInfinito, out long usados, out long disponibles, out long contratados, SerieFolioDocumento objSerie);
        /// <summary>
        /// Both this and the next member return nothing and take the series entity and a file name.
        /// </summary>
        void GuardarArchivosCerKeySL(SerieFolioDocumento entity, string nombre);
        void GuardarArchivoCBBSL(SerieFolioDocumento entity, string nombre);
        IList<SerieFolioDocumento> ObtenerSeriesxEmpSucDo(int iEmpresa, int iSucursal, int iDocumento);
    }
}
