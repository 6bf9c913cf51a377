/*
 * Gives int-keyed data access for TipoModulo entities; only a constructor is declared here, all
 * else comes from the base.
 */
using VelleLio.Infraestructure.Data;
 
using NHibernate;
using NHibernate.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Data
{
	public class TipoModuloDAO : GenericNHibernateDAO<TipoModulo, int>, ITipoModuloDAO
	{
		
			public TipoModuloDAO(string sf) : base(sf) { }
	}
}
