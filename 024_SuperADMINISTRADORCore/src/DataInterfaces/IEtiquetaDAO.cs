using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for labels.
    /// </summary>
    public interface IEtiquetaDAO : IGenericDAO<Etiqueta, int>
    {
        /// <summary>
        /// Regresa la lista de etiquetas disponibles por tipo.
        /// </summary>
        /// <param name="tipo">Tipo de la etiqueta</param>
        /// <returns>Regresa una lista o null</returns>
        IList<Etiqueta> ObtenerEtiquetasDisponibles(int tipo);

        /// <summary>
        /// Busca la etiqueta por tipo y orden
        /// </summary>
        /// <param name="tipo">Tipo de la etiqueta</param>
        /// <param name="orden">Orden de la etiqueta</param>
        /// <returns>Regresa <see cref="Etiqueta"/> si esta encontró algún resultado ó null de lo contrario</returns>
        Etiqueta ObtenerEtiquetaPorTipoOrden(int tipo, int orden);

        /// <summary>
        /// Busca la etiqueta si ya existe con esos valores
        /// </summary>
        /// <param name="tipo">Tipo de la etiqueta</param>
        /// <param name="orden">Orden de la etiqueta</param>
        /// <param name="nombre">Nombre de la etiqueta</param>
        /// <returns>Regresa <see cref="Etiqueta"/> si esta encontró algún resultado ó null de lo contrario</returns>
        Etiqueta VerificarEtiquetaExistente(int tipo, int orden, string nombre);

        /// <summary>
        /// Obtener la etiqueta de configuracion para el tipo y orden proporcionados
        /// </summary>
        Etiqueta ObtenerEtiqueta(int tipo, int orden);
    }
}
