/*
 * Extends the generic int-keyed Mapa service with saving an entity together with a PostedFile, a
 * server path lookup by id, and an int count of maps.
 */
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosMapa : IGenericServices<Mapa, int>
    {
        Mapa GrabarImagenMapa(Mapa entity, PostedFile _file);
        string ObtenerRutaServidor(int id);
        int NumeroMapas();
    }
}
