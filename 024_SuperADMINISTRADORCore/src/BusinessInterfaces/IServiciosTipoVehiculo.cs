using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.TipoVehiculo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoVehiculo : IGenericServices<SuperADMINISTRADOR.Core.TipoVehiculo, int>
    {
    }
}
