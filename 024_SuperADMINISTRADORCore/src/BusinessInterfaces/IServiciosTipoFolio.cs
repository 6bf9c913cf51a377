using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoFolio entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoFolio : IGenericServices<TipoFolio, int>
    {
    }
}
