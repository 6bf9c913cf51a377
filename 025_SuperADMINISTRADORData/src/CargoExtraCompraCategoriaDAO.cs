/*
 * Gives CargoExtraCompraCategoria entities, keyed by int, the inherited generic NHibernate data
 * access without extra queries.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class CargoExtraCompraCategoriaDAO : GenericNHibernateDAO<CargoExtraCompraCategoria, int>, ICargoExtraCompraCategoriaDAO
	{
		public CargoExtraCompraCategoriaDAO(string sf)
			: base(sf)
		{
		}
	}
}
