using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CuentaBancaria entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICuentaBancariaDAO : IGenericDAO<CuentaBancaria, int>
    {
    }
}
