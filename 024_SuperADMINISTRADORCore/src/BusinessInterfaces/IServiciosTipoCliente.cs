/*
 * Declares services for TipoCliente keyed by int, adding one lookup that maps a string key to an
 * int id.
 */
using VelleLio.Infraestructure.Core;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosTipoCliente:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<TipoCliente, int>
    {
        int ObtenerTipoClientePorClave(string clave);
    }
}
