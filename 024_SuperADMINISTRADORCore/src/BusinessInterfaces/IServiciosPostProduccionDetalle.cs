using System;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Service contract for the finished-product lines of a post-production run. The SL variants
    /// save or update without writing a log.
    /// </summary>
    public interface IServiciosPostProduccionDetalle : IGenericServices<PostProduccionDetalle, int>
    {
        /// <summary>
        /// Metodo sin logs para guardar
        /// </summary>
        PostProduccionDetalle SaveSL(PostProduccionDetalle entity);

        /// <summary>
        /// Metodo sin logs para actualizar
        /// </summary>
        PostProduccionDetalle UpdateSL(PostProduccionDetalle entity);

        /// <summary>
        /// Metodo para obtener el detalle de una postproduccion
        /// </summary>
        List<PostProduccionDetalle> ObtenerProduccionDetalle(PostProduccion postProduccion, Array detalle);

        /// <summary>
        /// Metodo que obtiene los detalles por produccion
        /// </summary>
        List<PostProduccionDetalle> ObtenerDetalledeProductoTermidado(long idProduccion);

        /// <summary>
        /// Obtiene por propiedad un detalle
        /// </summary>
        PostProduccionDetalle ObtenerCalificadorDetalle(Array calificador, PostProduccionDetalle detalle);

        /// <summary>
        /// Obtiene una lista de detalles
        /// </summary>
        System.Collections.Generic.IList<CalificaPostProduccionDetalle> ObtenerListaCalificadorDetalle(Array calificador, PostProduccionDetalle detalle);
    }
}
