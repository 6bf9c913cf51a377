using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EntradaVehiculo entities keyed by long; only the generic operations.
    /// </summary>
    public interface IEntradaVehiculoDAO : IGenericDAO<EntradaVehiculo, long>
    {
    }
}
