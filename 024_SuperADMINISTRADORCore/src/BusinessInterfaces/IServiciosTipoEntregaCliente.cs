/*
 * Declares services for TipoEntregaCliente keyed by int, adding a string-key to id lookup.
 */
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosTipoEntregaCliente:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<TipoEntregaCliente, int>
    {
        int ObtenerIdPorClave(string clave);
    }
}
