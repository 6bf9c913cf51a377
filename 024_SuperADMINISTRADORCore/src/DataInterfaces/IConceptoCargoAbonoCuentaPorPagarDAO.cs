using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConceptoCargoAbonoCuentaPorPagar entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConceptoCargoAbonoCuentaPorPagarDAO : IGenericDAO<ConceptoCargoAbonoCuentaPorPagar, int>
    {
    }
}
