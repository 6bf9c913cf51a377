/*
 * Gives int-keyed data access for TipoCliente entities, relying wholly on the generic NHibernate
 * base class.
 */
using VelleLio.Infraestructure.Data;
 
using NHibernate;
using NHibernate.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Data
{
	public class TipoClienteDAO : GenericNHibernateDAO<TipoCliente, int>, ITipoClienteDAO
	{
		
			public TipoClienteDAO(string sf) : base(sf) { }
	}
}
