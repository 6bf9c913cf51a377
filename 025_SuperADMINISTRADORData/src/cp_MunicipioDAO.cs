/*
 * cp_Municipio data access keyed by int comes from GenericNHibernateDAO alone; the constructor
 * hands sf to the base and does nothing else.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class cp_MunicipioDAO : GenericNHibernateDAO<cp_Municipio, int>, Icp_MunicipioDAO
    {
        public cp_MunicipioDAO(string sf)
            : base(sf)
        {
        }
    }
}
