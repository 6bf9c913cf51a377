/*
 * Gives int-keyed data access for ClaveForma37A entities; the class adds nothing beyond a
 * constructor over the generic base.
 */
using VelleLio.Infraestructure.Data;
 
using NHibernate;
using NHibernate.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Data
{
	public class ClaveForma37ADAO : GenericNHibernateDAO<ClaveForma37A, int>, IClaveForma37ADAO
	{
		
			public ClaveForma37ADAO(string sf) : base(sf) { }
	}
}
