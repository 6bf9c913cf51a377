/*
 * Gives Linea entities, keyed by int, the inherited generic NHibernate data access, nothing more.
 */
using VelleLio.Infraestructure.Data;
using NHibernate;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public partial class LineaDAO : GenericNHibernateDAO<Linea, int>, ILineaDAO
	{
		public LineaDAO(string sf)
			: base(sf)
		{
		}
	}
}
