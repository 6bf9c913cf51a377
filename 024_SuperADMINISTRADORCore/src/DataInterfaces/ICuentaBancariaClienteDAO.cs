using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CuentaBancariaCliente entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICuentaBancariaClienteDAO : IGenericDAO<CuentaBancariaCliente, int>
    {
    }
}
