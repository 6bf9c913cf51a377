/*
 * Declares the contract for BusquedaGenericaColumnas services keyed by int, adding a lookup of the
 * column record for an entity name.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosBusquedaGenericaColumnas : IGenericServices<BusquedaGenericaColumnas, int>
    {        
        BusquedaGenericaColumnas ObtenerBusquedaGenericaColumnas(string entidad);
    }
}
