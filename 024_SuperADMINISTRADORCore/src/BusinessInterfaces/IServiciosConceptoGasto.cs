using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Representa el contrato del servicio de la entidad ConceptoGasto
    /// </summary>
    public interface IServiciosConceptoGasto : IGenericServices<ConceptoGasto, int>
    {
        /// <summary>
        /// Concepts form a hierarchy where idPadre is null at the top level and nivel gives the
        /// depth.
        /// </summary>
        ConceptoGasto ObtenerConceptoGasto(int id, int nivel, int? idPadre, string nombre, string clave, string fechaBaja,string comentario, int idUsuario);
    }
}
