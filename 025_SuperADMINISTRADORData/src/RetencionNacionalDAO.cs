/*
 * Data-access class for RetencionNacional entities with int keys. Its only member forwards the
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
    public class RetencionNacionalDAO : GenericNHibernateDAO<RetencionNacional, int>,  IRetencionNacionalDAO
    {
        public RetencionNacionalDAO(string sf) : base(sf) { }
    }
}
