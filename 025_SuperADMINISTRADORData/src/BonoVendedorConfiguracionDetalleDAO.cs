/*
 * Gives BonoVendedorConfiguracionDetalle entities, keyed by int, the inherited generic NHibernate
 * data access without extra queries.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class BonoVendedorConfiguracionDetalleDAO : GenericNHibernateDAO<BonoVendedorConfiguracionDetalle, int>, IBonoVendedorConfiguracionDetalleDAO
	{
		public BonoVendedorConfiguracionDetalleDAO(string sf)
			: base(sf)
		{
		}
	}
}
