using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Data access for TipoUnidadMedida keyed by int, using only the generic base.
	/// </summary>
	public class TipoUnidadMedidaDAO : GenericNHibernateDAO<TipoUnidadMedida, int>, ITipoUnidadMedidaDAO
	{
		public TipoUnidadMedidaDAO(string sf)
			: base(sf)
		{
		}
	}
}
