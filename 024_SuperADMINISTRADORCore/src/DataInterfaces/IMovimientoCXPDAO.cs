/*
 * Declares the data-access contract for MovimientoCXP with an int key. It parallels much of
 * IMovimientoCXCDAO: monthly totals, auxiliares, saldo analyses, vencimiento summaries, verifier
 * queries and a verifier-row splitter. Several members take idCliente and return CXC types such as
 * MovimientoCXCDetalle and MovimientoCXCDetalleDTO. Others take idProveedor and return CXP types.
 * Similar-looking methods can therefore differ in both parameter names and result types.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IMovimientoCXPDAO : IGenericDAO<MovimientoCXP, int>
    {
        Int32 ObtenerTipoClasePoliza(Int32 idTipoPoliza);
        Int32 BuscarNumeroPorFecha(Int32 idEmpresa, Int32 idSucursal, Int32 idTipoPoliza, DateTime fecha);
        IList<MovimientoCXP> ObtenerMovimientosCXPPagosFactProv(string FacturaProveedor, int idConcepto, Int32 idProveedor, long idCompra, int idEmpresa, int idSucursal);
        IList<MovimientoCXP> ObtenerMovimientosCXPPagosAnticipo(int NumPagAntRel, int idConcepto, Int32 idProveedor, long idCompra, int idEmpresa, int idSucursal);
        /// <summary>
        /// Overloaded with the next line. This version takes a bool V, while the other takes a
        /// mesInicio and mesFin range; both return IList&lt;Movimiento&gt;.
        /// </summary>
        IList<Movimiento> ObtenerTotalesMensuales(Int32 idCliente, Int32 idCuenta, String fecha, Int32 idEmpresa, Int32 idSucursal, bool V);
        IList<Movimiento> ObtenerTotalesMensuales(Int32 idCliente, Int32 idCuenta, String fecha, Int32 mesInicio, int mesFin, Int32 idEmpresa, Int32 idSucursal);
        IList<MovimientoCXCDetalle> ObtenerAuxiliares(Int32 idCliente, Int32 idCuenta, String fecha, Int32 mes, int mesFin, Int32 idEmpresa, Int32 idSucursal);
        /// <summary>
        /// Has the same defaults as ObtenerAnalisisSaldos, but its first key is named idProveedor
        /// rather than idCliente.
        /// </summary>
        IList<object> ObtenerAnalisisSaldosPorVencerSL(Int32 idProveedor, String fecha, Int32 idEmpresa, Int32 idSucursal, int idCuenta = 0, string serie = null, Int64 folio = 0, int start = -1, int limit = -1);
        IList<object> ObtenerAnalisisSaldos(Int32 idCliente, String fecha, Int32 idEmpresa, Int32 idSucursal, int idCuenta = 0, string serie = null, Int64 folio = 0, int start = -1, int limit = -1);
        IList<MovimientoCXCDetalleDTO> ObtenerResumenVencimientos(Int32 idCliente, Int32 idCuenta, String fecha, Int32 idEmpresa, Int32 idSucursal);
        /// <summary>
        /// Proveedor variant of ObtenerResumenVencimientos, returning MovimientoCXPDetalleDTO
        /// instead of MovimientoCXCDetalleDTO.
        /// </summary>
        IList<MovimientoCXPDetalleDTO> ObtenerResumenVencimientosProveedor(Int32 idProveedor, Int32 idCuenta, String fecha, Int32 idEmpresa, Int32 idSucursal);
        Decimal ObtenerSaldoAnteriorCliente(Int32 idCliente, Int32 idCuenta, String fecha);


        /// <summary>
        /// numero is Nullable&lt;int&gt;, so null may be passed in its place.
        /// </summary>
        MovimientoCXP ObtenerMovimientosCXPPorPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, Nullable<int> numero);

        List<object> ObtenerListaClientes(Int32 anio, Int32 mesInicio, Int32 mesFin, string where, string orderBy);

        List<object> ObtenerListaClientesMovimientos(Int32 anio, Int32 mesInicio, Int32 mesFin, string where, string orderBy);
        IList<MovimientoCXCDetalleDTO> ObtenerAnalisisSaldosReporte(string hql, bool ponerDireccion, bool ponerTelefonos);
        IList<MovimientoCXCDetalleDTO> ObtenerMovimientosCXCParaRefacturacion();
        IList<object> ObtenerControlGlobal(string fInicio, string fFin, string sbWhere);
        /// <summary>
        /// ignorarEmpSuc is required, while cuentas defaults to an empty string. fechaCorte is a
        /// string, not a DateTime.
        /// </summary>
        decimal ObtenerSaldoProveedor(int idProveedor, string fechaCorte, int tipo, int idEmpresa, int idSucursal, bool ignorarEmpSuc, string cuentas = "");
        IList<object> ObtenerMovimientosCxpVerificador(string fInicio, string fFin, string where, string orderBy, bool MostrarEnMonedaNacional);
        /// <summary>
        /// Returns a non-generic ArrayList, so callers must cast each item.
        /// </summary>
        System.Collections.ArrayList ObtenerMovimientosVencidosPorVencer(string where, string orderBy);
        IList<MovimientoCXP> ObtenerMovimientoCXPDiario(long idCompra, int idConcepto);
        /// <summary>
        /// Besides the decimal, it reports numRegistro through an out parameter and takes an hql
        /// string. The CXC version has neither.
        /// </summary>
        decimal ObtenerSaldoAnteriorPorMeses(DateTime mesInicial, Int32 tipo, out int numRegistro, string hql);
        /// <summary>
        /// Splits RptVerificadorCXPEnt rows into two out lists of CXP types, parallel to the CXC
        /// splitter.
        /// </summary>
        void ProcesarVerificadorMovimiento(IList<RptVerificadorCXPEnt> movs, out IList<MovimientoCXPDetalleDTO> mdcxcDto, out IList<MovimientoCXPDetalle> mdConceptos);

        Int32 BuscarNumeroPorTipoPoliza(Int32 idEmpresa, Int32 idSucursal, Int32 idTipoPoliza, DateTime fecha);
        MovimientoCXP ObtenerMovimientoCXP(Int32 idEmpresa, Int32 idSucursal, Int32 idTipoPoliza, System.DateTime fecha);
    }
}
