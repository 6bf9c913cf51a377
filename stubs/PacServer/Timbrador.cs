// Part of the stand-in for the remote PAC stamping service: checks a CFDI's seal against its own certificate
// (Sello = RSA-SHA256 over the original string that the tax authority's XSLT gives; 3.3 and 4.0) and adds a
// TimbreFiscalDigital 1.1 (1.0 for a CFDI 3.2, whose seal is not checked: no 3.2 XSLT is at hand) with a new
// UUID, the date, this stand-in's certificate number and its signature over the TFD's original string.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Xsl;

namespace PacServer
{
    public class ErrorTimbrado : Exception
    {
        public string Detalle { get; }

        public ErrorTimbrado(string mensaje, string detalle = "") : base(mensaje)
        {
            Detalle = detalle;
        }
    }

    /// <summary>Thrown when the CFDI already carries a TimbreFiscalDigital (answered with the XML as it is).</summary>
    public class TimbrePrevio : Exception
    {
        public string Xml { get; }

        public TimbrePrevio(string xml) : base("307. El comprobante contiene un timbre previo.")
        {
            Xml = xml;
        }
    }

    public class Timbrador
    {
        const string NsTfd = "http://www.sat.gob.mx/TimbreFiscalDigital";
        const string NsXsi = "http://www.w3.org/2001/XMLSchema-instance";

        private readonly string _carpetaXslt;
        private readonly string _noCertificado;
        private readonly string _rfcProvCertif;
        /// <summary>
        /// SelloSAT is signed with a new RSA key made for each Timbrador, with no tie to
        /// _noCertificado, so it verifies against no published certificate, unlike a real PAC's
        /// SelloSAT, which verifies with the certificate that NoCertificadoSAT names.
        /// </summary>
        private readonly RSA _llave = new RSACryptoServiceProvider(2048);
        private readonly Registro _registro;
        private readonly Dictionary<string, XslCompiledTransform> _transformaciones = new Dictionary<string, XslCompiledTransform>();

        public Timbrador(string carpetaXslt, string noCertificado, string rfcProvCertif, Registro registro)
        {
            _carpetaXslt = carpetaXslt;
            _noCertificado = noCertificado;
            _rfcProvCertif = rfcProvCertif;
            _registro = registro;
        }

        public string Timbrar(string xml)
        {
            xml = xml.TrimStart('\uFEFF');
            var doc = new XmlDocument { PreserveWhitespace = true };
            try
            {
                // The XML is only parsed here and not checked against the CFDI or Retenciones
                // schema, unlike a real PAC, which refuses a receipt that breaks its XSD.
                doc.LoadXml(xml);
            }
            catch (XmlException ex)
            {
                throw new ErrorTimbrado("301. XML mal formado.", ex.Message);
            }

            var raiz = doc.DocumentElement;
            // A withholding receipt (Retenciones 1.0/2.0, TimbrarRetencionXMLV2) takes the same TimbreFiscalDigital 1.1.
            bool retencion = raiz.LocalName == "Retenciones";
            if (raiz.LocalName != "Comprobante" && !retencion)
                throw new ErrorTimbrado("301. XML mal formado.", "El elemento raíz no es un Comprobante.");
            // CFDI 3.2 spells its attributes in lowercase and takes a TimbreFiscalDigital 1.0 (lowercase too).
            bool v32 = raiz.GetAttribute("version") == "3.2";
            Func<string, string> a = n => raiz.GetAttribute(v32 ? char.ToLowerInvariant(n[0]) + n.Substring(1) : n);
            // Retenciones 1.0 names the certificate and its number Cert and NumCert.
            if (retencion && raiz.HasAttribute("Cert")) a = n => raiz.GetAttribute(n == "Certificado" ? "Cert" : n == "NoCertificado" ? "NumCert" : n);
            string version = v32 ? "3.2" : raiz.GetAttribute("Version");
            string prefijo = (retencion ? "Retenciones" : "CFDI") + version.Replace(".", "");

            if (doc.SelectSingleNode("//*[local-name()='TimbreFiscalDigital']") != null)
                throw new TimbrePrevio(xml);

            X509Certificate2 certificado;
            try
            {
                // Only decoding is checked: the certificate's issuer, its validity dates and
                // whether its holder's RFC matches the Emisor's are not, unlike a real PAC, which
                // refuses a CFDI sealed with a certificate that fails any of these.
                certificado = new X509Certificate2(Convert.FromBase64String(a("Certificado")));
            }
            catch (Exception ex)
            {
                throw new ErrorTimbrado(prefijo + "105 - El certificado no cumple con alguno de los valores permitidos.", ex.Message);
            }

            if (NumeroDeCertificado(certificado) != a("NoCertificado"))
                throw new ErrorTimbrado(prefijo + "106 - El NoCertificado no corresponde al certificado.", a("NoCertificado"));

            // The seal of a 3.2 CFDI or of a withholding receipt is not checked: no original-string transformation of them is at hand.
            if (!v32 && !retencion)
            {
                string cadena = CadenaOriginal(doc, version);
                byte[] sello;
                try
                {
                    sello = Convert.FromBase64String(raiz.GetAttribute("Sello"));
                }
                catch (FormatException)
                {
                    sello = new byte[0];
                }
                if (!certificado.GetRSAPublicKey().VerifyData(Encoding.UTF8.GetBytes(cadena), sello, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
                    throw new ErrorTimbrado(prefijo + "102 - El resultado de la digestión debe ser igual al resultado de la desencripción del sello.", cadena);
            }

            string uuid = Guid.NewGuid().ToString().ToUpperInvariant();
            string fecha = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            string selloCfd = a("Sello");
            string cadenaTfd = v32
                ? "||1.0|" + uuid + "|" + fecha + "|" + selloCfd + "|" + _noCertificado + "||"
                : "||1.1|" + uuid + "|" + fecha + "|" + _rfcProvCertif + "|" + selloCfd + "|" + _noCertificado + "||";
            string selloSat = Convert.ToBase64String(_llave.SignData(Encoding.UTF8.GetBytes(cadenaTfd), v32 ? HashAlgorithmName.SHA1 : HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));

            var complemento = raiz.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "Complemento");
            if (complemento == null)
            {
                complemento = doc.CreateElement(raiz.Prefix, "Complemento", raiz.NamespaceURI);
                var addenda = raiz.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "Addenda");
                if (addenda != null)
                    raiz.InsertBefore(complemento, addenda);
                else
                    raiz.AppendChild(complemento);
            }
            var tfd = doc.CreateElement("tfd", "TimbreFiscalDigital", NsTfd);
            if (v32)
            {
                tfd.SetAttribute("schemaLocation", NsXsi, "http://www.sat.gob.mx/TimbreFiscalDigital http://www.sat.gob.mx/sitio_internet/TimbreFiscalDigital/TimbreFiscalDigital.xsd");
                tfd.SetAttribute("version", "1.0");
                tfd.SetAttribute("UUID", uuid);
                tfd.SetAttribute("FechaTimbrado", fecha);
                tfd.SetAttribute("selloCFD", selloCfd);
                tfd.SetAttribute("noCertificadoSAT", _noCertificado);
                tfd.SetAttribute("selloSAT", selloSat);
            }
            else
            {
                tfd.SetAttribute("schemaLocation", NsXsi, "http://www.sat.gob.mx/TimbreFiscalDigital http://www.sat.gob.mx/sitio_internet/cfd/TimbreFiscalDigital/TimbreFiscalDigitalv11.xsd");
                tfd.SetAttribute("Version", "1.1");
                tfd.SetAttribute("UUID", uuid);
                tfd.SetAttribute("FechaTimbrado", fecha);
                tfd.SetAttribute("RfcProvCertif", _rfcProvCertif);
                tfd.SetAttribute("SelloCFD", selloCfd);
                tfd.SetAttribute("NoCertificadoSAT", _noCertificado);
                tfd.SetAttribute("SelloSAT", selloSat);
            }
            complemento.AppendChild(tfd);

            string timbrado = doc.OuterXml;
            _registro.Guardar(new Timbre
            {
                Uuid = uuid,
                RfcEmisor = retencion ? Atributo(doc, "Emisor", "RfcE") + Atributo(doc, "Emisor", "RFCEmisor") : Atributo(doc, "Emisor", v32 ? "rfc" : "Rfc"),
                RfcReceptor = retencion ? doc.SelectSingleNode("//*[local-name()='Nacional' or local-name()='Extranjero']/@*[local-name()='RfcR' or local-name()='RFCRecep' or local-name()='NumRegIdTribR' or local-name()='NumRegIdTrib']")?.Value ?? ""
                    : Atributo(doc, "Receptor", v32 ? "rfc" : "Rfc"),
                Total = retencion ? Atributo(doc, "Totales", "MontoTotOperacion") + Atributo(doc, "Totales", "montoTotOperacion") : a("Total"),
                Estado = "Vigente",
                EstatusCancelacion = "",
                Relacionados = doc.SelectNodes("//*[local-name()='CfdiRelacionado']/@UUID").Cast<XmlNode>().Select(n => n.Value.ToUpperInvariant()).ToList(),
                Xml = timbrado
            });
            return timbrado;
        }

        /// <summary>The tax authority's certificate number: the serial number's bytes read as ASCII digits.</summary>
        public static string NumeroDeCertificado(X509Certificate2 certificado)
        {
            string hex = certificado.SerialNumber;
            var sb = new StringBuilder();
            for (int i = 0; i + 1 < hex.Length; i += 2)
                sb.Append((char)Convert.ToByte(hex.Substring(i, 2), 16));
            return sb.ToString();
        }

        /// <summary>RFC of a certificate's holder: the first word of its x500UniqueIdentifier (OID 2.5.4.45).</summary>
        public static string RfcDelCertificado(X509Certificate2 certificado)
        {
            foreach (var parte in certificado.SubjectName.Decode(X500DistinguishedNameFlags.UseNewLines).Split('\n'))
            {
                var p = parte.Trim();
                foreach (var clave in new[] { "OID.2.5.4.45=", "2.5.4.45=", "x500UniqueIdentifier=" })
                    if (p.StartsWith(clave, StringComparison.OrdinalIgnoreCase))
                        return p.Substring(clave.Length).Trim('"').Split(' ', '/')[0].Trim();
            }
            return "";
        }

        private string CadenaOriginal(XmlDocument doc, string version)
        {
            XslCompiledTransform xslt;
            lock (_transformaciones)
            {
                if (!_transformaciones.TryGetValue(version, out xslt))
                {
                    string ruta = Path.Combine(_carpetaXslt, "cadenaoriginal_" + version.Replace(".", "_") + ".xslt");
                    if (!File.Exists(ruta))
                        throw new ErrorTimbrado("CFDI" + version.Replace(".", "") + "101 - La versión del comprobante no se puede timbrar.", "Sin transformación " + ruta);
                    xslt = new XslCompiledTransform();
                    xslt.Load(ruta);
                    _transformaciones[version] = xslt;
                }
            }
            var salida = new StringWriter();
            xslt.Transform(new XmlNodeReader(doc), null, salida);
            return salida.ToString();
        }

        private static string Atributo(XmlDocument doc, string elemento, string atributo)
        {
            var e = doc.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.LocalName == elemento);
            return e == null ? "" : e.GetAttribute(atributo);
        }
    }
}
