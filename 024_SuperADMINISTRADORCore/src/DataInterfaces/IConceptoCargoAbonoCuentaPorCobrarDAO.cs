using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConceptoCargoAbonoCuentaPorCobrar entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConceptoCargoAbonoCuentaPorCobrarDAO : IGenericDAO<ConceptoCargoAbonoCuentaPorCobrar, int>
    {
    }
}
