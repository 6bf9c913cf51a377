/*
 * Data-access object for TipoServicioVehiculo entities with int keys; every operation beyond the
 * constructor is inherited from GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TipoServicioVehiculoDAO : GenericNHibernateDAO<TipoServicioVehiculo, int>, ITipoServicioVehiculoDAO
    {
        public TipoServicioVehiculoDAO(string sf)
            : base(sf)
        {
        }
    }
}
