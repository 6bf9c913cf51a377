/*
 * Data-access contract for AcumuladoInventario records keyed by int, with balance queries in the
 * same shape as the receivables accumulator.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IAcumuladoInventarioDAO : IGenericDAO<AcumuladoInventario, int>
    {   
        decimal ObtenerSaldoAnteriorPorMeses(int idEmpresa, int idSucursal, int idCliente, int idCuenta, int mesInicial);
        decimal ObtenerSaldoAntClienteFechaInventario(int idEmpresa, int idSucursal, int idCliente, int idCuenta, string fechaInicial);
        decimal ObtenerSaldoAntFechaInventario(int idEmpresa, int idSucursal, int idCuenta, string fechaInicial);
        /// <summary>
        /// Keeps its lowercase name as declared; calls must match that exact casing.
        /// </summary>
        decimal obtenerSaldoCuenta(int idEmpresa, int idSucursal, int idCliente, int idCuenta, string fechaInicial);

        /// <summary>
        /// The article id is long while the other ids are int, so only the article argument cannot
        /// be swapped by mistake with another.
        /// </summary>
        AcumuladoInventario ObtenerSaldoAcumuladoPorArticuloInventario(int idCuentaPorPagar, long idArticulo,
                                                         int anio, int empresa, int cliente);
    }
}
