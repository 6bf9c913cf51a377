using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Data access for ClaseArticulo keyed by int, using only the generic base.
	/// </summary>
	public class ClaseArticuloDAO : GenericNHibernateDAO<ClaseArticulo, int>, IClaseArticuloDAO
	{
		public ClaseArticuloDAO(string sf)
			: base(sf)
		{
		}
	}
}
