/*
 * Data access for MapaDetalle entities keyed by long rather than int, adding nothing to the
 * generic NHibernate base; the constructor forwards sf.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;

using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class MapaDetalleDAO : GenericNHibernateDAO<MapaDetalle, long>, IMapaDetalleDAO
    {
        public MapaDetalleDAO(string sf) : base(sf)
        {
        }
    }
}
