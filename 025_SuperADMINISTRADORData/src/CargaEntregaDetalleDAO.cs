/*
 * Gives CargaEntregaDetalle entities, keyed by long, the inherited generic NHibernate data access
 * without extra queries.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class CargaEntregaDetalleDAO : GenericNHibernateDAO<CargaEntregaDetalle, long>, ICargaEntregaDetalleDAO
	{
		public CargaEntregaDetalleDAO(string sf)
			: base(sf)
		{
		}
	}
}
