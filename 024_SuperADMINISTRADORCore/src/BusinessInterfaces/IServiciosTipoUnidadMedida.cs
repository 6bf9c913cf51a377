using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoUnidadMedida entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoUnidadMedida : IGenericServices<TipoUnidadMedida, int>
    {
    }
}
