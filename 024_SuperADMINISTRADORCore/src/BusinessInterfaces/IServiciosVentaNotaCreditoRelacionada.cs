using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for VentaNotaCreditoRelacionada entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosVentaNotaCreditoRelacionada : IGenericServices<VentaNotaCreditoRelacionada, int>
    {
    }
}
