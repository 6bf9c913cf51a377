/*
 * Data access for c_Meses entities with int keys, adding nothing to the generic NHibernate base;
 * the constructor only forwards sf.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;

using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class c_MesesDAO : GenericNHibernateDAO<c_Meses, int>, Ic_MesesDAO
    {
        public c_MesesDAO(string sf) : base(sf)
        {
        }
    }
}
