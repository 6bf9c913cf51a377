/*
 * Supplies the int-keyed NHibernate DAO for ConfiguracionAplicacionAnticipo. Every operation comes
 * from GenericNHibernateDAO, and the constructor only forwards sf to it.
 */
using NHibernate;
using NHibernate.Criterion;

using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ConfiguracionAplicacionAnticipoDAO: GenericNHibernateDAO<ConfiguracionAplicacionAnticipo, int>, IConfiguracionAplicacionAnticipoDAO
    {
        public ConfiguracionAplicacionAnticipoDAO(string sf) : base(sf)
        {

        }
    }
}
