/*
 * Gives ProveedorDiot entities, keyed by int, the inherited generic NHibernate data access,
 * nothing more.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class ProveedorDiotDAO : GenericNHibernateDAO<ProveedorDiot, int>, IProveedorDiotDAO
	{
		public ProveedorDiotDAO(string sf)
			: base(sf)
		{
		}
	}
}
