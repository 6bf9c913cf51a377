using System;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data-access contract for ArticuloIdentificado records keyed by Int64, fetching them as lists
    /// by costing or inventory-detail ids, or singly.
    /// </summary>
    public interface IArticuloIdentificadoDAO : IGenericDAO<ArticuloIdentificado, Int64>
    {      
        /// <summary>
        /// This and the next two share one ArticuloCosteo id and differ only in which subset is
        /// returned.
        /// </summary>
        ListaArticuloIdentificado ObtenerArticuloIdentificadoXArticuloCosteo(Int64 idArticuloCosteo);
        ListaArticuloIdentificado ObtenerArticuloIdentificadoXArticuloCosteoActivos(Int64 idArticuloCosteo);
        ListaArticuloIdentificado ObtenerArticuloIdentificadoXArticuloCosteoSalida(Int64 idArticuloCosteo);
        /// <summary>
        /// A single record needs the article id plus the purchase series and folio and the article
        /// series.
        /// </summary>
        ArticuloIdentificado ObtenerArticuloIdentificadoXIdCompraSerieyFolioCompraySerie(Int64 idArticuloServicio, string serieCompra, Int64 folioCompra, string serieArticulo);
        ListaArticuloIdentificado ObtenerArticuloIdentificadoXMovimientoInventarioDetalleSalida(Int64 idMovimientoInventarioDetalle);

    }
}
