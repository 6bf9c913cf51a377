using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CotizacionSNDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCotizacionSNDetalle : IGenericServices<CotizacionSNDetalle, int>
    {
    }
}
