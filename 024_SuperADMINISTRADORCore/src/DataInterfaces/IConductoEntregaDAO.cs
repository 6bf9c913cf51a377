using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Core.ConductoEntrega entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConductoEntregaDAO : IGenericDAO<Core.ConductoEntrega, int>
    {
    }
}
