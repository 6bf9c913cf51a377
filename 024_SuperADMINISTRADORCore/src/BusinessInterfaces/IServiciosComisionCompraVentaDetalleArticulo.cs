using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.ComisionCompraVentaDetalleArticulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosComisionCompraVentaDetalleArticulo : IGenericServices<SuperADMINISTRADOR.Core.ComisionCompraVentaDetalleArticulo, int>
    {
    }
}
