/*
 * Gives CodigosContablesProveedor entities, keyed by int, the inherited generic NHibernate data
 * access without extra queries.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class CodigosContablesProveedorDAO : GenericNHibernateDAO<CodigosContablesProveedor, int>, ICodigosContablesProveedorDAO
	{
		public CodigosContablesProveedorDAO(string sf)
			: base(sf)
		{
		}
	}
}
