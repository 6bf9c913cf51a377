/*
 * Serves ConfiguracionPagoCXP entities, keyed by int, via IConfiguracionPagoCXPDAO using just the
 * inherited GenericNHibernateDAO members.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ConfiguracionPagoCXPDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<ConfiguracionPagoCXP, int>, IConfiguracionPagoCXPDAO
    {
        public ConfiguracionPagoCXPDAO(string sf) : base(sf){}
    }
}
