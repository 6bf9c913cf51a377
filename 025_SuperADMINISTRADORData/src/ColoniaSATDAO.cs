/*
 * Gives ColoniaSAT entities, keyed by int, the inherited GenericNHibernateDAO operations via
 * IColoniaSATDAO.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ColoniaSATDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<ColoniaSAT, int>, IColoniaSATDAO
    {
        public ColoniaSATDAO(string sf) : base(sf){}
    }
}
