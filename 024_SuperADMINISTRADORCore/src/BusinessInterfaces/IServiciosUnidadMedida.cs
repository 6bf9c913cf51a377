/*
 * Declares services for UnidadMedida keyed by int, adding a DTO lookup, a builder from fields and
 * a lookup of its SAT key.
 */
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosUnidadMedida:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<UnidadMedida, int>
    {
        UnidadMedidaDTO ObtenerUnidadMedidaDTO(int id);
        /// <summary>
        /// fechaBaja arrives as a string while the other fields are typed.
        /// </summary>
        UnidadMedida ObternerUnidadMedida(int id, int clave, string nombre, string abreviacion, int numeroDecimales, string comentarios, string fechaBaja);
        string ObtenerClaveSAT(int idUnidadMedida);
    }
}
