/*
 * DAO for Aval keyed by int; all of its behaviour comes from GenericNHibernateDAO, and the
 * constructor only forwards its string.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class AvalDAO : GenericNHibernateDAO<Aval, int>, IAvalDAO
    {
        public AvalDAO(string sf) : base(sf) { }
    }
}
