/*
 * Gives cp_CondicionesEspeciales entities, keyed by int, the inherited generic NHibernate data
 * access without extra queries.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class cp_CondicionesEspecialesDAO : GenericNHibernateDAO<cp_CondicionesEspeciales, int>, Icp_CondicionesEspecialesDAO
	{
		public cp_CondicionesEspecialesDAO(string sf)
			: base(sf)
		{
		}
	}
}
