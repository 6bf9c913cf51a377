using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for OrdenSalidaVehiculo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IOrdenSalidaVehiculoDAO : IGenericDAO<OrdenSalidaVehiculo, int>
    {
    }
}
