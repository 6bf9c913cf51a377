using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Deposito entities keyed by int; only the generic operations.
    /// </summary>
    public interface IDepositoDAO : IGenericDAO<Deposito, int>
    {
    }
}
