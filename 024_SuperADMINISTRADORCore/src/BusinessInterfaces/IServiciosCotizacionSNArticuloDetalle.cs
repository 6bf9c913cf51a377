using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CotizacionSNArticuloDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCotizacionSNArticuloDetalle : IGenericServices<CotizacionSNArticuloDetalle, int>
    {
    }
}
