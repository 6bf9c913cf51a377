/*
 * Declares data access for CuentaDeCuentaPorCobrar, adding a lookup by an int account clave rather
 * than by id.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
	public interface ICuentaDeCuentaPorCobrarDAO : IGenericDAO<CuentaDeCuentaPorCobrar, int>
	{
		CuentaDeCuentaPorCobrar ObtenerCuentaDeCuentaPorCobrarPorClave(int claveCuenta);
	}
}
