/*
 * Declares lookups for Nacionalidad entities keyed by int, adding one fetch by an int clave to the
 * generic services.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosNacionalidad : IGenericServices<Nacionalidad, int>
    {
        Nacionalidad ObtenerNacionalidad(int claveNacionalidad);        
    }
}
