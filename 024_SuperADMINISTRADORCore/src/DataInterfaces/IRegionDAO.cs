using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Region entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRegionDAO : IGenericDAO<Region, int>
    {
    }
}
