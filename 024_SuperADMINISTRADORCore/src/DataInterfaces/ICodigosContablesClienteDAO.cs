using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CodigosContablesCliente entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICodigosContablesClienteDAO : IGenericDAO<CodigosContablesCliente, int>
    {
    }
}
