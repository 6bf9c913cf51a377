/*
 * Data access for cp_MaterialPeligroso entities with int keys; all behaviour comes from the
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
    public class cp_MaterialPeligrosoDAO : GenericNHibernateDAO<cp_MaterialPeligroso, int>, Icp_MaterialPeligrosoDAO
    {
        public cp_MaterialPeligrosoDAO(string sf) : base(sf)
        {
        }
    }
}
