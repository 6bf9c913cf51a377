/*
 * Gives OtroCargoCompra entities, keyed by int, the inherited GenericNHibernateDAO operations via
 * IOtroCargoCompraDAO.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class OtroCargoCompraDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<OtroCargoCompra, int>, IOtroCargoCompraDAO
    {
        public OtroCargoCompraDAO(string sf) : base(sf){}
    }
}
