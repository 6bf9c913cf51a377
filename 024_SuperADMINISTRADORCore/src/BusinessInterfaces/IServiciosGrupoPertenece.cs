/*
 * Extends the generic int-keyed GrupoPertenece service with a lookup by Nombre that returns the
 * whole entity.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
	public interface IServiciosGrupoPertenece : IGenericServices<GrupoPertenece, int>
	{
        GrupoPertenece ObtenerIdGrupoPertenece(string Nombre);
	}
}
