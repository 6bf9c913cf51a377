/*
 * Data-access object for ConfiguracionPanelInformacionGlobal entities with int keys; all its
 * behaviour comes from the generic NHibernate base built from the session-factory string.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base;
using NHibernate;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Data
{
    public class ConfiguracionPanelInformacionGlobalDAO : GenericNHibernateDAO<ConfiguracionPanelInformacionGlobal, int>, IConfiguracionPanelInformacionGlobalDAO
    {
        public ConfiguracionPanelInformacionGlobalDAO(string sf) : base(sf) { }
    }
}
