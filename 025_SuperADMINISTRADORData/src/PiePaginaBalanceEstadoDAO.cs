/*
 * Data-access object for PiePaginaBalanceEstado entities with int keys; every operation beyond the
 * constructor is inherited from GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class PiePaginaBalanceEstadoDAO : GenericNHibernateDAO<PiePaginaBalanceEstado, int>, IPiePaginaBalanceEstadoDAO
    {
        public PiePaginaBalanceEstadoDAO(string sf)
            : base(sf)
        {
        }
    }
}
