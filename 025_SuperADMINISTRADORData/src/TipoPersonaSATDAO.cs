/*
 * Gives TipoPersonaSAT entities, keyed by int, the inherited GenericNHibernateDAO operations via
 * ITipoPersonaSATDAO.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TipoPersonaSATDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<TipoPersonaSAT, int>, ITipoPersonaSATDAO
    {
        public TipoPersonaSATDAO(string sf) : base(sf){}
    }
}
