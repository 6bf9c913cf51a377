using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Service contract for the component lines of a post-production run. It also covers the serial
    /// numbers and lots those components keep while in process.
    /// </summary>
    public interface IServiciosPostProduccionComponentesDetalle : IGenericServices<PostProduccionComponentesDetalle, int>
    {
        /// <summary>
        /// Metodo para guardar una entidad sin log
        /// </summary>
        PostProduccionComponentesDetalle SaveSL(PostProduccionComponentesDetalle entity);

        /// <summary>
        /// Metodo que obtiene los componentes detalle por post produccion
        /// </summary>
        System.Collections.Generic.List<PostProduccionComponentesDetalle> ObtenerDetalledeComponentes(long idPostProduccion);

        /// <summary>
        /// Metodo para ontener produccion componentes
        /// </summary>
        System.Collections.Generic.List<PostProduccionComponentesDetalle> ObtenerProduccionComponentes(Array Componentes, PostProduccion produccion);

        /// <summary>
        /// Realiza la actulizacion en el auxiliar de series de articulos 
        /// para registrarlo en un componente en proceso
        /// </summary>
        bool ActualizarListaSeriesenComponenetes(ArticuloIdentificado entity, int idComponenteDetalle);

        /// <summary>
        /// Método para limpiar los idProduccionDetalle que tienen la serie como componente pero nunca llego a producirse
        /// </summary>
        /// <param name="idComponenteDetalle">El id del componente a regresar su lista de series en proceso a vacio</param>
        bool LimpiarListaSeriesenComponenetes(int idComponenteDetalle);

        /// <summary>
        /// Método para limpiar los lotes de producción entrante y saliente que se quedaron sin relación a un detalle existente.
        /// <para>Se utiliza en todas las pantallas de producción cuando únicamente se trata de un huérfano en proceso
        /// y primero debe eliminarse para así poder abrir la producción que se desea.</para>
        /// </summary>
        bool LimpiarLotesHuerfanosdeProduccionenProceso();
    }
}
