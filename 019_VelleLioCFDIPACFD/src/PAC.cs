/*
 * Implements the provider interface by calling SOAP services through WCF clients. The services
 * cover cancellation, credit balance and the search for issued invoices. Cancelar, Disponibles and
 * ObtenerCFDIsTimbrados each build a fresh binding with obtenerBasicHttpBinding before calling a
 * service. They also pass the fixed service address through Url, so an appSettings entry can send
 * it to another host. A fixed test user and password pair makes Cancelar use a development
 * endpoint and makes Disponibles return fixed figures without any call. Timbrar never contacts a
 * service, and most failures come back as CFDIException with error number 0.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.ServiceModel;
using VelleLio.CFDI.Core;
using System.Security.Cryptography.X509Certificates;

namespace VelleLio.CFDI.PAC_FD
{
    public class PAC : Core.Interfaces.IPAC
    {
        /// <summary>
        /// A fixed address of the code goes where the settings say: the appSettings key is the
        /// address's scheme and host (e.g. "https://www.facturacfdi.mx"), its value the host to use.
        /// </summary>
        private static string Url(string url)
        {
            // GetLeftPart(Authority) keeps the scheme, the host and any non-default port, so an
            // address on port 8081 is looked up under a key that includes ":8081".
            string raiz = new Uri(url).GetLeftPart(UriPartial.Authority);
            string otra = System.Configuration.ConfigurationManager.AppSettings[raiz];
            // With no setting the address is returned unchanged; otherwise the path and query from
            // the original are appended to the configured host after trailing slashes are trimmed,
            // so a configured value with or without a final slash gives a single slash before the
            // path.
            return string.IsNullOrEmpty(otra) ? url : otra.TrimEnd('/') + url.Substring(raiz.Length);
        }

        /// <summary>
        /// Per-instance request counter: both Timbrar and Cancelar increment it and nothing resets
        /// it, so earlier calls on the same instance reduce the retries Timbrar performs later.
        /// </summary>
        int _numPeticiones = 0;
        /// <summary>
        /// Set to true by Timbrar when it handles a CFDIException, a SoapException or a general
        /// exception.
        /// </summary>
        private bool hayError = false;

        #region Métodos no implementados
        /// <summary>
        /// These interface members do no work: the list-returning ones give null rather than an
        /// empty list, so callers must check for null before enumerating.
        /// </summary>
        public void AceptarRechazarSolicitudes(IList<CfdiAceptadoRechazado> lista, CFDIConsultarRelacion parametros) { }
        public IList<string> ObtenerSolicitudesPendientes(string usuario, string password, string rfcReceptor) { return null; }
        public IList<string> ObtenerUUIDsRelacionados(CFDIConsultarRelacion cfdiConsultar) { return null; }
        public CfdiEstadoSAT VerificarEstadoSAT(string rfcEmisor, string rfcReceptor, decimal total, string uuid, string usuario, bool esDemo = false, string cdsd8 = "") { return null; }
        #endregion

        #region Timbrar
        /// <summary>
        /// Every attempt throws the same CFDIException, which the first catch clause takes, so the
        /// path through the method is decided only by the counter.
        /// </summary>
        public CFDIResultadoCertificacion Timbrar(CFDITimbrado cfdiTimbrado, bool esVersion33)
        {
            try
            {
                // On a fresh instance the counter reaches 1, 2 and 3 on the first three attempts,
                // so each of those retries; the fourth attempt sees 4 and throws, and that
                // exception passes unchanged out of each enclosing catch block.
                _numPeticiones++;
                throw new Core.CFDIException("Hemos dejado de tener relaciones con el PAC 1, favor de comunicarse con su distribuidor para bonificarle los timbres en PAC 4.", 0, "");
            }
            catch (CFDIException e)
            {
                hayError = true;
                // Because the counter is shared and never reset, a second Timbrar call on the same
                // instance starts above 3 and throws at once without retrying.
                if (_numPeticiones <= 3)
                    return this.Timbrar(cfdiTimbrado, esVersion33);
                else
                    throw new CFDIException(e.Message, e.NumeroError, "");
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                hayError = true;
                throw new CFDIException(ex.Message, 0, "");
            }
            catch (System.TimeoutException ex)
            {
                // Timeouts and unreachable endpoints are rewrapped without setting hayError.
                var message = ex.Message;
                throw new CFDIException(ex.Message, 0, "");
            }
            catch (System.ServiceModel.EndpointNotFoundException ex)
            {
                var message = ex.Message;
                throw new CFDIException(ex.Message, 0, "");
            }
            
            catch (System.Exception ex)
            {
                hayError = true;
                throw new CFDIException(ex.Message, 0, "");
            }
        }
        
        /// <summary>
        /// Treats a null response as a failed connection, and any non-empty message in the response
        /// as an authentication error whose text becomes the exception message.
        /// </summary>
        private static void ValidarAutenticacion(WSFD_TEST.wsAutenticarResponse resp)
        {
            if (resp == null)
                throw new Core.CFDIException("No se pudo autenticar con el Servidor del PAC, intente de nuevo.", 0, "");

            if (!string.IsNullOrEmpty(resp.mensaje))
                throw new Core.CFDIException(resp.mensaje, 0, "");
        }
        /// <summary>
        /// Same checks as ValidarAutenticacion, for the response type of the other generated
        /// client.
        /// </summary>
        private static void ValidarAutenticacion33(WSDF_V33.wsAutenticarResponse resp)
        {
            if (resp == null)
                throw new Core.CFDIException("No se pudo autenticar con el Servidor del PAC, intente de nuevo.", 0, "");

            if (!string.IsNullOrEmpty(resp.mensaje))
                throw new Core.CFDIException(resp.mensaje, 0, "");
        }
        /// <summary>
        /// Searches the TrustedPublisher store of every store location and returns the first
        /// certificate whose serial number equals the fixed string exactly, comparing
        /// case-sensitively; it returns null when no location holds one.
        /// </summary>
        private X509Certificate2 ObtenerCertificadoSSL()
        {
            System.Security.Cryptography.X509Certificates.StoreLocation[] arrStoreLocation = (System.Security.Cryptography.X509Certificates.StoreLocation[])Enum.GetValues(typeof(System.Security.Cryptography.X509Certificates.StoreLocation));
            System.Security.Cryptography.X509Certificates.StoreName[] arrStoreName = (System.Security.Cryptography.X509Certificates.StoreName[])Enum.GetValues(typeof(System.Security.Cryptography.X509Certificates.StoreName));

            foreach (System.Security.Cryptography.X509Certificates.StoreLocation storeLocation in arrStoreLocation)
            {
                foreach (System.Security.Cryptography.X509Certificates.StoreName StoreName in arrStoreName)
                {
                    if (StoreName == System.Security.Cryptography.X509Certificates.StoreName.TrustedPublisher)  //verifico obtenga vertificado deede el store TrustedPublisher
                    {
                        System.Security.Cryptography.X509Certificates.X509Store store = new System.Security.Cryptography.X509Certificates.X509Store(StoreName, storeLocation);
                        // OpenExistingOnly does not create a missing store, so a location without
                        // a TrustedPublisher store makes Open throw instead of returning an empty
                        // list.
                        store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.OpenExistingOnly);
                        foreach (System.Security.Cryptography.X509Certificates.X509Certificate2 certificate in store.Certificates)
                        {
                            if (certificate.SerialNumber == "639616CFFB566A0E2D4B86C4C7EA64B6")
                                return certificate;
                        }
                    }
                }
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Sends only the first UUID of the request and reads only the first folio in the reply, so
        /// any further UUIDs are ignored; an empty Uuids list fails with an index error that the
        /// last catch rewraps.
        /// </summary>
        public CFDIResultadoCancelacion Cancelar(CFDITimbradoCancelar cfdiTimbradoCancelar)
        {
            try
            {
                var resultadoCancelacion = new CFDIResultadoCancelacion();
                _numPeticiones++;

                string url;
                // The test user and password pair chooses the development endpoint; any other
                // credentials go to the production endpoint, and both can still be redirected
                // through Url.
                if (cfdiTimbradoCancelar.Usuario == "pruebasWS" && cfdiTimbradoCancelar.Password == "pruebasWS")
                {
                    url = Url("https://dev.facturacfdi.mx:8081/WSTimbrado/CancelacionService?wsdl");
                }
                else
                {
                    url = Url("https://www.facturacfdi.mx/WSTimbrado/CancelacionService?wsdl");
                }

                // Transport mode means the call runs over HTTPS with no client credential at the
                // transport level; the user and password travel inside the request body.
                var binding = obtenerBasicHttpBinding("TimbradoHttpEndpoint", BasicHttpSecurityMode.Transport);
                var clienteCancelacion = new WSFD_Cancelacion.CancelacionClient(binding, new EndpointAddress(url));
                var resultado = clienteCancelacion.Cancela_1(
                    new WSFD_Cancelacion.requestCancel1
                    {
                        folios = new string[] { cfdiTimbradoCancelar.Uuids[0] },
                        rfc = cfdiTimbradoCancelar.RfcEmisor,
                        usuario_servicio = cfdiTimbradoCancelar.Usuario,
                        password_servicio = cfdiTimbradoCancelar.Password,
                        privatekey = cfdiTimbradoCancelar.DerKeyCSD,
                        publickey = cfdiTimbradoCancelar.DerCertCSD,
                        password_certs = cfdiTimbradoCancelar.ContrasenaCSD
                    });

                if (resultado.folios != null)
                {
                    // Status codes 201 and 202 are both taken as success, and their numeric value
                    // is copied into Status; for example, "202" gives Status 202 and StatusUUID
                    // "202".
                    if (resultado.folios[0].estatusUUID == "201" || resultado.folios[0].estatusUUID == "202")
                    {
                        resultadoCancelacion.Mensaje = resultado.mensaje;
                        resultadoCancelacion.Status = int.Parse(resultado.folios[0].estatusUUID);
                        resultadoCancelacion.StatusUUID = resultado.folios[0].estatusUUID;
                        resultadoCancelacion.Uuid = resultado.folios[0].uuid;
                    }
                    else
                    {
                        // A non-numeric status makes int.Parse throw FormatException before this
                        // exception is built, and the general catch clause then rewraps it.
                        throw new Core.CFDIException(resultado.folios[0].mensaje, int.Parse(resultado.folios[0].estatusUUID), "");
                    }
                }
                else
                {
                    // A reply without folios is treated as a failure, and the service's top-level
                    // message becomes the exception text.
                    throw new Core.CFDIException(resultado.mensaje, 0, "");
                }
                

                return resultadoCancelacion;
            }
            catch (CFDIException ex)
            {
                // Rewrapping sets the error number to 0, so the status code placed in the
                // exception above does not reach the caller; only the message does.
                throw new CFDIException(ex.Message, 0, "");
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                throw new CFDIException(ex.Message, 0, "");
            }
            catch (Exception ex)
            {
                throw new CFDIException(ex.Message, 0, "");
            }

        }

        #region ObtenerFechaServidor

        public DateTime ObtenerFechaServidor()
        {
            // Returns the local machine clock and makes no call to the provider.
            return DateTime.Now;
        }

        #endregion

        #region Disponibles
        public CFDIResultadoTimbres Disponibles(CFDITimbradoDisponibles cfdiTimbradoDisponible)
        {
            try
            {
                CFDIResultadoTimbres resultado = new CFDIResultadoTimbres();
                // With the test pair the figures are fixed at 700 used, 1000 contracted and 300
                // available, and no service is contacted.
                if (cfdiTimbradoDisponible.Usuario == "pruebasWS" && cfdiTimbradoDisponible.Password == "pruebasWS")
                {
                    resultado.Usados = 700;
                    resultado.Contratados = 1000;
                    resultado.Disponibles = 300;
                    
                }
                else
                {
                    var binding = obtenerBasicHttpBinding("TimbradoHttpEndpoint", BasicHttpSecurityMode.Transport);
                    var client = new WS_CONSULTA.WSConsultaClient(binding, new EndpointAddress(Url("https://www.facturacfdi.mx/WSTimbrado/WSConsultaService?wsdl")));
                    var consultarTransacciones = client.ConsultaTransacciones(new WS_CONSULTA.accesos
                        {
                            usuario = cfdiTimbradoDisponible.Usuario,
                            password = cfdiTimbradoDisponible.Password
                        });

                    // Totals are summed across all transaction summaries. For example, summaries
                    // of 500 contracted with 200 available and 500 contracted with 100 available
                    // give 1000 contracted, 300 available and 700 used. An empty list gives zeros,
                    // while a null list throws.
                    long Contratados = consultarTransacciones.resumenesTransacciones.Sum(P => P.totalContratadas);
                    long Disponibles = consultarTransacciones.resumenesTransacciones.Sum(P => P.totalDisponibles);

                    resultado.Contratados = Contratados;
                    resultado.Disponibles = Disponibles;
                    resultado.Usados = Contratados - Disponibles;
                }

                return resultado;
            }
            catch(System.Web.Services.Protocols.SoapException ex)
            {
                // Only SOAP, timeout and endpoint-not-found failures are turned into this
                // connection message; any other exception leaves the method unwrapped.
                throw new CFDIException("No se detectó una conexión a internet para obtener los Timbres disponibles.", 0, "");
            }
            catch(System.TimeoutException ex)
            {
                var message = ex.Message;
                throw new CFDIException("No se detectó una conexión a internet para obtener los Timbres disponibles.", 0, "");
            }
            catch(System.ServiceModel.EndpointNotFoundException ex)
            {
                throw new CFDIException("No se detectó una conexión a internet para obtener los Timbres disponibles.", 0, "");
            }

        }
        #endregion

        #region ObtenerCFDIsTimbrados

        /// <summary>
        /// Has no try/catch, so service, timeout and parsing failures reach the caller as their
        /// original exception types.
        /// </summary>
        public CFDIResponseBuscar ObtenerCFDIsTimbrados(CFDIParametrosBuscar parametros)
        {
            var binding = obtenerBasicHttpBinding("TimbradoHttpEndpoint", BasicHttpSecurityMode.Transport);
            var client = new WS_CONSULTA.WSConsultaClient(binding, new EndpointAddress(Url("https://www.facturacfdi.mx/WSTimbrado/WSConsultaService?wsdl")));
            IList<WS_CONSULTA.parametroBusqueda> parameters = new List<WS_CONSULTA.parametroBusqueda>();
            // Both date bounds are required: reading Value on a missing start or end date throws
            // before any request is sent.
            parameters.Add(
                new WS_CONSULTA.parametroBusqueda
                {
                    nombreParametro = "FECHA_EMISION",
                    operador = ">=",
                    valorParametro = parametros.fechaEmisionInicio.Value.ToString("yyyy-MM-ddTHH:mm:ss") // 2015-06-04T15:17:09
                }
            );

            parameters.Add(
               new WS_CONSULTA.parametroBusqueda
               {
                   nombreParametro = "FECHA_EMISION",
                   operador = "<=",
                   valorParametro = parametros.fechaEmisionFin.Value.ToString("yyyy-MM-ddTHH:mm:ss") // 2015-06-04T15:17:09
               }
           );

            if (!string.IsNullOrEmpty(parametros.uuid))
            {
                // Text filters are sent as LIKE patterns with wildcards on both sides. For
                // example, a UUID fragment "ABC" becomes "%ABC%" and matches any UUID that
                // contains it.
                parameters.Add(
                    new WS_CONSULTA.parametroBusqueda
                    {
                        nombreParametro = "UUID",
                        operador = "LIKE",
                        valorParametro = string.Format("%{0}%", parametros.uuid)
                    }
                );
            }

            if (!string.IsNullOrEmpty(parametros.serie))
            {
                parameters.Add(
                    new WS_CONSULTA.parametroBusqueda
                    {
                        nombreParametro = "SERIE",
                        operador = "LIKE",
                        valorParametro = string.Format("%{0}%", parametros.serie)
                    }
                );
            }
            
            // The folio is the only optional filter that must match exactly.
            if (!string.IsNullOrEmpty(parametros.folio))
            {
                parameters.Add(
                    new WS_CONSULTA.parametroBusqueda
                    {
                        nombreParametro = "FOLIO",
                        operador = "=",
                        valorParametro = parametros.folio
                    }
                );
            }
            if (!string.IsNullOrEmpty(parametros.receptorNombre))
            {
                parameters.Add(
                    new WS_CONSULTA.parametroBusqueda
                    {
                        nombreParametro = "RAZON_SOCIAL",
                        operador = "LIKE",
                        valorParametro = string.Format("%{0}%", parametros.receptorNombre)
                    }
                );
            }
            if (!string.IsNullOrEmpty(parametros.receptorRFC))
            {
                parameters.Add(
                    new WS_CONSULTA.parametroBusqueda
                    {
                        nombreParametro = "RFC_RECEPTOR",
                        operador = "LIKE",
                        valorParametro = string.Format("%{0}%", parametros.receptorRFC)
                    }
                );
            }

            // Limit and offset are passed through unchanged, so paging depends entirely on the
            // caller's values.
            var consultaResult = client.ConsultaCFDI(new WS_CONSULTA.accesos
                {
                    usuario = parametros.Usuario,
                    password = parametros.Password
                }, parameters: parameters.ToArray(), limit: parametros.limit, offset: parametros.offset);

            var result = new Core.CFDIResponseBuscar
            {
                cantidad = int.Parse(consultaResult.totalRegistros.ToString()),
                cantidadSpecified = true,
                mensaje = consultaResult.mensajeRespuesta,
                status = consultaResult.codigoRespuesta,
                statusSpecified = true
            };

            // The list is created even when the service returns no records, so callers get an
            // empty list rather than null.
            result.cfdis = new List<CFDIDatos>();

            if (consultaResult.registrosCFDI != null)
            {
                foreach (var resultado in consultaResult.registrosCFDI)
                {
                    if (resultado != null)
                    {
                        // The reply carries no issuer name, so it is copied from the request
                        // parameters; receptor name and both seals are left empty, and the invoice
                        // is always reported as not cancelled.
                        var datos = new CFDIDatos
                        {
                            cancelado = false,
                            canceladoSpecified = false,
                            emisorNombre = parametros.emisorNombre,
                            emisorRFC = resultado.rfcEmisor,
                            fechaCancelacion = null,
                            fechaCancelacionSpecified = false,
                            fechaEmision = Convert.ToDateTime(resultado.fechaEmision),
                            fechaEmisionSpecified = true,
                            fechaTimbrado = Convert.ToDateTime(resultado.fechaTimbrado),
                            fechaTimbradoSpecified = false,
                            folio = resultado.folio,
                            receptorNombre = "",
                            receptorRFC = resultado.rfcReceptor,
                            selloDigital = "",
                            selloSAT = "",
                            serie = resultado.serie,
                            total = resultado.importe,
                            totalSpecified = resultado.importeSpecified,
                            uuid = resultado.UUID
                        };
                        result.cfdis.Add(datos);
                    }
                }
            }

            return result;
        }
        #endregion

        #region ValidarTimbre
        /// <summary>
        /// The argument is dynamic, so a missing member or a null resultados fails only at runtime.
        /// When there is a first result, its status decides: 200 or below passes, 307 passes, and
        /// any other value above 200 throws with that result's message. For example, 307 passes and
        /// 301 throws.
        /// </summary>
        public void ValidarTimbre(dynamic cert)
        {
            if (cert.resultados.Length > 0 && cert.resultados[0] != null)
            {
                if (cert.resultados[0].status > 200)
                {
                    if (cert.resultados[0].status != 307)
                    {
                        throw new CFDIException(cert.resultados[0].mensaje);
                    }
                }
            }
            else
            {
                // Without a usable first result, the top-level status is checked with the same 200
                // threshold but with no 307 exception.
                if (cert.status > 200)
                {
                    throw new CFDIException(cert.mensaje);
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds the binding that every service call here uses: one-minute open, send, receive and
        /// close timeouts, and every size quota at int.MaxValue so that large replies are not
        /// rejected for their size. Only the security mode comes from the caller.
        /// </summary>
        private BasicHttpBinding obtenerBasicHttpBinding(string nombre, BasicHttpSecurityMode typeSecurity)
        {
            var binding = new BasicHttpBinding();
            binding.Name = "TimbradoHttpsEndpoint";
            binding.CloseTimeout = new TimeSpan(0, 1, 0);
            binding.OpenTimeout = new TimeSpan(0, 1, 0);
            binding.ReceiveTimeout = new TimeSpan(0, 1, 0);
            binding.SendTimeout = new TimeSpan(0, 1, 0);
            binding.AllowCookies = false;
            binding.BypassProxyOnLocal = false;
            binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            binding.MaxBufferSize = int.MaxValue;
            binding.MaxBufferPoolSize = int.MaxValue;
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MessageEncoding = WSMessageEncoding.Text;
            binding.TextEncoding = Encoding.UTF8;
            binding.TransferMode = TransferMode.Buffered;
            binding.UseDefaultWebProxy = true;
            binding.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas()
            {
                MaxDepth = int.MaxValue,
                MaxStringContentLength = int.MaxValue,
                MaxArrayLength = int.MaxValue,
                MaxBytesPerRead = int.MaxValue,
                MaxNameTableCharCount = int.MaxValue
            };
            binding.Security = new BasicHttpSecurity();
            binding.Security.Mode = typeSecurity;
            binding.Security.Transport = new HttpTransportSecurity();
            // No transport or proxy credentials are sent; authentication relies on the user and
            // password fields of each request.
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
            // A new BasicHttpSecurity already holds a default Message part (Mono keeps that constructor
            // internal, so it is not built again here).
            binding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;

            return binding;
        }



        /// <summary>
        /// Throws NotImplementedException on every call.
        /// </summary>
        public string DescargaXMLSAT(DateTime fechaInicio, DateTime fechaFin, string rfc, string claveCIEC, int tipo)
        {
            throw new NotImplementedException();
        }
    }
}
