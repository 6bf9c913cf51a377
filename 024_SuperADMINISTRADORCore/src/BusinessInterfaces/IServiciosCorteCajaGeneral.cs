/*
 * Declares the service contract for general cash-cut records of type CorteCajaGeneral, keyed by
 * long, on top of the operations inherited from IGenericServices. Most members take the same keys:
 * company, branch, cashier and date. Each returns one decimal amount, a flag, a date or a list of
 * detail rows for that combination. A cut can be located either as its id
 * (BuscarIdCorteCajaPorParametros) or as the entity (BuscarCorteCajaPorParametros), and the entity
 * form takes its date as a string rather than a DateTime.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCorteCajaGeneral : IGenericServices<CorteCajaGeneral, long>
    {
        Boolean ObtenerEsSaldoFavorPendienteDiaAnterior(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
        IList<CorteCajaDetalleNotaCreditoContado> ObtenerDetallesNotasCreditoContado(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
        IList<CorteCajaDetalleCredito> ObtenerDetallesCredito(int idEmpresa, int idSucursal, int idCajero, DateTime fecha, int tipoComp);
        long BuscarIdCorteCajaPorParametros(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
        IList<ConsultaGenerica> ObtenerCajeros(int idSucursal);
        string ObtenerImportesCorteCaja(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
        /// <summary>
        /// One method covers both the first and the last cut date, chosen by esPrimero; the
        /// nullable return lets it report that there is no date, and callers must allow for that.
        /// </summary>
        DateTime? ObtenerPrimerUltimoCorte(int idEmpresa, int idSucursal, int idCajero, bool esPrimero);
        decimal ObtenerImporteSaldoDelDia(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
        /// <summary>
        /// Unlike the other queries, this one filters by a caller-built where string and a date
        /// range instead of the company, branch and cashier keys.
        /// </summary>
        IList<CorteCajaDetalleDepositoCuentaBancaria> ObtenerDepositosyTerminalesParaPoliza(string where, DateTime fechaInicio, DateTime fechaFin);
        decimal ObtenerSaldoDebeCajaGeneralDiaAnterior(int idEmpresa, DateTime fecha);
        IList<CorteCajaSupervisorOtrosPendientes> ObtenerEntregasParcialesAgrupadas(int idEmp, DateTime fecha);
        decimal ObtenerTotalEntregado(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
        decimal ObtenerImporteSaldoDelDiaAnterior(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
        /// <summary>
        /// idBanco and idCuentaBancaria default to 0 when omitted; ObtenerDetalleDeposito below has
        /// the same optional pair.
        /// </summary>
        IList<DetalleCorteCajaSucursalContado> ObtenerDetalleTerminales(int idEmpresa, int idSucursal, DateTime fecha, Int32 idBanco = 0, Int32 idCuentaBancaria = 0);
        /// <summary>
        /// agrupar defaults to true when the caller omits it.
        /// </summary>
        IList<CorteCajaDetalleDepositoCuentaBancaria> ObtenerDepositosyTerminalesPorCuentaBancaria(int idEmpresa, int idSucursal, DateTime fechaInicio, DateTime fechaFin, bool agrupar = true);
        decimal ObtenerImporteTerminales(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
        decimal ObtenerImporteDepositos(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
        /// <summary>
        /// The first overload takes only branch, date and delDia, while the second adds company and
        /// cashier; neither gives delDia a default.
        /// </summary>
        IList<ComprobantePendienteLiquidar> ObtenerListaComprobantesPendienteLiquidarSucursal(int idSucursal, DateTime fecha, bool delDia);
        IList<ComprobantePendienteLiquidar> ObtenerListaComprobantesPendienteLiquidarSucursal(int idEmpresa, int idSucursal, DateTime fecha, bool delDia, int idCajero);
        IList<DetalleCorteCajaSucursalContado> ObtenerDetalleDeposito(int idEmpresa, int idSucursal, DateTime fecha, Int32 idBanco = 0, Int32 idCuentaBancaria = 0);
        IList<DetalleCorteCajaSucursalContado> ObtenerDetalleCheques(int idEmpresa, int idSucursal, DateTime fecha);
        IList<DetalleCorteCajaSucursalContado> ObtenerDetalleFacturasPendientesLiquidar(int idEmpresa, int idSucursal, DateTime fecha);
        Nullable<DateTime> ObtenerFechaSaldoPendienteDiaAnterior(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
        /// <summary>
        /// Unlike ObtenerSaldoPendienteDiaAnterior, this variant takes no cashier id.
        /// </summary>
        decimal ObtenerSaldoPendienteDiaAnteriorGrabado(int idEmpresa, int idSucursal, DateTime fecha);
        decimal ObtenerImporteDolares(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
        decimal ObtenerImporteEntregasParciales(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
        decimal ObtenerImporteDeposito(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
        IList<CorteCajaMovimientoTerminal> ObtenerTerminalesCortesCaja(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
        decimal ObtenerImporteCheques(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
        decimal ObtenerImporteEfectivoEntregado(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
        /// <summary>
        /// Here delDia defaults to true, unlike the list overloads above, where it must be passed.
        /// </summary>
        decimal ObtenerImporteFacturasPendientesLiquidar(int idEmpresa, int idSucursal, int idCajero, DateTime fecha, bool delDia = true);
        decimal ObtenerSaldoPendienteDiaAnterior(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
        /// <summary>
        /// Takes the cut as the string srtJson together with the user id and the date as a string,
        /// and returns a CorteCajaGeneral.
        /// </summary>
        CorteCajaGeneral GuardarCorte(string srtJson, Int32 idUsuario, string strFecha);
        CorteCajaGeneral BuscarCorteCajaPorParametros(int idEmpresa, int idSucursal, int idCajero, string fecha);
    }
}
