using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Data access for the accounts of the receivables (CuentaDeCuentaPorCobrar) keyed by int.
	/// </summary>
	public class CuentaDeCuentaPorCobrarDAO : GenericNHibernateDAO<CuentaDeCuentaPorCobrar, int>, ICuentaDeCuentaPorCobrarDAO
	{
		public CuentaDeCuentaPorCobrarDAO(string sf)
			: base(sf)
		{
		}

		public CuentaDeCuentaPorCobrar ObtenerCuentaDeCuentaPorCobrarPorClave(int claveCuenta)
		{
			return FindByProperties(new[] { "Clave" }, claveCuenta);
		}
	}
}
