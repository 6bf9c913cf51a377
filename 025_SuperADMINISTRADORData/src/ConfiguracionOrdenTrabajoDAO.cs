/*
 * Gives ConfiguracionOrdenTrabajo entities, keyed by int, the inherited generic NHibernate data
 * access without extra queries.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class ConfiguracionOrdenTrabajoDAO : GenericNHibernateDAO<ConfiguracionOrdenTrabajo, int>, IConfiguracionOrdenTrabajoDAO
	{
		public ConfiguracionOrdenTrabajoDAO(string sf)
			: base(sf)
		{
		}
	}
}
