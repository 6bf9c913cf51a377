using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Data access for TipoCargoAbonoCuentaPorCobrar keyed by int, using only the generic base.
	/// </summary>
	public class TipoCargoAbonoCuentaPorCobrarDAO : GenericNHibernateDAO<TipoCargoAbonoCuentaPorCobrar, int>, ITipoCargoAbonoCuentaPorCobrarDAO
	{
		public TipoCargoAbonoCuentaPorCobrarDAO(string sf)
			: base(sf)
		{
		}
	}
}
