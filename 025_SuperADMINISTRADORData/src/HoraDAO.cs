/*
 * Gives Hora entities generic data access through GenericNHibernateDAO keyed by int, with no
 * queries of its own.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class HoraDAO : GenericNHibernateDAO<Hora, int>, IHoraDAO
    {
        public HoraDAO(string sf)
            : base(sf)
        {

        }
        
    }
}
