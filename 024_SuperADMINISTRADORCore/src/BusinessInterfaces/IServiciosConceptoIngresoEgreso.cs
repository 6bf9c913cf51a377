using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Representa el contrato del servicio de la entidad ConceptoIngresoEgreso
    /// </summary>
    public interface IServiciosConceptoIngresoEgreso : IGenericServices<ConceptoIngresoEgreso, int>
    {
        /// <summary>
        /// Parameter order differs from the sibling concept services, with Id last and nullable.
        /// </summary>
        ConceptoIngresoEgreso ObtenerConceptoIngresoEgreso(int? clave, string nombre, string nombreCorto, int? clase, string contraMovimiento, string comentarios, string fechaBaja, int? Id);
    }
}
