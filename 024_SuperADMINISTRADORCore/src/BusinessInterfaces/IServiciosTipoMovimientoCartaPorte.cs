using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoMovimientoCartaPorte entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoMovimientoCartaPorte : IGenericServices<TipoMovimientoCartaPorte, int>
    {
    }
}
