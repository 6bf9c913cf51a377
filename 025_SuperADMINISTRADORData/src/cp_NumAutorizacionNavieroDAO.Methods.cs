/*
 * Data access for cp_NumAutorizacionNaviero entities with int keys; all behaviour comes from the
 * generic NHibernate base, and the constructor only forwards sf.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;

using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class cp_NumAutorizacionNavieroDAO : GenericNHibernateDAO<cp_NumAutorizacionNaviero, int>, Icp_NumAutorizacionNavieroDAO
    {
        public cp_NumAutorizacionNavieroDAO(string sf) : base(sf)
        {
        }
    }
}
