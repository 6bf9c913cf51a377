/*
 * RetencionEnajenaciondeAcciones data access keyed by int is entirely inherited from
 * GenericNHibernateDAO, with sf forwarded unchanged by the constructor.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class RetencionEnajenaciondeAccionesDAO : GenericNHibernateDAO<RetencionEnajenaciondeAcciones, int>, IRetencionEnajenaciondeAccionesDAO
    {
        public RetencionEnajenaciondeAccionesDAO(string sf)
            : base(sf)
        {
        }
    }
}
