/*
 * Declares services for TipoTarjetaParaPuntos keyed by int, adding one lookup by string key.
 */
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosTipoTarjetaParaPuntos:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<TipoTarjetaParaPuntos, int>
    {
        TipoTarjetaParaPuntos BuscarTipoTarjetaParaPuntos(string clave);
    }
}
