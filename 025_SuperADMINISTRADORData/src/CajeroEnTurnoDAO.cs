/*
 * Gives CajeroEnTurno entities, keyed by int, the inherited generic NHibernate data access,
 * nothing more.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class CajeroEnTurnoDAO : GenericNHibernateDAO<CajeroEnTurno, int>, ICajeroEnTurnoDAO
	{
		public CajeroEnTurnoDAO(string sf)
			: base(sf)
		{
		}
	}
}
