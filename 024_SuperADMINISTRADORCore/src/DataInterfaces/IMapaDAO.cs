/*
 * Data-access contract for Mapa with an int key, adding EliminarDetalles, which takes the whole
 * Mapa entity.
 */
using NHibernate;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IMapaDAO : IGenericDAO<Mapa, int>
    {
       void EliminarDetalles(Mapa entity);
    }
}
