/*
 * Gives int-keyed NHibernate data access for InformacionGenerica entities.
 */
using VelleLio.Infraestructure.Data;
 
using NHibernate;
using NHibernate.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Data
{
	public class InformacionGenericaDAO : GenericNHibernateDAO<InformacionGenerica, int>, IInformacionGenericaDAO
	{
		
			/// <summary>
			/// The string argument is passed unchanged to the generic base constructor, which this
			/// class does no other setup around.
			/// </summary>
			public InformacionGenericaDAO(string sf) : base(sf) { }
	}
}
