using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for VentaPago records keyed by long; only the generic operations.
    /// </summary>
    public interface IServiciosVentaPago : IGenericServices<VentaPago, long>
    {
    }
}
