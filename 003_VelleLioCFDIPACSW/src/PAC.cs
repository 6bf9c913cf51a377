/*
 * Wraps a certification provider's SOAP and REST services behind IPAC: stamping CFDI documents and
 * retention documents, cancelling them, reading the stamp balance, and querying related, pending
 * and accepted or rejected requests. The SAT status check goes to the public SAT query service.
 * Every host passes through Url, so appSettings can redirect it. SOAP clients get their bindings
 * from obtenerBasicHttpBinding, while the SW SDK classes and RestSharp handle the REST calls. Demo
 * or preview requests go to test hosts with fixed test credentials, and real requests use the
 * caller's user, password or long-lived token. Provider failures mostly surface as CFDIException
 * carrying the provider's message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using VelleLio.CFDI.Core;
using VelleLio.CFDI.Core.Interfaces;
using VelleLio.CFDI.PAC_SW.WS_RETENCION;
using VelleLio.CFDI.PAC_SW.WS_RETENCION_CANCELAR;
using VelleLio.CFDI.PAC_SW.WS_TIMBRAR;
using System.Diagnostics;
using SAT.Services.ConsultaCFDIService;
using RestSharp;
using Newtonsoft.Json;
using System.Net;
using SW.Services.Stamp;
using System.Net.Security;
using SW.Services.AcceptReject;
using SW.Services.Relations;
using SW.Helpers;
using SW.Services.Cancelation;
using SW.Services.Pendings;
using VelleLio.CFDI.PAC_SW.WS_ValidaUsuario;

namespace VelleLio.CFDI.PAC_SW
{
    /// <summary>
    /// Keeps no connection state between calls: each public method builds its own clients and
    /// bindings. The only instance state is the two fields below.
    /// </summary>
    public class PAC : IPAC
    {
        public PAC()
        {
        }

        /// <summary>
        /// A fixed address of the code goes where the settings say: the appSettings key is the
        /// address's scheme and host (e.g. "https://services.sw.com.mx"), its value the host to use.
        /// </summary>
        private static string Url(string url)
        {
            // GetLeftPart keeps scheme, host and any non-default port, so the remainder taken by
            // Substring is the path plus query. A trailing "?WSDL" therefore survives the swap:
            // with a configured host V, ".../Autenticacion/wsAutenticacion.asmx?WSDL" becomes V +
            // "/Autenticacion/wsAutenticacion.asmx?WSDL".
            string raiz = new Uri(url).GetLeftPart(UriPartial.Authority);
            string otra = System.Configuration.ConfigurationManager.AppSettings[raiz];
            // TrimEnd removes a trailing slash from the configured value, because the remainder
            // already starts with one. A missing or empty setting returns the address unchanged.
            return string.IsNullOrEmpty(otra) ? url : otra.TrimEnd('/') + url.Substring(raiz.Length);
        }

        /// <summary>
        /// Counts calls to Timbrar and Cancelar on this instance. It is incremented before any
        /// work, so failed calls count too.
        /// </summary>
        private int _numPeticiones;
        /// <summary>
        /// Only ever set to true, in the CFDIException, SoapException and general catch blocks of
        /// Timbrar and Cancelar. Timeouts and unreachable endpoints leave it unchanged.
        /// </summary>
        private bool hayError = false;

        /// <summary>
        /// Asks the account service which client owns the given token. It returns true only when
        /// that client id equals one fixed id. Disponibles calls it to refuse balance queries from
        /// other accounts.
        /// </summary>
        private bool EsUsuarioVELLELIO(string usuario, string contrasena, string token)
        {
            string ws1 = Url("https://cfdi.smartweb.com.mx/Account/wsAccount.svc");
        
            BasicHttpBinding basicHttpBinding = obtenerBasicHttpBinding("TimbradoHttpEndpoint", BasicHttpSecurityMode.Transport);
            WS_ValidaUsuario.IwsAccountClient wsCliente = new WS_ValidaUsuario.IwsAccountClient(basicHttpBinding, new EndpointAddress(ws1));

            // The scope makes the HTTP header added below apply to the next outgoing message on
            // this channel, which is the GetUserById call. Outside the scope,
            // OperationContext.Current would be null.
            using (new OperationContextScope(wsCliente.InnerChannel))
            {

                HttpRequestMessageProperty httpRequestProperty = new HttpRequestMessageProperty();
                // The account service identifies the caller from this "token" HTTP header, not
                // from a SOAP credential.
                httpRequestProperty.Headers.Add("token", token);

                OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestProperty;

                try
                {
                    var stopWatch2 = new Stopwatch();
                    stopWatch2.Start();


                    var respuesta = wsCliente.GetUserById();

                    // Compares the id as a string, so any other client id, including a different
                    // numeric value, gives false.
                    if (respuesta.IdCliente.ToString() == "<ID_CLIENTE>")
                    {
                        stopWatch2.Stop();
                        var segundosT2 = stopWatch2.Elapsed;
                        return true;
                    }

                    stopWatch2.Stop();
                    var segundosT3 = stopWatch2.Elapsed;
                    return false;

                }
                catch (Exception ex)
                {

                    // Rethrows unchanged with its stack. Disponibles converts only FaultException
                    // into CFDIException, so other errors reach the caller as they are.
                    throw;
                }
               


            }
        }

        /// <summary>
        /// Chooses one of three stamping paths. Retention documents use the SOAP retention service.
        /// When esVersion33 is false, the legacy SOAP stamping service is used. Otherwise the SW
        /// SDK's TimbrarV4 is used. Each path loads the stamped XML and copies the
        /// TimbreFiscalDigital attributes into a CFDIResultadoCertificacion with Status 1 and
        /// Mensaje "ok".
        /// </summary>
        public VelleLio.CFDI.Core.CFDIResultadoCertificacion Timbrar(VelleLio.CFDI.Core.CFDITimbrado cfdiTimbrado, bool esVersion33)
        {
            try
            {
                string ws1 = "";
                string ws2 = "";
                VelleLio.CFDI.Core.CFDIResultadoCertificacion resultadoCertificacion = new VelleLio.CFDI.Core.CFDIResultadoCertificacion();

                // The counter is incremented before validation, so it also counts requests that
                // later fail.
                _numPeticiones++;

                if (cfdiTimbrado.EsRetencion == true)
                {
                    // Replaces the process-wide callback: certificates are accepted only when
                    // there are no SSL policy errors. This affects every later HTTPS call in the
                    // process, not just this one.
                    System.Net.ServicePointManager.ServerCertificateValidationCallback = ((sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None);
                    BasicHttpBinding basicHttpBinding = obtenerBasicHttpBinding("TimbradoHttpEndpoint", BasicHttpSecurityMode.Transport);

                    // Demo and preview both go to the test hosts. The test stamping address uses
                    // plain http, so its binding is chosen from the scheme below.
                    if (cfdiTimbrado.EsDemoCfdi == true || cfdiTimbrado.EsVistaPrevia == true)
                    {
                        ws1 = Url("https://pruebascfdi.smartweb.com.mx/Autenticacion/wsAutenticacion.asmx?WSDL");
                        ws2 = Url("http://pruebascfdi.smartweb.com.mx/Timbrado/wcfTimbradoRetenciones.svc");
                    }
                    else
                    {
                        ws1 = Url("https://cfdi.smartweb.com.mx/Autenticacion/wsAutenticacion.asmx");
                        ws2 = Url("https://cfdi.smartweb.com.mx/Timbrado/wcfTimbradoRetenciones.svc");
                    }

                    // The authentication's binding follows its address's scheme too (a setting may point it at plain http).
                    WS_AUTH.wsAutenticacionSoapClient autenticacion = new WS_AUTH.wsAutenticacionSoapClient(obtenerBasicHttpBinding("TimbradoHttpEndpoint", new Uri(ws1).Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None), new EndpointAddress(ws1));
                    string userToken = "";

                    try
                    {
                        if (cfdiTimbrado.EsDemoCfdi == true || cfdiTimbrado.EsVistaPrevia == true)
                        {
                            // Test hosts are authenticated with a fixed test account rather than
                            // the caller's credentials.
                            userToken = autenticacion.AutenticarBasico("usuario.pruebas@timbrado.example", "<PASSWORD_PRUEBAS>");
                        }
                        else
                        {
                            userToken = autenticacion.AutenticarBasico(cfdiTimbrado.Usuario, cfdiTimbrado.Password);
                        }           
                    }
                    catch (FaultException ex)
                    {
                        // A SOAP fault from authentication becomes a CFDIException carrying only
                        // the fault message. The outer catch rewraps it again.
                        throw new CFDIException(ex.Message);
                    }

                    // WCF rejects a Transport-mode binding on an http address and a None-mode
                    // binding on an https address. The mode therefore follows the scheme of
                    // whatever address Url returned.
                    basicHttpBinding = obtenerBasicHttpBinding("TimbradoHttpEndpoint", new Uri(ws2).Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
                    IwcfTimbradoRetencionesClient tr = new IwcfTimbradoRetencionesClient(basicHttpBinding, new EndpointAddress(ws2));

                    string xml = tr.TimbrarRetencionXMLV2(Encoding.UTF8.GetString(cfdiTimbrado.Cfdi), userToken);

                    XmlDocument xmlDoc = new XmlDocument();
                    // Only this exact BOM-prefixed declaration is removed before LoadXml. A
                    // response with a different declaration or spacing is loaded as it arrives.
                    xml = xml.Replace("\uFEFF" + @"<?xml version=""1.0"" encoding=""utf-8""?>", "");
                    xmlDoc.LoadXml(xml);

                    // Retention stamps carry TimbreFiscalDigital 1.1 attribute names with capital
                    // initials. local-name() ignores namespaces. A missing node throws
                    // NullReferenceException, which the final catch turns into a CFDIException.
                    string version = xmlDoc.SelectSingleNode("*[local-name()='Retenciones']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").Attributes["Version"].Value.ToString();
                    string NoCertificadoSAT = xmlDoc.SelectSingleNode("*[local-name()='Retenciones']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").Attributes["NoCertificadoSAT"].Value.ToString();
                    string FechaTimbrado = xmlDoc.SelectSingleNode("*[local-name()='Retenciones']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").Attributes["FechaTimbrado"].Value.ToString();
                    string selloSAT = xmlDoc.SelectSingleNode("*[local-name()='Retenciones']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").Attributes["SelloSAT"].Value.ToString();
                    string UUID = xmlDoc.SelectSingleNode("*[local-name()='Retenciones']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").Attributes["UUID"].Value.ToString();

                    // CadenaOriginal stays empty and QrCode stays null on every path. Callers must
                    // build those themselves.
                    resultadoCertificacion.CadenaOriginal = "";
                    resultadoCertificacion.CertificadoSAT = NoCertificadoSAT;

                    UTF8Encoding encoding = new UTF8Encoding();
                    // The stored document is re-serialised from the parsed tree as UTF-8 bytes.
                    // The declaration removed above is not restored.
                    resultadoCertificacion.CfdiTimbrado = encoding.GetBytes(xmlDoc.InnerXml);
                    // DateTime.Parse uses the current culture. The stamp's ISO-style timestamp is
                    // read as local time without a zone.
                    resultadoCertificacion.FechaTimbrado = DateTime.Parse(FechaTimbrado);
                    resultadoCertificacion.Mensaje = "ok";
                    resultadoCertificacion.QrCode = null;
                    resultadoCertificacion.SelloSAT = selloSAT;
                    resultadoCertificacion.Status = 1;
                    resultadoCertificacion.Uuid = UUID;
                    resultadoCertificacion.VersionTFD = version;
                }
                else if (esVersion33 == false)
                {
                    System.Net.ServicePointManager.ServerCertificateValidationCallback = ((sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None);
                    BasicHttpBinding basicHttpBinding = obtenerBasicHttpBinding("TimbradoHttpEndpoint", BasicHttpSecurityMode.Transport);

                    // This path does not use EsDemoCfdi. It goes to the test hosts only for one
                    // literal demo user and password pair.
                    if (cfdiTimbrado.Usuario == "demo" && cfdiTimbrado.Password == "123456789")
                    {
                        ws1 = Url("https://pruebascfdi.smartweb.com.mx/Autenticacion/wsAutenticacion.asmx?WSDL");
                        ws2 = Url("https://pruebascfdi.smartweb.com.mx/Timbrado/wsTimbrado.asmx");
                    }
                    else
                    {
                        ws1 = Url("https://cfdi.smartweb.com.mx/Autenticacion/wsAutenticacion.asmx?WSDL");
                        ws2 = Url("https://cfdi.smartweb.com.mx/Timbrado/wsTimbrado.asmx");
                    }

                    // One Transport-mode binding serves both addresses here, because both the test
                    // and production addresses use https.
                    WS_AUTH.wsAutenticacionSoapClient autenticacion = new WS_AUTH.wsAutenticacionSoapClient(basicHttpBinding, new EndpointAddress(ws1));
                    string userToken = "";

                    try
                    {
                        userToken = autenticacion.AutenticarBasico(cfdiTimbrado.Usuario, cfdiTimbrado.Password);
                    }
                    catch (FaultException ex)
                    {
                        throw new CFDIException(ex.Message);
                    }

                    WS_TIMBRAR.wsTimbradoSoapClient timbrado = new WS_TIMBRAR.wsTimbradoSoapClient(basicHttpBinding, new EndpointAddress(ws2));

                    // The service returns the stamped document as a string, in the same form the
                    // retention path handles.
                    string xml = timbrado.TimbrarXMLV4(Encoding.UTF8.GetString(cfdiTimbrado.Cfdi), userToken);

                    XmlDocument xmlDoc = new XmlDocument();

                    xml = xml.Replace("\uFEFF" + @"<?xml version=""1.0"" encoding=""utf-8""?>", "");
                    xmlDoc.LoadXml(xml);

                    // Legacy documents carry TimbreFiscalDigital 1.0, whose attributes "version",
                    // "noCertificadoSAT" and "selloSAT" start in lower case. This differs from the
                    // retention and V4 paths.
                    string version = xmlDoc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").Attributes["version"].Value.ToString();
                    string noCertificadoSAT = xmlDoc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").Attributes["noCertificadoSAT"].Value.ToString();
                    string FechaTimbrado = xmlDoc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").Attributes["FechaTimbrado"].Value.ToString();
                    string selloSAT = xmlDoc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").Attributes["selloSAT"].Value.ToString();
                    string UUID = xmlDoc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").Attributes["UUID"].Value.ToString();

                    resultadoCertificacion.CadenaOriginal = "";
                    resultadoCertificacion.CertificadoSAT = noCertificadoSAT;

                    UTF8Encoding encoding = new UTF8Encoding();
                    resultadoCertificacion.CfdiTimbrado = encoding.GetBytes(xmlDoc.InnerXml);
                    resultadoCertificacion.FechaTimbrado = DateTime.Parse(FechaTimbrado);
                    resultadoCertificacion.Mensaje = "ok";
                    resultadoCertificacion.QrCode = null;
                    resultadoCertificacion.SelloSAT = selloSAT;
                    resultadoCertificacion.Status = 1;
                    resultadoCertificacion.Uuid = UUID;
                    resultadoCertificacion.VersionTFD = version;
                }
                else
                {
                    // The SDK path uses the service root for both variables, and only ws2 is
                    // passed to Stamp.
                    bool esdemo = false;
                    if (cfdiTimbrado.EsDemoCfdi == true || cfdiTimbrado.EsVistaPrevia == true)
                    {
                        esdemo = true;
                        ws1 = Url("https://services.test.sw.com.mx");
                        ws2 = Url("https://services.test.sw.com.mx");
                    }
                    else
                    {
                        ws1 = Url("https://services.sw.com.mx");
                        ws2 = Url("https://services.sw.com.mx");
                    }

                    var stopWatch = new Stopwatch();
                    stopWatch.Start();
                    Stamp Stamp = null;

                    if (esdemo)
                    {
                        // This clears the token on the caller's own object, so a demo or preview
                        // call discards any token the caller had set.
                        cfdiTimbrado.TokenInfinito = "";
                    }

                    // A non-empty long-lived token takes precedence over user and password. In
                    // demo mode the token was just cleared, so the fixed test account is always
                    // used there.
                    if (string.IsNullOrEmpty(cfdiTimbrado.TokenInfinito))
                        Stamp = new Stamp(ws2,
                        (esdemo ? "usuario.pruebas@timbrado.example" : cfdiTimbrado.Usuario),
                        (esdemo ? "<PASSWORD_PRUEBAS>" : cfdiTimbrado.Password),
                        0,
                        null);
                    else
                        Stamp = new Stamp(ws2,
                        cfdiTimbrado.TokenInfinito,
                        0,
                        null);
                    string xml = System.Text.Encoding.UTF8.GetString(cfdiTimbrado.Cfdi);

                    SW.Services.Stamp.StampResponseV4 resultado = Stamp.TimbrarV4(xml);

                    stopWatch.Stop();
                    var segundosT2 = stopWatch.Elapsed;

                    // A null response becomes an error carrying the request XML as XmlGenerado, so
                    // callers can inspect what was sent.
                    if (resultado == null)
                    {
                        throw new CFDIException("Error al timbrar, la respuesta del PAC fue null.", 0, xml);
                    }
                    else if (resultado.data == null)
                    {
                        if (string.IsNullOrEmpty(resultado.messageDetail) == false)
                        {
                            // For this one duplicate-stamp message, the code treats messageDetail
                            // as the previously stamped document. The stamp is read from it
                            // instead of failing. Any other message with a detail fails as
                            // "message: detail".
                            if (resultado.message == "307. El comprobante contiene un timbre previo.")
                            {
                                xml = resultado.messageDetail;
                            }
                            else
                            {
                                throw new CFDIException(resultado.message + ": " + resultado.messageDetail, 0, xml);
                            }
                        }
                        else
                        {
                            throw new CFDIException(resultado.message, 0, xml);
                        }
                    }

                    XmlDocument xmlDoc = new XmlDocument();
                    // Only the fresh cfdi from data has its BOM-prefixed declaration removed. The
                    // previously stamped document from messageDetail is loaded as it is.
                    xmlDoc.LoadXml(resultado.data != null ? resultado.data.cfdi.Replace("\uFEFF" + @"<?xml version=""1.0"" encoding=""utf-8""?>", "") : xml);

                    string version = xmlDoc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").Attributes["Version"].Value.ToString();
                    string noCertificadoSAT = xmlDoc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").Attributes["NoCertificadoSAT"].Value.ToString();
                    string FechaTimbrado = xmlDoc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").Attributes["FechaTimbrado"].Value.ToString();
                    string selloSAT = xmlDoc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").Attributes["SelloSAT"].Value.ToString();
                    string UUID = xmlDoc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").Attributes["UUID"].Value.ToString();

                    resultadoCertificacion.CadenaOriginal = "";
                    resultadoCertificacion.CertificadoSAT = noCertificadoSAT;

                    UTF8Encoding encoding = new UTF8Encoding();
                    resultadoCertificacion.CfdiTimbrado = encoding.GetBytes(xmlDoc.InnerXml);
                    resultadoCertificacion.FechaTimbrado = DateTime.Parse(FechaTimbrado);
                    resultadoCertificacion.Mensaje = "ok";
                    resultadoCertificacion.QrCode = null;
                    resultadoCertificacion.SelloSAT = selloSAT;
                    resultadoCertificacion.Status = 1;
                    resultadoCertificacion.Uuid = UUID;
                    resultadoCertificacion.VersionTFD = version;
                    // Only the seconds component of the elapsed time is stored. For example, a
                    // 1.8-second call records 1.
                    resultadoCertificacion.SegundosTimbrar = segundosT2.Seconds;
                }
                return resultadoCertificacion;
            }
            catch (CFDIException ex)
            {
                hayError = true;
                throw new CFDIException(ex.Message, 0, ex.XmlGenerado);
            }
            catch (SoapException ex)
            {
                hayError = true;
                throw new CFDIException(ex.Message);
            }
            catch (TimeoutException ex)
            {
                var Mensaje = ex.Message;
                throw new CFDIException(ex.Message);
            }
            catch (EndpointNotFoundException ex)
            {
                var Mensaje = ex.Message;
                throw new CFDIException(ex.Message);
            }
            catch (Exception ex)
            {
                hayError = true;
                throw new CFDIException(ex.Message);
            }
        }

        /// <summary>
        /// Builds every SOAP binding in this class. The caller picks the security mode, which must
        /// match the address scheme. esEstatusSat selects shorter timeouts for the SAT query.
        /// </summary>
        private BasicHttpBinding obtenerBasicHttpBinding(string nombre, BasicHttpSecurityMode typeSecurity, bool esCancelar = false, bool esEstatusSat = false)
        {
            BasicHttpBinding httpsBinding = new BasicHttpBinding();
            httpsBinding.Name = "TimbradoHttpsEndpoint";
            // Ordinary calls get one minute for open, close, send and receive.
            if (esEstatusSat == false)
            {
                httpsBinding.OpenTimeout = new TimeSpan(0, 1, 0);
                httpsBinding.CloseTimeout = new TimeSpan(0, 1, 0);
                httpsBinding.ReceiveTimeout = new TimeSpan(0, 1, 0);
                httpsBinding.SendTimeout = new TimeSpan(0, 1, 0);
            }
            else
            {
                // The SAT status check gets 20 seconds to open, send and close. ReceiveTimeout
                // keeps WCF's default.
                httpsBinding.SendTimeout = new TimeSpan(0, 0, 20);
                httpsBinding.OpenTimeout = new TimeSpan(0, 0, 20);
                httpsBinding.CloseTimeout = new TimeSpan(0, 0, 20);
            }

            httpsBinding.AllowCookies = false;
            httpsBinding.BypassProxyOnLocal = false;
            httpsBinding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            // In buffered mode WCF requires MaxBufferSize to equal MaxReceivedMessageSize. Setting
            // both to int.MaxValue keeps that true and lets large stamped documents and acuses
            // through.
            httpsBinding.MaxBufferSize = int.MaxValue;
            httpsBinding.MaxBufferPoolSize = int.MaxValue;
            httpsBinding.MaxReceivedMessageSize = int.MaxValue;
            httpsBinding.MessageEncoding = WSMessageEncoding.Text;
            httpsBinding.TextEncoding = System.Text.Encoding.UTF8;
            httpsBinding.TransferMode = TransferMode.Buffered;
            httpsBinding.UseDefaultWebProxy = true;
            // Reader quotas are raised to the maximum so deep or long XML in responses is not
            // rejected by the default limits.
            httpsBinding.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas();
            httpsBinding.ReaderQuotas.MaxDepth = int.MaxValue;
            httpsBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            httpsBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            httpsBinding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            httpsBinding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
            httpsBinding.Security = new BasicHttpSecurity();
            httpsBinding.Security.Mode = typeSecurity;
            httpsBinding.Security.Transport = new HttpTransportSecurity();
            // No HTTP-level client or proxy credentials are sent. Authentication happens through
            // tokens or service-specific parameters.
            httpsBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            httpsBinding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
            // A new BasicHttpSecurity already holds a default Message part (Mono keeps that constructor
            // internal, so it is not built again here).
            // The message credential type is set, but it has no effect unless the mode is Message
            // or TransportWithMessageCredential.
            httpsBinding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;

            return httpsBinding;
        }

        /// <summary>
        /// Cancels a single UUID, the first entry of Uuids. An empty list throws, and the general
        /// catch turns that into a CFDIException. Retention documents use SOAP authentication plus
        /// the retention cancellation service. Other documents use the SDK's CancelarByCSD, but
        /// only outside demo mode. The acuse is returned in Mensaje.
        /// </summary>
        public CFDIResultadoCancelacion Cancelar(CFDITimbradoCancelar cfdiTimbradoCancelar)
        {
            try
            {
                CFDIResultadoCancelacion cancelacion = new CFDIResultadoCancelacion();

                string ws1 = "";
                string ws2 = "";

                _numPeticiones++;
                System.Net.ServicePointManager.ServerCertificateValidationCallback = ((sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None);
                // This Transport binding is used only for ws1, whose addresses are all https. ws2
                // gets its own binding chosen by scheme.
                BasicHttpBinding basicHttpBinding = obtenerBasicHttpBinding("TimbradoHttpEndpoint", BasicHttpSecurityMode.Transport, true);

                if (cfdiTimbradoCancelar.EsDemoCfdi == true)
                {
                    ws1 = Url("https://pruebascfdi.smartweb.com.mx/Autenticacion/wsAutenticacion.asmx?WSDL");
                    // For non-retention documents in demo mode, ws2 is set but no service is
                    // called, because the branch below runs only when EsDemoCfdi is false.
                    ws2 = Url("http://services.test.sw.com.mx");
                    if (cfdiTimbradoCancelar.EsRetencion)
                    {
                        ws2 = Url("http://pruebascfdi.smartweb.com.mx/Cancelacion/CancelacionRetencion.svc");
                    }
                }
                else
                {
                    // Outside demo mode, cancellation is refused unless the user name contains the
                    // "@vellelio.com.mx" domain, compared without regard to case. A null Usuario
                    // throws here.
                    if (cfdiTimbradoCancelar.Usuario.ToLower().IndexOf("@vellelio.com.mx") == -1)
                    {
                        throw new CFDIException("Hemos detectado inconsistencias en el PAC 4, favor de comunicarse con su distribuidor para solucionar el problema.", 0, "");
                    }

                    ws1 = Url("https://cfdi.smartweb.com.mx/Autenticacion/wsAutenticacion.asmx?WSDL");
                    ws2 = Url("https://services.sw.com.mx");
                    if (cfdiTimbradoCancelar.EsRetencion)
                    {
                        ws2 = Url("https://cfdi.smartweb.com.mx/Cancelacion/CancelacionRetencion.svc");
                    }
                }

                string resultado = "";
                if (cfdiTimbradoCancelar.EsRetencion)
                {
                    // Retention cancellation first exchanges user and password for a token. Demo
                    // requests use the fixed test account.
                    WS_AUTH.wsAutenticacionSoapClient autenticacion = new WS_AUTH.wsAutenticacionSoapClient(basicHttpBinding, new EndpointAddress(ws1));
                    string userToken = "";

                    try
                    {
                        string uss = cfdiTimbradoCancelar.EsDemoCfdi == true ? "usuario.pruebas@timbrado.example" : cfdiTimbradoCancelar.Usuario;
                        string pass = cfdiTimbradoCancelar.EsDemoCfdi == true ? "<PASSWORD_PRUEBAS>" : cfdiTimbradoCancelar.Password;
                        userToken = autenticacion.AutenticarBasico(uss, pass);
                      
                    }
                    catch (FaultException ex)
                    {
                        throw new CFDIException(ex.Message);
                    }

                    basicHttpBinding = obtenerBasicHttpBinding("TimbradoHttpEndpoint", new Uri(ws2).Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
                    CancelacionRetencionClient retencionClient = new CancelacionRetencionClient(basicHttpBinding, new EndpointAddress(ws2));

                    // The argument order here is certificate, key, CSD password, RFC.
                    // CancelarByCSD below takes the RFC before the password.
                    resultado = retencionClient.CancelaUnoCSD(userToken,
                                                             Convert.ToBase64String(cfdiTimbradoCancelar.DerCertCSD),
                                                             Convert.ToBase64String(cfdiTimbradoCancelar.DerKeyCSD),
                                                             cfdiTimbradoCancelar.ContrasenaCSD,
                                                             cfdiTimbradoCancelar.RfcEmisor,
                                                             cfdiTimbradoCancelar.Uuids[0],
                                                             cfdiTimbradoCancelar.MotivoCancelacion,
                                                             cfdiTimbradoCancelar.FolioSustitucion);

                    // The retention service's whole reply string becomes Mensaje without being
                    // checked for an error status.
                    cancelacion.Mensaje = resultado;
                }
                else
                {
                    Cancelation cancelationService = null;
                    var stopWatch = new Stopwatch();
                    stopWatch.Start();

                    if (cfdiTimbradoCancelar.EsDemoCfdi)
                    {
                        cfdiTimbradoCancelar.TokenInfinito = "";
                    }

                    if (cfdiTimbradoCancelar.EsDemoCfdi == false)
                    {
                        // A long-lived token takes precedence. Otherwise the user and password are
                        // used; in this branch EsDemoCfdi is always false, so the caller's values
                        // apply.
                        if (string.IsNullOrEmpty(cfdiTimbradoCancelar.TokenInfinito))
                            cancelationService = new Cancelation(ws2, cfdiTimbradoCancelar.EsDemoCfdi == true ? "usuario.pruebas@timbrado.example" : cfdiTimbradoCancelar.Usuario, cfdiTimbradoCancelar.EsDemoCfdi == true ? "<PASSWORD_PRUEBAS>" : cfdiTimbradoCancelar.Password);
                        else
                            cancelationService = new Cancelation(ws2, cfdiTimbradoCancelar.TokenInfinito);


                        // The DER certificate and key bytes are sent as Base64 text.
                        var CerCSD = Convert.ToBase64String(cfdiTimbradoCancelar.DerCertCSD);
                        var KeyCSD = Convert.ToBase64String(cfdiTimbradoCancelar.DerKeyCSD);
                        CancelationResponse cancelationResponseByCSD = null;
                        cancelationResponseByCSD = cancelationService.CancelarByCSD(CerCSD,
                                                                                    KeyCSD,
                                                                                    cfdiTimbradoCancelar.RfcEmisor,
                                                                                    cfdiTimbradoCancelar.ContrasenaCSD,
                                                                                    cfdiTimbradoCancelar.Uuids[0],
                                                                                    cfdiTimbradoCancelar.MotivoCancelacion,
                                                                                    cfdiTimbradoCancelar.FolioSustitucion);

                        stopWatch.Stop();
                        var segundosT2 = stopWatch.Elapsed;

                        // An "error" status fails with only messageDetail. Any status other than
                        // "error" or "success" continues to the acuse handling.
                        if (cancelationResponseByCSD.status == "error")
                        {
                            throw new CFDIException(cancelationResponseByCSD.messageDetail);
                        }
                        else if (cancelationResponseByCSD.status == "success")
                        {
                            // Takes the code of the first entry in the per-UUID results. Code 205
                            // (the SAT does not know the UUID yet) and code 203 (RFC mismatch)
                            // become explanatory errors. Any other code is treated as accepted.
                            string codigo = cancelationResponseByCSD.data.uuid.First().Value;

                            if (codigo == "205")
                                throw new CFDIException("El sat da una prorroga de 72 hrs para que el comprobante aparezca con estatus Vigente posterior al envió por parte del Proveedor de Certificación de CFDI. Puede que algunos comprobantes no aparezcan al momento, es necesario esperar por lo menos 72 hrs.");
                            else if (codigo == "203")
                                throw new CFDIException("UUID No corresponde el RFC del emisor y de quien solicita la cancelación.");
                        }

                        cancelacion.SegundosTardoCancelar = segundosT2.Seconds;

                        try
                        {
                            string uuidAcuse = cfdiTimbradoCancelar.Uuids[0];
                            // Saves the acuse as "<uuid>.XML" in an "acuses cancelacion" folder
                            // under the application base directory, creating the folder when it is
                            // missing.
                            string rutaAcuse = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "acuses cancelacion", uuidAcuse + ".XML");

                            if (!Directory.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "acuses cancelacion")))
                            {
                                Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "acuses cancelacion"));
                            }

                            if (File.Exists(rutaAcuse))
                            {
                                // If the file already exists, a random number from 0 to 999 is
                                // appended. For example, an existing "X.XML" leads to a name such
                                // as "X417.XML".
                                rutaAcuse = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "acuses cancelacion", uuidAcuse + new Random().Next(1000).ToString() + ".XML");
                            }

                            // Any failure while creating the folder or writing the file is
                            // swallowed by the empty catch, so saving never blocks returning the
                            // acuse.
                            File.WriteAllText(rutaAcuse, cancelationResponseByCSD.data.acuse, Encoding.UTF8);
                        }
                        catch
                        {
                        }

                        cancelacion.Mensaje = cancelationResponseByCSD.data.acuse;
                    }
                }
                // In demo mode a non-retention request reaches here untouched and returns an empty
                // CFDIResultadoCancelacion.
                return cancelacion;
            }
            catch (CFDIException ex)
            {
                hayError = true;
                // Unlike Timbrar, this rewrap passes on only the message, so XmlGenerado is not
                // carried over.
                throw new CFDIException(ex.Message);
            }
            catch (SoapException ex)
            {
                hayError = true;
                throw new CFDIException(ex.Message);
            }
            catch (TimeoutException ex)
            {
                var Mensaje = ex.Message;
                throw new CFDIException(ex.Message);
            }
            catch (EndpointNotFoundException ex)
            {
                var Mensaje = ex.Message;
                throw new CFDIException(ex.Message);
            }
            catch (Exception ex)
            {
                hayError = true;
                throw new CFDIException(ex.Message);
            }
        }

        public DateTime ObtenerFechaServidor()
        {
            // Returns the local machine's clock. No server is contacted.
            return System.DateTime.Now;
        }

        /// <summary>
        /// Obtains a token if none was given and checks, for non-demo users, that the token belongs
        /// to the expected client. It then reads the stamp balance over REST and maps it into
        /// CFDIResultadoTimbres.
        /// </summary>
        public VelleLio.CFDI.Core.CFDIResultadoTimbres Disponibles(VelleLio.CFDI.Core.CFDITimbradoDisponibles cfdiTimbradoDisponible)
        {
            string token = cfdiTimbradoDisponible.TokenInfinito;

            try
            {
                try
                {
                    // Without a long-lived token, the token is obtained by posting the user and
                    // password as HTTP headers to the authentication endpoint.
                    if (string.IsNullOrEmpty(token))
                    {
                        RestClient clienteToken = new RestClient(Url("https://services.sw.com.mx/security/authenticate"));

                        clienteToken.Timeout = -1;
                        var requestToken = new RestRequest(Method.POST);

                        requestToken.AddHeader("user", cfdiTimbradoDisponible.Usuario);
                        requestToken.AddHeader("password", cfdiTimbradoDisponible.Password);

                        // RestSharp's Execute reports transport failures in the response instead
                        // of throwing. Empty content deserialises to null, and reading data then
                        // throws a NullReferenceException that none of the catch clauses below
                        // handle.
                        IRestResponse response = clienteToken.Execute(requestToken);
                        var content = response.Content;

                        RestDisponibles contenidoToken = JsonConvert.DeserializeObject<RestDisponibles>(content);

                        token = contenidoToken.data.token;
                    }

                    // The ownership check is skipped only for the literal user "demo". Its
                    // CFDIException propagates unchanged, because only FaultException is converted
                    // here.
                    if (cfdiTimbradoDisponible.Usuario != "demo")
                    {
                        if (EsUsuarioVELLELIO(cfdiTimbradoDisponible.Usuario, cfdiTimbradoDisponible.Password, token) == false)
                        {
                            throw new CFDIException("Hemos detectado inconsistencias en el PAC 4, favor de comunicarse con su distribuidor para solucionar el problema.");
                        }
                    }
                }
                catch (FaultException ex)
                {
                    throw new CFDIException(ex.Message);
                }

                RestClient cliente = new RestClient(Url("https://services.sw.com.mx/account/balance"));

                cliente.Timeout = -1;
                var request = new RestSharp.RestRequest(Method.GET);             
                // The balance endpoint takes the token as a bearer authorization header.
                request.AddHeader("authorization", "bearer " + token);
            
                IRestResponse resultado = cliente.Execute(request);
                var contenido = resultado.Content;
                
                RestDisponibles disponibles = JsonConvert.DeserializeObject<RestDisponibles>(contenido);

                // Maps the provider's fields as follows: timbresAsignados becomes Contratados,
                // saldoTimbres becomes Disponibles, and timbresUtilizados becomes Usados.
                return new CFDIResultadoTimbres()
                {
                    Contratados = disponibles.data.timbresAsignados,
                    Disponibles = disponibles.data.saldoTimbres,
                    Usados = disponibles.data.timbresUtilizados
                };
            }
            catch (SoapException ex)
            {
                // Each of these three failure types is reported with the same no-connection
                // message, and the original text is dropped.
                throw new CFDIException("No se detectó una conexión a internet para obtener los Timbres disponibles.");
            }
            catch (TimeoutException ex)
            {
                var Mensaje = ex.Message;
                throw new CFDIException("No se detectó una conexión a internet para obtener los Timbres disponibles.");
            }
            catch (EndpointNotFoundException ex)
            {
                throw new CFDIException("No se detectó una conexión a internet para obtener los Timbres disponibles.");
            }
        }

        public CFDIResponseBuscar ObtenerCFDIsTimbrados(CFDIParametrosBuscar parametros)
        {
            return null;
        }

        /// <summary>
        /// Encodes the string's UTF-8 bytes as Base64. For example, "abc" becomes "YWJj". A null
        /// argument throws at data.Length.
        /// </summary>
        private string Base64Encode(string data)
        {
            byte[] encData_byte = new byte[data.Length];
            encData_byte = System.Text.Encoding.UTF8.GetBytes(data);
            string encodedData = Convert.ToBase64String(encData_byte);
            return encodedData;
        }

        public string DescargaXMLSAT(DateTime fechaInicio, DateTime fechaFin, string rfc, string claveCIEC, int tipo)
        {
            string resultado ="";
            return resultado;
        }

        /// <summary>
        /// Returns the parent and child UUIDs related to the first UUID in Uuids. Parents come
        /// first, then children, and duplicates are kept.
        /// </summary>
        public IList<string> ObtenerUUIDsRelacionados(CFDIConsultarRelacion cfdiConsultar)
        {
            IList<string> resultado = new List<string>();

            try
            {
                // The literal user "demo" selects the test host over plain http. Every other user
                // goes to the production host.
                Relations service = new Relations(cfdiConsultar.Usuario == "demo" ? Url("http://services.test.sw.com.mx") : Url("https://services.sw.com.mx"),
                                                                               cfdiConsultar.Usuario, cfdiConsultar.Password);
                var contenidoCer = Convert.ToBase64String(cfdiConsultar.DerCertCSD);
                var contenidoKey = Convert.ToBase64String(cfdiConsultar.DerKeyCSD);
                SW.Services.Relations.RelationsResponse response = service.RelationsByCSD(contenidoCer,
                                                                                                    contenidoKey,
                                                                                                    cfdiConsultar.RfcEmisor, cfdiConsultar.ContrasenaCSD,
                                                                                                    cfdiConsultar.Uuids[0]);
                string error = "";

                // Code 2001 returns the empty list at once, without reading data.
                if (response.codStatus == "2001")
                {
                    return resultado;
                }

                if (response.codStatus != "2000" && response.codStatus != "2001")
                {
                    if (!string.IsNullOrEmpty(response.message))
                    {
                        error = error + response.message;
                    }

                    if (!string.IsNullOrEmpty(response.messageDetail))
                    {
                        error = error + "," + response.messageDetail;
                    }
                }

                // Whatever the status code, any related UUIDs present in data are collected.
                if (response.data != null)
                {
                    if (response.data.uuidsRelacionadosPadres != null)
                    {
                        foreach (SW.Services.Relations.invoicesStatus status in response.data.uuidsRelacionadosPadres)
                        {
                            resultado.Add(status.uuid.ToString());
                        }
                    }

                    if (response.data.uuidsRelacionadosHijos != null)
                    {
                        foreach (SW.Services.Relations.invoicesStatus status in response.data.uuidsRelacionadosHijos)
                        {
                            resultado.Add(status.uuid.ToString());
                        }
                    }
                }

                return resultado;
            }
            catch (System.Exception ex)
            {

                // Every failure, including a missing first UUID or a null response, is wrapped
                // with this prefix plus the original message.
                throw new CFDIException("Ocurrio un error al consultar los UUID relacionados:" + ex.Message);
            }
        }



        /// <summary>
        /// Sends accept or reject decisions for the listed UUIDs in one request, signed with the
        /// CSD. The certificate and key are read from file paths rather than byte arrays, so file
        /// errors propagate unwrapped.
        /// </summary>
        public void AceptarRechazarSolicitudes(IList<CfdiAceptadoRechazado> lista, CFDIConsultarRelacion parametros)
        {
            SW.Services.AcceptReject.AcceptReject service = new SW.Services.AcceptReject.AcceptReject(parametros.Usuario == "demo" ? Url("http://services.test.sw.com.mx") : Url("https://services.sw.com.mx"),
                                                                           parametros.Usuario, parametros.Password);
            var contenidoCer = Convert.ToBase64String(System.IO.File.ReadAllBytes(parametros.RutaCer));
            var contenidoKey = Convert.ToBase64String(System.IO.File.ReadAllBytes(parametros.RutaKey));

            // The array keeps the list's order, with one item per entry.
            var folios = new AceptacionRechazoItem[lista.Count];
            int pos = 0;
            foreach (var cfdi in lista)
            {
                folios[pos++] = new AceptacionRechazoItem()
                {
                    uuid = cfdi.Uuid,
                    action = cfdi.AceptadoRechazado == AceptadoRechazado.Aceptado ? SW.Helpers.EnumAcceptReject.Aceptacion : SW.Helpers.EnumAcceptReject.Rechazo
                };
            }

            SW.Services.AcceptReject.AcceptRejectResponse response = service.AcceptByCSD(contenidoCer, contenidoKey, parametros.RfcEmisor,
               parametros.ContrasenaCSD, folios);

            // A request-level error throws at once with message and detail. Per-UUID problems are
            // checked only on success.
            if (response.status == "error")
            {
                string error = "Ocurrio un error al Aceptar/Rechazar: ";
                if (!string.IsNullOrEmpty(response.message))
                {
                    error = error + response.message + ",";
                }

                if (!string.IsNullOrEmpty(response.messageDetail))
                {
                    error = error + response.messageDetail;
                }

                throw new CFDIException(error);
            }
            else
            {
                string error = "";
                foreach (SW.Services.AcceptReject.invoicesStatus status in response.data.folios)
                {
                    // Status 1001 or lower counts as success. Higher codes are collected, and all
                    // failures are reported together in one exception after the loop. For example,
                    // statuses 1001 and 1003 report only the second UUID. A non-numeric status
                    // makes int.Parse throw FormatException.
                    if (int.Parse(status.estatusUUID) > 1001)
                    {
                        string causa = "";
                        // Codes 1002 to 1006 get a description. Any other failing code is reported
                        // with an empty cause.
                        switch (status.estatusUUID)
                        {
                            case "1002":
                                causa = "Ya se recibió una respuesta para la petición de cancelación del uuid"; break;
                            case "1003":
                                causa = "Sello No Corresponde al RFC Receptor"; break;
                            case "1004":
                                causa = "Existen más de una petición de cancelación para el mismo uuid"; break;
                            case "1005":
                                causa = "El uuid es nulo no posee el formato correcto"; break;
                            case "1006":
                                causa = "Se rebaso el número máximo de solicitudes permitidas"; break;
                        }

                        error += "Error al aceptar/rechazar el uuid: " + status.uuid + " [causa: " + causa + "]\n\n";
                    }
                }

                if(string.IsNullOrEmpty(error) == false)
                {
                    throw new CFDIException(error);
                }
            }
        }

        /// <summary>
        /// Lists the UUIDs with pending cancellation requests for the receiver RFC. The literal
        /// user "demo" uses the test host over http.
        /// </summary>
        public IList<string> ObtenerSolicitudesPendientes(string usuario, string password, string rfcReceptor)
        {
            IList<string> resultado = new List<string>();

            Pending service = new Pending(usuario == "demo" ? Url("http://services.test.sw.com.mx") : Url("https://services.sw.com.mx"),
                                                                           usuario, password);

            SW.Services.Pendings.PendingsResponse response = service.PendingsByRfc(rfcReceptor);

            if(response.status == "success" && response.data != null && response.data.uuid != null)
            {
                // Distinct drops repeated UUIDs while keeping first-seen order.
                var filtrados = response.data.uuid.Distinct().ToList();
                return filtrados;
            }

            // Any non-success status or missing data yields an empty list rather than an error.
            return resultado;
        }

        /// <summary>
        /// Queries the SAT's public status service for one CFDI and copies its code,
        /// cancellability, state and cancellation status into CfdiEstadoSAT.
        /// </summary>
        public CfdiEstadoSAT VerificarEstadoSAT(string rfcEmisor, string rfcReceptor, decimal total, string uuid, string usuario, bool esDemo = false, string cdsd8 = "")
        {
            Acuse acuse = null;

            // This assignment replaces the process-wide protocol setting, so from here on every
            // connection in the process offers only TLS 1.2.
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // The binding's mode follows usuario == "demo", while the address below follows
            // esDemo. The test address is http and the SAT address is https, so the two flags must
            // agree for the scheme and mode to match.
            BasicHttpBinding basicHttpBinding = obtenerBasicHttpBinding("TimbradoHttpEndpoint", usuario == "demo" ? BasicHttpSecurityMode.None : BasicHttpSecurityMode.Transport, false, true);
            // The query uses the tax authority's expression format: "&" in RFCs is escaped as
            // "&amp;", and the total has 2 to 6 decimals. For example, 1500m becomes "1500.00" and
            // 12.3456789m becomes "12.345679". ToString uses the current culture, so a comma
            // decimal separator would change this.
            string fe = string.Format("?re={0}&rr={1}&tt={2}&id={3}", rfcEmisor.Replace("&", "&amp;"), rfcReceptor.Replace("&", "&amp;"), total.ToString("0.00####"), uuid);
            ConsultaCFDIServiceClient client = new ConsultaCFDIServiceClient(basicHttpBinding, esDemo ? new EndpointAddress(Url("http://consultaqrfacturaelectronicatest.sw.com.mx/ConsultaCFDIService.svc")) : new EndpointAddress(Url("https://consultaqr.facturaelectronica.sat.gob.mx/ConsultaCFDIService.svc")));

            try
            {
                // Timeouts get a retry-later message. Any other failure is wrapped with its own
                // message, so acuse is never null past this point.
                acuse = client.Consulta(fe);
            }
            catch (TimeoutException tEx)
            {
                throw new CFDIException("El SAT está tardando demasiado al verificar el estado del Comprobante, por favor intentelo mas tarde.");
            }
            catch (Exception ex)
            {
                throw new CFDIException("Ocurrio un error al consultar el estado del CFDI en el SAT: " + ex.Message);
            }

            return new CfdiEstadoSAT
            {
                CodigoEstatus = acuse.CodigoEstatus,
                EsCancelable = acuse.EsCancelable,
                Estado = acuse.Estado,
                EstatusCancelacion = acuse.EstatusCancelacion
            };
        }
    }
}
