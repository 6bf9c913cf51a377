/*
 * ConfiguracionChequeDevuelto records, keyed by int, get all their data access from
 * GenericNHibernateDAO, and the constructor just forwards sf to the base class.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ConfiguracionChequeDevueltoDAO : GenericNHibernateDAO<ConfiguracionChequeDevuelto, int>, IConfiguracionChequeDevueltoDAO
    {
        public ConfiguracionChequeDevueltoDAO(string sf)
            : base(sf)
        {
        }
    }
}
