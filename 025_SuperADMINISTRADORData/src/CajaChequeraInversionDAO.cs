/*
 * Gives CajaChequeraInversion entities, keyed by int, the inherited generic NHibernate data access
 * without extra queries.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class CajaChequeraInversionDAO : GenericNHibernateDAO<CajaChequeraInversion, int>, ICajaChequeraInversionDAO
	{
		public CajaChequeraInversionDAO(string sf)
			: base(sf)
		{
		}
	}
}
