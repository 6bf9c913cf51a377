using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConceptoGastoNumeroCatalogo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConceptoGastoNumeroCatalogo : IGenericServices<ConceptoGastoNumeroCatalogo, int>
    {
    }
}
