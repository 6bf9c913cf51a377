using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ComisionCantidadVendidaDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosComisionCantidadVendidadDetalle : IGenericServices<ComisionCantidadVendidaDetalle, int>
    {
    }
}
