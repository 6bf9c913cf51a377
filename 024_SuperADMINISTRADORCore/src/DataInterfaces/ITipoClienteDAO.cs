using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCliente entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoClienteDAO : IGenericDAO<TipoCliente, int>
    {
    }
}
