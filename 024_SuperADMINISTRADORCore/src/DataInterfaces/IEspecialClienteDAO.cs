using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EspecialCliente entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEspecialClienteDAO : IGenericDAO<EspecialCliente, int>
    {
    }
}
