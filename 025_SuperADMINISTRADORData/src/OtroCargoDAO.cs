/*
 * Gives OtroCargo entities, keyed by int, the inherited GenericNHibernateDAO operations via
 * IOtroCargoDAO.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class OtroCargoDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<OtroCargo, int>, IOtroCargoDAO
    {
        public OtroCargoDAO(string sf) : base(sf){}
    }
}
