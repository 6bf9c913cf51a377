using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for AsignacionSurtidoCalculoProductosSucursal entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosAsignacionSurtidoCalculoProductosSucursal : IGenericServices<AsignacionSurtidoCalculoProductosSucursal, int>
    {
    }
}
