/*
 * Declares services over OportunidadHistorico entities keyed by int, adding a list query by a
 * single oportunidad id.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosOportunidadHistorico : IGenericServices<OportunidadHistorico, int>
    {
        IList<OportunidadHistorico> ObtenerHistoricoMovimientosOportunidades(int idOportunidad);
    }
}
