using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ServicioVehiculo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosServicioVehiculo : IGenericServices<ServicioVehiculo, int>
    {
    }
}
