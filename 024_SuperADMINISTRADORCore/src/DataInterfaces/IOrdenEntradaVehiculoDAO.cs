using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for OrdenEntradaVehiculo entities keyed by long; only the generic operations.
    /// </summary>
    public interface IOrdenEntradaVehiculoDAO : IGenericDAO<OrdenEntradaVehiculo, long>
    {
    }
}
