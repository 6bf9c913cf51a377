using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Data access for ClaseCliente keyed by int, using only the generic base.
	/// </summary>
	public class ClaseClienteDAO : GenericNHibernateDAO<ClaseCliente, int>, IClaseClienteDAO
	{
		public ClaseClienteDAO(string sf)
			: base(sf)
		{
		}
	}
}
