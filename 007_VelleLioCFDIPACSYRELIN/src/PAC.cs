/*
 * Implements the stamping-provider interface for CFDI documents by delegating stamping,
 * cancellation and stamp-balance queries to the GeneradorV32 and UtileriasWs helpers. Timbrar
 * writes the CFDI to a file, asks GeneradorV32 to stamp it, then builds the result from the
 * returned XML and the TimbreFiscalDigital data. Cancelar and Timbrar share one request counter
 * that allows a limited number of recursive retries on CFDIException. Network, timeout and
 * endpoint failures are turned into CFDIException with a fixed connectivity message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using USLib;
using USLib.Fachadas;
using VelleLio.CFDI.Core;
using VelleLio.CFDI.Core.Interfaces;
using VelleLio.CFDI.PAC_SYRELIN;

namespace VelleLio.CFDI.PAC_SYRELIN
{
    public class PAC : IPAC
    {
        /// <summary>
        /// Incremented at the start of every Timbrar and Cancelar call on this instance and never
        /// reset in this class. Both methods read it to decide whether to retry, so they share one
        /// retry budget.
        /// </summary>
        private int _numPeticiones;
        /// <summary>
        /// Set to true in most of the error paths of Timbrar and Cancelar.
        /// </summary>
        private bool hayError;
       

        public void AceptarRechazarSolicitudes(IList<CfdiAceptadoRechazado> lista, CFDIConsultarRelacion parametros)
        {
            
        }

        public IList<string> ObtenerSolicitudesPendientes(string usuario, string password, string rfcReceptor)
        {
            return null;
        }

        public IList<string> ObtenerUUIDsRelacionados(CFDIConsultarRelacion cfdiConsultar)
        {
            return null;
        }

        public CfdiEstadoSAT VerificarEstadoSAT(string rfcEmisor, string rfcReceptor, decimal total, string uuid, string usuario, bool esDemo = false, string cdsd8 = "")
        {
            return null;
        }

        /// <summary>
        /// Encodes the string as UTF-8 bytes and loads them into an XmlDocument through a memory
        /// stream. XmlResolver is null, so DTDs and external entities are not fetched while
        /// loading.
        /// </summary>
        private static XmlDocument StringToXMLParse(string strXml)
        {
            var xmlD = new XmlDocument();
            xmlD.XmlResolver = null;

            var encoding = new UTF8Encoding();
            var byteArray = encoding.GetBytes(strXml);
            var xmlStream = new MemoryStream(byteArray);

            xmlStream.Flush();
            xmlStream.Position = 0;
            xmlD.Load(xmlStream);
            xmlStream.Close();
            xmlStream = null;

            return xmlD;
        }

       
        /// <summary>
        /// The CFDI bytes are decoded as UTF-8 and written to xmlTimbrar.xml in the application
        /// base directory, because P09TimbrarDocumento takes a file path. Any earlier copy of the
        /// file is deleted first. WriteAllLines adds a trailing line terminator after the content.
        /// Concurrent calls in the same process use the same file path.
        /// </summary>
        public CFDIResultadoCertificacion Timbrar(CFDITimbrado cfdiTimbrado, bool esVersion33)
        {
            try
            {
                var certificado = new CFDIResultadoCertificacion();
                _numPeticiones++;
                var generadorV32 = new GeneradorV32();
                var data = System.Text.Encoding.UTF8.GetString(cfdiTimbrado.Cfdi);
                var AppDominio = AppDomain.CurrentDomain.BaseDirectory + "xmlTimbrar.xml";

                if(File.Exists(AppDominio))
                {
                    File.Delete(AppDominio);
                }

                File.WriteAllLines(AppDominio, new string[] { data });

                // A false result means stamping failed, and GeneradorV32.MensajeError holds the
                // reason. The resulting CFDIException goes to the retry catch below.
                bool respuesta = generadorV32.P09TimbrarDocumento(AppDominio);
                if (!respuesta)
                {
                    throw new CFDIException(generadorV32.MensajeError);
                }
                var respuestaString = System.Text.Encoding.UTF8.GetString(generadorV32.XmlUnZipRespuestaPac);
                //Cargando el XML que regresa el PAC
                var xmlRespuesta = new XmlDocument();
                xmlRespuesta.XmlResolver = null;

                // Only this exact BOM plus declaration prefix is removed, because LoadXml rejects
                // a byte-order mark placed before the declaration. Any other declaration text is
                // left unchanged.
                xmlRespuesta.LoadXml(respuestaString.Replace("\uFEFF<?xml version=\"1.0\" encoding=\"utf-8\"?>", ""));

                
                // local-name() matches the elements whatever their namespace prefixes. If the node
                // or its lowercase version attribute is missing, the resulting
                // NullReferenceException is caught by the general catch and rethrown as
                // CFDIException.
                var version = xmlRespuesta.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").Attributes["version"].Value.ToString();
                certificado.CadenaOriginal = "";
                certificado.CertificadoSAT = generadorV32.Tfd.noCertificadoSAT;
                var encoding = new UTF8Encoding();
                certificado.CfdiTimbrado = encoding.GetBytes(xmlRespuesta.InnerXml);
                certificado.FechaTimbrado = generadorV32.Tfd.FechaTimbrado;
                certificado.Mensaje = "ok";
                certificado.QrCode = null;
                certificado.SelloSAT = generadorV32.Tfd.selloSAT;
                certificado.Status = 1;
                certificado.Uuid = generadorV32.Tfd.UUID;
                certificado.VersionTFD = version;
                return certificado;
            }
            catch (CFDIException ex)
            {
                hayError = true;
                if (_numPeticiones <= 3)
                {
                    return Timbrar(cfdiTimbrado,esVersion33);
                }
                throw new CFDIException(ex.Message);
            }
            catch (SoapException)
            {
                hayError = true;
                throw new CFDIException("No se detectó una conexión a internet para poder Timbrar el Comprobante.");
            }
            catch (TimeoutException ex)
            {
                var m = ex.Message;//Para que no me salga el mensaje de que no se ah ocupado un objeto
                throw new CFDIException("No se detectó una conexión a internet para poder Timbrar el Comprobante.");
            }
            catch (EndpointNotFoundException ex)
            {
                var m = ex.Message;//Para que no me salga el mensaje de que no se ah ocupado un objeto
                throw new CFDIException("No se detectó una conexión a internet para poder Timbrar el Comprobante.");
            }
            catch (Exception ex)
            {
                hayError = true;
                throw new CFDIException(ex.Message);
            }
        }
        

        /// <summary>
        /// Only the first UUID in Uuids is sent for cancellation, and it is also the one echoed
        /// back in the result. If Uuids is empty, the indexing throws, and the general catch turns
        /// that into CFDIException.
        /// </summary>
        public CFDIResultadoCancelacion Cancelar(CFDITimbradoCancelar cfdiTimbradoCancelar)
        {
            
                try
                {
                    var cancelado = new CFDIResultadoCancelacion();
                _numPeticiones++;
                var generadorV32 = new GeneradorV32();
                if (!generadorV32.P99CancelarDocumento(
                        cfdiTimbradoCancelar.RfcEmisor,
                        cfdiTimbradoCancelar.Uuids[0],
                        cfdiTimbradoCancelar.DerCertCSD,
                        cfdiTimbradoCancelar.DerKeyCSD,
                        cfdiTimbradoCancelar.ContrasenaCSD
                        ))
                    {
                        throw new CFDIException(generadorV32.MensajeError);
                    }
                    cancelado.Mensaje = "Cancelado correctamente" ;
                    cancelado.Status = 1;
                    cancelado.Uuid = cfdiTimbradoCancelar.Uuids[0];
                    return cancelado;
                }
                catch (CFDIException ex)
                {
                    hayError = true;
                    if (_numPeticiones <= 3)
                    {
                        return Cancelar(cfdiTimbradoCancelar);
                    }
                    throw new CFDIException(ex.Message);
                }
                catch (SoapException)
                {
                    hayError = true;
                    throw new CFDIException("No se detectó una conexión a internet para poder Timbrar el Comprobante.");
                }
            catch (TimeoutException ex)
            {
                var m = ex.Message;//Para que no me salga el mensaje de que no se ah ocupado un objeto
                throw new CFDIException("No se detectó una conexión a internet para poder Timbrar el Comprobante.");
            }
            catch (EndpointNotFoundException ex)
            {
                var m = ex.Message;//Para que no me salga el mensaje de que no se ah ocupado un objeto
                throw new CFDIException("No se detectó una conexión a internet para poder Timbrar el Comprobante.");
            }
            catch (Exception ex)
                {
                    hayError = true;
                    throw new CFDIException(ex.Message);
                }
            
        }

        

        /// <summary>
        /// Returns this machine's local clock and does not query the service.
        /// </summary>
        public DateTime ObtenerFechaServidor()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Asks UtileriasWs for a pipe-separated plan string for the issuer RFC. The first field
        /// selects the plan type.
        /// </summary>
        public CFDIResultadoTimbres Disponibles(CFDITimbradoDisponibles cfdiTimbradoDisponible)
        {
           
                try
                {
                    var utileria = new UtileriasWs();
                    var getIdPlanTimbresRestantes = utileria.GetIdPlanTimbresRestantes(cfdiTimbradoDisponible.RfcEmisor);
                    string[] resultado = getIdPlanTimbresRestantes.Split(Convert.ToChar("|"));
                    var cfdiResultadoTimbres = new CFDIResultadoTimbres();
                    // Plan type 1 is reported with every count set to int.MaxValue.
                    if (string.Equals(resultado[0], "1"))//Ilimitado
                    {
                        cfdiResultadoTimbres.Usados = int.MaxValue;
                        cfdiResultadoTimbres.Contratados = int.MaxValue;
                        cfdiResultadoTimbres.Disponibles = int.MaxValue;
                    }
                    else if (string.Equals(resultado[0], "2"))//Plan
                    {
                        cfdiResultadoTimbres.Usados = 0;
                        cfdiResultadoTimbres.Contratados =0;
                        // A missing or non-numeric second field throws an exception that none of
                        // the catches below handles, so it reaches the caller unchanged.
                        cfdiResultadoTimbres.Disponibles = Int64.Parse(resultado[1]);
                    }
                    return cfdiResultadoTimbres;
                }            
                catch (SoapException)
                {
                    throw new CFDIException("No se detectó una conexión a internet para obtener los Timbres disponibles.");
                }
            catch (TimeoutException ex)
            {
                var m = ex.Message;//Para que no me salga el mensaje de que no se ah ocupado un objeto
                throw new CFDIException("No se detectó una conexión a internet para obtener los Timbres disponibles.");
            }
            catch (EndpointNotFoundException)
            {
                throw new CFDIException("No se detectó una conexión a internet para obtener los Timbres disponibles.");
            }
        }

        public CFDIResponseBuscar ObtenerCFDIsTimbrados(CFDIParametrosBuscar parametros)
        {
            
                return null;
            

        }

        public string DescargaXMLSAT(DateTime fechaInicio, DateTime fechaFin, string rfc, string claveCIEC, int tipo)
        {
            throw new NotImplementedException();
        }
    }
}
