using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Data access for TipoCuentaPorCobrar keyed by int, using only the generic base.
	/// </summary>
	public class TipoCuentaPorCobrarDAO : GenericNHibernateDAO<TipoCuentaPorCobrar, int>, ITipoCuentaPorCobrarDAO
	{
		public TipoCuentaPorCobrarDAO(string sf)
			: base(sf)
		{
		}
	}
}
