using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PredefinidoCliente entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPredefinidoClienteDAO : IGenericDAO<PredefinidoCliente, int>
    {
    }
}
