using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for EstadoDetalleEntradaVehiculo entities keyed by System.Int32; only the generic operations.
    /// </summary>
    public interface IServiciosEstadoDetalleEntradaVehiculo : IGenericServices<EstadoDetalleEntradaVehiculo, System.Int32>
    {
    }
}
