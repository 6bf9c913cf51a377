using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Service contract for production supplies. The list save stores the whole supply list in one
    /// call.
    /// </summary>
    public interface IServiciosProduccionInsumos : IGenericServices<ProduccionInsumos, int>
    {
        /// <summary>
        /// Metodo para guardar una entidad sin log
        /// </summary>
        ProduccionInsumos SaveSL(ProduccionInsumos entity);
        /// <summary>
        /// Metodo para obtener una lista de IDs de los insumos que están registrados en base de datos
        /// </summary>
        List<int> ObtenerListaIdsInsumosRegistrados();

        /// <summary>
        /// Guarda la lista completa de los insumos
        /// </summary>
        ListaProduccionInsumos GuardarListaProduccionInsumos(ListaProduccionInsumos lista);

        /// <summary>
        /// Returns the ids of the supply articles for the given production product type, joined
        /// into one string for use in a report.
        /// </summary>
        string ObtenerIdArticulosInsumosParaReporte(enumTipoProductoProduccion tipoProducto);

        /// <summary>
        /// Returns the supply articles for the given production product type, used when building
        /// lots.
        /// </summary>
        List<ProduccionInsumos> ObtenerArticulosInsumosParaLotes(enumTipoProductoProduccion tipoProducto);
    }
}
