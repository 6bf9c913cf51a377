/*
 * Gives NivelUsuario entities, keyed by int, the inherited generic NHibernate data access, nothing
 * more.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class NivelUsuarioDAO : GenericNHibernateDAO<NivelUsuario, int>, INivelUsuarioDAO
	{
		public NivelUsuarioDAO(string sf)
			: base(sf)
		{
		}
	}
}
