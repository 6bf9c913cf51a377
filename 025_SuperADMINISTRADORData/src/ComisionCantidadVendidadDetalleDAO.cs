/*
 * Gives ComisionCantidadVendidaDetalle entities, keyed by int, the inherited generic NHibernate
 * data access and adds no queries.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class ComisionCantidadVendidadDetalleDAO : GenericNHibernateDAO<ComisionCantidadVendidaDetalle, int>, IComisionCantidadVendidadDetalleDAO
	{
		public ComisionCantidadVendidadDetalleDAO(string sf)
			: base(sf)
		{
		}
	}
}
