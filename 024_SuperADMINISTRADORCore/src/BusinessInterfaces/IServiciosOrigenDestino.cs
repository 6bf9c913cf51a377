/*
 * Declares services over OrigenDestino entities keyed by int, adding one fetch by an int clave.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosOrigenDestino : IGenericServices<OrigenDestino, int>
    {
        OrigenDestino ObtenerOrigenDestinoPorClave(int clave);
    }
}
