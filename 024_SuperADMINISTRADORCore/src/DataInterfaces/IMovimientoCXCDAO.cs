/*
 * Declares the data-access contract for MovimientoCXC with an int key. Its members include changes
 * to detail rows keyed by serie and folio or by an Int64 venta or comprobante id. Others look up
 * records by idEmpresa, idSucursal, idTipoPoliza and fecha, or run saldo and vencimiento analyses.
 * The verifier and report queries return untyped rows. None of the members that change data return
 * a value.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IMovimientoCXCDAO : IGenericDAO<MovimientoCXC, int>
    {
        /// <summary>
        /// tipo defaults to "C" here and in EliminarMovimientoCXCDetalleVenta. It must be given
        /// explicitly to CancelarCerosMovimientoDetalle and to both ColocarFechaCancelacion
        /// members.
        /// </summary>
        void ELiminarCXCNotaCredito(string serie, long folio, string tipo = "C");
        void ColocarFechaCancelacionMovimientoDetallePorSerieFolio(string serie, long folio, DateTime fechaCancelacion, string tipo, int idCliente);
        void AutorizarNotasDeCreditoFacturasProntoPago(string serie, long folio);

        /// <summary>
        /// Returns Nullable&lt;int&gt;, so a lookup with no match can be reported as null.
        /// </summary>
        Nullable<int> ObtenerIdMovimientoCXC(int idEmp, int idSuc, int idTipoPoliza, DateTime fecha);

        void EliminarMovimientoCXCDetalleVenta(long idVenta,string tipo = "C");
        void CancelarCerosMovimientoDetalle(long idVenta, string tipo);
        void ColocarFechaCancelacionMovimientoDetalle(long idVenta, DateTime fechaCancelacion, string tipo);

        MovimientoCXC ObtenerMovimientoCXCPorFiltro(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int clave);

        void EliminarMovimientoCXCDetalle(long idComprobante);

        void DesCancelarMovimientosComprobante(long idComprobante);

        void CancelarPagoFactura(long idVenta, DateTime fechaCancelacion, bool cancelaCero);
        void EliminarReferenciaMovimientoPago(long idVenta);
        object ObtenerMovimientoPolizaDia(string tipoMov, string fecha, int idTipoPoliza, int idEmp, int idSuc);
        IList<MovimientoCXC> ObtenerMovimientosSinDetalle();

        IList<MovimientoCXCDetalle> ObtenerAuxiliares(Int32 idCliente, Int32 idCuenta, String fecha, Int32 mes, int mesFin, Int32 idEmpresa, Int32 idSucursal);

        /// <summary>
        /// ObtenerAnalisisSaldos and ObtenerAnalisisSaldosPorVencerSL share one parameter list and
        /// the same defaults. These include start and limit of -1, serie of null, and idCuenta and
        /// folio of 0.
        /// </summary>
        IList<object> ObtenerAnalisisSaldos(Int32 idCliente, String fecha, Int32 idEmpresa, Int32 idSucursal, int idCuenta = 0, string serie = null, Int64 folio = 0, int start = -1, int limit = -1);
        IList<object> ObtenerAnalisisSaldosPorVencerSL(Int32 idCliente, String fecha, Int32 idEmpresa, Int32 idSucursal, int idCuenta = 0, string serie = null, Int64 folio = 0, int start = -1, int limit = -1);
        IList<MovimientoCXCDetalleDTO> ObtenerResumenVencimientos(Int32 idCliente, Int32 idCuenta, String fecha, int idEmpresa, int idSucursal);
        List<object> ObtenerListaClientes(Int32 anio, Int32 mesInicio, Int32 mesFin, string where, string orderBy);

        List<object> ObtenerListaClientesMovimientos(Int32 anio, Int32 mesInicio, Int32 mesFin, string where, string orderBy);
        /// <summary>
        /// Takes a ready hql string plus two bool flags instead of filter values.
        /// </summary>
        IList<MovimientoCXCDetalleDTO> ObtenerAnalisisSaldosReporte(string hql, bool ponerDireccion, bool ponerTelefonos);
        IList<MovimientoCXCDetalleDTO> ObtenerMovimientosCXCParaRefacturacion();
        IList<object> ObtenerControlGlobal(string fInicio, string fFin, string sbWhere);
        IList<object> ObtenerMovimientosCxcVerificador(string fInicio, string fFin, string where, string orderBy, bool monedaNacional, bool periodoPagos = false);
        /// <summary>
        /// Splits the given verifier rows into two out lists: DTO rows in mdcxcDto and
        /// MovimientoCXCDetalle rows in mdConceptos. C# requires any implementation to assign both
        /// before returning.
        /// </summary>
        void ProcesarVerificadorMovimiento(IList<rptVerificadorMovimientosCXCEnt> movs, out IList<MovimientoCXCDetalleDTO> mdcxcDto, out IList<MovimientoCXCDetalle> mdConceptos);

        /// <summary>
        /// BuscarNumeroPorTipoPoliza and BuscarNumeroPorFecha take the same four keys and both
        /// return Int32.
        /// </summary>
        Int32 BuscarNumeroPorTipoPoliza(Int32 idEmpresa, Int32 idSucursal, Int32 idTipoPoliza, DateTime fecha);
        Decimal ObtenerSaldoAnteriorPorMeses(DateTime mesInicial, Int32 tipo);

        Int32 BuscarNumeroPorFecha(Int32 idEmpresa, Int32 idSucursal, Int32 idTipoPoliza, DateTime fecha);
    }
}
