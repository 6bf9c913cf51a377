/*
 * Extends the generic int-keyed GenerarPolizaCatalogo service with one query that returns the list
 * for a long idCompra.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosGenerarPolizaCatalogo : IGenericServices<GenerarPolizaCatalogo, int>
    {
        List<GenerarPolizaCatalogo> ObtenerConfiguracionCompras(long idCompra);
    }
}
