/*
 * Gives c_ClaveProdServ an int-keyed NHibernate DAO. All operations are inherited, and the
 * constructor only forwards sf to the base.
 */
using NHibernate;
using NHibernate.Criterion;

using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class c_ClaveProdServDAO : GenericNHibernateDAO<c_ClaveProdServ, int>, Ic_ClaveProdServDAO
    {
        public c_ClaveProdServDAO(string sf)
            : base(sf)
        {
        }
    }
}
