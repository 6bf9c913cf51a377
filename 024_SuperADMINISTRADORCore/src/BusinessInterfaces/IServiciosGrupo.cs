/*
 * Extends the generic int-keyed Grupo service with an int id lookup by string clave.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
	public interface IServiciosGrupo : IGenericServices<Grupo, int>
	{
        int ObtenerGrupoClientePorClave(string clave);
	}
}
