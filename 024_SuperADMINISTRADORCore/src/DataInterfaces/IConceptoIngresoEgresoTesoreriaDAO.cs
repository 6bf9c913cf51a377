using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConceptoIngresoEgresoTesoreria entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConceptoIngresoEgresoTesoreriaDAO : IGenericDAO<ConceptoIngresoEgresoTesoreria, int>
    {
    }
}
