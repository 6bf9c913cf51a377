using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConceptoIngresoEgreso entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConceptoIngresoEgresoDAO : IGenericDAO<ConceptoIngresoEgreso, int>
    {
    }
}
