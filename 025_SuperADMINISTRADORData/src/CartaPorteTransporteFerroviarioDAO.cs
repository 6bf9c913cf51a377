/*
 * Gives CartaPorteTransporteFerroviario entities, keyed by int, the inherited generic NHibernate
 * data access and adds no queries.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class CartaPorteTransporteFerroviarioDAO : GenericNHibernateDAO<CartaPorteTransporteFerroviario, int>, ICartaPorteTransporteFerroviarioDAO
	{
		public CartaPorteTransporteFerroviarioDAO(string sf) : base(sf)
		{
		}
	}
}
