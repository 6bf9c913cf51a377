/*
 * Gives int-keyed data access for CuentaDeCuentaPorPagar entities, meeting its interface wholly
 * through the inherited generic NHibernate base.
 */
using VelleLio.Infraestructure.Data;
 
using NHibernate;
using NHibernate.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Data
{
	public class CuentaDeCuentaPorPagarDAO : GenericNHibernateDAO<CuentaDeCuentaPorPagar, int>, ICuentaDeCuentaPorPagarDAO
	{
		
			public CuentaDeCuentaPorPagarDAO(string sf) : base(sf) { }
	}
}
