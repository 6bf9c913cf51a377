using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EstadoDetalleEntradaVehiculo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEstadoDetalleEntradaVehiculoDAO : IGenericDAO<EstadoDetalleEntradaVehiculo, int>
    {
    }
}
