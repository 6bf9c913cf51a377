using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for DepartamentoCliente entities keyed by int; only the generic operations.
    /// </summary>
    public interface IDepartamentoClienteDAO : IGenericDAO<DepartamentoCliente, int>
    {
    }
}
