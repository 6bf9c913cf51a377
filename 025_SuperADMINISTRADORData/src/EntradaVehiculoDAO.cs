/*
 * Data access for EntradaVehiculo entities with long keys; every operation comes from
 * GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core;
using NHibernate;

namespace SuperADMINISTRADOR.Data
{
    public class EntradaVehiculoDAO : GenericNHibernateDAO<EntradaVehiculo, long>, IEntradaVehiculoDAO
    {
        public EntradaVehiculoDAO(string sf)
            : base(sf)
        {
        }
    }
}
