/*
 * Gives ComisionBancaria entities, keyed by int, the inherited generic NHibernate data access
 * without extra queries.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class ComisionBancariaDAO : GenericNHibernateDAO<ComisionBancaria, int>, IComisionBancariaDAO
	{
		public ComisionBancariaDAO(string sf)
			: base(sf)
		{
		}
	}
}
