using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Core.Tractor entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITractorDAO : IGenericDAO<Core.Tractor, int>
    {
    }
}
