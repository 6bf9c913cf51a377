/*
 * Gives int-keyed NHibernate data access for UbicacionVendedor entities.
 */
using VelleLio.Infraestructure.Data;
 
using NHibernate;
using NHibernate.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Data
{
	public class UbicacionVendedorDAO : GenericNHibernateDAO<UbicacionVendedor, int>, IUbicacionVendedorDAO
	{
		
			/// <summary>
			/// Forwards its string argument untouched to the base, so construction rules are those
			/// of the generic base.
			/// </summary>
			public UbicacionVendedorDAO(string sf) : base(sf) { }
	}
}
