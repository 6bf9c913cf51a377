/*
 * Data-access object for EstadoPaisSAT entities with int keys; every operation beyond the
 * constructor is inherited from GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class EstadoPaisSATDAO : GenericNHibernateDAO<EstadoPaisSAT, int>, IEstadoPaisSATDAO
    {
        public EstadoPaisSATDAO(string sf)
            : base(sf)
        {
        }
    }
}
