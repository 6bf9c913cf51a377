using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ComisionCompraVentaDetalle entities keyed by long; only the generic operations.
    /// </summary>
    public interface IServiciosComisionCompraVentaDetalle : IGenericServices<ComisionCompraVentaDetalle, long>
    {
    }
}
