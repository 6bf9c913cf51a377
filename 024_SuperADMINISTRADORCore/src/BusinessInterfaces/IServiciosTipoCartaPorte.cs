using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCartaPorte entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCartaPorte : IGenericServices<TipoCartaPorte, int>
    {
    }
}
