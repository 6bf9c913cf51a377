using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Region entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosRegion : IGenericServices<Region, int>
    {
    }
}
