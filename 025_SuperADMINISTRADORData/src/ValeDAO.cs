/*
 * Gives Vale entities generic data access by inheriting GenericNHibernateDAO keyed by int; despite
 * its NHibernate imports it adds no queries.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Data
{
    public class ValeDAO : GenericNHibernateDAO<Vale, int>, IValeDAO
    {
        public ValeDAO(string sf)
            : base(sf)
        {

        }
    }
}
