using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConceptoIngresoEgresoTesoreria entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConceptoIngresoEgresoTesoreria : IGenericServices<ConceptoIngresoEgresoTesoreria, int>
    {
    }
}
