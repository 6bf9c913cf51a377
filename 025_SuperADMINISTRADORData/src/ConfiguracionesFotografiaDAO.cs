/*
 * Gives ConfiguracionesFotografia entities, keyed by int, the inherited generic NHibernate data
 * access without extra queries.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class ConfiguracionesFotografiaDAO : GenericNHibernateDAO<ConfiguracionesFotografia, int>, IConfiguracionesFotografiaDAO
	{
		public ConfiguracionesFotografiaDAO(string sf)
			: base(sf)
		{
		}
	}
}
