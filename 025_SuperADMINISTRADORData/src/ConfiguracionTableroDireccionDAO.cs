/*
 * DAO for ConfiguracionTableroDireccion keyed by int; it declares nothing of its own, and the
 * constructor passes its string straight to GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class ConfiguracionTableroDireccionDAO : GenericNHibernateDAO<ConfiguracionTableroDireccion, int>, IConfiguracionTableroDireccionDAO
    {
        public ConfiguracionTableroDireccionDAO(string sf) : base(sf) { }
    }
}
