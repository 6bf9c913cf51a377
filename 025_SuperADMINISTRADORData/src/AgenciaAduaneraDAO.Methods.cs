/*
 * Data access for AgenciaAduanera entities with int keys, adding no members to the generic
 * NHibernate base; the constructor only forwards sf.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;

using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class AgenciaAduaneraDAO : GenericNHibernateDAO<AgenciaAduanera, int>, IAgenciaAduaneraDAO
    {
        public AgenciaAduaneraDAO(string sf) : base(sf)
        {
        }
    }
}
