/*
 * Exposes ConfiguracionEliminarSaldosAnticipos entities, keyed by int, through
 * IConfiguracionEliminarSaldosAnticiposDAO with only the inherited GenericNHibernateDAO members.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ConfiguracionEliminarSaldosAnticiposDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<ConfiguracionEliminarSaldosAnticipos, int>, IConfiguracionEliminarSaldosAnticiposDAO
    {
        public ConfiguracionEliminarSaldosAnticiposDAO(string sf) : base(sf){}
    }
}
