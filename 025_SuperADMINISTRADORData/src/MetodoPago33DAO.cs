/*
 * Data-access class for MetodoPago33 entities with int keys. Its only member forwards the string
 * constructor argument to the generic base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class MetodoPago33DAO : GenericNHibernateDAO<MetodoPago33, int>,  IMetodoPago33DAO
    {
        public MetodoPago33DAO(string sf) : base(sf) { }
    }
}
