/*
 * Extends the generic ImpresionDirecta service, which is keyed by long, with a list query and a
 * MarcarImpresa call by long id. idUsuario defaults to 0.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
	public interface IServiciosImpresionDirecta : IGenericServices<ImpresionDirecta, long>
    {
        List<ImpresionDirecta> ObtenerComprobantes(int idUsuario = 0);
        void MarcarImpresa(long id);
    }
}
