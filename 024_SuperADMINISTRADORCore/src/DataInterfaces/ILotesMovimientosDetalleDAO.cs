/*
 * Data-access contract for LotesMovimientosDetalle with an Int32 key, adding lookups by Int64 lote
 * id and by Int64 movement detail id.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface ILotesMovimientosDetalleDAO : IGenericDAO<LotesMovimientosDetalle, Int32>
    {

        List<LotesMovimientosDetalle> ObtenerDetalledeMovimientosPorLote(Int64 idLote);
        ListaLotesdeInventario ObtenerLotesPorIdMovimientoInventarioDetalle(Int64 idMID);

        /// <summary>
        /// Answers with a bool rather than the list that ObtenerDetalledeMovimientosPorLote returns
        /// for the same idLote.
        /// </summary>
        bool DeterminarLoteTieneMovimientos(Int64 idLote);
    }
}
