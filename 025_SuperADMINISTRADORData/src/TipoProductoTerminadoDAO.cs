/*
 * Data-access object for TipoProductoTerminado entities with int keys; every operation beyond the
 * constructor is inherited from GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TipoProductoTerminadoDAO : GenericNHibernateDAO<TipoProductoTerminado, int>, ITipoProductoTerminadoDAO
    {
        public TipoProductoTerminadoDAO(string sf)
            : base(sf)
        {
        }
    }
}
