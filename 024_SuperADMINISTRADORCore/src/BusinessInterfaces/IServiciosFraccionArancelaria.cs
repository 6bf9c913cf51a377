/*
 * Extends the generic int-keyed FraccionArancelaria service with a single lookup by string clave.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
	public interface IServiciosFraccionArancelaria : IGenericServices<FraccionArancelaria, int>
	{
       FraccionArancelaria BuscarPorClave(string clave);
	}
}
