using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoConceptoCaja entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoConceptoCaja : IGenericServices<TipoConceptoCaja, int>
    {
    }
}
