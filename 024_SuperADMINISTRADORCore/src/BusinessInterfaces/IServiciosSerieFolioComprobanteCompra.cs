/*
 * Declares the service contract for purchase voucher series, SerieFolioComprobanteCompra entities
 * keyed by int, on top of the generic service interface. Most lookups take company, branch and
 * document or voucher type ids plus a series string. Two names are overloaded: ObtenerUltimoFolio
 * comes in three sizes that differ only in how many series settings come back through out
 * parameters, and ObtenerSerieFolioComprobante has a short four-key lookup and a long form that
 * receives every field of a series. An implementation must supply every overload, and callers may
 * lean on the optional defaults.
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
    public interface IServiciosSerieFolioComprobanteCompra:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SerieFolioComprobanteCompra, int>
    {
        /// <summary>
        /// idCompra is optional and defaults to 0, so a call may name only the series.
        /// </summary>
        bool GeneraPolizaAutomatica(int idSerie, long idCompra = 0);
        SerieFolioComprobanteCompra ObtenerSerieFolioDocumento(int iEmpresa, int iSucursal, int iDocumento, string strSerie);
        /// <summary>
        /// Largest ObtenerUltimoFolio overload: it returns the folio as a long and fills seven out
        /// values (schema plus six flags); idSerie defaults to 0 when omitted.
        /// </summary>
        long ObtenerUltimoFolio(int empresa, int sucursal, int documento, string serie, out int esquema, out bool bRetieneISR, out bool bRetieneIVA, out bool bCartaPorte, out bool imprimirPagare, out bool imprimirObservaciones, out bool solicitaFechaPlataforma, int idSerie = 0);
        /// <summary>
        /// porClave is optional and false by default, so existing two-type calls keep their
        /// behaviour unless they opt in.
        /// </summary>
        SerieFolioComprobanteCompra ObtenerPorEmpresaTipoComprobante(int idEmpresa, int idSucursal, int idTipoComprobante, int idTipoComprobanteEmitir, bool porClave = false);
        IList<SerieFolioComprobanteCompra> ObtenerSeriesDesdeFiltroComprobante(int iempresa, int isucursal, int idocumento);
        IList<SerieFolioComprobanteCompra> ObtenerSeriesporEmpresaSuccursalComprobante(int idEmpresa, int idSucursal, int idComprobante);
        /// <summary>
        /// Takes the document filter as a raw string fragment and returns bare int ids, not series
        /// entities.
        /// </summary>
        List<int> ObtenerSeriesPorTiposDocumentos(int iEmpresa, int iSucursal, string whereClaveDocumentos);
        IList<SerieFolioComprobanteCompra> CargarSeriesPorPerfil(int idUsuario, int idEmpresa, int idSucursal, int idComprobante);
        SerieFolioComprobanteCompra CargarSeriesPorSQL(int idEmpresa, int idSucursal, int idComprobante, string serie, int idSerie = 0);
        /// <summary>
        /// Receives a series field by field, including related DTOs, Array values for folio history
        /// and tax flags; the two trailing policy strings are optional.
        /// </summary>
        SerieFolioComprobanteCompra ObtenerSerieFolioComprobante(int iId, int iClave, EmpresaDTO oEmpresa, SucursalDTO oSucursal, TipoComprobanteCompra oTipoComprobante, string strSerie, string strDescripcion, Esquema oEsquema, string strFiltroSucursales, string strFiltroTipoComprobantes, Array arrayHistFolios, string strFormatoImpresion, long iUltimoFolio, InformacionGenerica oInformacionGenerica, bool retenerIVA, bool retenerISR, bool bCartaPorte, bool imprimirPagare, string pagare, bool imprimirObservaciones, string observaciones, bool otrosCargos, bool razonarComprobantes, string razonProveedor, string razonesComprobantes, int idImpuesto, string nombreLogotipo, string nombreLogotipoTiquetera, string nombreCedula, string lema, c_RegimenFiscal regimen, int iNumeroRegistrosPagina,string SegundoFormatoImpresion, string FormatoAvisoPago, string CuerpoCorreo, string objGenerarPoliza="", string objGenerarPoliza2="");
        IList<string> ObtenerFormatoImpresion();
        SerieFolioComprobanteCompra ObtenerSerieFolioComprobante(int iEmpresa, int iSucursal, int iComprobante, string strSerie);
        /// <summary>
        /// folioEmitir defaults to 0 when the caller does not ask for a specific folio.
        /// </summary>
        FolioCompra ObtenerFolioVigente(SerieFolioComprobanteCompra entity, DateTime fecha, long folioEmitir = 0);
        SerieFolioComprobanteCompra ObtenerSeriePorEmpresaSucursal(int empresa, int sucursal, int documento, string serie);
        /// <summary>
        /// Middle overload: same keys as the largest one but only four out values and no idSerie.
        /// </summary>
        long ObtenerUltimoFolio(int empresa, int sucursal, int comprobante, string serie, out int esquema, out bool bRetieneISR, out bool bRetieneIVA, out bool bCartaPorte);
        /// <summary>
        /// Smallest overload: only the folio is returned, with no series settings.
        /// </summary>
        long ObtenerUltimoFolio(int empresa, int sucursal, int comprobante, string serie);
        string ObtenerVigenciaSerie(int iEmpresa, int iSucursal, int iComprobante, string strSerie);
        /// <summary>
        /// This and the next member take the same filter string and ordering int; one yields
        /// entities, the other an untyped DataTable.
        /// </summary>
        IList<SerieFolioComprobanteCompra> ObtenerSeriesParaImprimir(string filtros, int ordenadoDespuesPor);
        System.Data.DataTable ObtenerSeriesParaImprimirCompleto(string filtros, int ordenadoDespuesPor);
    }
}
