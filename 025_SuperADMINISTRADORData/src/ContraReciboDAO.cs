/*
 * Gives ContraRecibo entities, keyed by int, the inherited generic NHibernate data access, nothing
 * more.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class ContraReciboDAO : GenericNHibernateDAO<ContraRecibo, int>, IContraReciboDAO
	{
		public ContraReciboDAO(string sf)
			: base(sf)
		{
		}
	}
}
