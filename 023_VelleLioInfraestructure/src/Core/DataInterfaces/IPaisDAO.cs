using System;
using System.Collections.Generic;
using System.Xml;

namespace VelleLio.Infraestructure.Core.DataInterfaces
{
    /// <summary>
    /// The country catalogue is handled both as an XML document and as Pais entities.
    /// </summary>
    public interface IPaisDAO
    {
        /// <summary>
        /// Guarda el catalogo de paises en un xml
        /// </summary>
        /// <param name="doc"></param>
        void Guardar(XmlDocument doc);
        /// <summary>
        /// Crea el xml. NO USAR. 
        /// </summary>
        /// <param name="nombre"></param>
        /// <param name="nodoPrincipal"></param>
        void Crear(String nombre, String nodoPrincipal);
        /// <summary>
        /// Carga el xml de paises
        /// </summary>
        /// <param name="nombre"></param>
        /// <returns></returns>
        XmlDocument Cargar(String nombre);
        /// <summary>
        /// Regresa la lista de los paises. Debe asegurarse de que el documento XML en esta cargado para
        /// que el metodo no regrese una excepción.
        /// </summary>
        /// <returns>IList de paises</returns>
        IList<Pais> ObtenerPaises();
        /// <summary>
        /// Regresa un país basado en un id de país
        /// </summary>
        /// <returns></returns>
        Pais ObtenerPaisPorId(Int32 Id);
        /// <summary>
        /// This and GuardarActualizarPais both save a Pais. They are separate entry points with the
        /// same signature.
        /// </summary>
        void GuardarActualizarPaisSL(Pais entity);
        Pais ObtenerPaisPorNombre(string nombrePais);
        void GuardarActualizarPais(Pais entity);
        /// <summary>
        /// Elimina de la base de datos el pais 
        /// </summary>
        /// <param name="entity"></param>
        void EliminarPais(Pais entity);
        /// <summary>
        /// Elimina los registros de los paises.
        /// </summary>
        void LimpiarXML();
    }
}
