/*
 * Extends the generic int-keyed LotesMovimientosDetalle service with the movements of a lot, a
 * check for whether any exist, and the lots of a movement detail.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosLotesMovimientosDetalle : IGenericServices<LotesMovimientosDetalle, int>
    {
        /// <summary>
        /// The lot id is a long here, while the service key is int.
        /// </summary>
        List<LotesMovimientosDetalle> ObtenerDetalledeMovimientosPorLote(long idLote);

        bool DeterminarLoteTieneMovimientos(long idLote);

        /// <summary>
        /// Returns a ListaLotesdeInventario for a long idMID.
        /// </summary>
        ListaLotesdeInventario ObtenerLotesPorIdMovimientoInventarioDetalle(long idMID);
    }
}
