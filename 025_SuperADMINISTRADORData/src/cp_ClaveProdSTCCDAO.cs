/*
 * Gives cp_ClaveProdSTCC entities, keyed by int, the inherited GenericNHibernateDAO operations
 * behind Icp_ClaveProdSTCCDAO.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class cp_ClaveProdSTCCDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<cp_ClaveProdSTCC, int>, Icp_ClaveProdSTCCDAO
    {
        public cp_ClaveProdSTCCDAO(string sf) : base(sf){}
    }
}
