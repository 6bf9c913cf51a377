/*
 * Declares the treasury service contract over MovimientoTesoreria entities with int keys, on top
 * of IGenericServices<MovimientoTesoreria, int>. By signature its members fall into deletion and
 * reconciliation writes, period and monthly reads that return lists of report types, lookups that
 * take idEmpresa, idSucursal, a poliza type id and a date, and void methods that take a single
 * string. Many reconciliation members take dates, balances and totals as strings, so callers must
 * pass them already as text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Activation;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosMovimientoTesoreria : IGenericServices<MovimientoTesoreria, int>
    {
        /// <summary>
        /// The entity argument is optional and defaults to null, so a call can pass only idMov.
        /// </summary>
        void EliminarMovimientoTesoreria(int idMov, MovimientoTesoreria mov = null);
        /// <summary>
        /// Takes year and month as separate ints in anio, mes order, while generarDiot below takes
        /// mes before anio, so positional arguments cannot be copied between the two unchanged.
        /// </summary>
        void RepararConciliacionesBancarias(int idEmpresa, int idSucursal, int idCT, int idSerie, int anio, int mes);
        IList<TotalesMensualesEllos> ObtenerTotalesMensualesEllos(string where, string fechaInicio);
        /// <summary>
        /// Shares its whole parameter list with ObtenerMovimientosTesoreriaPorAnio and adds only
        /// the trailing where string, which defaults to empty; ordenado defaults to 0 in both.
        /// </summary>
        IList<EstadodeCuentaTes> ObtenerEstadodeCuentaAnualizado(int idEmp, int idSuc, int idCuenta, int anio, int mes, bool anualizado, DateTime fechaCorte, string col1, string col2, string col3, int totalVencidoVencer, int mes1, int mes2, bool chkSaldoEmpSuc, int ordenado = 0, string where = "");
        IList<EstadodeCuentaTes> ObtenerMovimientosTesoreriaPorAnio(int idEmp, int idSuc, int idCuenta, int anio, int mes, bool anualizado, DateTime fechaCorte, string col1, string col2, string col3, int totalVencidoVencer, int mes1, int mes2, bool chkSaldoEmpSuc, int ordenado = 0);
        IList<ConciliacionBancaria> LeerExcel(int idParametrosExcel);
        /// <summary>
        /// Overloaded by a later ObtenerTotalesMensuales: this one takes the cut-off as a string
        /// and returns AcumuladoBancos, the other takes a DateTime plus an optional consolidado
        /// flag and returns AcumuladoMensualTesoreria.
        /// </summary>
        IList<AcumuladoBancos> ObtenerTotalesMensuales(int idEmp, int idSuc, int idCuenTeso, string fechaAl);
        /// <summary>
        /// Takes both movement sets in one call, with every balance and total as a string; the
        /// Nosotros and Ellos variants near the end each take one side and return the same
        /// ConciliacionBancariaEliminar list type.
        /// </summary>
        IList<ConciliacionBancariaEliminar> GuardarMovimientosEstadoCuentaConciliacion(int idEmp, int idSuc, int idCuenTeso, int idSerie, string movNosotros, string monEllos, string fechaInicio, string fechaFin, string movAnteriores, string SaldoAnterior, string SaldoAnteriorEllos, string totalCargosNosotros, string totalAbonosNosotros, string totalCargosEllos, string totalAbonosEllos, int tabSeleccionado);
        string updateMovimientosEstadoCuentaConciliacion(string movNosotros, string movEllos, string fechaInicio, string fechaFin);
        decimal SaldoCuentaBanco(int idEmpresa, int idSucursal, int idChequera, string fecha);
        int BuscarNumeroPorTipoPolizaDAO(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha);
        /// <summary>
        /// Overloaded by the later ObtenerIdPolizaDelDia that starts with ints; both take one
        /// DateTime and three ints, so the position of the DateTime decides which one a call binds
        /// to.
        /// </summary>
        int ObtenerIdPolizaDelDia(DateTime fecha, int idPoliza, int idEmpresa, int idSucursal);
        /// <summary>
        /// Returns nothing for its single string argument, the same shape as
        /// ObtenerVerifConciliacionBancaria and ObtenerVerificadorMovimientosTesoreriaSL.
        /// </summary>
        void ObtenerMovimientoTesoreriaBancos(string parametrosSL);
        void ObtenerVerifConciliacionBancaria(string parametrosSL);
        void GeneracionConciliacionAutomatica(int idEmpresa, int idSucursal, int idSerie, string fechaInicio, string fechaFin, int idCuenta, bool soloContraImportes, bool ImportesAbsolutos);
        IList<ChequeDetalle> ObtenerComprobantesPendientesTesoreria(int idEmp, int idSuc, int idCta, int idProveedor, string conn);
        int ObtenerIdPolizaDelDia(int idEmp, int idSuc, int idTipoPoliza, DateTime fecha);
        /// <summary>
        /// Takes the same four parameters as BuscarNumeroPorTipoPolizaDAO and returns an int; the
        /// overload after it adds nullable numero and tipoEnumeracion and returns a
        /// MovimientoTesoreria instead.
        /// </summary>
        int BuscarNumeroPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha);
        MovimientoTesoreria BuscarNumeroPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int? numero, int? tipoEnumeracion);
        IList<rptMovimientosdeTesoreria> ObtenerMovimientosTesoreriaVerificador(string fInicio, string fFin, string where, string orderBy, bool monedaNacional);
        ListaBancosEmpresa ObtenerBancosPorEmpresa(decimal tipoCambio, string Empresas, string Sucursales, string FechaAl);
        object ObtenerPolizaDelDia(DateTime fecha, int idTipoPoliza, int idEmp, int idSuc);
        string GenerarMovimientoTesoreriaEfectivo(int idEmpresa, int idSucursal, string FechaInicio, string FechaFin, string Fecha, int idcuenta, decimal Importe, string IdsMCXCD);
        MovimientoTesoreria ObtenerMovimientoPolizaDiaSQL(string fecha, int idTipoPoliza, int idEmp, int idSuc);
        MovimientoTesoreria ObtenerUltimoRegistroMovimientoTesoreria(int idEmpresa, int idSucursal, int idTipoPoliza, int anio, int mes, int tipoEnumeracion);
        IList<Diot> generarDiot(int idEmpresa, int mes, int anio);
        IList<ConciliacionBancaria> ObtenerMovimientosDelPeriodoNosotros(int idEmp, int idSuc, int idCuenTeso, int idSerie, string fechaInicio, string fechaFin);
        void EliminarMovimientosDelPeriodo(int idEmp, int idSuc, int idCuenTeso, int idSerie, string fechaInicio, string fechaFin);
        decimal ObtenerSaldoAnteriorCT(int idEmp, int idSuc, int idCuenTeso, string fechaInicio);
        IList<ConciliacionBancaria> ObtenerMovimientosDelPeriodoConciliados(int idEmp, int idSuc, int idCuenTeso, int idSerie, string fechaInicio, string fechaFin, int tipo, bool NoMostrarTooltip);
        MovimientoTesoreria ObtenerRegistroMovimientoTesoreriaPorId(int idMov);
        IList<AcumuladoMensualTesoreria> ObtenerTotalesMensuales(int idEmp, int idSuc, int idCuenta, DateTime fechaCorte, bool consolidado = false);
        IList<Auxiliar> ObtenerMovimientosTesoreriaPorAnioMes(int idEmp, int idSuc, int idCuenta, int anio, int mes, bool consolidar, bool chkNotasCredito = false);
        /// <summary>
        /// ObtenerMovimientoPolizaDiaSQL, this method and
        /// ObtenerSiguenteClaveMovimientoPolizaDiaSQL all take a string date followed by poliza
        /// type, empresa and sucursal ids; the first returns the entity, the other two return ints.
        /// </summary>
        int ObteneridMovimientoPolizaDiaSQL(string fecha, int idTipoPoliza, int idEmp, int idSuc);
        int ObtenerSiguenteClaveMovimientoPolizaDiaSQL(string fecha, int idTipoPoliza, int idEmp, int idSuc);
        void EliminarMovTesoreriadeIdMovCXC(string idMovEliminar);
        void GenerarMovimientoTesoreriadeMovCXC(MovimientoCXC MCXC);
        IList<MovimientosEfectivoCliente> ObtenerMovimientosEfectivo(int idEmpresa, int idSucursal, string FechaInicio, string FechaFin, string Fecha, int idCuenta);
        /// <summary>
        /// Any implementation must assign both out lists before a normal return, so the caller's
        /// two variables are set afterwards; the input is the list type that
        /// ObtenerMovimientosTesoreriaVerificador returns.
        /// </summary>
        void ProcesarVerificadorMovimiento(IList<rptMovimientosdeTesoreria> movs, out IList<MovimientoTesoreriaDetalle> mdtDto, out IList<MovimientoTesoreriaDetalle> mdtConceptos);
        bool DesconciliarMovimientosDelPeriodoPorReferencia(int idEmp, int idSuc, int idCuenTeso, int idSerie, string fechaInicio, string fechaFin, int numRef);
        IList<ConciliacionBancariaEliminar> GuardarMovimientosEstadoCuentaConciliacionNosotros(int idEmp, int idSuc, int idCuenTeso, int idSerie, string movNosotros, string fechaInicio, string fechaFin, string SaldoAnterior, string totalCargosNosotros, string totalAbonosNosotros);
        IList<ConciliacionBancariaEliminar> GuardarMovimientosEstadoCuentaConciliacionEllos(int idEmp, int idSuc, int idCuenTeso, int idSerie, string movEllos, string fechaInicio, string fechaFin, string SaldoAnteriorEllos, string totalCargosEllos, string totalAbonosEllos);
        /// <summary>The treasury movements' verifier lines, left for Reportes/Visualizador (rptVerificadorMovimientosTesoreria).</summary>
        void ObtenerVerificadorMovimientosTesoreriaSL(string parametrosSL);
    }
}
