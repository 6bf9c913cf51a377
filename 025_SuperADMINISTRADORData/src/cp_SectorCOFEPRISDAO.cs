/*
 * Gives cp_SectorCOFEPRIS entities generic data access by inheriting GenericNHibernateDAO keyed by
 * int, with no queries of its own.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class cp_SectorCOFEPRISDAO : GenericNHibernateDAO<cp_SectorCOFEPRIS, int>, Icp_SectorCOFEPRISDAO
    {
        public cp_SectorCOFEPRISDAO(string sf)
            : base(sf)
        {

        }


    }
}
