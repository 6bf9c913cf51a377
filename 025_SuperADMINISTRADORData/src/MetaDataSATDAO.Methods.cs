/*
 * Data access for MetaDataSAT entities with int keys, adding nothing to the generic NHibernate
 * base; the constructor only forwards sf.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;

using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class MetaDataSATDAO : GenericNHibernateDAO<MetaDataSAT, int>, IMetaDataSATDAO
    {
        public MetaDataSATDAO(string sf) : base(sf)
        {
        }
    }
}
