using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for VentaAfectaCartera entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosVentaAfectaCartera : IGenericServices<VentaAfectaCartera, int>
    {
    }
}
