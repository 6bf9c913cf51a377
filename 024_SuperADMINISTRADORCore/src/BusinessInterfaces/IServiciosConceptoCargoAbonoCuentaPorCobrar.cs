using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Representa el contrato del servicio de la entidad ConceptoCargoAbonoCuentaPorCobrar
    /// </summary>
    public interface IServiciosConceptoCargoAbonoCuentaPorCobrar : IGenericServices<ConceptoCargoAbonoCuentaPorCobrar, int>
    {
        /// <summary>
        /// Builds the concept from loose fields; clase is nullable and the drop date travels as a
        /// string.
        /// </summary>
        ConceptoCargoAbonoCuentaPorCobrar ObtenerConceptoCargoAbonoCuentaPorCobrar(int id, int clave, string nombre, string nombrecorto, int? clase, string comentarios, string fechabaja);

    }
}
