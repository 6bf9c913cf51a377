using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for VentaSaldo entities keyed by long; only the generic operations.
    /// </summary>
    public interface IServiciosVentaSaldo : IGenericServices<VentaSaldo, long>
    {
    }
}
