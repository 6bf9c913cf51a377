/*
 * Declares the service contract for CapturaPoliza, keyed by int, covering polizas and the
 * accounting reports drawn from them. Its members fall into groups: locking and state changes,
 * lookup and numbering, and reports that either return text or return void and take a parameter
 * object. Further groups cover XML generation, generation of polizas from compras, cierre,
 * apertura and other processes, and balance queries that answer a decimal.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using System.Collections;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Interfaz para los servicios de la entidad CapturaPoliza
    /// </summary>
    public interface IServiciosCapturaPoliza : IGenericServices<CapturaPoliza, int>
    {
        void BloquearTablas();
        /// <summary>
        /// Eliminar Poliza de Transferencia Bancaria
        /// </summary>
        void EliminarPolizaTransferenciaBancaria(TransferenciaBancaria transferencia);
        /// <summary>
        /// Takes the new state as an enumEstadoPoliza and returns nothing.
        /// </summary>
        void CambiarEstado(int idCapturaPoliza, enumEstadoPoliza estado);
        IList<RecuperacionIva> ObtenerVerificadorRecuperacionIva(objParametrosRecuperacionIva obj);
        /// <summary>
        /// numero is int?, so callers may pass null for it.
        /// </summary>
        CapturaPoliza BuscarPolizaPorNumero(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int? numero);
        long ObtenerNumeroPolizas();
        /// <summary>
        /// withNOLOCK defaults to true when the caller leaves it out.
        /// </summary>
        int BuscarClaveSiguientePoliza(CapturaPoliza _ent, bool withNOLOCK = true);
        /// <summary>
        /// tipoBusqueda is a bare int, so callers must pass a value the implementation recognizes.
        /// </summary>
        CapturaPoliza BuscarPoliza(CapturaPoliza _ent, int tipoBusqueda);
        string ImprimirCapturaPoliza(CapturaPoliza _entity);
        List<PolizaDTO> ObtenerPolizaReporte(CapturaPoliza _entity);
        void ActualizarSaldos(int idEmpresa, int idSucursal);
        /// <summary>
        /// This member and the next return their result as a string. ObtenerRelacionesAnaliticas
        /// and ObtenerMayorGeneral return void instead.
        /// </summary>
        string ObtenerVerificadorPolizas(rptVerificadorPolizasUI _parametros);
        string ObtenerVerificadorCFDIPolizas(rptVerificadorPolizasUI _parametros);
        CapturaPolizaDTO ObtenerCapturaPolizaDTO(int idCapturaPoliza);
        void ObtenerRelacionesAnaliticas(rptRelacionesAnaliticasUI _parametros);
        List<RelacionAnaliticaContabilidad> ObtenerRelacionesAnaliticasCentroCosto(rptRelacionesAnaliticasUI _parametros);
        void ObtenerMayorGeneral(rptMayorGeneralUI _parametros);
        string GenerarXMLPolizas(GenerarXMLPolizas _parametros);
        string GenerarXMLAuxiliarCuenta(GenerarXMLAuxiliarCuenta _parametros);
        string GenerarXMLReporteAuxiliarFolios(GenerarXMLReporteAuxiliarFolios _parametros);
        /// <summary>
        /// This member and the next two share empresa, sucursal, year and a month range. The last
        /// id defaults to 0 and means a cuenta contable in the first two and a centro de costo in
        /// the third.
        /// </summary>
        List<CapturaPolizaDetalle> ObtenerCapturaPolizaDetalleMes(int idEmpresa, int idSucursal, int anio, int mesInicio, int mesFin, int idCuentaContable = 0);
        List<EstadoCuentaContableMovimiento> ObtenerCapturaPolizaDetalleMesEstadoCuenta(int idEmpresa, int idSucursal, int anio, int mesInicio, int mesFin, int idCuentaContable = 0);
        List<EstadoCentroCostoMovimiento> ObtenerCapturaPolizaDetalleMesEstadoCentro(int idEmpresa, int idSucursal, int anio, int mesInicio, int mesFin, int idCentroCosto = 0);
        void ObtenerEstadoCuentaContable(rptEstadoCuentaContableUI _parametros);
        void ObtenerEstadoCentroCosto(rptEstadoCuentaContableUI _parametros);
        /// <summary>
        /// Takes the Poliza list together with the UI parameters and answers the CapturaPoliza it
        /// produces.
        /// </summary>
        CapturaPoliza GenerarPolizaGeneracionPolizas(List<Poliza> _list, rptGenerarPolizaUI _parametrosUI);
        /// <summary>
        /// Returns void, while GenerarPolizaApertura, with the same parameter type, returns a
        /// CapturaPoliza.
        /// </summary>
        void GenerarPolizaCierre(PolizaCierreAperturaUI _parametros);
        CapturaPoliza GenerarPolizaApertura(PolizaCierreAperturaUI _parametros);
        CapturaPoliza GuardarCapturaPolizaEncabezado(CapturaPoliza entity);
        List<ConciliacionBancaria> ObtenerMovimientosCapturaPolizaDetalleConciliacion(MovCapPolizaDetalleConciliacion entidad);
        /// <summary>
        /// Answers an int rather than a bool.
        /// </summary>
        int TieneMovimientosPoliza(int idCuentaContable);
        string ObtenerPolizasInterviene(int idCuentaContable);
        void EliminarCapturaSATDetalles(CapturasSAT entity);
        List<CapturaPolizaTomar> ObtenerCapturasPolizaTomar(int idEmpresa, int idSucursal, int anio, int mes, string tipoPoliza);
        void GenerarPolizaAutomatica(Compra compra);
        void EliminarPolizasCompra(Int64 idCompra);
        /// <summary>
        /// The cancellation date is passed apart from the entity.
        /// </summary>
        CapturaPoliza CancelarPoliza(CapturaPoliza entity, DateTime fechaCancelacion);
        /// <summary>
        /// The four SA members take accounts as one cuentas string and the company as empresaClave.
        /// SACargoAbono adds an int tipo, and SAObtenerSaldos answers text for a whole year.
        /// </summary>
        decimal SACargoAbono(int tipo, string cuentas, int mes, int anio, int empresaClave);
        decimal SASaldoAcum(string cuentas, int mes, int anio, int empresaClave);
        decimal SASaldoMes(string cuentas, int mes, int anio, int empresaClave);
        string SAObtenerSaldos(int anio, int empresaClave);
        /// <summary>
        /// Dates and empresa arrive here as strings.
        /// </summary>
        List<CapturaPolizaDetalleVerificador> ObtenerCapturaPolizaDetalleNoUltimoNivel(string fechaInicio, string fechaFin, string empresa);
        CapturaPoliza GenerarPolizaExtraLibro(CapturaPoliza entity);
        /// <summary>
        /// Returns a nullable DateTime, so callers must handle null.
        /// </summary>
        DateTime? ObtenerFechaMinimaProcesoContabilidad(int idEmpresa);
    }
}
