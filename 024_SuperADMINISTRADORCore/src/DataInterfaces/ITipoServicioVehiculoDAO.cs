using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoServicioVehiculo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoServicioVehiculoDAO : IGenericDAO<TipoServicioVehiculo, int>
    {
    }
}
