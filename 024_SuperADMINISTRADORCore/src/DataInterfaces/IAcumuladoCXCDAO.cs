/*
 * Data-access contract for AcumuladoCXC records keyed by int, adding balance queries by month or
 * by date for a company, branch, client and account.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IAcumuladoCXCDAO : IGenericDAO<AcumuladoCXC, int>
    {
        /// <summary>
        /// The start is an int month here, while the other balance queries take a date string.
        /// </summary>
        decimal ObtenerSaldoAnteriorPorMeses(int idEmpresa, int idSucursal, int idCliente, int idCuenta, int mesInicial);
        /// <summary>
        /// The date is a string, not a DateTime, so caller and implementation must agree on its
        /// text format.
        /// </summary>
        decimal ObtenerSaldoAntClienteFechaCXC(int idEmpresa, int idSucursal, int idCliente, int idCuenta, string fechaInicial);
        decimal ObtenerSaldoAntFechaCXC(int idEmpresa, int idSucursal, int idCuenta, string fechaInicial);
        decimal ObtenerSaldoCuenta(int idEmpresa, int idSucursal, int idCliente, int idCuenta, string fechaInicial);

        /// <summary>
        /// Takes both idCliente and cliente as separate ints; pass them in the declared order.
        /// </summary>
        AcumuladoCXC ObtenerSaldoAcumuladoPorClienteCXC(int idCliente, int idCuentaPorCobrar,
                                                         int anio, int empresa, int cliente);        
    }
}
