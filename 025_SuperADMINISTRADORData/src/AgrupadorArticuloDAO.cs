/*
 * Gives AgrupadorArticulo entities, keyed by int, the inherited GenericNHibernateDAO operations
 * behind IAgrupadorArticuloDAO, adding no members.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class AgrupadorArticuloDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<AgrupadorArticulo, int>, IAgrupadorArticuloDAO
    {
        public AgrupadorArticuloDAO(string sf) : base(sf){}
    }
}
