/*
 * Extends the generic int-keyed LotesMovimientosDetalleEnProceso service with one list query keyed
 * by a long idPostProduccionComponentesDetalle.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosLotesMovimientosDetalleEnProceso : IGenericServices<LotesMovimientosDetalleEnProceso, int>
    {
        List<LotesMovimientosDetalleEnProceso> ObtenerLotesPoridPostProduccionComponentesDetalle(long idPostProduccionComponentesDetalle);
    }
}
