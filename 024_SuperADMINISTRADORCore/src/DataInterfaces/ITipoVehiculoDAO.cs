using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoVehiculo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoVehiculoDAO : IGenericDAO<TipoVehiculo, int>
    {
    }
}
