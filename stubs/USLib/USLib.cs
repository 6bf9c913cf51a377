// Stands in for the PAC vendor's library USLib: stamps a CFDI file, cancels a UUID with the issuer's CSD and
// reads the stamp plan, by HTTP calls to the PAC service at the address in appSettings "USLib.Url".
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace USLib
{
    /// <summary>The TimbreFiscalDigital of the last stamped document.</summary>
    public class Tfd
    {
        public string UUID { get; set; }
        public DateTime FechaTimbrado { get; set; }
        public string selloSAT { get; set; }
        public string noCertificadoSAT { get; set; }
    }

    internal static class Servicio
    {
        /// <summary>Sends the body to the service path; true with the answer on 2xx, false with the service's message else.</summary>
        public static bool Enviar(string metodo, string ruta, string tipo, string cuerpo, out string respuesta)
        {
            string url = ConfigurationManager.AppSettings["USLib.Url"];
            if (string.IsNullOrEmpty(url))
                throw new InvalidOperationException("Falta la dirección del servicio (appSettings USLib.Url).");
            var request = (HttpWebRequest)WebRequest.Create(url.TrimEnd('/') + ruta);
            request.Method = metodo;
            if (cuerpo != null)
            {
                var bytes = Encoding.UTF8.GetBytes(cuerpo);
                request.ContentType = tipo;
                using (var s = request.GetRequestStream())
                    s.Write(bytes, 0, bytes.Length);
            }
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var r = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    respuesta = r.ReadToEnd();
                return true;
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (var r = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    respuesta = r.ReadToEnd();
                return false;
            }
        }
    }
}

namespace USLib.Fachadas
{
    using USLib;

    public class GeneradorV32
    {
        public string MensajeError { get; private set; }
        public byte[] XmlUnZipRespuestaPac { get; private set; }
        public Tfd Tfd { get; private set; }

        /// <summary>Stamps the CFDI in the file; on success the stamped XML and its TFD are kept.</summary>
        public bool P09TimbrarDocumento(string rutaXml)
        {
            string respuesta;
            if (!Servicio.Enviar("POST", "/uslib/timbrar", "application/xml; charset=utf-8", File.ReadAllText(rutaXml, Encoding.UTF8), out respuesta))
            {
                MensajeError = respuesta;
                return false;
            }
            XmlUnZipRespuestaPac = Encoding.UTF8.GetBytes(respuesta);
            var doc = new XmlDocument();
            doc.LoadXml(respuesta.TrimStart('\uFEFF'));
            var tfd = (XmlElement)doc.SelectSingleNode("//*[local-name()='TimbreFiscalDigital']");
            Tfd = new Tfd
            {
                UUID = tfd.GetAttribute("UUID"),
                FechaTimbrado = DateTime.Parse(tfd.GetAttribute("FechaTimbrado")),
                selloSAT = tfd.HasAttribute("selloSAT") ? tfd.GetAttribute("selloSAT") : tfd.GetAttribute("SelloSAT"),
                noCertificadoSAT = tfd.HasAttribute("noCertificadoSAT") ? tfd.GetAttribute("noCertificadoSAT") : tfd.GetAttribute("NoCertificadoSAT")
            };
            return true;
        }

        /// <summary>Cancels the UUID with the issuer's CSD; false with the service's message when refused.</summary>
        public bool P99CancelarDocumento(string rfcEmisor, string uuid, byte[] cer, byte[] key, string contrasena)
        {
            string cuerpo = "{\"rfc\":\"" + Json(rfcEmisor) + "\",\"uuid\":\"" + Json(uuid) + "\",\"password\":\"" + Json(contrasena)
                + "\",\"b64Cer\":\"" + Convert.ToBase64String(cer) + "\",\"b64Key\":\"" + Convert.ToBase64String(key) + "\"}";
            string respuesta;
            if (!Servicio.Enviar("POST", "/uslib/cancelar", "application/json; charset=utf-8", cuerpo, out respuesta))
            {
                MensajeError = respuesta;
                return false;
            }
            return true;
        }

        static string Json(string s)
        {
            return (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"");
        }
    }

    public class UtileriasWs
    {
        /// <summary>The RFC's stamp plan as "type|count" (1 unlimited, 2 plan with the remaining stamps).</summary>
        public string GetIdPlanTimbresRestantes(string rfc)
        {
            string respuesta;
            if (!Servicio.Enviar("GET", "/uslib/timbres/" + Uri.EscapeDataString(rfc ?? ""), null, null, out respuesta))
                throw new InvalidOperationException(respuesta);
            return respuesta;
        }
    }
}
