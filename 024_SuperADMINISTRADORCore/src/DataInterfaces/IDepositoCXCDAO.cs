using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for DepositoCXC entities keyed by long; only the generic operations.
    /// </summary>
    public interface IDepositoCXCDAO : IGenericDAO<DepositoCXC, long>
    {
    }
}
