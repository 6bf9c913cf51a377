/*
 * Data-access class for c_Periodicidad entities keyed by int. All behaviour is inherited from
 * GenericNHibernateDAO, and sf goes to the base constructor.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class c_PeriodicidadDAO : GenericNHibernateDAO<c_Periodicidad, int>, Ic_PeriodicidadDAO
    {
        public c_PeriodicidadDAO(string sf)
            : base(sf)
        {

        }
    }
}
