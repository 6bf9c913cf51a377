using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Diot entities keyed by int; only the generic operations.
    /// </summary>
    public interface IDiotDAO : IGenericDAO<Diot, int>
    {
    }
}
