using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Representa el contrato del servicio de la entidad ConceptoPagoXml
    /// </summary>
    public interface IServiciosConceptoPagoXml : IGenericServices<ConceptoPagoXml, int>
    {
        /// <summary>
        /// Returns only the concept's name for the given id.
        /// </summary>
        string ObtenerNombreConcepto(int id);
    }

}
