/*
 * Gives Calibracion entities, keyed by int, the inherited generic NHibernate data access, nothing
 * more.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class CalibracionDAO : GenericNHibernateDAO<Calibracion, int>, ICalibracionDAO
	{
		public CalibracionDAO(string sf)
			: base(sf)
		{
		}
	}
}
