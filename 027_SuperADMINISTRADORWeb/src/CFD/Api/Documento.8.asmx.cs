/*
 * Reads the root attributes of an incoming comprobante XML to set up database access, and checks
 * request documents against XML schemas before the service's operations continue. DatosConexion
 * takes the database name, company, branch, document type, serie, fecha and folio from the root
 * element. It gets the connection string through LeerNHConfig, writes several values into the
 * ASP.NET session and builds the storage path. Each Validar method writes the document to a UTF-8
 * stream and attaches an XSD: a file for the full comprobante, and inline text for consulta,
 * cancelación, eliminación and envío. ValidationHandler gathers problems into strValidacion, and
 * any gathered text raises ValidaXSDException. ObtenerSerieFolioDocumento finds the
 * serie-and-folio record for a company, branch, document type and serie, and results pass between
 * methods through members of this partial class.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Configuration;
using System.Web.Configuration;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Security.Cryptography.X509Certificates;
using System.Data.SqlClient;
using System.Data;
using Ionic.Zip;

using Spring.Context;
using Spring.Context.Support;

using NHibernate;
using NHibernate.Criterion;

using VelleLio.Base.Handlers;
using VelleLio.Base.Security;
using VelleLio.Base.Excepciones;

using VelleLio.Base.Data;

using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;


using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.CFD.Api {
    /// <summary>
    /// Servicio para el RecepciÛn y Consulta de Documentos.
    /// </summary>
    public partial class Documento : System.Web.Services.WebService {

        #region Metodos Privados

        /// <summary>
        /// Obtiene los datos para la conexion de nhibernate, provenientes del XML de parámetros
        /// </summary>
        private void DatosConexion(XmlDocument CFD) {
            // obtenemos el contexto
            IApplicationContext context = ContextRegistry.GetContext();
            //// obtenemos el contexto del servicio
            IServiciosBaseDatos iSvcBaseDatos = context.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            // obtenemos parametros del XML de entrada
            xmlAttribute = CFD.DocumentElement.Attributes["baseDeDatos"];
            // baseDeDatos is read without a null check, so a missing attribute makes reading Value
            // throw. The trimmed text later serves as the configuration file name and as the
            // session's current database.
            strDb = xmlAttribute.Value.Trim();

            xmlAttribute = CFD.DocumentElement.Attributes["claveEmpresa"];
            // claveEmpresa, like claveSucursal and claveDocto below, must be present and hold
            // integer text. A missing attribute throws on Value, and text such as "1a" makes
            // Convert.ToInt32 throw a FormatException.
            iEmp = Convert.ToInt32(xmlAttribute.Value);

            xmlAttribute = CFD.DocumentElement.Attributes["claveSucursal"];
            // iSuc is kept as an integer so it can be written into the session as a string and
            // into the storage path below.
            iSuc = Convert.ToInt32(xmlAttribute.Value);

            xmlAttribute = CFD.DocumentElement.Attributes["claveDocto"];
            // iDocto, together with iEmp, iSuc and strSerie, makes up the key set that
            // ObtenerSerieFolioDocumento takes to find a serie-and-folio record.
            iDocto = Convert.ToInt32(xmlAttribute.Value);

            xmlAttribute = CFD.DocumentElement.Attributes["serie"];
            // Optional attributes fall back to an empty string rather than throwing, so later code
            // sees "" and never null when serie, fecha or folio is absent.
            strSerie = (xmlAttribute == null) ? "" : xmlAttribute.Value.Trim();

            xmlAttribute = CFD.DocumentElement.Attributes["fecha"];
            strFecha = (xmlAttribute == null) ? "" : xmlAttribute.Value.Trim();

            xmlAttribute = CFD.DocumentElement.Attributes["folio"];
            strFolio = (xmlAttribute == null) ? "" : xmlAttribute.Value.Trim();

            // xmlAttribute still holds the result of the lowercase folio lookup here. The
            // capitalized Folio is tried only when that lookup found nothing, so folio="15" or
            // Folio="15" alone both give "15", and lowercase wins when both are present.
            if (xmlAttribute == null) {
                xmlAttribute = CFD.DocumentElement.Attributes["Folio"];
                strFolio = (xmlAttribute == null) ? "" : xmlAttribute.Value.Trim();
            }

            //obtener conexion y config 
            strCadenaConexion = LeerNHConfig(strDb);
            
            

            // currentDataBase is replaced only when it is missing or differs from strDb. A session
            // that switches databases therefore carries this request's name afterwards.
            if (HttpContext.Current.Session["currentDataBase"] == null || !HttpContext.Current.Session["currentDataBase"].ToString().Equals(strDb)) {
                HttpContext.Current.Session.Add("currentDataBase", strDb);
            }


            // cadenaConexion follows the same rule. If LeerNHConfig found no connection property,
            // the empty string is what gets stored.
            if (HttpContext.Current.Session["cadenaConexion"] == null || !HttpContext.Current.Session["cadenaConexion"].ToString().Equals(strCadenaConexion)) {
                HttpContext.Current.Session.Add("cadenaConexion", strCadenaConexion);
            }

            // idBaseDatos, idEmpresa and idSucursal go into the session only the first time they
            // are missing. Later requests in the same session leave them as they were, even when
            // they name another database, company or branch.
            if (HttpContext.Current.Session["idBaseDatos"] == null) {
                HttpContext.Current.Session.Add("idBaseDatos", iSvcBaseDatos.ObtenerBaseDatosId(strCadenaConexion));
            }
            // The member idBaseDatos is computed again on every call, independent of the session
            // value, and the storage path below is built from this member.
            idBaseDatos = iSvcBaseDatos.ObtenerBaseDatosId(strCadenaConexion);

            // The session keeps company and branch as strings, while iEmp and iSuc stay integers
            // for the path.
            if (HttpContext.Current.Session["idEmpresa"] == null) {
                HttpContext.Current.Session.Add("idEmpresa", iEmp.ToString());
            }

            if (HttpContext.Current.Session["idSucursal"] == null) {
                HttpContext.Current.Session.Add("idSucursal", iSuc.ToString());
            }

            // The path joins SystemUrl and RutaRaiz with idBaseDatos, iEmp and iSuc, adding only
            // the backslashes written here, and ends with RutaAlmacen. For idBaseDatos 3, iEmp 1
            // and iSuc 2, the middle reads 3\1\2\ just before RutaAlmacen.
            strRutaAlmacen = ((PathSettings)ConfigurationManager.GetSection("pathSettings")).SystemUrl + pathSettings.RutaRaiz + idBaseDatos + @"\" + iEmp + @"\" + iSuc + @"\" + ((PathSettings)ConfigurationManager.GetSection("pathSettings")).RutaAlmacen;
        }


        /// <summary>
        /// Contiene el Handler que controla los eventos generados durante la validación del XML de comprobante vs XSD
        /// </summary>
        private void ValidationHandler(object oSender, ValidationEventArgs oArgs) {
            // Each validation event adds a five-line block to strValidacion. The Validar methods
            // clear it before reading and test it afterwards, so any event of any severity makes
            // them throw.
            strValidacion.Append("Error de validación" + Environment.NewLine);
            strValidacion.AppendFormat("      Severidad: {0}{1}", oArgs.Severity, Environment.NewLine);
            strValidacion.AppendFormat("      Mensaje: {0}{1}", oArgs.Message, Environment.NewLine);
            // The line and position refer to the text built from OuterXml, not to the formatting
            // of the document the caller sent.
            strValidacion.AppendFormat("      Linea CFD: {0}{1}", oArgs.Exception.LineNumber, Environment.NewLine);
            strValidacion.AppendFormat("      Caracter: {0}{1}", oArgs.Exception.LinePosition, Environment.NewLine);
        }

        /// <summary>
        /// Valida el XML de Informacion de Factura contra el esquema requerido por el SAT.
        /// </summary>
        private void ValidarXML(XmlDocument xmlDoc) {
            xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);

            byte[] bytes;
            MemoryStream mXMLTransform = new MemoryStream();

            // The document is validated from its OuterXml encoded as UTF-8, so validation sees the
            // in-memory DOM as it stands now.
            bytes = System.Text.Encoding.UTF8.GetBytes(xmlDoc.OuterXml);

            mXMLTransform.Write(bytes, 0, bytes.Length);
            // Rewinding is needed because after Write the stream sits at its end, and the reader
            // would otherwise find no content.
            mXMLTransform.Position = 0;

            // strValidacion is shared with ValidationHandler. Clearing it here keeps messages left
            // by an earlier validation from failing this one.
            strValidacion = new StringBuilder();

            XmlValidatingReader mObject = new XmlValidatingReader(new XmlTextReader(mXMLTransform));
            // With XmlResolver set to null, the reader does not fetch external resources that the
            // input refers to.
            mObject.XmlResolver = null;

            // The full comprobante schema is read from CFD\Schemas\cfd_docto.xsd under
            // pathSettings.SystemUrl. If that file is missing, the StreamReader constructor throws
            // before any validation starts.
            StreamReader fsReadXml = new StreamReader(pathSettings.SystemUrl+"CFD\\Schemas\\cfd_docto.xsd");
            
            XmlTextReader xrTextoXslt = new XmlTextReader(fsReadXml);
            // Passing null as the namespace makes the collection take the schema's own
            // targetNamespace.
            mObject.Schemas.Add(null, xrTextoXslt);
            mObject.ValidationType = ValidationType.Schema;
            // The handler is attached before Read so that events are collected in strValidacion
            // rather than thrown as XmlSchemaException at the first problem.
            mObject.ValidationEventHandler += new ValidationEventHandler(ValidationHandler);

            // Events raised while this Read runs reach ValidationHandler and are collected in
            // strValidacion.
            mObject.Read();

            // The collected blocks are added to the exception message, so the caller sees each
            // severity, message, line and character.
            if (!string.IsNullOrEmpty(strValidacion.ToString()))
                throw new ValidaXSDException("El documento especificado no cumple con las reglas de SAT para CFDs." + Environment.NewLine + strValidacion.ToString());
        }

        /// <summary>
        /// Valida el archivo XML de Consulta de Factura suministrado, y si no cumple con los requisitos envia un Error
        /// </summary>
        private void ValidarXMLConsulta(XmlDocument xmlDoc) {
            // Uses the same serialize-then-validate sequence as ValidarXML, but checks against an
            // inline schema for consulta requests, so no schema file on disk is needed.
            xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);

            byte[] bytes;
            MemoryStream mXMLTransform = new MemoryStream();

            bytes = System.Text.Encoding.UTF8.GetBytes(xmlDoc.OuterXml);

            mXMLTransform.Write(bytes, 0, bytes.Length);
            mXMLTransform.Position = 0;

            strValidacion = new StringBuilder();

            XmlValidatingReader mObject = new XmlValidatingReader(new XmlTextReader(mXMLTransform));
            mObject.XmlResolver = null;

            // The schema declares a Comprobante element with attributes only. folio is required as
            // 1 to 20 digits ("000123" passes, "12A" fails); fecha must be an xs:dateTime;
            // claveEmpresa, claveSucursal and claveDocto must be integers of at least 1;
            // baseDeDatos must not be empty; serie, when present, holds 1 to 10 characters. The
            // element lives in the schema's target namespace, so the root must carry that
            // namespace to match.
            string sbXML = @"<?xml version=""1.0"" encoding=""UTF-8""?><xs:schema xmlns=""http://tempuri.org/"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"" targetNamespace=""http://tempuri.org/"" elementFormDefault=""qualified"" attributeFormDefault=""unqualified""><xs:element name=""Comprobante""><xs:annotation><xs:documentation>Estándar para la expresión de comprobantes fiscales digitales.</xs:documentation></xs:annotation><xs:complexType><xs:attribute name=""serie"" use=""optional""><xs:annotation><xs:documentation>Atributo opcional para precisar la serie a la que corresponde el comprobante. Este atributo acepta una cadena de caracteres alfabéticos de 1 a 10 caracteres sin incluir caracteres acentuados.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:string""><xs:minLength value=""1""/><xs:maxLength value=""10""/><xs:whiteSpace value=""collapse""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""folio"" use=""required""><xs:annotation><xs:documentation>Atributo requerido que acepta un valor numérico entero superior a 0 que expresa el folio del comprobante.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:string""><xs:minLength value=""1""/><xs:maxLength value=""20""/><xs:whiteSpace value=""collapse""/><xs:pattern value=""[0-9]+""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""fecha"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para la expresión de la fecha y hora de expedición del comprobante fiscal. Se expresa en la forma aaaa-mm-ddThh:mm:ss, de acuerdo con la especificación ISO 8601.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:dateTime""><xs:whiteSpace value=""collapse""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""claveEmpresa"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para expresar la clave de la empresa que contiene el certificado de sello digital.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:integer""><xs:minInclusive value=""1""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""claveSucursal"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para expresar la clave de la sucursal que contiene el certificado de sello digital.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:integer""><xs:minInclusive value=""1""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""claveDocto"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para expresar la clave del tipo de documento que determina el tipo de comprobante fiscal digital.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:integer""><xs:minInclusive value=""1""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""baseDeDatos"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para expresar la base de datos del sistema de facturación vellelio.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:string""><xs:minLength value=""1""/><xs:whiteSpace value=""collapse""/></xs:restriction></xs:simpleType></xs:attribute></xs:complexType></xs:element></xs:schema>";
            // The schema text reaches the reader through a StringReader, so this check does not
            // depend on pathSettings.
            StringReader sReadXml = new StringReader(@sbXML);

            XmlTextReader xrTextoXslt = new XmlTextReader(sReadXml);
            mObject.Schemas.Add(null, xrTextoXslt);
            mObject.ValidationType = ValidationType.Schema;
            mObject.ValidationEventHandler += new ValidationEventHandler(ValidationHandler);

            mObject.Read();

            // The message names the consulta process, which tells callers which of the request
            // formats was rejected.
            if (!string.IsNullOrEmpty(strValidacion.ToString()))
                throw new ValidaXSDException("El documento especificado no cumple con el formato requerido para continuar con el proceso de consulta de Comprobantes Fiscales Digitales." + Environment.NewLine + strValidacion.ToString());
        }

        /// <summary>
        /// Valida el archivo XML de entrada, y si no cumple con los requisitos de cancelacion de Comprobante Fiscal envia un Error
        /// </summary
        private void ValidarXMLCancelacion(XmlDocument xmlDoc) {
            // Uses the same sequence as ValidarXMLConsulta, but with a schema that also requires a
            // cancellation date.
            xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);

            byte[] bytes;
            MemoryStream mXMLTransform = new MemoryStream();

            bytes = System.Text.Encoding.UTF8.GetBytes(xmlDoc.OuterXml);

            mXMLTransform.Write(bytes, 0, bytes.Length);
            mXMLTransform.Position = 0;

            strValidacion = new StringBuilder();

            XmlValidatingReader mObject = new XmlValidatingReader(new XmlTextReader(mXMLTransform));
            mObject.XmlResolver = null;

            // This schema repeats the consulta attribute rules and adds a required
            // fechaCancelacion that must be an xs:dateTime. A request without it, or with text
            // that is not a dateTime, fails.
            string sbXML = @"<?xml version=""1.0"" encoding=""UTF-8""?><xs:schema xmlns=""http://tempuri.org/"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"" targetNamespace=""http://tempuri.org/"" elementFormDefault=""qualified"" attributeFormDefault=""unqualified""><xs:element name=""Comprobante""><xs:annotation><xs:documentation>Estándar para la expresión de comprobantes fiscales digitales.</xs:documentation></xs:annotation><xs:complexType><xs:attribute name=""serie"" use=""optional""><xs:annotation><xs:documentation>Atributo opcional para precisar la serie a la que corresponde el comprobante. Este atributo acepta una cadena de caracteres alfabéticos de 1 a 10 caracteres sin incluir caracteres acentuados.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:string""><xs:minLength value=""1""/><xs:maxLength value=""10""/><xs:whiteSpace value=""collapse""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""folio"" use=""required""><xs:annotation><xs:documentation>Atributo requerido que acepta un valor numérico entero superior a 0 que expresa el folio del comprobante.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:string""><xs:minLength value=""1""/><xs:maxLength value=""20""/><xs:whiteSpace value=""collapse""/><xs:pattern value=""[0-9]+""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""fecha"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para la expresión de la fecha y hora de expedición del comprobante fiscal. Se expresa en la forma aaaa-mm-ddThh:mm:ss, de acuerdo con la especificación ISO 8601.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:dateTime""><xs:whiteSpace value=""collapse""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""fechaCancelacion"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para la expresión de la fecha y hora de cancelación del comprobante fiscal. Se expresa en la forma aaaa-mm-ddThh:mm:ss, de acuerdo con la especificación ISO 8601.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:dateTime""><xs:whiteSpace value=""collapse""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""claveEmpresa"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para expresar la clave de la empresa que contiene el certificado de sello digital.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:integer""><xs:minInclusive value=""1""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""claveSucursal"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para expresar la clave de la sucursal que contiene el certificado de sello digital.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:integer""><xs:minInclusive value=""1""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""claveDocto"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para expresar la clave del tipo de documento que determina el tipo de comprobante fiscal digital.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:integer""><xs:minInclusive value=""1""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""baseDeDatos"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para expresar la base de datos del sistema de facturación vellelio.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:string""><xs:minLength value=""1""/><xs:whiteSpace value=""collapse""/></xs:restriction></xs:simpleType></xs:attribute></xs:complexType></xs:element></xs:schema>";
            
            // As in the other inline checks, the schema needs no file.
            StringReader sReadXml = new StringReader(@sbXML);

            XmlTextReader xrTextoXslt = new XmlTextReader(sReadXml);
            mObject.Schemas.Add(null, xrTextoXslt);
            mObject.ValidationType = ValidationType.Schema;
            mObject.ValidationEventHandler += new ValidationEventHandler(ValidationHandler);

            mObject.Read();

            if (!string.IsNullOrEmpty(strValidacion.ToString()))
                throw new ValidaXSDException("El documento especificado no cumple con el formato requerido para continuar con el proceso de cancelación de Comprobantes Fiscales Digitales." + Environment.NewLine + strValidacion.ToString());
        }

        /// <summary>
        /// Validates eliminación requests with the same serialize, validate and collect steps as
        /// the other Validar methods. Its inline schema has the same attribute rules as the
        /// consulta one, and any collected message raises ValidaXSDException.
        /// </summary>
        private void ValidarXMLEliminacion(XmlDocument xmlDoc) {
            xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);

            byte[] bytes;
            MemoryStream mXMLTransform = new MemoryStream();

            bytes = System.Text.Encoding.UTF8.GetBytes(xmlDoc.OuterXml);

            mXMLTransform.Write(bytes, 0, bytes.Length);
            mXMLTransform.Position = 0;

            strValidacion = new StringBuilder();

            XmlValidatingReader mObject = new XmlValidatingReader(new XmlTextReader(mXMLTransform));
            mObject.XmlResolver = null;

            string sbXML = @"<?xml version=""1.0"" encoding=""UTF-8""?><xs:schema xmlns=""http://tempuri.org/"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"" targetNamespace=""http://tempuri.org/"" elementFormDefault=""qualified"" attributeFormDefault=""unqualified""><xs:element name=""Comprobante""><xs:annotation><xs:documentation>Estándar para la expresión de comprobantes fiscales digitales.</xs:documentation></xs:annotation><xs:complexType><xs:attribute name=""serie"" use=""optional""><xs:annotation><xs:documentation>Atributo opcional para precisar la serie a la que corresponde el comprobante. Este atributo acepta una cadena de caracteres alfabéticos de 1 a 10 caracteres sin incluir caracteres acentuados.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:string""><xs:minLength value=""1""/><xs:maxLength value=""10""/><xs:whiteSpace value=""collapse""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""folio"" use=""required""><xs:annotation><xs:documentation>Atributo requerido que acepta un valor numérico entero superior a 0 que expresa el folio del comprobante.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:string""><xs:minLength value=""1""/><xs:maxLength value=""20""/><xs:whiteSpace value=""collapse""/><xs:pattern value=""[0-9]+""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""fecha"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para la expresión de la fecha y hora de expedición del comprobante fiscal. Se expresa en la forma aaaa-mm-ddThh:mm:ss, de acuerdo con la especificación ISO 8601.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:dateTime""><xs:whiteSpace value=""collapse""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""claveEmpresa"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para expresar la clave de la empresa que contiene el certificado de sello digital.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:integer""><xs:minInclusive value=""1""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""claveSucursal"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para expresar la clave de la sucursal que contiene el certificado de sello digital.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:integer""><xs:minInclusive value=""1""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""claveDocto"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para expresar la clave del tipo de documento que determina el tipo de comprobante fiscal digital.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:integer""><xs:minInclusive value=""1""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""baseDeDatos"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para expresar la base de datos del sistema de facturación vellelio.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:string""><xs:minLength value=""1""/><xs:whiteSpace value=""collapse""/></xs:restriction></xs:simpleType></xs:attribute></xs:complexType></xs:element></xs:schema>";
                    
            StringReader sReadXml = new StringReader(@sbXML);

            XmlTextReader xrTextoXslt = new XmlTextReader(sReadXml);
            mObject.Schemas.Add(null, xrTextoXslt);
            mObject.ValidationType = ValidationType.Schema;
            mObject.ValidationEventHandler += new ValidationEventHandler(ValidationHandler);

            mObject.Read();

            if (!string.IsNullOrEmpty(strValidacion.ToString()))
                throw new ValidaXSDException("El documento especificado no cumple con el formato requerido para continuar con el proceso de cancelación de Comprobantes Fiscales Digitales." + Environment.NewLine + strValidacion.ToString());
        }

        /// <summary>
        /// Valida el archivo XML de entrada, y si no cumple con los requisitos de envío de Comprobante Fiscal envia un Error
        /// </summary>
        private void ValidarXMLEnvio(XmlDocument xmlDoc) {
            // Uses the same sequence as the other inline checks, for envío requests.
            xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);

            byte[] bytes;
            MemoryStream mXMLTransform = new MemoryStream();

            bytes = System.Text.Encoding.UTF8.GetBytes(xmlDoc.OuterXml);

            mXMLTransform.Write(bytes, 0, bytes.Length);
            mXMLTransform.Position = 0;

            strValidacion = new StringBuilder();

            XmlValidatingReader mObject = new XmlValidatingReader(new XmlTextReader(mXMLTransform));
            mObject.XmlResolver = null;

            // Beyond the shared attributes, this schema requires one Receptor child element whose
            // correoElectronico attribute is required and not empty. Whitespace collapses first,
            // so a Comprobante with no Receptor, or with correoElectronico="   ", fails.
            string sbXML = @"<?xml version=""1.0"" encoding=""UTF-8""?><xs:schema xmlns=""http://tempuri.org/"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"" targetNamespace=""http://tempuri.org/"" elementFormDefault=""qualified"" attributeFormDefault=""unqualified""><xs:element name=""Comprobante""><xs:annotation><xs:documentation>Estándar para la expresión de comprobantes fiscales digitales.</xs:documentation></xs:annotation><xs:complexType><xs:sequence><xs:element name=""Receptor""><xs:annotation><xs:documentation>Nodo requerido para precisar la información del contribuyente receptor del comprobante.</xs:documentation></xs:annotation><xs:complexType><xs:attribute name=""correoElectronico"" use=""required""><xs:annotation><xs:documentation>Atributo opcional para el correo electrónico del contribuyente receptor del comprobante.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:string""><xs:minLength value=""1""/><xs:whiteSpace value=""collapse""/></xs:restriction></xs:simpleType></xs:attribute></xs:complexType></xs:element></xs:sequence><xs:attribute name=""serie"" use=""optional""><xs:annotation><xs:documentation>Atributo opcional para precisar la serie a la que corresponde el comprobante. Este atributo acepta una cadena de caracteres alfabéticos de 1 a 10 caracteres sin incluir caracteres acentuados.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:string""><xs:minLength value=""1""/><xs:maxLength value=""10""/><xs:whiteSpace value=""collapse""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""folio"" use=""required""><xs:annotation><xs:documentation>Atributo requerido que acepta un valor numérico entero superior a 0 que expresa el folio del comprobante.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:string""><xs:minLength value=""1""/><xs:maxLength value=""20""/><xs:whiteSpace value=""collapse""/><xs:pattern value=""[0-9]+""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""fecha"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para la expresión de la fecha y hora de expedición del comprobante fiscal. Se expresa en la forma aaaa-mm-ddThh:mm:ss, de acuerdo con la especificación ISO 8601.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:dateTime""><xs:whiteSpace value=""collapse""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""claveEmpresa"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para expresar la clave de la empresa que contiene el certificado de sello digital.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:integer""><xs:minInclusive value=""1""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""claveSucursal"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para expresar la clave de la sucursal que contiene el certificado de sello digital.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:integer""><xs:minInclusive value=""1""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""claveDocto"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para expresar la clave del tipo de documento que determina el tipo de comprobante fiscal digital.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:integer""><xs:minInclusive value=""1""/></xs:restriction></xs:simpleType></xs:attribute><xs:attribute name=""baseDeDatos"" use=""required""><xs:annotation><xs:documentation>Atributo requerido para expresar la base de datos del sistema de facturación vellelio.</xs:documentation></xs:annotation><xs:simpleType><xs:restriction base=""xs:string""><xs:minLength value=""1""/><xs:whiteSpace value=""collapse""/></xs:restriction></xs:simpleType></xs:attribute></xs:complexType></xs:element></xs:schema>";
                    
            StringReader sReadXml = new StringReader(@sbXML);

            XmlTextReader xrTextoXslt = new XmlTextReader(sReadXml);
            mObject.Schemas.Add(null, xrTextoXslt);
            mObject.ValidationType = ValidationType.Schema;
            mObject.ValidationEventHandler += new ValidationEventHandler(ValidationHandler);

            mObject.Read();

            if (!string.IsNullOrEmpty(strValidacion.ToString()))
                throw new ValidaXSDException("El documento especificado no cumple con el formato requerido para continuar con el proceso de envío de Comprobantes Fiscales Digitales." + Environment.NewLine + strValidacion.ToString());
        }


        /// <summary>
        /// Obtiene la Serie y Folio de Documento
        /// </summary>
        private SerieFolioDocumento ObtenerSerieFolioDocumento(int iEmpresa, int iSucursal, int iDocto, string strSerie) {
            // Both services come from the Spring application context by object name.
            // ServiciosBaseDatos runs the raw query, and ServiciosSerieFolioDocumento loads the
            // record by id.
            IApplicationContext context = ContextRegistry.GetContext();
            //// obtenemos el contexto del servicio
            IServiciosSerieFolioDocumento iSvcSerieFolios;
            IServiciosBaseDatos iSvcBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            // The scalar query runs inside the transaction that NHibernateHelper returns for
            // sm.currentDataBase.
            SqlTransaction iTrans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            

            iSvcSerieFolios = context.GetObject("ServiciosSerieFolioDocumento") as IServiciosSerieFolioDocumento;

            // isnull(...,0) turns "no matching row" into 0, and top 1 keeps one id when several
            // rows match. An empty serie is compared with "is null"; any other serie is quoted
            // with single quotes doubled, so A'B becomes = 'A''B'. The integer keys are formatted
            // into the text as they are.
            string strQry = string.Format("select isnull((select top 1 s.id from tblSeriesFoliosDocumentos s where s.idEmpresa = {0} and s.idSucursal = {1} and s.idTipoDocto = {2} and s.serie {3}),0);", iEmpresa, iSucursal, iDocto, (!string.IsNullOrEmpty(strSerie) ? " = '" + strSerie.Replace("'", "''") + "' " : " is null"));

            // Convert.ToInt32 turns the scalar into the id, which is 0 when no record matched.
            int iSerieFolioId = Convert.ToInt32(iSvcBaseDatos.ExecuteScalar(iTrans, strQry));

            // FindById is called only for a positive id; 0 skips the lookup.
            if (iSerieFolioId > 0) {
                sfd = iSvcSerieFolios.FindById(iSerieFolioId);
            }

            // sfd is a member. A null value here ends the request with a VelleLioException whose
            // message refers to company, branch, document type and serie.
            if (sfd == null)
                throw new VelleLioException("No existe información de Series y Folios de Comprobantes para la Empresa, Sucursal, Tipo Comprobante y Serie proporcionados.", 0, "");
            
            // The record is returned and also stays in the member sfd.
            return sfd;
        }

        /// <summary>
        /// Lee el NH Configuration
        /// </summary>
        private string LeerNHConfig(string strBaseDeDatos) {
            // The baseDeDatos value is used as the file name inside Config, so
            // baseDeDatos="empresa1" reads Config\empresa1 under the application's base directory.
            string nhPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", strBaseDeDatos); // the app's Config folder (SystemUrl is its address)

            // DatosConexion lets this FileNotFoundException propagate, and because LeerNHConfig
            // runs before the session writes, nothing is stored in the session for that request.
            if (!File.Exists(nhPath)) {
                throw new FileNotFoundException("El archivo de configuración de la base de datos seleccionada no se encuentra, fue eliminado o removido del directorio de configuración del SuperADMINISTRADOR.");
            }

            StreamReader sr = new StreamReader(nhPath);
            // The whole file is passed through EncryptionHelper.Base64Decode. The resulting text
            // must be well-formed XML, or LoadXml below throws.
            string strConfigFC = EncryptionHelper.Base64Decode(sr.ReadToEnd());
            sr.Close();
            sr.Dispose();

            XmlDocument xmlConfig = new XmlDocument();
            // LoadXml parses the decoded text, so an error in the configuration file surfaces here
            // as an XmlException.
            xmlConfig.LoadXml(strConfigFC);

            //obtenemos el nodos
            XmlNode nodo = xmlConfig.SelectSingleNode("/*[local-name()='hibernate-configuration']/*[local-name()='session-factory']/*[local-name()='property'][@name='connection.connection_string']");

            // The XPath above matches by local-name(), so the hibernate-configuration namespace
            // need not be registered. It picks the property named connection.connection_string
            // under session-factory, and when that node is absent the method returns "" rather
            // than throwing.
            if (nodo == null) {
                return "";
            } else {
                // InnerText returns the connection string as written in the file, and
                // DatosConexion passes it on to ObtenerBaseDatosId and the session.
                return nodo.InnerText;
            }
        }
        #endregion
    }
}
