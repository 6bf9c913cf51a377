using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConceptoCaja entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConceptoCaja : IGenericServices<ConceptoCaja, int>
    {
    }
}
