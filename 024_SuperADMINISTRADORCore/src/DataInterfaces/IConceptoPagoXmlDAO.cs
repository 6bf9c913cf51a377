using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConceptoPagoXml entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConceptoPagoXmlDAO : IGenericDAO<ConceptoPagoXml, int>
    {
    }
}
