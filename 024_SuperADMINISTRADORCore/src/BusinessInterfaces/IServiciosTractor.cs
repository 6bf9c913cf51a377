using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Tractor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTractor : IGenericServices<Tractor, int>
    {
    }
}
