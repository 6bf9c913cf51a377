/*
 * Data-access class for c_PatenteAduanal entities keyed by int. Its only member forwards the
 * string constructor argument to the base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class c_PatenteAduanalDAO : GenericNHibernateDAO<c_PatenteAduanal, int>,  Ic_PatenteAduanalDAO
    {
        public c_PatenteAduanalDAO(string sf) : base(sf) { }
    }
}
