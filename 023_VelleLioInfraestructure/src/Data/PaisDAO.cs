/*
 * Keeps the country list of the postal-code catalogue as one XML document, read and written only
 * through CatalogoXML's static helpers. Reads rebuild every Pais from the element children of the
 * document's root on each call and take no lock. Writes take CatalogoXML's shared Candado lock,
 * load the document, change or remove one Pais element, and save the whole document back. This
 * keeps one locked read-modify-write from interleaving with another.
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
    /// The countries of the postal-code catalogue, in Config\\Paises.xml (see CatalogoXML).
    /// </summary>
    public class PaisDAO : IPaisDAO
    {
        public void Guardar(XmlDocument doc)
        {
            // The class qualifier is required. This class's own Guardar and Crear hide the
            // statically imported ones, so an unqualified call would bind to the instance method
            // with the wrong number of arguments.
            CatalogoXML.Guardar(doc, ArchivoPaises);
        }

        public void Crear(String nombre, String nodoPrincipal)
        {
            CatalogoXML.Crear(nombre, nodoPrincipal);
        }

        public XmlDocument Cargar(String nombre)
        {
            // The root name passed is the file name without its extension. For example,
            // "Estados_3.xml" gives "Estados_3".
            return Documento(nombre, Path.GetFileNameWithoutExtension(nombre));
        }

        public IList<Pais> ObtenerPaises()
        {
            // OfType skips comments and whitespace nodes, so only element children become
            // countries.
            return Documento(ArchivoPaises, "Paises").DocumentElement.ChildNodes.OfType<XmlElement>().Select(n => new Pais
            {
                Id = Numero(n, "Id"),
                Clave = Numero(n, "Clave"),
                Nombre = Valor(n, "Nombre"),
                EstadosNombreArchivo = Valor(n, "EstadosNombreArchivo"),
                MunicipiosNombreArchivo = Valor(n, "MunicipiosNombreArchivo"),
                CiudadesNombreArchivo = Valor(n, "CiudadesNombreArchivo")
            }).ToList();
        }

        public Pais ObtenerPaisPorId(Int32 Id)
        {
            return ObtenerPaises().FirstOrDefault(p => p.Id == Id);
        }

        public Pais ObtenerPaisPorNombre(string nombrePais)
        {
            // Both names are trimmed and compared ignoring case. A null argument is compared as
            // "".
            return ObtenerPaises().FirstOrDefault(p => string.Equals(p.Nombre.Trim(), (nombrePais ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
        }

        public void GuardarActualizarPaisSL(Pais entity)
        {
            GuardarActualizarPais(entity);
        }

        /// <summary>
        /// A country without Id is added with the next one; its files, when not named, are Estados_&lt;Id&gt;.xml,
        /// Municipios_&lt;Id&gt;.xml and Ciudades_&lt;Id&gt;.xml.
        /// </summary>
        public void GuardarActualizarPais(Pais entity)
        {
            lock (Candado)
            {
                XmlDocument doc = Documento(ArchivoPaises, "Paises");
                // A positive Id that is not in the file still gets a new element that keeps that
                // Id. For example, Id 7 is appended as 7. Only Id 0 or less draws SiguienteId.
                XmlElement nodo = entity.Id > 0 ? NodoPorId(doc, entity.Id) : null;
                if (nodo == null)
                {
                    if (entity.Id <= 0)
                    {
                        entity.Id = SiguienteId(doc);
                    }
                    nodo = doc.CreateElement("Pais");
                    doc.DocumentElement.AppendChild(nodo);
                }
                // The defaults need the final Id, so they come after it is assigned. For example,
                // a new Id 4 gets "Estados_4.xml". Names already set are kept, so an update never
                // renames a country's files.
                if (string.IsNullOrEmpty(entity.EstadosNombreArchivo)) entity.EstadosNombreArchivo = "Estados_" + entity.Id + ".xml";
                if (string.IsNullOrEmpty(entity.MunicipiosNombreArchivo)) entity.MunicipiosNombreArchivo = "Municipios_" + entity.Id + ".xml";
                if (string.IsNullOrEmpty(entity.CiudadesNombreArchivo)) entity.CiudadesNombreArchivo = "Ciudades_" + entity.Id + ".xml";
                Asignar(nodo, "Id", entity.Id);
                Asignar(nodo, "Clave", entity.Clave);
                Asignar(nodo, "Nombre", entity.Nombre);
                Asignar(nodo, "EstadosNombreArchivo", entity.EstadosNombreArchivo);
                Asignar(nodo, "MunicipiosNombreArchivo", entity.MunicipiosNombreArchivo);
                Asignar(nodo, "CiudadesNombreArchivo", entity.CiudadesNombreArchivo);
                CatalogoXML.Guardar(doc, ArchivoPaises);
            }
        }

        public void EliminarPais(Pais entity)
        {
            lock (Candado)
            {
                XmlDocument doc = Documento(ArchivoPaises, "Paises");
                // An Id not in the file changes nothing, and the file is not saved.
                XmlElement nodo = NodoPorId(doc, entity.Id);
                if (nodo != null)
                {
                    doc.DocumentElement.RemoveChild(nodo);
                    CatalogoXML.Guardar(doc, ArchivoPaises);
                }
            }
        }

        public void LimpiarXML()
        {
            Crear(ArchivoPaises, "Paises");
        }

    }
}
