using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConceptoEntradaSalida entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConceptoEntradaSalidaDAO : IGenericDAO<ConceptoEntradaSalida, int>
    {
    }
}
