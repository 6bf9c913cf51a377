/*
 * Connects the IPAC interface to a PAC's SOAP web services through WCF clients. Cancellation,
 * server date, remaining stamp counts and the search of stamped CFDIs each follow the same path:
 * build a BasicHttpBinding with obtenerBasicHttpBinding, create a client whose address goes
 * through Url so configuration can redirect the host, call one operation, and convert the
 * generated response type into a Core result type. Stamping never reaches a service: Timbrar
 * raises a CFDIException on each attempt and retries itself through the instance counter
 * _numPeticiones, which ValidarTimbre also reads. Failures mostly reach callers as a CFDIException
 * carrying only a message.
 */
using System;
using System.Collections.Generic;
using System.Web;
using VelleLio.CFDI.PAC_SF.WSSFT;
using System.Xml;
using System.Web.Services.Protocols;
using System.ServiceModel;
using System.ServiceModel.Channels;
using VelleLio.CFDI.Core;
using VelleLio.CFDI.Core.Interfaces;
using System.Xml.Serialization;
using System.Text;

namespace VelleLio.CFDI.PAC_SF
{
    public class PAC : IPAC
    {
        /// <summary>
        /// A fixed address of the code goes where the settings say: the appSettings key is the
        /// address's scheme and host (e.g. "https://solucionfactible.com"), its value the host to use.
        /// </summary>
        private static string Url(string url)
        {
            // GetLeftPart(UriPartial.Authority) keeps the scheme, host and any non-default port,
            // so the appSettings key must match that form. The rest of the address, meaning its
            // path and query, is cut off by length and appended to the configured host after a
            // trailing slash is trimmed. An absent or empty setting returns the address unchanged.
            string raiz = new Uri(url).GetLeftPart(UriPartial.Authority);
            string otra = System.Configuration.ConfigurationManager.AppSettings[raiz];
            return string.IsNullOrEmpty(otra) ? url : otra.TrimEnd('/') + url.Substring(raiz.Length);
        }

        #region Propiedades Miembro
        /// <summary>
        /// Counts Timbrar attempts on this instance. Timbrar and ValidarTimbre both compare it with
        /// 3, and nothing in this class resets it, so every call made on the same object draws on
        /// one shared retry budget.
        /// </summary>
        private int _numPeticiones;
        #endregion

        #region Implementacion IPAC
        public CfdiEstadoSAT VerificarEstadoSAT(string rfcEmisor, string rfcReceptor, decimal total, string uuid, string usuario, bool esDemo = false, string cdsd8 = "")
        {
            return null;
        }

        /// <summary>
        /// Set to true by Timbrar's CFDIException, SoapException and general catch blocks, but not
        /// by the timeout or endpoint ones.
        /// </summary>
        private bool hayError = false;
        public CFDIResultadoCertificacion Timbrar(CFDITimbrado cfdiTimbrado, bool esVersion33)
        {

            try
            {
                // The counter is raised before the attempt, so the first call on a fresh instance
                // sees 1.
                this._numPeticiones += 1;

                // Every attempt ends here with the same message, so no service is called and the
                // CFDIException catch below decides whether to retry or give up.
                throw new CFDIException("Hemos dejado de tener relaciones con el PAC 1, favor de comunicarse con su distribuidor para bonificarle los timbres en PAC 4.");

            }
            catch (CFDIException ex)
            {
                hayError = true;
                // Trace on a fresh instance: the original call and three recursive ones raise the
                // counter to 1, 2, 3 and 4. At 4 the exception leaves the innermost catch, and
                // because an exception thrown inside a catch is not handled by sibling catches of
                // the same try, it passes unchanged up through the outer frames. A later call on
                // the same instance starts at 5 and throws at once.
                if (this._numPeticiones <= 3)
                    return this.Timbrar(cfdiTimbrado, esVersion33);
                else
                    throw new CFDIException(ex.Message);
            }
            catch (SoapException e)
            {
                hayError = true;
                throw new CFDIException(e.Message);
            }
            catch (TimeoutException ex)
            {
                // Timeouts and missing endpoints keep only the message and leave hayError
                // untouched.
                string mensaje = ex.Message;
                throw new CFDIException(ex.Message);
            }
            catch (EndpointNotFoundException ex)
            {
                string mensaje = ex.Message;
                throw new CFDIException(ex.Message);
            }
            catch (Exception e)
            {
                hayError = true;
                throw new CFDIException(e.Message);
            }
        }

        /// <summary>
        /// The response is dynamically bound, so member names are resolved at run time and a
        /// missing member fails only when that line runs.
        /// </summary>
        private CFDIResultadoCertificacion ParseResultadoCertificacion(dynamic WSRC)
        {
            CFDIResultadoCertificacion resultadoCertificacion;
            try
            {
                resultadoCertificacion = new CFDIResultadoCertificacion();
                // Only the first result is copied, and Mensaje comes from the response level, not
                // from the result.
                if (WSRC.resultados.Length > 0 && WSRC.resultados[0] != null)
                {
                    resultadoCertificacion.CadenaOriginal = WSRC.resultados[0].cadenaOriginal;
                    resultadoCertificacion.CertificadoSAT = WSRC.resultados[0].certificadoSAT;
                    resultadoCertificacion.CfdiTimbrado = WSRC.resultados[0].cfdiTimbrado;
                    resultadoCertificacion.FechaTimbrado = WSRC.resultados[0].fechaTimbrado;
                    resultadoCertificacion.Mensaje = WSRC.mensaje;
                    resultadoCertificacion.QrCode = WSRC.resultados[0].qrCode;
                    resultadoCertificacion.SelloSAT = WSRC.resultados[0].selloSAT;
                    resultadoCertificacion.Status = WSRC.resultados[0].status;
                    resultadoCertificacion.Uuid = WSRC.resultados[0].uuid;
                    resultadoCertificacion.VersionTFD = WSRC.resultados[0].versionTFD;
                }
                else
                {
                    // With no usable first result, ValidarTimbre can only take its response-level
                    // branch: a status above 200 throws, and otherwise the caller gets null.
                    ValidarTimbre(WSRC);
                    return null;
                }

                return resultadoCertificacion;
            }
            catch (CFDIException e)
            {
                // The original exception is replaced by one built from its message alone.
                throw new CFDIException(e.Message);
            }
        }

        public CFDIResultadoCancelacion Cancelar(CFDITimbradoCancelar cfdiTimbradoCancelar)
        {
            try
            {
                CFDIResultadoCancelacion resultadoCancelacion = new CFDIResultadoCancelacion();
                // This is the production address; it switches to the testing address only when
                // both credentials equal the fixed testing pair.
                string url = Url("https://solucionfactible.com/ws/services/Cancelacion?wsdl");
                bool isTesting = false;
                if (cfdiTimbradoCancelar.Usuario == "<USUARIO_PRUEBAS_CANCELACION>" && cfdiTimbradoCancelar.Password == "<PASSWORD_PRUEBAS_CANCELACION>")
                {
                    url = Url("http://testing.solucionfactible.com/ws/services/Cancelacion?wsdl");
                    isTesting = true;
                }
                // Testing uses plain HTTP, so transport security is dropped; production keeps
                // Transport mode for HTTPS.
                BasicHttpBinding parametros = obtenerBasicHttpBinding("TimbradoHttpEndpoint", isTesting ? BasicHttpSecurityMode.None : BasicHttpSecurityMode.Transport);
                var servicio = new WSSFCANCELA.CancelacionPortTypeClient(parametros, new EndpointAddress(url));
                // Only the first UUID of the list is sent, with an empty string as the fifth
                // argument and null as the last.
                var WSRC = servicio.cancelarAsincrono(cfdiTimbradoCancelar.Usuario, cfdiTimbradoCancelar.Password, cfdiTimbradoCancelar.Uuids[0].ToString(), cfdiTimbradoCancelar.RfcEmisor, "", cfdiTimbradoCancelar.DerCertCSD, cfdiTimbradoCancelar.DerKeyCSD, cfdiTimbradoCancelar.ContrasenaCSD, null);
                resultadoCancelacion = ParseResultadoCancelacion(WSRC);
                // 200 and 701 are the two accepted statuses. A response with status 205, for
                // example, throws its own mensaje, which the CFDIException catch below rewraps
                // with the same text.
                if(resultadoCancelacion.Status != 200 && resultadoCancelacion.Status != 701)
                    throw new CFDIException(resultadoCancelacion.Mensaje);
                return resultadoCancelacion;
            }
            catch (CFDIException ex)
            {
                throw new CFDIException(ex.Message);
            }
            catch (SoapException e)
            {
                throw new CFDIException(e.Message);
            }
            catch (Exception e)
            {
                throw new CFDIException(e.Message);
            }
        }

        private CFDIResultadoCancelacion ParseResultadoCancelacion(WSSFCANCELA.CancelacionAsincronoResponse WSRC)
        {
            CFDIResultadoCancelacion resultadoTimbrado;
            try
            {
                resultadoTimbrado = new CFDIResultadoCancelacion();
                resultadoTimbrado.Mensaje = WSRC.mensaje;
                resultadoTimbrado.Status = WSRC.status;
                // StatusUUID holds the numeric status as text (701 becomes "701"), and Uuid is set
                // to an empty string rather than taken from the response.
                resultadoTimbrado.StatusUUID = WSRC.status.ToString();
                resultadoTimbrado.Uuid = "";
                return resultadoTimbrado;
            }
            catch (CFDIException e)
            {
                throw new CFDIException(e.Message);
            }
        }

        public DateTime ObtenerFechaServidor()
        {
            // Today's local date is the fallback both before the call and when getFecha returns no
            // value.
            DateTime? fecha = DateTime.Today;
            try
            {
                BasicHttpBinding parametros = obtenerBasicHttpBinding("TimbradoHttpEndpoint", BasicHttpSecurityMode.Transport);

                var servicio = new WSSFT_UTILS_TEST.UtileriasPortTypeClient(parametros, new EndpointAddress(Url("https://solucionfactible.com/ws/services/Utilerias?wsdl")));
                fecha = servicio.getFecha();
                if (!fecha.HasValue)
                    fecha = DateTime.Today;
                // ToLocalTime converts an Unspecified or Utc value as if it were UTC, while a
                // Local value such as the DateTime.Today fallback comes back unchanged.
                fecha = fecha.Value.ToLocalTime();
            }
            catch (SoapException e)
            {
                // Only SOAP, timeout and missing-endpoint failures become the no-connection
                // message. Any other exception, including a CommunicationException that is not
                // EndpointNotFoundException, propagates as it is.
                throw new CFDIException("No se detectó una conexión a internet para obtener la fecha del PAC.");
            }
            catch (TimeoutException ex)
            {
                string mensaje = ex.Message;
                throw new CFDIException("No se detectó una conexión a internet para obtener la fecha del PAC.");
            }
            catch (EndpointNotFoundException e)
            {
                throw new CFDIException("No se detectó una conexión a internet para obtener la fecha del PAC.");
            }
            // fecha always holds a value at this point, so the conversion simply returns it.
            return Convert.ToDateTime(fecha);
        }

        public CFDIResultadoTimbres Disponibles(CFDITimbradoDisponibles cfdiTimbradoDisponible)
        {
            try
            {
                CFDIResultadoTimbres resultadoCancelacion = new CFDIResultadoTimbres();
                // The fixed testing pair gets constant counts without any call: 700 used plus 300
                // available equals 1000 contracted.
                if (cfdiTimbradoDisponible.Usuario == "<USUARIO_PRUEBAS>" && cfdiTimbradoDisponible.Password == "<PASSWORD_PRUEBAS>")
                {
                    resultadoCancelacion.Usados = 700;
                    resultadoCancelacion.Contratados = 1000;
                    resultadoCancelacion.Disponibles = 300;
                }
                else
                {
                    BasicHttpBinding parametros = obtenerBasicHttpBinding("TimbradoHttpEndpoint", BasicHttpSecurityMode.Transport);
                    var servicio = new WSSFT_UTILS_TEST.UtileriasPortTypeClient(parametros, new EndpointAddress(Url("https://solucionfactible.com/ws/services/Utilerias?wsdl")));
                    var WSRC = servicio.getTimbres(cfdiTimbradoDisponible.Usuario, cfdiTimbradoDisponible.Password, cfdiTimbradoDisponible.RfcEmisor);
                    // None of the catches below handles a CFDIException raised while parsing, so
                    // its message reaches the caller directly.
                    resultadoCancelacion = ParseResultadoTimbres(WSRC);
                }

                return resultadoCancelacion;
            }
            catch (SoapException e)
            {
                throw new CFDIException("No se detectó una conexión a internet para obtener los Timbres disponibles.");
            }
            catch (TimeoutException ex)
            {
                string mensaje = ex.Message;
                throw new CFDIException("No se detectó una conexión a internet para obtener los Timbres disponibles.");
            }
            catch (EndpointNotFoundException e)
            {
                throw new CFDIException("No se detectó una conexión a internet para obtener los Timbres disponibles.");
            }
        }

        private CFDIResultadoTimbres ParseResultadoTimbres(WSSFT_UTILS_TEST.ResponseTimbres disp)
        {
            try
            {
                CFDIResultadoTimbres resultadoTimbres = new CFDIResultadoTimbres();
                // Validation runs before the copy, so a null response is reported as a
                // CFDIException before any property is read.
                ValidarDisponibles(disp);
                resultadoTimbres.Contratados = disp.contratados;
                resultadoTimbres.Disponibles = disp.disponibles;
                resultadoTimbres.Usados = disp.usados;
                return resultadoTimbres;
            }
            catch (CFDIException e)
            {
                throw new CFDIException(e.Message);
            }
        }

        public CFDIResponseBuscar ObtenerCFDIsTimbrados(CFDIParametrosBuscar parametros)
        {
            // There is no try/catch here, so WCF and SOAP failures reach the caller unwrapped.
            BasicHttpBinding con = obtenerBasicHttpBinding("TimbradoHttpEndpoint", BasicHttpSecurityMode.Transport);

            var servicio = new WSSFT_UTILS_TEST.UtileriasPortTypeClient(con, new EndpointAddress(Url("https://solucionfactible.com/ws/services/Utilerias?wsdl")));
            // The credentials given to buscar are fixed in code rather than taken from parametros.
            return ConvertirResponseBuscar(servicio.buscar("usuario@cliente.example", "<PASSWORD>", convertirParametros(parametros)));
        }

        /// <summary>
        /// Values are copied field by field. Each Specified flag travels with its value, because an
        /// XmlSerializer-generated proxy leaves out an optional value-type field whose Specified
        /// flag is false.
        /// </summary>
        private WSSFT_UTILS_TEST.ParametrosBuscar convertirParametros(CFDIParametrosBuscar parametros)
        {
            return new WSSFT_UTILS_TEST.ParametrosBuscar()
            {
                cancelada = parametros.cancelada,
                canceladaSpecified = parametros.canceladaSpecified,
                emisorNombre = parametros.emisorNombre,
                emisorRFC = parametros.emisorRFC,
                fechaEmisionFin = parametros.fechaEmisionFin,
                fechaEmisionFinSpecified = parametros.fechaEmisionFinSpecified,
                fechaEmisionInicio = parametros.fechaEmisionInicio,
                fechaEmisionInicioSpecified = parametros.fechaEmisionInicioSpecified,
                fechaTimbradoFin = parametros.fechaTimbradoFin,
                fechaTimbradoFinSpecified = parametros.fechaTimbradoFinSpecified,
                fechaTimbradoInicio = parametros.fechaTimbradoInicio,
                fechaTimbradoInicioSpecified = parametros.fechaTimbradoInicioSpecified,
                folio = parametros.folio,
                limit = parametros.limit,
                limitSpecified = parametros.limitSpecified,
                offset = parametros.offset,
                offsetSpecified = parametros.offsetSpecified,
                receptorNombre = parametros.receptorNombre,
                receptorRFC = parametros.receptorRFC,
                serie = parametros.serie,
                uuid = parametros.uuid
            };
        }

        private CFDIResponseBuscar ConvertirResponseBuscar(WSSFT_UTILS_TEST.ResponseBuscar responseBuscar)
        {
            CFDIResponseBuscar responseLocal = new CFDIResponseBuscar()
            {
                cantidad = responseBuscar.cantidad,
                cantidadSpecified = responseBuscar.cantidadSpecified,
                mensaje = responseBuscar.mensaje,
                status = responseBuscar.status,
                statusSpecified = responseBuscar.statusSpecified
            };
            // cfdis is always a list. A null array from the service yields an empty list, and null
            // entries are skipped, so the count can be lower than the array length.
            responseLocal.cfdis = new List<CFDIDatos>();
            if (responseBuscar.cfdis != null)
            {
                foreach (var cfdi in responseBuscar.cfdis)
                {
                    if (cfdi != null)
                    {
                        CFDIDatos datos = new CFDIDatos()
                        {
                            cancelado = cfdi.cancelado,
                            canceladoSpecified = cfdi.canceladoSpecified,
                            emisorNombre = cfdi.emisorNombre,
                            emisorRFC = cfdi.emisorRFC,
                            fechaCancelacion = cfdi.fechaCancelacion,
                            fechaCancelacionSpecified = cfdi.fechaCancelacionSpecified,
                            fechaEmision = cfdi.fechaEmision,
                            fechaEmisionSpecified = cfdi.fechaEmisionSpecified,
                            fechaTimbrado = cfdi.fechaTimbrado,
                            fechaTimbradoSpecified = cfdi.fechaTimbradoSpecified,
                            folio = cfdi.folio,
                            receptorNombre = cfdi.receptorNombre,
                            receptorRFC = cfdi.receptorRFC,
                            selloDigital = cfdi.selloDigital,
                            selloSAT = cfdi.selloSAT,
                            serie = cfdi.serie,
                            total = cfdi.total,
                            totalSpecified = cfdi.totalSpecified,
                            uuid = cfdi.uuid
                        };
                        responseLocal.cfdis.Add(datos);
                    }
                }
            }
            return responseLocal;
        }

        /// <summary>
        /// Used after a stamping response. Statuses up to 200, and exactly 307, pass without
        /// action. Any other status above 200 triggers a retry while the shared counter is 3 or
        /// less, and throws the result's message and status once it is higher. For example, status
        /// 301 with the counter at 4 throws with code 301.
        /// </summary>
        public void ValidarTimbre(dynamic cert, CFDITimbrado cfdiTimbrado = null, bool esVersion33 = false)
        {
            if (cert.resultados.Length > 0 && cert.resultados[0] != null)

            {
                if ((cert.resultados[0].status > 200))
                {
                    if ((cert.resultados[0].status != 307))
                    {
                        if (this._numPeticiones <= 3)
                        {
                            // The retry's return value is discarded; Timbrar in this class always
                            // ends in a CFDIException, which then leaves this method.
                            this.Timbrar(cfdiTimbrado, esVersion33);
                        }
                        else
                        {
                            throw new CFDIException(cert.resultados[0].mensaje, (int)cert.resultados[0].status);
                        }
                    }
                }
            }
            else if (cert.status > 200)
            {
                // When there is no usable first result, only the response-level status is checked,
                // against the same 200 limit.
                throw new CFDIException(cert.mensaje);
            }
        }

        /// <summary>
        /// Validates a cancellation response with a limit of 201 rather than 200. The message
        /// saying the folio was already cancelled counts as success at both the result level and
        /// the response level.
        /// </summary>
        public void ValidarTimbre(WSSFT.CFDICancelacion cert)
        {
            if (cert.resultados.Length > 0 && cert.resultados[0] != null)
            {
                if (cert.resultados[0].status > 201)
                {
                    if (cert.resultados[0].mensaje.Equals("El folio ya se había cancelado previamente"))
                        return;
                    throw new CFDIException(cert.resultados[0].mensaje);
                }
            }
            else if (cert.status > 201)
            {
                // At the response level, a null first result throws the response message;
                // otherwise the already-cancelled text is checked on that result.
                if (cert.resultados[0] == null)
                    throw new CFDIException(cert.mensaje);
                else if (cert.resultados[0].mensaje.Equals("El folio ya se había cancelado previamente"))
                        return;
                throw new CFDIException(cert.mensaje);
            }
            // Reached only when the earlier checks pass. A numeric statusUUID above 202 throws:
            // "205" fails, while "201" passes. Non-numeric text makes Int32.Parse throw a
            // FormatException, which is not caught here.
            if(!String.IsNullOrEmpty(cert.resultados[0].statusUUID) && Int32.Parse(cert.resultados[0].statusUUID) > 202)
            {
                throw new CFDIException(cert.resultados[0].mensaje);
            }
        }

        public void ValidarDisponibles(WSSFT_UTILS_TEST.ResponseTimbres disp)
        {
            if (disp == null)
            {
                throw new CFDIException("No se obtuvieron los timbres disponibles.");
            }
            else if (disp.status == 500)
            {
                throw new CFDIException(disp.mensaje);
            }
        }

        private BasicHttpBinding obtenerBasicHttpBinding(string nombre, BasicHttpSecurityMode typeSecurity)
        {
            BasicHttpBinding parametros = new BasicHttpBinding();
            // The Name is fixed here; the nombre argument is not applied to the binding.
            parametros.Name = "TimbradoHttpsEndpoint";
            // The open, send, receive and close timeouts are all one minute, which is where
            // TimeoutException in the callers comes from.
            parametros.CloseTimeout = new TimeSpan(0, 1, 0);
            parametros.OpenTimeout = new TimeSpan(0, 1, 0);
            parametros.ReceiveTimeout = new TimeSpan(0, 1, 0);
            parametros.SendTimeout = new TimeSpan(0, 1, 0);
            parametros.AllowCookies = false;
            parametros.BypassProxyOnLocal = false;
            parametros.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            // In buffered transfer mode WCF requires MaxBufferSize to equal
            // MaxReceivedMessageSize, and both are int.MaxValue (2147483647) here.
            parametros.MaxBufferSize = int.MaxValue;
            parametros.MaxBufferPoolSize = 524288;
            parametros.MaxReceivedMessageSize = 2147483647;
            parametros.MessageEncoding = WSMessageEncoding.Text;
            parametros.TextEncoding = Encoding.UTF8;
            parametros.TransferMode = TransferMode.Buffered;
            parametros.UseDefaultWebProxy = true;
            // These quotas limit how responses are read. A string element over 8192 characters, an
            // array over 16384 items, or nesting deeper than 32 fails to deserialize.
            parametros.ReaderQuotas = new XmlDictionaryReaderQuotas()
            {
                MaxDepth = 32,
                MaxStringContentLength = 8192,
                MaxArrayLength = 16384,
                MaxBytesPerRead = 4096,
                MaxNameTableCharCount = 16384
            };
            // Mode comes from the caller: None for the plain HTTP testing address, Transport for
            // HTTPS. No HTTP or proxy credentials are sent; the services receive user and password
            // as operation arguments instead.
            parametros.Security = new BasicHttpSecurity()
            {
                Mode = typeSecurity,
                Transport = new HttpTransportSecurity()
                {
                    ClientCredentialType = HttpClientCredentialType.None,
                    ProxyCredentialType = HttpProxyCredentialType.None
                }
            };
            // A new BasicHttpSecurity already holds a default Message part (Mono keeps that constructor
            // internal, so only its credential type is set here).
            parametros.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
            return parametros;
        }

        #region Relaciones CFDI
        public IList<String> ObtenerUUIDsRelacionados(CFDIConsultarRelacion cfdiConsultar)
        {
            return null;
        }

        public IList<String> ObtenerSolicitudesPendientes(String usuario, String password, String rfcReceptor)
        {
            return null;
        }

        public void AceptarRechazarSolicitudes(IList<CfdiAceptadoRechazado> lista, CFDIConsultarRelacion parametros)
        {
            return;
        }
        #endregion

        #region Descarga de XML del SAT
        public String DescargaXMLSAT(DateTime fechaInicio, DateTime fechaFin, String rfc, String claveCIEC, int tipo)
        {
            return null;
        }
        #endregion

        #endregion
    }
}
