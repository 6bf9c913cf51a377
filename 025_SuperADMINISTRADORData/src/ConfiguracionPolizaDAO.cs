/*
 * DAO for ConfiguracionPoliza keyed by int; every operation is inherited from
 * GenericNHibernateDAO, and the constructor passes its string on.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ConfiguracionPolizaDAO : GenericNHibernateDAO<ConfiguracionPoliza, int>, IConfiguracionPolizaDAO
    {
        public ConfiguracionPolizaDAO(string sf) : base(sf) { }
    }
}
