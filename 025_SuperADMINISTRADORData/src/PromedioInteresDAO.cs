/*
 * Data-access class for PromedioInteres entities keyed by int. Its sole member hands the string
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
    public class PromedioInteresDAO : GenericNHibernateDAO<PromedioInteres, int>,  IPromedioInteresDAO
    {
        public PromedioInteresDAO(string sf) : base(sf) { }
    }
}
