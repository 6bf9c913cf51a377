/*
 * Data-access class for PaisSAT entities keyed by int. Its only member forwards the string
 * constructor argument to the base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class PaisSATDAO : GenericNHibernateDAO<PaisSAT, int>,  IPaisSATDAO
    {
        public PaisSATDAO(string sf) : base(sf) { }
    }
}
