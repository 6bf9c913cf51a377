using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for DiotOperacion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IDiotOperacionDAO : IGenericDAO<DiotOperacion, int>
    {
    }
}
