/*
 * Medico records keyed by int rely wholly on GenericNHibernateDAO, and the constructor passes sf
 * straight to the base.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class MedicoDAO : GenericNHibernateDAO<Medico, int>, IMedicoDAO
    {
        public MedicoDAO(string sf)
            : base(sf)
        {
        }
    }
}
