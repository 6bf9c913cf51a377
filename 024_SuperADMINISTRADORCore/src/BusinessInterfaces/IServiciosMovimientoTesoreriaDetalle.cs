using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for MovimientoTesoreriaDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosMovimientoTesoreriaDetalle : IGenericServices<MovimientoTesoreriaDetalle, int>
    {
    }
}
