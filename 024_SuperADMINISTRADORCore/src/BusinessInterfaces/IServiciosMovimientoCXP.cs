/*
 * Declares the service contract for MovimientoCXP records: it inherits the generic members of
 * IGenericServices keyed by int, and adds lookups by id, company, branch, policy type, date and
 * number, plus methods that return detail lists, report DTO lists and decimal totals. Several
 * report methods take HQL, where or orderBy text and a connection string as plain strings, so the
 * caller builds that text. Many members come as overloads, and a few report methods return untyped
 * IList<object>, so the caller must know the element type.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

#endregion

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosMovimientoCXP : IGenericServices<MovimientoCXP, int>
    {
        /// <summary>
        /// Takes a long id, while the inherited generic members use the int key given to
        /// IGenericServices.
        /// </summary>
        MovimientoCXP ObtenerMovimientoPorId(long id);
        MovimientoCXP SaveSL(MovimientoCXP objMovCXP);
        MovimientoCXP UpdateSL(MovimientoCXP objMovCXP);
        /// <summary>
        /// Every parameter defaults to 0, so a call with no arguments compiles, and callers name
        /// only the filters they need, for example ObtenerMovimientoCxPPrimeroDelMes(idEmpresa: 1,
        /// mes: 3).
        /// </summary>
        MovimientoCXP ObtenerMovimientoCxPPrimeroDelMes(int idEmpresa = 0, int idSucursal = 0, int idTipoPoliza = 0, int numero = 0, int mes = 0, int anio = 0, long idmovimiento = 0);
        long InsertarDetalleMovimientoCXPCargoTeso(MovimientoCXPDetalle md);
        /// <summary>
        /// Differs from the four-argument overload at the end of the interface by also taking the
        /// policy number and a connection string.
        /// </summary>
        MovimientoCXP ObtenerMovimientoCXP(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int numero, string conn);
        void AplicarAnticipoFacturaProveedor(int idEmpresa, int idSucursal, int idProveedor, string folioFactura, string serieAnticipo, long folioAnticipo, decimal importeAplicar);
        decimal ObtenerCargoPorComprobante(int idEmp, int idSuc, string folio, int idProveedor);
        decimal ObtenerAbonoPorComprobante(int idEmp, int idSuc, string folio, int idProveedor);
        IList<ResumenAnticipos> ObtenerListaAnticipos(int idProveedor);
        MovimientoCXP ObtenerMovimientoPorIdCompra(long idCompra);
        IList<ProgramacionChequeDetalle> ObtenerAnticiposConSaldo(int idEmp, int idSuc, int idCta, int idProveedor, string conn, string where);
        /// <summary>
        /// This overload drops the branch and account ids of the one above and keeps company,
        /// supplier, connection string and the extra where text.
        /// </summary>
        IList<ProgramacionChequeDetalle> ObtenerAnticiposConSaldo(int idEmp, int idProveedor, string conn, string where);
        IList<MovimientoCXP> ObtenerMovimientosCXPPagosFactProv(string FacturaProveedor, int idConcepto, int idProveedor, long idCompra, int idEmpresa, int idSucursal);
        IList<MovimientoCXP> ObtenerMovimientosCXPPagosAnticipo(int NumPagAntRel, int idConcepto, int idProveedor, long idCompra, int idEmpresa, int idSucursal);
        /// <summary>
        /// GetListDetail and GetListDetailSL have identical parameter lists; idMoneda and
        /// tipoCambio default to 0, so leaving them out passes zero for both.
        /// </summary>
        List<MovimientoCXPDetalle> GetListDetail(Array listArray, bool tipoMovimientoManual, int idUsuarioSession, int idMoneda = 0, decimal tipoCambio = 0);
        List<MovimientoCXPDetalle> GetListDetailSL(Array listArray, bool tipoMovimientoManual, int idUsuarioSession, int idMoneda = 0, decimal tipoCambio = 0);
        /// <summary>
        /// importeAbonado is an out parameter, so the implementation must assign it before
        /// returning and the caller has to supply a variable; idCompra and ListaMovCxpExistentes
        /// stay optional after it.
        /// </summary>
        MovimientoCXP MovimientoPorFacturaProveedor(int IdEmpresa, int IdSucursal, string facturaProveedor, string serie, long folio, int idProveedor, out decimal importeAbonado, long idCompra = 0, IList<MovimientoCXP> ListaMovCxpExistentes = null);
        MovimientoCXP ObtenerMovimientoCuentaPorPagarSL(int id, int idEmpresa, int idSucursal, int idTipoPoliza, int polizaNumero, List<MovimientoCXPDetalle> detalleMovimientoCuentaPorPagar, string fecha, string hora, bool tipoMovimientoManual);
        void AsignarDetalleCXP(MovimientoCXPDetalle detalleBD, MovimientoCXPDetalle detalleVista, MovimientoCXP encabezado);
        IList<MovimientoCXP> FindAllByProperties(string[] parametros, Object[] valores);
        IList<MovimientoCXCDetalleDTO> ObtenerMovimientosCXCParaRefacturacion();
        /// <summary>
        /// Takes its inputs in an untyped Array and returns void, so nothing comes back to the
        /// caller through a return value.
        /// </summary>
        void ObtenerControlGlobal(Array parametros);
        void EliminarMovimientoCXPDetalle(long idCompra, int tipoComprobanteTipo = 0);
        IList<ControlGlobalMensual> ObtenerControlGlobalMensual(string hql, bool anualizado, DateTime fechaInicio, DateTime fechaFin, int mesFin, int anio, int tipo);
        /// <summary>
        /// The start and end dates are strings, not DateTime, so their text format must match what
        /// the implementation parses.
        /// </summary>
        IList<RptVerificadorCXPEnt> ObtenerMovimientosCxpVerificador(string fInicio, string fFin, string where, string orderBy, bool MostrarEnMonedaNacional);
        IList<rptProntoPagos> ObtenerMovimientosVencidosPorVencer(string where, string orderBy, string fechaAl);
        IList<ResumenVencimiento> ProcesarResumenVencimientoReporte(IList<object> listaMovs, DateTime fechaActual, bool ponerRegistrosEnCeros);
        /// <summary>
        /// The first overload ends with a bool named V; the second replaces it with a mesInicio to
        /// mesFin month range placed before the company and branch.
        /// </summary>
        IList<Movimiento> ObtenerTotalesMensuales(int idCliente, int idCuenta, string fecha, int idEmpresa, int idSucursal, bool V);
        IList<Movimiento> ObtenerTotalesMensuales(int idCliente, int idCuenta, string fecha, int mesInicio, int mesFin, int idEmpresa, int idSucursal);
        IList<object> ObtenerResumenVencimientosProveedor(int idProveedor, int idCuenta, string fecha, int idEmpresa, int idSucursal, IList<MovimientoCXPDetalleDTO> movimientos);
        IList<ResumenVencimiento> ObtenerResumenVencimientos(IList<AnalisisSaldoCXPDTO> movimientos);
        IList<MovimientoAuxiliarDetalle> ObtenerAnalisisSaldos(int idProveedor, string fecha, int idEmpresa, int idSucursal, int idCuenta = 0, string serie = null, long folio = 0);
        IList<MovimientoAuxiliarDetalle> ObtenerAnalisisSaldosPorVencerSL(int idProveedor, string fecha, int idEmpresa, int idSucursal, int idCuenta = 0, string serie = null, long folio = 0);
        IList<MovimientoAuxiliarDetalle> ObtenerAuxiliares(int idCliente, int idCuenta, string fecha, int mes, int mesFin, int idEmpresa, int idSucursal);
        void ObtenerListaClientes(Array parametros, string nombreReporte, bool agrupaCliente);
        IList<AnalisisSaldoDTO> ObtenerAnalisisSaldosReporte(string hql, bool ponerDireccion, bool ponerTelefonos, string fecha);
        /// <summary>
        /// Hands back two results through out parameters, DTO details and concept details; the
        /// implementation must assign both.
        /// </summary>
        void ProcesarVerificadorMovimiento(IList<RptVerificadorCXPEnt> movs, out IList<MovimientoCXPDetalleDTO> mdcxcDto, out IList<MovimientoCXPDetalle> mdConceptos);
        int ObtenerNuevoFolioTipoPoliza(int idPoliza, int tipoMov, int idEmpresa, int idSucursal, DateTime fecha);
        IList<CompraNeta> ObtenerIngresosPeriodo(IList<Linea> lineas, string fechaInicio, string fechaFin, string where, int tipoAcumulado);
        IList<object> ObtenerPagosCliente(Cliente entity, string serie, long folio, int start, int limit);
        MovimientoCXP ObtenerMovimientoCXPDTO(string[] propertys, object[] values);
        MovimientoCXP ObtenerMovimientoFactura(int idEmp, int idSuc, int idProveedor, long idCompra);
        IList<HistoricoPagoCXP> ObtenerHistoricoComprobantes(string where, string conn);
        void EliminarMovimiento(MovimientoCXP mov);
        void ObtenerResumenVencimientoReporte(Array Parametros);
        void EliminarPagos(int id);
        int ObtenerTipoClasePoliza(int idTipoPoliza);
        /// <summary>
        /// The first ten parameters are required; of the nine optional ones,
        /// mostarComprobantesPagados defaults to true, tcCierre to 0, tipo to 1 and the rest to
        /// false, so a caller wanting a later option must name it or pass every earlier one.
        /// </summary>
        IList<AnalisisSaldoCXPDTO> ObtenerSaldo(string hql, bool ponerDireccion, bool ponerTelefonos, string fecha, int primerOrdenado, int segundoOrdenado, int tercerOrdenado, int diasVencidos, int diasVencer, bool mostrarHistorico, bool mostarComprobantesPagados = true, bool soloPesos = false, decimal tcCierre = 0, bool UsaFechaActual = false, bool UsarFechaFacturaProveedor = false, bool mostrarColVencimientos = false, bool reporteEspecialAnalitico = false, bool ReporteEnColumnasVencimiento = false, int tipo = 1);
        
        /// <summary>
        /// Shares the first sixteen parameters of ObtenerSaldo but has no reporteEspecialAnalitico,
        /// ReporteEnColumnasVencimiento or tipo.
        /// </summary>
        IList<AnalisisSaldoCXPDTO> ObtenerSaldoReporteEspecial(string hql, bool ponerDireccion, bool ponerTelefonos, string fecha, int primerOrdenado, int segundoOrdenado, int tercerOrdenado, int diasVencidos, int diasVencer, bool mostrarHistorico, bool mostarComprobantesPagados = true, bool soloPesos = false, decimal tcCierre = 0, bool UsaFechaActual = false, bool UsarFechaFacturaProveedor = false, bool mostrarColVencimientos = false);
        
        decimal ObtenerSaldoProveedor(int idProveedor, string fechaCorte, int tipo, int empresa, int sucursal, bool ignorarEmpSuc, string Cuentas = "");
        /// <summary>
        /// BuscarNumeroPorTipoPoliza has two overloads: this one takes a nullable numero and
        /// returns a MovimientoCXP, while the one further down omits numero and returns an int.
        /// </summary>
        MovimientoCXP BuscarNumeroPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int? numero);
        IList<RelacionAnaliticaProveedor> ObtenerRelacionesAnaliticas(string hql, int ordenado, int mes, int anio, string where, string agruparAntesPor, bool Diot, bool consolidar, bool enPesos = false);
        IList<RelacionAnaliticaProveedorAnualizado> ObtenerRelacionesAnaliticasAnualizadas(string hql, int ordenado, int mes, int mesFin, int anio, string where, string agruparAntesPor, bool Diot);
        MovimientoCXP ObtenerMovimientoCXPDiario(long idCompra, int idConcepto);
        decimal ObtenerSaldoGeneralProveedor(int idEmp, int idSuc, int idCta, int idProveedor, string conn);
        IList<FacturaPorPagarCXP> ObtenerComprobantesPendientes(int idEmp, int idSuc, int idCta, int idProveedor, string conn);
        /// <summary>
        /// Both overloads share the five leading parameters, and a five-argument call binds to the
        /// first one, because C# prefers a candidate that needs no default values; reaching this
        /// overload requires passing Tesoreria or idTipoCheque.
        /// </summary>
        IList<FacturaPorPagarCXP> ObtenerComprobantesPendientes(int idEmp, int idSuc, int idCta, int idProveedor, string conn, bool Tesoreria = true, int idTipoCheque = 0);
        int ObtenerIdPolizaDelDia(DateTime fecha, int idTipoPoliza, int idEmp, int idSuc);
        /// <summary>
        /// Takes the same date, policy type, company and branch as ObtenerIdPolizaDelDia, plus a
        /// numero.
        /// </summary>
        int ObtenerIdPolizaDelDiaNumero(DateTime fecha, int idTipoPoliza, int idEmp, int idSuc, int numero);
        int BuscarNumeroPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha);
        IList<ChequeDetalle> ObtenerComprobantesPendientesTesoreria(int idEmp, int idSuc, int idCta, int idProveedor, string conn);
        IList<ProgramacionChequeDetalle> ObtenerComprobantesPendientesTesoreriaProg(int idEmp, int idSuc, int idCta, int idProveedor, string conn, string where);
        MovimientoCXP ObtenerMovimientoCXP(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha);
    }
}
