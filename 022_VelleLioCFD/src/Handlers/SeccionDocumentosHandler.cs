/*
 * Builds a DocumentoConfigCollection from the documento child elements of a configuration section,
 * loading each element's type by reflection.
 */
using System;
using System.Xml;
using System.Configuration;
using System.Reflection;

namespace VelleLio.CFD.Handlers
{
    /// <summary>
    /// Summary description for SeccionDocumentosHandler.
    /// </summary>
    public class SeccionDocumentosHandler : IConfigurationSectionHandler
    {
        #region IConfigurationSectionHandler Members
        public object Create(object parent, object configContext, System.Xml.XmlNode section)
        {
            XmlNodeList xConfDocumentos = section.SelectNodes("documento");

            DocumentoConfigCollection configDocumentoCollection = new DocumentoConfigCollection();
            DocumentoConfig oConfigDocumento;

            foreach (XmlElement xDocumento in xConfDocumentos)
            {
                try
                {
                    string strNombreDocumento = xDocumento.GetAttribute("nombre");
                    string strNombreCorto = xDocumento.GetAttribute("nombreCorto");
                    int iId = Convert.ToInt32(xDocumento.GetAttribute("id"));
                    // tipo is read as "TypeName,AssemblyName": the text after the first comma
                    // loads the assembly and the text before it names the type. Further comma
                    // parts are ignored, and a type that is not found gives null, which
                    // DocumentoConfig rejects.
                    Assembly asm = Assembly.Load(xDocumento.GetAttribute("tipo").Split(',')[1]);
                    oConfigDocumento = new DocumentoConfig(strNombreDocumento, strNombreCorto, iId, asm.GetType(xDocumento.GetAttribute("tipo").Split(',')[0]));
                    // A repeated nombreCorto overwrites the earlier entry.
                    configDocumentoCollection[oConfigDocumento.NombreCorto] = oConfigDocumento;
                }
                catch
                {
                    // Any failure, including a missing or non-numeric id, is rethrown as an
                    // ArgumentException carrying the element's nombre and XML; the original
                    // exception is not kept.
                    throw new ArgumentException("No se pudo cargar " + xDocumento.GetAttribute("nombre") + ":  " + xDocumento.OuterXml);
                }
            }
            return configDocumentoCollection;
        }
        #endregion
    }
}
