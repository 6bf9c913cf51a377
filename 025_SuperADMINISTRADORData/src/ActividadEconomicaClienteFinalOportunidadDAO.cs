/*
 * Gives ActividadEconomicaClienteFinalOportunidad entities, keyed by int, the generic NHibernate
 * data access of its base class and adds no queries of its own.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class ActividadEconomicaClienteFinalOportunidadDAO : GenericNHibernateDAO<ActividadEconomicaClienteFinalOportunidad, int>, IActividadEconomicaClienteFinalOportunidadDAO
	{
		public ActividadEconomicaClienteFinalOportunidadDAO(string sf) : base(sf)
		{
		}
	}
}
