/*
 * Reads and writes the states of a country in the XML file that the country's EstadosNombreArchivo
 * names, through the shared CatalogoXML helpers. Reads parse each Estado element into an Estado
 * linked to the given Pais. Writes load the whole file, change one node and save the whole file
 * back, all under the shared Candado lock. A missing file or file name reads as no states.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using static VelleLio.Infraestructure.Data.CatalogoXML;

namespace VelleLio.Infraestructure.Data
{
    /// <summary>
    /// The states of a country of the postal-code catalogue, in the file the country names (see CatalogoXML).
    /// </summary>
    public class EstadoDAO : IEstadoDAO
    {
        /// <summary>
        /// Absent or non-numeric Id and Clave become 0, and absent text attributes become "".
        /// </summary>
        private static Estado LeerEstado(XmlNode n, Pais pais)
        {
            return new Estado
            {
                Id = Numero(n, "Id"),
                Clave = Numero(n, "Clave"),
                Nombre = Valor(n, "Nombre"),
                Abreviacion = Valor(n, "Abreviacion"),
                Rango1 = Valor(n, "Rango1"),
                Rango2 = Valor(n, "Rango2"),
                Pais = pais
            };
        }

        public IList<Estado> ObtenerEstados(Pais entityPais)
        {
            // A null country, such as an Id that PaisDAO does not find, gives an empty list
            // instead of an exception.
            if (entityPais == null)
            {
                return new List<Estado>();
            }
            return Nodos(entityPais.EstadosNombreArchivo, "Estados").Select(n => LeerEstado(n, entityPais)).ToList();
        }

        public void LimpiarXML(Int32 idPais)
        {
            Pais pais = new PaisDAO().ObtenerPaisPorId(idPais);
            if (pais != null)
            {
                // Overwrites the file with a bare Estados root, so every state of the country is
                // removed.
                CatalogoXML.Crear(pais.EstadosNombreArchivo, "Estados");
            }
        }

        public void EliminarEstado(Estado entity)
        {
            // Holding the lock from load to save keeps two writers from each saving an old copy of
            // the file and losing the other's change.
            lock (Candado)
            {
                XmlDocument doc = Documento(entity.Pais.EstadosNombreArchivo, "Estados");
                XmlElement nodo = NodoPorId(doc, entity.Id);
                // An Id not in the file leaves the file unsaved and unchanged.
                if (nodo != null)
                {
                    doc.DocumentElement.RemoveChild(nodo);
                    Guardar(doc, entity.Pais.EstadosNombreArchivo);
                }
            }
        }

        /// <summary>
        /// Saves the state in the file of its country; a state without Id is added with the next one.
        /// </summary>
        public void GuardarActualizarEstado(Estado entity)
        {
            lock (Candado)
            {
                XmlDocument doc = Documento(entity.Pais.EstadosNombreArchivo, "Estados");
                // A positive Id with no matching node is appended under that same Id rather than a
                // new one.
                XmlElement nodo = entity.Id > 0 ? NodoPorId(doc, entity.Id) : null;
                if (nodo == null)
                {
                    if (entity.Id <= 0)
                    {
                        // The next Id is the highest Id plus one, for example 5 for Ids 1 and 4,
                        // or 1 for an empty file; the entity carries it back to the caller.
                        entity.Id = SiguienteId(doc);
                    }
                    nodo = doc.CreateElement("Estado");
                    doc.DocumentElement.AppendChild(nodo);
                }
                Asignar(nodo, "Id", entity.Id);
                Asignar(nodo, "Clave", entity.Clave);
                Asignar(nodo, "Nombre", entity.Nombre);
                Asignar(nodo, "Abreviacion", entity.Abreviacion);
                Asignar(nodo, "Rango1", entity.Rango1);
                Asignar(nodo, "Rango2", entity.Rango2);
                Guardar(doc, entity.Pais.EstadosNombreArchivo);
            }
        }

        public Estado ObtenerEstadoPorNombre(string nombreEstado, int idPais)
        {
            // The names match after trimming and ignoring case, and a null name matches only an
            // empty one.
            return ObtenerEstados(new PaisDAO().ObtenerPaisPorId(idPais))
                .FirstOrDefault(e => string.Equals(e.Nombre.Trim(), (nombreEstado ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The state of the country whose range holds the postal code, or a state without country.
        /// </summary>
        public Estado ObtenerEstadoPorCP(int codigoPostal, Pais entityPais)
        {
            if (entityPais == null)
            {
                return new Estado();
            }
            // The first state in file order whose range holds the code wins when ranges overlap.
            XmlElement nodo = Nodos(entityPais.EstadosNombreArchivo, "Estados").FirstOrDefault(n => EnRango(n, codigoPostal));
            return nodo == null ? new Estado() : LeerEstado(nodo, entityPais);
        }

        public XmlDocument Cargar(String nombre)
        {
            // A missing file reads as a bare root named after the file, for example Estados for
            // Estados.xml.
            return Documento(nombre, Path.GetFileNameWithoutExtension(nombre));
        }

        public void Guardar(XmlDocument doc, String nombreDoc)
        {
            CatalogoXML.Guardar(doc, nombreDoc);
        }

    }
}
