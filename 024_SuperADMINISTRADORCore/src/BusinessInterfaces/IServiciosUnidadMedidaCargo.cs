/*
 * Declares services for UnidadMedidaCargo keyed by int, adding a builder with the same parameter
 * list as the UnidadMedida one.
 */
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosUnidadMedidaCargo:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<UnidadMedidaCargo, int>
    {
        UnidadMedidaCargo ObternerUnidadMedida(int id, int clave, string nombre, string abreviacion, int numeroDecimales, string comentarios, string fechaBaja);
    }
}
