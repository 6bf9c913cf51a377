using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConceptoGasto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConceptoGastoDAO : IGenericDAO<ConceptoGasto, int>
    {
    }
}
