/*
 * Data-access contract for LotesMovimientosDetalleEnProceso with an Int32 key, adding a list
 * lookup by one Int64 idPostProduccionComponentesDetalle.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface ILotesMovimientosDetalleEnProcesoDAO : IGenericDAO<LotesMovimientosDetalleEnProceso, Int32>
    {
        List<LotesMovimientosDetalleEnProceso> ObtenerLotesPoridPostProduccionComponentesDetalle(Int64 idPostProduccionComponentesDetalle);
    }
}
