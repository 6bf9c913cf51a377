using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoEntregaCliente entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoEntregaClienteDAO : IGenericDAO<TipoEntregaCliente, int>
    {
    }
}
