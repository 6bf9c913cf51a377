using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoServicioVehiculo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoServicioVehiculo : IGenericServices<TipoServicioVehiculo, int>
    {
    }
}
