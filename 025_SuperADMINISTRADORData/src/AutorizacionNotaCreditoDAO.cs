/*
 * Data-access object for AutorizacionNotaCredito keyed by long; all of its behaviour comes from
 * the generic NHibernate base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data {
	public class AutorizacionNotaCreditoDAO : GenericNHibernateDAO<AutorizacionNotaCredito, long>, IAutorizacionNotaCreditoDAO
	{
	   public AutorizacionNotaCreditoDAO(string sf)
	     : base(sf)
	   {
	   }
	}
}
