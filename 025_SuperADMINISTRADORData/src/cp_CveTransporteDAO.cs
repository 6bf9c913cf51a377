/*
 * Data-access class for cp_CveTransporte entities keyed by int. Its only member forwards the
 * string constructor argument to the generic base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class cp_CveTransporteDAO : GenericNHibernateDAO<cp_CveTransporte, int>,  Icp_CveTransporteDAO
    {
        public cp_CveTransporteDAO(string sf) : base(sf) { }
    }
}
