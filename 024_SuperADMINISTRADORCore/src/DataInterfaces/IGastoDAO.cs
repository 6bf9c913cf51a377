using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Gasto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IGastoDAO : IGenericDAO<Gasto, int>
    {
    }
}
