/*
 * cp_TipoEstacion, keyed by int, relies entirely on GenericNHibernateDAO, and its constructor only
 * forwards sf to the base.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class cp_TipoEstacionDAO : GenericNHibernateDAO<cp_TipoEstacion, int>, Icp_TipoEstacionDAO
    {
        public cp_TipoEstacionDAO(string sf)
            : base(sf)
        {
        }
    }
}
