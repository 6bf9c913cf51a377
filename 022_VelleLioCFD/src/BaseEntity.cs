/*
 * Turns any derived entity into an XML fragment string. SerializeObject builds an XmlSerializer
 * for the object's runtime type and picks a namespace prefix table by testing that type. It
 * serializes into a memory stream, then reparses the text into an XmlDocument to drop the XML
 * declaration. For four types it finally cuts one namespace declaration out of the text. The
 * method keeps no state between calls.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace VelleLio.CFD
{
    /// <summary>
    /// Clase base del las entidades del CFD
    /// </summary> 
    public class BaseEntity
    {
        /// <summary>
        /// Serializa un elemnto del CFD
        /// </summary>
        /// <returns></returns>
        public string SerializeObject()
        {
            if (this == null)
            {
                throw new ArgumentNullException("El objeto a serializar no puede ser nulo.", "objectToSerialize");
            }
            string xml = "";

            // Built from GetType(), not from BaseEntity, so the derived class's own XML attributes
            // decide the element and attribute names.
            XmlSerializer _xmlSerializer = new XmlSerializer(this.GetType());
            MemoryStream _memoryStream = new MemoryStream();

            // Any namespace table passed to Serialize replaces the xsi and xsd declarations that
            // XmlSerializer writes by default. The empty prefix/namespace pair used below puts
            // nothing in their place.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();

            // The first matching type test wins and registers one prefix, so elements in that
            // namespace are written as prefix:name.
            if (this is Core.Addendas.VelleLio.InformacionAdicionalPuntoDeVenta) 
            {
                ns.Add("sa", "http://www.vendor.example/CFD/Schemas");
            }
            else if (this is Core.Addendas.SuperNeto.Ap)
            {
                ns.Add("ap", "http://www.tiendasneto.com/ap");
            }
            else if (this is Core.Complementos.Donatarias)
            {
                ns.Add("donat", "http://www.sat.gob.mx/donat");

            }
            else if (this is Core.Addendas.MitaVio.AddendaModelo)
            {
                ns.Add("modelo", "http://www.gmodelo.com.mx/CFD/Addenda/Receptor");
            }
            else if (this is Core.Addendas.Oxxo.AddendaOXXO)
            {
                ns.Add("oxxo", "http://www.buzonfiscal.com/schema/xsd/oxxo");
            }
            else if (this is Core.Complementos.ImpuestosLocales)
            {
                ns.Add("implocal", "http://www.sat.gob.mx/implocal");
            }
            else if (this is Core.Addendas.Pemex.AddendaPemex)
            {
                ns.Add("pm", "http://pemex.com/facturaelectronica/addenda/v2");
            }
            else if (this is Core.Addendas.Movistar.Adenda)
            {
                ns.Add("tem", "com.adquira.invoice.cfd.adenda.tmm");
            }
            else if (this is Core.Complementos.ComercioExterior.ComercioExterior)
            {
                // These complement types get the same empty pair as the final else branch.
                ns.Add("", "");
            }
            else if (this is Core.Complementos.Pagos.Pagos)
            {
                ns.Add("", "");
            }
            else if (this is Core.Complementos.ParcialesConstruccion.ParcialesConstruccion)
            {
                ns.Add("", "");
            }
            else if (this is Core.Complementos.IEDU.instEducativas)
            {
                ns.Add( "","");
            }
            else
            {
                ns.Add("", "");
            }

            _xmlSerializer.Serialize(_memoryStream, this, ns);
            // Rewinds the stream after writing; without this, ReadToEnd would start at the end and
            // return an empty string.
            _memoryStream.Position = 0;
            System.IO.StreamReader stream_reader = new StreamReader(_memoryStream);

            string xmlString = stream_reader.ReadToEnd();
            _memoryStream.Close();

            XmlDocument document = new XmlDocument();
            document.LoadXml(xmlString);

            // When present, the declaration is the document's first child. Removing it makes
            // InnerXml such as <?xml version="1.0"?><root/> come out as just <root/>.
            if (document.FirstChild.NodeType == XmlNodeType.XmlDeclaration)
            {
                document.RemoveChild(document.FirstChild);
            }

            xml = document.InnerXml;

            // For these types, any elements that still use the prefix keep it but lose its xmlns
            // text. The returned string then parses only once it is placed under an element that
            // declares the same prefix.
            if (this is Core.Addendas.SuperNeto.Ap)
            {
                xml = document.InnerXml.Replace("xmlns:ap=\"http://www.tiendasneto.com/ap\"", "");
            }
            if (this is Core.Complementos.Donatarias)
            {
                xml = document.InnerXml.Replace("xmlns:donat=\"http://www.sat.gob.mx/donat\"", "");
            }
            if (this is Core.Complementos.ImpuestosLocales)
            {
                xml = document.InnerXml.Replace("xmlns:implocal=\"http://www.sat.gob.mx/implocal\"", "");
            }
            // For AddendaPemex the text removed is a pago10 declaration, not the pm declaration
            // registered above.
            if (this is Core.Addendas.Pemex.AddendaPemex)
            {
                xml = document.InnerXml.Replace("xmlns:pago10=\"http://www.sat.gob.mx/Pagos\"","");
            }

            return xml;
        }

       

    }
}
