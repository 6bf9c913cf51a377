/*
 * Data access for ConfiguracionCfdiPUE entities with int keys; all behaviour comes from the
 * generic NHibernate base, and the constructor only forwards sf.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;

using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class ConfiguracionCfdiPUEDAO : GenericNHibernateDAO<ConfiguracionCfdiPUE, int>, IConfiguracionCfdiPUEDAO
    {
        public ConfiguracionCfdiPUEDAO(string sf) : base(sf)
        {
        }
    }
}
