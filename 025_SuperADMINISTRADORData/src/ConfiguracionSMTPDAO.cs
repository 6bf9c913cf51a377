/*
 * DAO for ConfiguracionSMTP keyed by int; it inherits everything and only forwards its string to
 * the base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ConfiguracionSMTPDAO : GenericNHibernateDAO<ConfiguracionSMTP, int>, IConfiguracionSMTPDAO
    {
        public ConfiguracionSMTPDAO(string sf) : base(sf) { }
    }
}
