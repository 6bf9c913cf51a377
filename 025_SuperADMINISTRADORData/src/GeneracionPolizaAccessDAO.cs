/*
 * DAO for GeneracionPolizaAccess keyed by int; every operation comes from GenericNHibernateDAO,
 * and the constructor only forwards its string.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class GeneracionPolizaAccessDAO : GenericNHibernateDAO<GeneracionPolizaAccess, int>, IGeneracionPolizaAccessDAO
    {
        public GeneracionPolizaAccessDAO(string sf) : base(sf) { }
    }
}
