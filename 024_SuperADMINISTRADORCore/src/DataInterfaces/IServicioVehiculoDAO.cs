using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ServicioVehiculo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioVehiculoDAO : IGenericDAO<ServicioVehiculo, int>
    {
    }
}
