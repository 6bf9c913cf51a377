using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConceptoGastoNumeroCatalogo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConceptoGastoNumeroCatalogoDAO : IGenericDAO<ConceptoGastoNumeroCatalogo, int>
    {
    }
}
