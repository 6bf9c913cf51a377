/*
 * Gives int-keyed data access for CargoAbono entities, with every operation inherited from the
 * generic NHibernate base.
 */
using VelleLio.Infraestructure.Data;
 
using NHibernate;
using NHibernate.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Data
{
	public class CargoAbonoDAO : GenericNHibernateDAO<CargoAbono, int>, ICargoAbonoDAO
	{
		
			public CargoAbonoDAO(string sf) : base(sf) { }
	}
}
