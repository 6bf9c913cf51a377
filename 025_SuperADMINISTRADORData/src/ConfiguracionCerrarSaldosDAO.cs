/*
 * Data-access object for ConfiguracionCerrarSaldos entities with int keys; all its behaviour comes
 * from the generic NHibernate base built from the session-factory string.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base;
using NHibernate.Criterion;
using NHibernate;

namespace SuperADMINISTRADOR.Data
{
    public class ConfiguracionCerrarSaldosDAO: GenericNHibernateDAO<ConfiguracionCerrarSaldos, int>, IConfiguracionCerrarSaldosDAO
    {
        public ConfiguracionCerrarSaldosDAO(string sf) : base(sf) { }
    }
}
