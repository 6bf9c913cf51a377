using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConceptoCaja entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConceptoCajaDAO : IGenericDAO<ConceptoCaja, int>
    {
    }
}
