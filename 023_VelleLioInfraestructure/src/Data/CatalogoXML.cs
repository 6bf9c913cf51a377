using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace VelleLio.Infraestructure.Data
{
    /// <summary>
    /// The XML files of the postal-code catalogue, in the application's Config folder: Paises.xml (&lt;Paises&gt;&lt;Pais Id
    /// Clave Nombre EstadosNombreArchivo MunicipiosNombreArchivo CiudadesNombreArchivo/&gt;...) and, per country, the files
    /// it names: &lt;Estados&gt;&lt;Estado Id Clave Nombre Abreviacion Rango1 Rango2/&gt;, &lt;Municipios&gt;&lt;Municipio Id
    /// Clave Nombre Estado Rango1 Rango2/&gt; and &lt;Ciudades&gt;&lt;Ciudad .../&gt; (Estado is the key of the state; Rango1
    /// and Rango2 the first and last postal code). A file that is not there reads as an empty catalogue.
    /// </summary>
    internal static class CatalogoXML
    {
        internal const string ArchivoPaises = "Paises.xml";
        internal static readonly object Candado = new object();

        internal static string Ruta(string nombre)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", nombre);
        }

        internal static XmlDocument Documento(string nombre, string raiz)
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(Ruta(nombre)))
            {
                doc.Load(Ruta(nombre));
            }
            else
            {
                doc.AppendChild(doc.CreateElement(raiz));
            }
            return doc;
        }

        internal static string Valor(XmlNode nodo, string atributo)
        {
            XmlAttribute valor = nodo.Attributes[atributo];
            return valor == null ? "" : valor.Value;
        }

        internal static int Numero(XmlNode nodo, string atributo)
        {
            int numero;
            return int.TryParse(Valor(nodo, atributo), out numero) ? numero : 0;
        }

        internal static void Asignar(XmlElement nodo, string atributo, object valor)
        {
            nodo.SetAttribute(atributo, Convert.ToString(valor ?? "", CultureInfo.InvariantCulture));
        }

        internal static int SiguienteId(XmlDocument doc)
        {
            return doc.DocumentElement.ChildNodes.OfType<XmlElement>().Select(n => Numero(n, "Id")).DefaultIfEmpty(0).Max() + 1;
        }

        internal static XmlElement NodoPorId(XmlDocument doc, int id)
        {
            return doc.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(n => Numero(n, "Id") == id);
        }

        /// <summary>Whether the postal code is within the node's Rango1 to Rango2.</summary>
        internal static bool EnRango(XmlNode nodo, int codigoPostal)
        {
            int desde, hasta;
            return int.TryParse(Valor(nodo, "Rango1"), out desde) && int.TryParse(Valor(nodo, "Rango2"), out hasta)
                && desde <= codigoPostal && codigoPostal <= hasta;
        }

        internal static void Guardar(XmlDocument doc, string nombre)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Ruta(nombre)));
            doc.Save(Ruta(nombre));
        }

        internal static void Crear(string nombre, string raiz)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement(raiz));
            Guardar(doc, nombre);
        }

        internal static IEnumerable<XmlElement> Nodos(string archivo, string raiz)
        {
            return string.IsNullOrEmpty(archivo)
                ? Enumerable.Empty<XmlElement>()
                : Documento(archivo, raiz).DocumentElement.ChildNodes.OfType<XmlElement>();
        }
    }
}
