/*
 * Gives Chofer entities, keyed by int, the inherited generic NHibernate data access, nothing more.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class ChoferDAO : GenericNHibernateDAO<Chofer, int>, IChoferDAO
	{
		public ChoferDAO(string sf)
			: base(sf)
		{
		}
	}
}
