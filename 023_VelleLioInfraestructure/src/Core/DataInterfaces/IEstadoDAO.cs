using System;
using System.Collections.Generic;
using System.Xml;

namespace VelleLio.Infraestructure.Core.DataInterfaces
{
    /// <summary>
    /// States are scoped by Pais, but the by-name lookup takes the country id as an int. The postal
    /// code is an int, so leading zeros are lost.
    /// </summary>
    public interface IEstadoDAO
    {
        /// <summary>
        /// Regresa un IList con la lista de los registros de los estados.
        /// filtrados por el país
        /// </summary>
        /// <returns></returns>
        IList<Estado> ObtenerEstados(Pais entityPais);
        /// <summary>
        /// Elimina los registros de los estados filtrados por el id de un país.
        /// </summary>
        /// <param name="idPais"></param>
        void LimpiarXML(Int32 idPais);
        /// <summary>
        /// Elimina de la base de datos el estado 
        /// </summary>
        /// <param name="entity"></param>
        void EliminarEstado(Estado entity);
        /// <summary>
        /// A single method saves a new state or updates an existing one.
        /// </summary>
        void GuardarActualizarEstado(Estado entity);
        Estado ObtenerEstadoPorNombre(string nombreEstado, int idPais);
        /// <summary>
        /// Busca un estado de la república mexicana usando como parámetro un código postal
        /// </summary>
        /// <param name="codigoPostal"></param>
        /// <returns>Entidad estado</returns>
        Estado ObtenerEstadoPorCP(int codigoPostal, Pais entityPais);
        /// <summary>
        /// Carga un xml de la base de datos pasandolo como un XMLDocument
        /// </summary>
        /// <param name="nombre">nombre del tipo que se guardó el catalogo</param>
        /// <returns>Documento xml en formato XMLDocument</returns>
        XmlDocument Cargar(String nombre);
        /// <summary>
        /// Guarda el documento en la base de datos. Sobreescribe la copia anterior
        /// </summary>
        /// <param name="doc">Documento Xml con los nuevos datos</param>
        /// <param name="nombreDoc">Nombre de como se guardará el doc. Debe ser distinto de lenguajes, paises o los 
        /// otros que ya han están guardados en la base de datos</param>
        void Guardar(XmlDocument doc, String nombreDoc);
    }
}
