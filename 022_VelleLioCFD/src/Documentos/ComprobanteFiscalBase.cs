/*
 * Turns a saved receipt into a signed, stamped and stored fiscal document, and offers the related
 * PAC and SAT operations. After the base save, PostGuardaDocumento signs the receipt with the CSD
 * key named in the shared _oDatosExternos bag. It then sends the generated XML to the PAC
 * implementation chosen by that bag's PAC entry, reads the UUID and builds the original string of
 * the TimbreFiscalDigital, and writes the XML and PDF into dated folders while recording the
 * receipt through the open _sqlTrans transaction. Cancellation, available-stamp queries and server
 * time use the same provider switch, while static helpers call the PAC_SW provider directly with
 * explicit credentials. Validation calls a remote SOAP service and maps its flags to
 * CFDResultadoValidacion lists, and instance methods expect _oComprobante and _oDatosExternos to
 * hold the keys they read.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.IO;
using System.Web.Services;
using System.Data.SqlClient;
using System.Data;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using VelleLio.CFD.Core;
using VelleLio.CFD.Generadores;
using VelleLio.CFD.Utils;
using System.Diagnostics;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.Export.Pdf;
using VelleLio.CFD.Security;
using VelleLio.CFD.WSVAL;
using VelleLio.CFDI.Core;
using VelleLio.CFDI.Core.Interfaces;

namespace VelleLio.CFD.Documentos
{
    /// <summary>
    /// Abstract base for fiscal receipt documents: derived classes inherit the whole sign, stamp
    /// and store pipeline that runs from PostGuardaDocumento, and the instance methods here rely on
    /// the inherited _oComprobante, _oDatosExternos and _sqlTrans members being set before they
    /// run.
    /// </summary>
    public abstract class ComprobanteFiscalBase : DocumentoBase
    {
        #region Protected Methods
        /// <summary>
        /// Adds no work of its own before the save; signing, stamping and storage are left to
        /// PostGuardaDocumento.
        /// </summary>
        protected override void PreGuardaDocumento()
        {
            base.PreGuardaDocumento();
        }
        #endregion

        #region Método Heredados
        /// <summary>
        /// Checks one receipt against the remote SOAP validation service and reports each check as
        /// "message|true" or "message|false", joined with commas. oDe must hold Usuario,
        /// Contrasena, RfcEmisor, Serie, Folio, NumeroAprobacion, AnioAprobacion, FechaEmision and
        /// NumeroCertificado. Example: an active certificate with every flag set yields five
        /// entries, the first "El certificado se encuentra Activo.|true" and the last "Fecha de
        /// Emisión valida.|true".
        /// </summary>
        public override void ValidarComprobantePapel(DatosExternos oDe, out string resultado)
        {
            base.ValidarComprobantePapel(oDe, out resultado);
            // Whatever the base call assigned is discarded, so the text is built only from this
            // service answer; if the service returns no CFD results it stays empty.
            resultado = "";
            byte[] Zip = (byte[])oDe["Zip"];
            String Usuario = oDe["Usuario"].ToString();
            String Contrasena = oDe["Contrasena"].ToString();
            String RfcEmisor = oDe["RfcEmisor"].ToString();
            String Serie = oDe["Serie"].ToString();
            // These parses run outside the try block, so a non-numeric Folio, NumeroAprobacion or
            // AnioAprobacion raises FormatException directly instead of a CFDException, and
            // FechaEmision must already be a boxed DateTime.
            Int64 Folio = Int64.Parse(oDe["Folio"].ToString());
            Int32 NumeroAprobacion = Int32.Parse(oDe["NumeroAprobacion"].ToString());
            Int32 AnioAprobacion = Int32.Parse(oDe["AnioAprobacion"].ToString());
            DateTime FechaEmision = (DateTime)oDe["FechaEmision"];
            String NumeroCertificado = oDe["NumeroCertificado"].ToString();

            #region Creacion de Binding y EndPoint
            // One-minute timeouts and 64 KB message limits are sized for a single-receipt request
            // and answer; ValidarComprobante builds a much larger binding for batches.
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.Name = "TimbradoHttpsEndpoint";
            binding.CloseTimeout = new System.TimeSpan(0, 1, 0);
            binding.OpenTimeout = new System.TimeSpan(0, 1, 0);
            binding.ReceiveTimeout = new System.TimeSpan(0, 1, 0);
            binding.SendTimeout = new System.TimeSpan(0, 1, 0);
            binding.AllowCookies = false;
            binding.BypassProxyOnLocal = false;
            binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            // In buffered transfer mode WCF requires MaxBufferSize to equal
            // MaxReceivedMessageSize, so both are 65536 here; raising only one of them makes WCF
            // reject the binding.
            binding.MaxBufferSize = 65536;
            binding.MaxBufferPoolSize = 524288;
            binding.MaxReceivedMessageSize = 65536;
            binding.MessageEncoding = WSMessageEncoding.Text;
            binding.TextEncoding = System.Text.Encoding.UTF8;
            binding.TransferMode = TransferMode.Buffered;
            binding.UseDefaultWebProxy = true;
            binding.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas();
            binding.ReaderQuotas.MaxDepth = 32;
            binding.ReaderQuotas.MaxStringContentLength = 8192;
            binding.ReaderQuotas.MaxArrayLength = 16384;
            binding.ReaderQuotas.MaxBytesPerRead = 4096;
            binding.ReaderQuotas.MaxNameTableCharCount = 16384;
            binding.Security = new BasicHttpSecurity();
            // Transport mode requires an https endpoint address; the client sends no HTTP
            // credentials, and the account is passed instead as the Usuario and Contrasena
            // arguments of each call.
            binding.Security.Mode = BasicHttpSecurityMode.Transport;
            binding.Security.Transport = new HttpTransportSecurity();
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
            binding.Security.Message = new BasicHttpMessageSecurity();
            binding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
            #endregion
            try
            {
                // The verifier carries the six identifying values sent for this single receipt.
                VerificadorUnitario Ver = new VerificadorUnitario();
                Ver.AnioAprobacion = AnioAprobacion;
                Ver.FechaEmision = FechaEmision;
                Ver.NoAprobacion = NumeroAprobacion;
                Ver.NoCertificado = NumeroCertificado;
                Ver.RFCEmisor = RfcEmisor;
                Ver.Serie = Serie;

                // The client is built per call from the code-defined binding and a fixed endpoint,
                // so no configuration file entry is needed.
                ValidationCFDSoapClient val = new ValidationCFDSoapClient(binding, new System.ServiceModel.EndpointAddress("https://validacion.superadministrador.com.mx/ValidationCFD.asmx"));
                VelleLio.CFD.WSVAL.ResultadoValidacion result = val.ValidarComprobanteUnitario(Usuario, Contrasena, Ver);
                // Only the first element of ResultadosCFDs is read, since a single receipt was
                // submitted.
                if (result.ResultadosCFDs.Length > 0)
                {
                    // A status code other than A, C or R adds no certificate entry, so the result
                    // then starts with the registration check.
                    if (result.ResultadosCFDs[0].EstatusCertificado.Equals("A"))
                    { resultado += "El certificado se encuentra Activo.|true,"; }
                    else if (result.ResultadosCFDs[0].EstatusCertificado.Equals("C"))
                    { resultado += "El Certificado se encuentra Cancelado.|false,"; }
                    else if (result.ResultadosCFDs[0].EstatusCertificado.Equals("R"))
                    { resultado += "El Certifcado se encuentra Revocado.|false,"; }

                    if (result.ResultadosCFDs[0].NoCertificado)
                    { resultado += "El Certificado se encuentra registrado en los controles del SAT.|true,"; }
                    else
                    { resultado += "El Certificado no se encuentra registrado en los controles del SAT.|false,"; }

                    if (result.ResultadosCFDs[0].NoAnioAprobacion)
                    { resultado += "El Número y Año de Aprobación se encuentran registrados en los controles del SAT.|true,"; }
                    else
                    { resultado += "El Número y Año de Aprobación no se encuentran registrados en los controles del SAT.|false,"; }

                    if (result.ResultadosCFDs[0].SerieFolio)
                    { resultado += "La Serie y el Folio se encuentran registrados en los controles del SAT.|true,"; }
                    else
                    { resultado += "La Serie y el Folio no se encuentran registrados en los controles del SAT.|false,"; }

                    if (result.ResultadosCFDs[0].FechaEmisionCertificado)
                    { resultado += "Fecha de Emisión valida.|true,"; }
                    else
                    { resultado += "Fecha de Emisión invalida.|false,"; }
                    // Every check after the status appends an entry ending in a comma, so this cut
                    // always removes exactly one trailing comma.
                    resultado = resultado.Substring(0, resultado.Length - 1);
                }
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            { throw new CFDException(soapEx.Message); }
            catch (System.TimeoutException timeout)
            {
                string execption = timeout.Message;
                throw new CFDException("El Servicio Web de validación no a respondido, probablemente no este dispónible. Intente de nuevo mas tarde.");
            }
            catch (System.ServiceModel.EndpointNotFoundException EndpointEx)
            {
                string exception = EndpointEx.Message;
                throw new CFDException("El Servicio Web de validación no a respondido, probablemente no este dispónible, o no halla conexión a internet. Intente de nuevo mas tarde.");
            }
            catch (Exception ex)
            { throw new CFDException(ex.Message); }
        }

        /// <summary>
        /// Validates a batch: the zipped XML files in oDe["Zip"] are sent in one call, and
        /// ParseResultadoValidacion turns the reply into one CFDResultadoValidacion per file.
        /// Errors are mapped the same way as in ValidarComprobantePapel.
        /// </summary>
        public override void ValidarComprobante(DatosExternos oDe, out IList<CFDResultadoValidacion> resultado)
        {
            base.ValidarComprobante(oDe, out resultado);
            byte[] Zip = (byte[])oDe["Zip"];
            String Usuario = oDe["Usuario"].ToString();
            String Contrasena = oDe["Contrasena"].ToString();

            #region Creacion de Binding y EndPoint
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.Name = "TimbradoHttpsEndpoint";
            // Thirty-minute timeouts leave room for large batches that the service handles in one
            // request.
            binding.CloseTimeout = new System.TimeSpan(0, 30, 0);
            binding.OpenTimeout = new System.TimeSpan(0, 30, 0);
            binding.ReceiveTimeout = new System.TimeSpan(0, 30, 0);
            binding.SendTimeout = new System.TimeSpan(0, 30, 0);
            binding.AllowCookies = false;
            binding.BypassProxyOnLocal = false;
            binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            // 2147483647 is Int32.MaxValue, the largest quota WCF accepts; the buffer and
            // received-message limits stay equal, as buffered mode requires, so size quotas do not
            // cut off replies for many files.
            binding.MaxBufferSize = 2147483647;
            binding.MaxBufferPoolSize = 2147483647;
            binding.MaxReceivedMessageSize = 2147483647;
            binding.MessageEncoding = WSMessageEncoding.Text;
            binding.TextEncoding = System.Text.Encoding.UTF8;
            binding.TransferMode = TransferMode.Buffered;
            binding.UseDefaultWebProxy = true;
            binding.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas();
            binding.ReaderQuotas.MaxDepth = 32;
            binding.ReaderQuotas.MaxStringContentLength = 2147483647;
            binding.ReaderQuotas.MaxArrayLength = 2147483647;
            binding.ReaderQuotas.MaxBytesPerRead = 2147483647;
            binding.ReaderQuotas.MaxNameTableCharCount = 2147483647;
            binding.Security = new BasicHttpSecurity();
            binding.Security.Mode = BasicHttpSecurityMode.Transport;
            binding.Security.Transport = new HttpTransportSecurity();
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
            binding.Security.Message = new BasicHttpMessageSecurity();
            binding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
            #endregion

            try
            {
                // Same fixed endpoint as the single-receipt check, but the credentials travel with
                // the zip bytes in one call.
                ValidationCFDSoapClient val = new ValidationCFDSoapClient(binding, new System.ServiceModel.EndpointAddress("https://validacion.superadministrador.com.mx/ValidationCFD.asmx"));
                VelleLio.CFD.WSVAL.ResultadoValidacion result = val.ValidarComprobante(Usuario, Contrasena, Zip);
                resultado = ParseResultadoValidacion(result);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            { throw new CFDException(soapEx.Message); }
            catch (System.TimeoutException timeout)
            {
                string execption = timeout.Message;
                throw new CFDException("El Servicio Web de validación no a respondido, probablemente no este dispónible. Intente de nuevo mas tarde.");
            }
            catch (System.ServiceModel.EndpointNotFoundException EndpointEx)
            {
                string exception = EndpointEx.Message;
                throw new CFDException("El Servicio Web de validación no a respondido, probablemente no este dispónible, o no halla conexión a internet. Intente de nuevo mas tarde.");
            }
            catch (Exception ex)
            { throw new CFDException(ex.Message); }
        }

        /// <summary>
        /// Converts the service reply into a flat list, with CFD entries first and then CFDI
        /// entries. Each entry gets up to six detail lines in a fixed order: certificate status,
        /// certificate date, approval number and year, certificate number, schema, and series and
        /// folio. The status line is left out when the code is not A, C or R. Status is "OK" only
        /// when all six flags are true, otherwise "NO". Example: a CFDI whose schema check fails
        /// gets Status "NO" and the service's SchemaMessage as a false detail.
        /// </summary>
        private IList<CFDResultadoValidacion> ParseResultadoValidacion(VelleLio.CFD.WSVAL.ResultadoValidacion val)
        {
            IList<CFDResultadoValidacion> oLCFDResultadoValidacion = new List<CFDResultadoValidacion>();
            Boolean BoolEstatus = false;
            Boolean BoolFecha = false;
            Boolean BoolAnio = false;
            Boolean BoolIdCertificado = false;
            Boolean BoolSchema = false;
            Boolean BoolSerieFolio = false;

            // A separate set for CFDI entries keeps flags from the CFD loop from affecting CFDI
            // statuses.
            Boolean BoolEstatusI = false;
            Boolean BoolFechaI = false;
            Boolean BoolAnioI = false;
            Boolean BoolIdCertificadoI = false;
            Boolean BoolSchemaI = false;
            Boolean BoolSerieFolioI = false;

            //Si es un CFD
            foreach (VelleLio.CFD.WSVAL.ResultadoValicacionXML oResXmlValicacionCFD in val.ResultadosCFDs)
            {
                CFDResultadoValidacion ResValidacion = new CFDResultadoValidacion();
                ResValidacion.NombreXml = oResXmlValicacionCFD.NombreArchivo;
                ResValidacion.RfcEmisor = oResXmlValicacionCFD.RFCEmisor;
                // CFD entries only get the file name and issuer RFC; Serie, Folio, FechaEmision
                // and RfcReceptor are filled only for CFDI entries below.
                ResValidacion.EsCFD = true;
                ResValidacion.DetalleValidacion = new List<CFDDetalleValidacion>();

                switch (oResXmlValicacionCFD.EstatusCertificado)
                {
                    case "A":
                        ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(true, "Certificado activo."));
                        BoolEstatus = true;
                        break;
                    case "C":
                        ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(false, "Certificado cancelado."));
                        BoolEstatus = false;
                        break;
                    case "R":
                        ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(false, "Certificado Revocado."));
                        BoolEstatus = false;
                        break;
                }
                //Fecha
                if (oResXmlValicacionCFD.FechaEmisionCertificado == false)
                {
                    BoolFecha = false;
                    ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(false, "La fecha del certificado esta fuera del rango valido."));
                }
                else
                {
                    BoolFecha = true;
                    ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(true, "Fecha de emisión del certificado valida."));
                }
                //Anyo
                if (oResXmlValicacionCFD.NoAnioAprobacion == false)
                {
                    BoolAnio = false;
                    ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(false, "Número ó año de aprobación no validos."));
                }
                else
                {
                    BoolAnio = true;
                    ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(true, "Número y año de aprobación validos. "));
                }
                //Número de Certificado
                if (oResXmlValicacionCFD.NoCertificado == false)
                {
                    BoolIdCertificado = false;
                    ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(false, "Número de certificado invalido."));
                }
                else
                {
                    BoolIdCertificado = true;
                    ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(true, "Número de certificado valido."));
                }
                //Schema
                if (oResXmlValicacionCFD.Schema == false)
                {
                    BoolSchema = false;
                    // The schema detail text is whatever SchemaMessage the service returned,
                    // whether the check passed or failed.
                    ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(false, oResXmlValicacionCFD.SchemaMessage));
                }
                else
                {
                    BoolSchema = true;
                    ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(true, oResXmlValicacionCFD.SchemaMessage));
                }
                //SerieFolio
                if (oResXmlValicacionCFD.SerieFolio == false)
                {
                    BoolSerieFolio = false;
                    ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(false, "El Folio no fue autorizado por el SAT."));
                }
                else
                {
                    BoolSerieFolio = true;
                    ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(true, "Serie y Folio validos."));
                }
                if (BoolEstatus != false && BoolFecha != false && BoolAnio != false && BoolIdCertificado != false && BoolSchema != false && BoolSerieFolio != false)
                { ResValidacion.Status = "OK"; }
                else
                { ResValidacion.Status = "NO"; }
                oLCFDResultadoValidacion.Add(ResValidacion);
            }

            //Si es un CFDI
            foreach (VelleLio.CFD.WSVAL.ResultadoValicacionXML oResXmlValicacionCFDI in val.ResultadosCFDIs)
            {
                CFDResultadoValidacion ResValidacion = new CFDResultadoValidacion();
                ResValidacion.Serie = oResXmlValicacionCFDI.Serie;
                ResValidacion.Folio = oResXmlValicacionCFDI.Folio;
                ResValidacion.FechaEmision = oResXmlValicacionCFDI.FechaEmision;
                ResValidacion.RfcReceptor = oResXmlValicacionCFDI.RFCReceptor;
                ResValidacion.NombreXml = oResXmlValicacionCFDI.NombreArchivo;
                ResValidacion.EsCFD = false;
                ResValidacion.RfcEmisor = oResXmlValicacionCFDI.RFCEmisor;
                ResValidacion.DetalleValidacion = new List<CFDDetalleValidacion>();
                switch (oResXmlValicacionCFDI.EstatusCertificado)
                {
                    case "A":
                        ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(true, "Certificado activo."));
                        BoolEstatusI = true;
                        break;
                    case "C":
                        ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(false, "Certificado cancelado."));
                        BoolEstatusI = false;
                        break;
                    case "R":
                        ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(false, "Certificado Revocado."));
                        BoolEstatusI = false;
                        break;
                }

                //Fecha
                if (oResXmlValicacionCFDI.FechaEmisionCertificado == false)
                {
                    // When the certificate date check fails for an issuer RFC of exactly 13
                    // characters, the flag is set true so the entry can still reach "OK", while
                    // the detail line is recorded as false with a note to check the certificate on
                    // the SAT site. Example: a 13-character RFC with every other check passing
                    // gets Status "OK"; a 12-character RFC gets "NO".
                    if (ResValidacion.RfcEmisor.Length == 13)
                    {
                        BoolFechaI = true;
                        // The service's own result object is also changed to true, so later reads
                        // of this reply see the check as passed.
                        oResXmlValicacionCFDI.FechaEmisionCertificado = true;
                        ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(false, "NO se encontró información del Certificado(Posiblemente Firmado con la FIEL (Firma Electrónica Avanzada), validar en la página del SAT)."));
                    }
                    else
                    {
                        BoolFechaI = false;
                        ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(false, "La fecha del certificado esta fuera del rango valido."));
                    }
                }
                else
                {
                    BoolFechaI = true;
                    ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(true, "Fecha de emisión del certificado valida."));
                }
                //Anyo
                if (oResXmlValicacionCFDI.NoAnioAprobacion == false)
                {
                    BoolAnioI = false;
                    ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(false, "Número ó año de aprobación no validos."));
                }
                else
                {
                    BoolAnioI = true;
                    ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(true, "Número y año de aprobación validos. "));
                }
                //Número de Certificado
                if (oResXmlValicacionCFDI.NoCertificado == false)
                {
                    // Same 13-character rule for the certificate number: the flag passes, the
                    // detail line stays false with the same note, and the reply object is changed
                    // to true.
                    if (ResValidacion.RfcEmisor.Length == 13)
                    {
                        BoolIdCertificadoI = true;
                        oResXmlValicacionCFDI.NoCertificado = true;
                        ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(false, "NO se encontró información del Certificado(Posiblemente Firmado con la FIEL (Firma Electrónica Avanzada), validar en la página del SAT)."));
                    }
                    else
                    {
                        BoolIdCertificadoI = false;
                        ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(false, "Número de certificado invalido."));
                    }
                }
                else
                {
                    BoolIdCertificadoI = true;
                    ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(true, "Número de certificado valido."));
                }
                //Schema
                if (oResXmlValicacionCFDI.Schema == false)
                {
                    BoolSchemaI = false;
                    ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(false, oResXmlValicacionCFDI.SchemaMessage));
                }
                else
                {
                    BoolSchemaI = true;
                    ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(true, oResXmlValicacionCFDI.SchemaMessage));
                }
                //SerieFolio
                if (oResXmlValicacionCFDI.SerieFolio == false)
                {
                    BoolSerieFolioI = false;
                    ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(false, "El Folio no fue autorizado por el SAT."));
                }
                else
                {
                    BoolSerieFolioI = true;
                    ResValidacion.DetalleValidacion.Add(new CFDDetalleValidacion(true, "Serie y Folio validos."));
                }
                if (BoolEstatusI != false && BoolFechaI != false && BoolAnioI != false && BoolIdCertificadoI != false && BoolSchemaI != false && BoolSerieFolioI != false)
                { ResValidacion.Status = "OK"; }
                else
                { ResValidacion.Status = "NO"; }
                oLCFDResultadoValidacion.Add(ResValidacion);
            }


            // The list is empty when both reply arrays are empty.
            return oLCFDResultadoValidacion;
        }

        /// <summary>
        /// Asks the configured PAC for its server time. The provider name is read from
        /// _oDatosExternos["PAC"], not from the oDe argument, and must be one of the four names
        /// below for a provider to be created.
        /// </summary>
        public override void ObtenerFechaServidorPAC(DatosExternos oDe, out DateTime fechaServidor)
        {
            base.ObtenerFechaServidorPAC(oDe, out fechaServidor);
            
            IPAC Pac = null;
            // Each case maps a fully qualified provider name to its IPAC implementation. The same
            // switch is repeated in ObtenerCFDIDisponibles, Timbrar, Cancelar and the private
            // CancelarDirectoSAT, so a new provider needs a case in each of them.
            switch (_oDatosExternos["PAC"].ToString()) {
                case "VelleLio.CFDI.PAC_SF":
                    Pac = new VelleLio.CFDI.PAC_SF.PAC();
                    break;
                case "VelleLio.CFDI.PAC_FD":
                    Pac = new VelleLio.CFDI.PAC_FD.PAC();
                    break;
                case "VelleLio.CFDI.PAC_SYRELIN":
                    Pac = new VelleLio.CFDI.PAC_SYRELIN.PAC();
                    break;
                case "VelleLio.CFDI.PAC_SW":
                    Pac = new VelleLio.CFDI.PAC_SW.PAC();
                    break;
            }

            fechaServidor = Pac.ObtenerFechaServidor();
        }

        /// <summary>
        /// Returns the stamp counters of the account: usados, disponibles and contratado are copied
        /// from the provider's CFDIResultadoTimbres. Credentials and RFC come from the
        /// _oDatosExternos keys usuarioPAC, passwordPAC and rfcEmisor; passwordPAC is stored
        /// base64-encoded and decoded before use.
        /// </summary>
        public override void ObtenerCFDIDisponibles(DatosExternos oDe, out long usados, out long disponibles, out long contratado)
        {
            base.ObtenerCFDIDisponibles(oDe, out usados, out disponibles, out contratado);
            try
            {
                CFDITimbradoDisponibles cfdiTimbre = new CFDITimbradoDisponibles();
                CFDIResultadoTimbres result = new CFDIResultadoTimbres();

                cfdiTimbre.Usuario = _oDatosExternos["usuarioPAC"].ToString();
                cfdiTimbre.Password = EncryptionHelper.Base64Decode(_oDatosExternos["passwordPAC"].ToString());
                cfdiTimbre.RfcEmisor = _oDatosExternos["rfcEmisor"].ToString();

                // TokenInfinito is set only when the key is present and non-empty; otherwise the
                // request leaves it unset.
                if (_oDatosExternos["tokenInfinito"] != null && !String.IsNullOrEmpty(_oDatosExternos["tokenInfinito"].ToString())) {
                    cfdiTimbre.TokenInfinito = _oDatosExternos["tokenInfinito"].ToString();
                }

                IPAC Pac = null;

                switch (_oDatosExternos["PAC"].ToString())
                {
                    case "VelleLio.CFDI.PAC_SF":
                        Pac = new VelleLio.CFDI.PAC_SF.PAC();
                        break;
                    case "VelleLio.CFDI.PAC_FD":
                        Pac = new VelleLio.CFDI.PAC_FD.PAC();
                        break;
                    case "VelleLio.CFDI.PAC_SYRELIN":
                        Pac = new VelleLio.CFDI.PAC_SYRELIN.PAC();
                        break;
                    case "VelleLio.CFDI.PAC_SW":
                        Pac = new VelleLio.CFDI.PAC_SW.PAC();
                        break;
                }

                result = Pac.Disponibles(cfdiTimbre);
                usados = result.Usados;
                disponibles = result.Disponibles;
                contratado = result.Contratados;
            }
            catch (CFDIException ex)
            {
                // Only CFDIException is caught here; any other exception from the provider
                // propagates as it is.
                throw ex;
            }
        }

        /// <summary>
        /// Cancels with the credentials and key paths given as arguments rather than those in
        /// _oDatosExternos. A UTF-8 declaration is prepended to the stored ArchivoXML before the
        /// private CancelarDirectoSAT overload reads the UUID from it.
        /// </summary>
        public override CFDIResultadoCancelacion CancelarCFDISAT(Comprobante oComprobante, string pac, string usuarioPac, string passPac, string passCSD, string rutaCer, string rutakey, DateTime fechaCancelacion, DatosExternos oDe)
        {
            base.CancelarCFDISAT(oComprobante, pac, usuarioPac, passPac, passCSD, rutaCer, rutakey, fechaCancelacion, oDe);

            string xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + oComprobante.ArchivoXML;
            try
            {
                CFDIResultadoCancelacion result = CancelarDirectoSAT(xml, oComprobante, pac, usuarioPac, passPac, passCSD, rutaCer, rutakey, fechaCancelacion, oDe);
                return result;
            }
            catch (CFDIException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Cancels using only _oDatosExternos settings. The XML comes from the _oComprobante field,
        /// not from the oComprobante argument, so that field must hold the receipt to cancel when
        /// this runs.
        /// </summary>
        public override CFDIResultadoCancelacion CancelarCFDI(DatosExternos oDe, Comprobante oComprobante = null)
        {
            base.CancelarCFDI(oDe, oComprobante);

            string xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + _oComprobante.ArchivoXML;
            try
            {
                CFDIResultadoCancelacion result = Cancelar(xml);
                return result;
            }
            catch (CFDIException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Always uses the PAC_SW provider, whatever the PAC setting in _oDatosExternos.
        /// </summary>
        public override string DescargaXMLSAT(DateTime fechaInicio, DateTime fechaFin, string rfc, string claveCIEC, int tipo)
        {
            IPAC pac = new VelleLio.CFDI.PAC_SW.PAC();
            return pac.DescargaXMLSAT(fechaInicio, fechaFin, rfc, claveCIEC, tipo);
        }
        #endregion Método Heredados

        #region Protected Methods
        /// <summary>
        /// Runs after the base save. It signs the receipt unless it is a retention, then by
        /// TipoComprobanteEmitir it stores a CFD directly, stamps and stores a CFDI or CFDI33, or
        /// stamps and stores the prebuilt retention XML. Firmar must run before GenerarXMLPAC, so
        /// that the XML generated from _oComprobante is produced after Sello, NoCertificado and
        /// Certificado are set on it. The UUID must be on _oComprobante before AlmacenaXML writes
        /// it to the database.
        /// </summary>
        protected override void PostGuardaDocumento()
        {
            base.PostGuardaDocumento();

            // A missing TimbrarVersion33 means false; when present it must be a boxed Boolean or
            // the cast throws.
            Boolean esVersion33 = _oDatosExternos["TimbrarVersion33"] != null && (Boolean)_oDatosExternos["TimbrarVersion33"];

            // Retentions are not signed here, because their XML arrives ready in
            // _oDatosExternos["xmlRetencion"].
            if (_oComprobante.TipoComprobanteEmitir != EnumTipoComprobanteEmitir.Retencion) {
                Firmar(esVersion33);
            }
            string strCFDi;
            CFDIResultadoCertificacion result;
            string strCfdiTimbrado;
            string uuid;

            switch (_oComprobante.TipoComprobanteEmitir)
            {
                case EnumTipoComprobanteEmitir.CFD:
                    // A CFD is not sent to any PAC; AlmacenaXML with default arguments regenerates
                    // its XML from _oComprobante and stores it as issued.
                    AlmacenaXML();
                    break;

                case EnumTipoComprobanteEmitir.CFDI:
                    // The XML is generated from the already signed _oComprobante; if Timbrar
                    // throws, the method stops here and nothing is written to disk or the
                    // database.
                    strCFDi = GenerarXMLPAC();
                    result = new CFDIResultadoCertificacion();

                    try
                    {
                        result = Timbrar(strCFDi, esVersion33);
                    }
                    catch (CFDIException ex)
                    {
                        throw ex;
                    } 

                    Encoding enc = Encoding.UTF8;
                    // The PAC returns the stamped XML as bytes, decoded here as UTF-8; the UUID
                    // read from its TimbreFiscalDigital is set on _oComprobante before AlmacenaXML
                    // inserts the row.
                    strCfdiTimbrado = enc.GetString(result.CfdiTimbrado);

                    GeneradorImagenCBB generador = new GeneradorImagenCBB();
                    uuid = ObtenerUUID(strCfdiTimbrado);
                    _oComprobante.UUID = uuid;

                    result.CadenaOriginal = GenerarCadenaOriginalTFD(strCfdiTimbrado, esVersion33);

                    // The stamp's original string is published under CadenaOriginalComplemento for
                    // later readers of _oDatosExternos and is also passed to AlmacenaXML for the
                    // cadenaOriginalTimbre column.
                    _oDatosExternos.Add("CadenaOriginalComplemento", result.CadenaOriginal);
                    AlmacenaXML("", EnumTipoComprobanteEmitir.CFDI, strCfdiTimbrado, result.CadenaOriginal, result.SegundosTimbrar);
                    break;

                case EnumTipoComprobanteEmitir.CFDI33:
                    // Same steps as the CFDI case. AlmacenaXML is also called with
                    // EnumTipoComprobanteEmitir.CFDI here, so its addenda step runs for both.
                    strCFDi = GenerarXMLPAC();
                    result = new CFDIResultadoCertificacion();

                    try
                    {
                        result = Timbrar(strCFDi, esVersion33);
                    }
                    catch (CFDIException ex)
                    {
                        throw ex;
                    }

                    enc = Encoding.UTF8;
                    strCfdiTimbrado = enc.GetString(result.CfdiTimbrado);

                    generador = new GeneradorImagenCBB();
                    uuid = ObtenerUUID(strCfdiTimbrado);
                    _oComprobante.UUID = uuid;

                    result.CadenaOriginal = GenerarCadenaOriginalTFD(strCfdiTimbrado, esVersion33);

                    _oDatosExternos.Add("CadenaOriginalComplemento", result.CadenaOriginal);
                    AlmacenaXML("", EnumTipoComprobanteEmitir.CFDI, strCfdiTimbrado, result.CadenaOriginal, result.SegundosTimbrar);
                    break;
                case EnumTipoComprobanteEmitir.Retencion:
                    // The retention XML must be present under xmlRetencion; it is stamped as it
                    // is, without GenerarXMLPAC.
                    string strXmlRetencion = _oDatosExternos["xmlRetencion"].ToString();

                    result = new CFDIResultadoCertificacion();
                    try
                    {
                        result = Timbrar(strXmlRetencion, esVersion33);
                    }
                    catch (CFDIException ex)
                    {
                        throw ex;
                    }

                    Encoding encRetencion = Encoding.UTF8;
                    var strCfdiTimbradoRetenciones = encRetencion.GetString(result.CfdiTimbrado);

                    // The UUID is read from the Retenciones root. GenerarCadenaOriginalTFD is
                    // called with false, so the TFD 1.0 stylesheet is used. Storage goes through
                    // AlmacenaXMLRetencion, which updates an existing row instead of inserting
                    // one.
                    var uuId = ObtenerUUIDRetencion(strCfdiTimbradoRetenciones);
                    this._oComprobante.UUID = uuId;

                    result.CadenaOriginal = GenerarCadenaOriginalTFD(strCfdiTimbradoRetenciones, false);

                    _oDatosExternos.Add("CadenaOriginalComplemento", result.CadenaOriginal);

                    this.AlmacenaXMLRetencion(strCfdiTimbradoRetenciones, result.CadenaOriginal);

                    break;
            }
        }

        /// <summary>
        /// Builds the original string of the stamp: the TimbreFiscalDigital element under
        /// Complemento is cut out of the stamped XML and transformed alone with the TFD stylesheet
        /// picked by esVersion33. Only a stylesheet compile failure becomes CFDException. If the
        /// stamp element is missing, reading OuterXml of the null node throws
        /// NullReferenceException to the caller.
        /// </summary>
        private string GenerarCadenaOriginalTFD(string strXML, bool esVersion33)
        {
            try
            {
                string strCadenaOriginal = "";

                var xmlCFDI = new XmlDocument();
                xmlCFDI.LoadXml(strXML);
                string nodoBuscar = "Comprobante";
                if (_oComprobante.TipoComprobanteEmitir == EnumTipoComprobanteEmitir.Retencion) nodoBuscar = "Retenciones";
                // The local-name() tests match the elements whatever namespace prefix the PAC
                // used; the root searched is Retenciones only when the current receipt is a
                // retention.
                strXML = xmlCFDI.SelectSingleNode("*[local-name()='" + nodoBuscar + "']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']").OuterXml;


                XmlDocument xdXML = new XmlDocument();
                // The stamp's text becomes its own XmlDocument, so the stylesheet sees the stamp
                // element at the root.
                xdXML = Tools.StringToXMLParse(strXML);
                XPathNavigator nav = xdXML.CreateNavigator();
                CustomXmlResolver oXMLReader = new CustomXmlResolver();
                XslCompiledTransform xslt = new XslCompiledTransform();
                // esVersion33 false selects the TFD 1.0 stylesheet and true the 3.3 one; both are
                // loaded by file name through CustomXmlResolver.
                if (!esVersion33)
                {
                    xslt.Load("cadenaoriginal_TFD_1_0.xslt", null, oXMLReader);
                }
                else
                {
                    xslt.Load("cadenaoriginal_TFD_3_3.xslt", null, oXMLReader);
                }
                MemoryStream memStr = new MemoryStream();
                // The transform writes into a memory stream that is rewound before reading;
                // otherwise ReadToEnd would start at the end and return an empty string.
                xslt.Transform(nav, null, memStr);
                xslt = null;
                memStr.Position = 0;

                System.IO.StreamReader stramRd = new System.IO.StreamReader(memStr, System.Text.Encoding.UTF8);
                stramRd.BaseStream.Position = 0;
                memStr = null;
                strCadenaOriginal = stramRd.ReadToEnd();
                // Newlines are removed together with their indentation first, then any remaining
                // CR, LF or tab. Example: "||1.1|abc\r\n    def||" becomes "||1.1|abcdef||".
                // Spaces inside values are kept.
                strCadenaOriginal = strCadenaOriginal.Replace("\r\n    ", "").Replace("\r\n  ", "").Replace("\r", "").Replace("\n", "").Replace("\t", "");

                return strCadenaOriginal;
            }
            catch (System.Xml.Xsl.XsltCompileException)
            { throw new CFDException("Ha ocurrido un error al generar la Cadena Original del Comprobante Fiscal Digital por Internet, por favor intentelo de nuevo en unos segundos."); }
        }

        /// <summary>
        /// Cancels one UUID directly, for callers that have no document instance. Only the PAC_SW
        /// name creates a provider, so pac must be "VelleLio.CFDI.PAC_SW". motivoCancelacion
        /// defaults to "02" and uuidSustituye to empty. The password is base64-decoded, and the
        /// certificate and key files are read from the given paths.
        /// </summary>
        static public CFDIResultadoCancelacion CancelarDirectoSAT(
            string uuid,
            string emisorRFC,
            string pac,
            string usuarioPac,
            string passPac,
            string passCSD,
            string rutaCer,
            string rutakey,
            DateTime fechaCancelacion,
            string motivoCancelacion = "02",
            string uuidSustituye = ""
        ) {
            CFDIResultadoCancelacion result;

            try
            {
                CFDITimbradoCancelar cancelarCfdi = new CFDITimbradoCancelar();
                CFDIResultadoCancelacion resultCancelacion = null;
                IPAC Pac = null;

                cancelarCfdi.Usuario = usuarioPac;
                cancelarCfdi.Password = EncryptionHelper.Base64Decode(passPac);
                cancelarCfdi.ContrasenaCSD = passCSD;
                cancelarCfdi.MotivoCancelacion = motivoCancelacion;
                
                // The certificate and private key are sent as the raw bytes of their files; they
                // are not parsed here.
                cancelarCfdi.DerCertCSD = Tools.FileToByte(rutaCer);
                cancelarCfdi.DerKeyCSD = Tools.FileToByte(rutakey);
                cancelarCfdi.EsRetencion = false;
                cancelarCfdi.Uuids = new List<string>() { uuid };
                cancelarCfdi.FolioSustitucion = uuidSustituye;
                cancelarCfdi.FechaCancelacion = fechaCancelacion;
                
                switch (pac)
                {
                    case "VelleLio.CFDI.PAC_SW":
                        // EsAsincrono false asks the provider for a synchronous cancellation.
                        cancelarCfdi.EsAsincrono = false;
                        Pac = new VelleLio.CFDI.PAC_SW.PAC();
                        break;
                }

                cancelarCfdi.RfcEmisor = emisorRFC;
                resultCancelacion = Pac.Cancelar(cancelarCfdi);
                result = resultCancelacion;
            }
            catch (CFDIException ex)
            {
                // A CFDIException is replaced by a new one carrying only the message, so the
                // original stack trace is not kept; other exceptions pass through.
                throw new CFDIException(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Batch form of the static cancellation: the whole uuids list goes in one request with the
        /// same motive for all, and no substitution folio is set. The single-provider rule of
        /// CancelarDirectoSAT applies here as well.
        /// </summary>
        static public CFDIResultadoCancelacion CancelarDirectoSATBatch(
            List<string> uuids,
            string emisorRFC,
            string pac,
            string usuarioPac,
            string passPac,
            string passCSD,
            string rutaCer,
            string rutakey,
            DateTime fechaCancelacion,
            string motivoCancelacion = "02"
        ) {
            CFDIResultadoCancelacion result;

            try
            {
                CFDITimbradoCancelar cancelarCfdi = new CFDITimbradoCancelar();
                CFDIResultadoCancelacion resultCancelacion = null;
                IPAC Pac = null;

                cancelarCfdi.Usuario = usuarioPac;
                cancelarCfdi.Password = EncryptionHelper.Base64Decode(passPac);
                cancelarCfdi.ContrasenaCSD = passCSD;
                cancelarCfdi.MotivoCancelacion = motivoCancelacion;

                cancelarCfdi.DerCertCSD = Tools.FileToByte(rutaCer);
                cancelarCfdi.DerKeyCSD = Tools.FileToByte(rutakey);
                cancelarCfdi.EsRetencion = false;
                cancelarCfdi.Uuids = uuids;
                cancelarCfdi.FechaCancelacion = fechaCancelacion;

                switch (pac)
                {
                    case "VelleLio.CFDI.PAC_SW":
                        cancelarCfdi.EsAsincrono = false;
                        Pac = new VelleLio.CFDI.PAC_SW.PAC();
                        break;
                }

                cancelarCfdi.RfcEmisor = emisorRFC;
                resultCancelacion = Pac.Cancelar(cancelarCfdi);
                result = resultCancelacion;
            }
            catch (CFDIException ex)
            {
                throw new CFDIException(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Forwards to PAC_SW's ObtenerSolicitudesPendientes with the given account and receiver
        /// RFC; only CFDIException is rewrapped.
        /// </summary>
        static public IList<string> ObtenerSolicitudesPendientes(string usuario, string password, string rfcReceptor)
        {
            try
            {
                IPAC pac = null;

                pac = new VelleLio.CFDI.PAC_SW.PAC();
                return pac.ObtenerSolicitudesPendientes(usuario, password, rfcReceptor);
            }
            catch (CFDIException ex)
            {
                throw new CFDIException(ex.Message);
            }
        }

        /// <summary>
        /// Forwards the accept or reject list and the parameters object to PAC_SW; nothing is
        /// returned, so failures show up only as exceptions.
        /// </summary>
        static public void AceptarRechazarSolicitudes(IList<CfdiAceptadoRechazado> lista, CFDIConsultarRelacion parametros)
        {
            try
            {
                IPAC pac = null;

                pac = new VelleLio.CFDI.PAC_SW.PAC();
                pac.AceptarRechazarSolicitudes(lista, parametros);
            }
            catch (CFDIException ex)
            {
                throw new CFDIException(ex.Message);
            }
        }

        static public IList<string> ObtenerUUIDsRelacionados(CFDIConsultarRelacion cfdiConsultar)
        {
            try
            {
                IPAC pac = null;

                // Fills DerCertCSD and DerKeyCSD on the caller's object from its RutaCer and
                // RutaKey paths before forwarding it, so the object passed in is modified.
                cfdiConsultar.DerCertCSD = Tools.FileToByte(cfdiConsultar.RutaCer);
                cfdiConsultar.DerKeyCSD = Tools.FileToByte(cfdiConsultar.RutaKey);

                pac = new VelleLio.CFDI.PAC_SW.PAC();
                return pac.ObtenerUUIDsRelacionados(cfdiConsultar);
            }
            catch (CFDIException ex)
            {
                throw new CFDIException(ex.Message);
            }
        }

        /// <summary>
        /// Queries the SAT status of one CFDI through PAC_SW from issuer, receiver, total and UUID;
        /// esDemo is passed through to the provider.
        /// </summary>
        static public CfdiEstadoSAT VerificarEstadoCfdiPAC(
            string rfcEmisor, 
            string rfcReceptor, 
            decimal total, 
            string uuid, 
            string usuario,
            bool esDemo = false
        ) {
            try
            {
                IPAC pac = null;

                pac = new VelleLio.CFDI.PAC_SW.PAC();
                return pac.VerificarEstadoSAT(rfcEmisor, rfcReceptor, total, uuid, usuario, esDemo);
            }
            catch (CFDIException ex)
            {
                throw new CFDIException(ex.Message);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Instance cancellation with explicit credentials. oDe must contain MotivoCancelacionSAT
        /// and FolioSustitucionSAT, and may contain esDemoCfdi and uuidCancelar. The UUID is read
        /// from the XML, and oDe["uuidCancelar"] is used only when that read throws, so an XML that
        /// parses but has no stamp sends an empty UUID. All four providers are supported, and the
        /// RFC comes from com.Emisor.Rfc.
        /// </summary>
        private CFDIResultadoCancelacion CancelarDirectoSAT(
            string xml, 
            Comprobante com, 
            string pac, 
            string usuarioPac, 
            string passPac, 
            string passCSD, 
            string rutaCer, 
            string rutakey, 
            DateTime fechaCancelacion,
            DatosExternos oDe
        ) {
            try
            {
                CFDITimbradoCancelar cancelarCfdi = new CFDITimbradoCancelar();
                CFDIResultadoCancelacion resultCancelacion = null;
                IPAC Pac = null;

                cancelarCfdi.Usuario = usuarioPac;
                cancelarCfdi.Password = EncryptionHelper.Base64Decode(passPac);
                cancelarCfdi.ContrasenaCSD = passCSD;
                cancelarCfdi.DerCertCSD = Tools.FileToByte(rutaCer);
                cancelarCfdi.DerKeyCSD = Tools.FileToByte(rutakey);
                // A retention is recognised by a text search in the XML; see EsXMLRetencion.
                cancelarCfdi.EsRetencion = this.EsXMLRetencion(xml);
                cancelarCfdi.MotivoCancelacion = oDe["MotivoCancelacionSAT"].ToString();
                cancelarCfdi.FolioSustitucion = oDe["FolioSustitucionSAT"].ToString();

                if (oDe["esDemoCfdi"] != null && !String.IsNullOrEmpty(oDe["esDemoCfdi"].ToString()))
                {
                    // Boolean.Parse accepts "true" or "false" in any letter case; any other text
                    // throws FormatException, which the CFDIException handler does not catch.
                    cancelarCfdi.EsDemoCfdi = Boolean.Parse(oDe["esDemoCfdi"].ToString());
                }

                string uuid = "";
                try
                {
                    uuid = ObtenerUUID(xml);
                }
                catch
                {
                    // ObtenerUUID turns any failure into a CFDIException, which is swallowed here.
                    // uuid is still empty at this point, so the fallback key is used when present;
                    // otherwise an empty UUID is sent.
                    if (String.IsNullOrEmpty(uuid) && oDe["uuidCancelar"] != null)
                    {
                        uuid = oDe["uuidCancelar"].ToString();
                    }
                }

                cancelarCfdi.Uuids = new List<string>() { uuid };
                cancelarCfdi.FechaCancelacion = fechaCancelacion;

                switch (pac)
                {
                    case "VelleLio.CFDI.PAC_SF":
                        Pac = new VelleLio.CFDI.PAC_SF.PAC();
                        break;
                    case "VelleLio.CFDI.PAC_FD":
                        Pac = new VelleLio.CFDI.PAC_FD.PAC();
                        break;
                    case "VelleLio.CFDI.PAC_SYRELIN":
                        Pac = new VelleLio.CFDI.PAC_SYRELIN.PAC();
                        break;
                    case "VelleLio.CFDI.PAC_SW":
                        cancelarCfdi.EsAsincrono = false;
                        Pac = new VelleLio.CFDI.PAC_SW.PAC();
                        break;
                }

                cancelarCfdi.RfcEmisor = com.Emisor.Rfc;
                resultCancelacion = Pac.Cancelar(cancelarCfdi);
                return resultCancelacion;
            }
            catch (CFDIException ex)
            {
                throw new CFDIException(ex.Message);
            }
        }

        /// <summary>
        /// Cancellation driven entirely by _oDatosExternos. usuarioPAC, passwordPAC, ContrasenaCSD,
        /// RutaCer, RutaKey, MotivoCancelacionSAT and FolioSustitucionSAT are required.
        /// tokenInfinito, uuidCancelar, fechaCancelacionCFDI, esDemoCfdi, esRetencion and
        /// noUsarCancelacionAsincrona are optional. The RFC comes from _oComprobante.Emisor.Rfc.
        /// </summary>
        private CFDIResultadoCancelacion Cancelar(string xml)
        {
            try
            {
                CFDITimbradoCancelar cancelarCfdi = new CFDITimbradoCancelar();
                CFDIResultadoCancelacion resultCancelacion = null;
                IPAC Pac = null;

                cancelarCfdi.Usuario = _oDatosExternos["usuarioPAC"].ToString();
                cancelarCfdi.Password = EncryptionHelper.Base64Decode(_oDatosExternos["passwordPAC"].ToString());
                cancelarCfdi.ContrasenaCSD = _oDatosExternos["ContrasenaCSD"].ToString();
                cancelarCfdi.DerCertCSD = Tools.FileToByte(_oDatosExternos["RutaCer"].ToString());
                cancelarCfdi.DerKeyCSD = Tools.FileToByte(_oDatosExternos["RutaKey"].ToString());
                cancelarCfdi.EsRetencion = this.EsXMLRetencion(xml);
                cancelarCfdi.MotivoCancelacion = _oDatosExternos["MotivoCancelacionSAT"].ToString();
                cancelarCfdi.FolioSustitucion = _oDatosExternos["FolioSustitucionSAT"].ToString();

                if (_oDatosExternos["tokenInfinito"] != null && !String.IsNullOrEmpty(_oDatosExternos["tokenInfinito"].ToString()))
                {
                    cancelarCfdi.TokenInfinito = _oDatosExternos["tokenInfinito"].ToString();
                }

                string uuid = "";
                try
                {
                    uuid = ObtenerUUID(xml);
                }
                catch
                {
                    if (String.IsNullOrEmpty(uuid) && _oDatosExternos["uuidCancelar"] != null)
                    {
                        uuid = _oDatosExternos["uuidCancelar"].ToString();
                    }
                }

                cancelarCfdi.Uuids = new List<string>() { uuid };

                // Without fechaCancelacionCFDI the date is left as CFDITimbradoCancelar
                // initialises it; when present it must be a boxed DateTime.
                if (_oDatosExternos["fechaCancelacionCFDI"] != null)
                {
                    cancelarCfdi.FechaCancelacion = (DateTime)_oDatosExternos["fechaCancelacionCFDI"];
                }

                if (_oDatosExternos["esDemoCfdi"] != null && !String.IsNullOrEmpty(_oDatosExternos["esDemoCfdi"].ToString()))
                {
                    cancelarCfdi.EsDemoCfdi = Boolean.Parse(_oDatosExternos["esDemoCfdi"].ToString());
                }

                switch (_oDatosExternos["PAC"].ToString())
                {
                    case "VelleLio.CFDI.PAC_SF":
                        Pac = new VelleLio.CFDI.PAC_SF.PAC();
                        break;
                    case "VelleLio.CFDI.PAC_FD":
                        Pac = new VelleLio.CFDI.PAC_FD.PAC();
                        break;
                    case "VelleLio.CFDI.PAC_SYRELIN":
                        Pac = new VelleLio.CFDI.PAC_SYRELIN.PAC();
                        break;
                    case "VelleLio.CFDI.PAC_SW":
                        cancelarCfdi.EsAsincrono = false;

                        // Only the presence of esRetencion matters: any value, even false, forces
                        // EsRetencion to true and overrides the text search above.
                        if (_oDatosExternos["esRetencion"] != null)
                        {
                            cancelarCfdi.EsRetencion = true;
                        }

                        // When present, its boolean value replaces the false set above; it must be
                        // a boxed bool.
                        if (_oDatosExternos["noUsarCancelacionAsincrona"] != null)
                        {
                            cancelarCfdi.EsAsincrono = (bool)_oDatosExternos["noUsarCancelacionAsincrona"];
                        }

                        Pac = new VelleLio.CFDI.PAC_SW.PAC();
                        break;
                }

                cancelarCfdi.RfcEmisor = _oComprobante.Emisor.Rfc;
                resultCancelacion = Pac.Cancelar(cancelarCfdi);
                return resultCancelacion;
            }
            catch (CFDIException ex)
            {
                throw new CFDIException(ex.Message);
            }
        }

        /// <summary>
        /// A plain substring test on the raw text: any occurrence of "retencionpago/1", in a
        /// namespace or anywhere else, marks the XML as a retention.
        /// </summary>
        private bool EsXMLRetencion(string xml)
        {
            return xml.Contains("retencionpago/1");
        }

        /// <summary>
        /// Reads the UUID attribute of the TimbreFiscalDigital under Complemento, under a
        /// Retenciones or Comprobante root as EsXMLRetencion decides. Returns "" when there is no
        /// stamp element. Malformed XML or a stamp without a UUID attribute becomes a CFDIException
        /// with a fixed message.
        /// </summary>
        private string ObtenerUUID(string strXml)
        {
            try
            {
                var xmlCFDI = new XmlDocument();
                xmlCFDI.LoadXml(strXml);
                var tfd = xmlCFDI.SelectSingleNode("*[local-name()='" + (this.EsXMLRetencion(strXml) ? "Retenciones" : "Comprobante") + "']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']");
                if (tfd != null)
                {
                    return tfd.Attributes["UUID"].Value.ToString();
                }
                return "";
            }
            catch
            {
                throw new CFDIException("No se pudo obtener el UUID del CFDI.");
            }
        }

        /// <summary>
        /// Same lookup with the Retenciones root fixed, for stamped retention XML whose root is
        /// already known.
        /// </summary>
        private string ObtenerUUIDRetencion(string strXml)
        {
            try
            {
                var xmlCFDI = new XmlDocument();
                xmlCFDI.LoadXml(strXml);
                var tfd = xmlCFDI.SelectSingleNode("*[local-name()='Retenciones']/*[local-name()='Complemento']/*[local-name()='TimbreFiscalDigital']");
                if (tfd != null)
                {
                    return tfd.Attributes["UUID"].Value.ToString();
                }
                return "";
            }
            catch
            {
                throw new CFDIException("No se pudo obtener el UUID del CFDI.");
            }
        }

        /// <summary>
        /// Builds the stamping request from _oDatosExternos and sends xml to the configured PAC.
        /// esVistaPrevia, when present, must be a boxed bool. Zip is always false, so the XML is
        /// sent uncompressed. EsRetencion follows _oComprobante and is left unset when there is no
        /// receipt.
        /// </summary>
        CFDIResultadoCertificacion Timbrar(string xml, bool esVersion33)
        {
            CFDITimbrado cfdTimbre = new CFDITimbrado();
            CFDIResultadoCertificacion result = null;
            IPAC Pac = null;

            cfdTimbre.Usuario = _oDatosExternos["usuarioPAC"].ToString();
            cfdTimbre.Password = EncryptionHelper.Base64Decode(_oDatosExternos["passwordPAC"].ToString());
            cfdTimbre.Cfdi = Tools.StringToByte(xml);
            cfdTimbre.EsVistaPrevia = _oDatosExternos["esVistaPrevia"] != null ? (bool)_oDatosExternos["esVistaPrevia"] : false;
            cfdTimbre.Zip = false;


            if (_oDatosExternos["tokenInfinito"] != null && !String.IsNullOrEmpty(_oDatosExternos["tokenInfinito"].ToString())) {
                cfdTimbre.TokenInfinito = _oDatosExternos["tokenInfinito"].ToString();
            }

            if (_oDatosExternos["esDemoCfdi"] != null && !String.IsNullOrEmpty(_oDatosExternos["esDemoCfdi"].ToString()))
            {
                cfdTimbre.EsDemoCfdi = Boolean.Parse(_oDatosExternos["esDemoCfdi"].ToString());
            }

            if (_oComprobante != null)
            {
                cfdTimbre.EsRetencion = _oComprobante.TipoComprobanteEmitir == EnumTipoComprobanteEmitir.Retencion;

            }

            switch (_oDatosExternos["PAC"].ToString())
            {
                case "VelleLio.CFDI.PAC_SF":
                    Pac = new VelleLio.CFDI.PAC_SF.PAC();
                    break;
                case "VelleLio.CFDI.PAC_FD":
                    Pac = new VelleLio.CFDI.PAC_FD.PAC();
                    break;
                case "VelleLio.CFDI.PAC_SYRELIN":
                    Pac = new VelleLio.CFDI.PAC_SYRELIN.PAC();
                    break;
                case "VelleLio.CFDI.PAC_SW":
                    Pac = new VelleLio.CFDI.PAC_SW.PAC();
                    break;
            }
            try
            {
                result = Pac.Timbrar(cfdTimbre, esVersion33);
                return result;
            }
            catch (CFDIException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Produces the XML text sent for stamping from _oComprobante. The generator's final
        /// argument is false here, while Firmar and AlmacenaXML pass true. After leading white
        /// space is trimmed, the first character of the generated text is dropped and a fixed UTF-8
        /// declaration is put in its place.
        /// </summary>
        public string GenerarXMLPAC()
        {
            MemoryStream memStr = new MemoryStream();
            GeneradorXML gen = new GeneradorXML();
            String strXML = String.Empty;
            gen.Generar(out object objDoc, _oComprobante, memStr, _oDatosExternos, "", false);
            // ToArray copies the whole buffer whatever the stream position, and TrimStart removes
            // only leading white space.
            strXML = System.Text.Encoding.UTF8.GetString(memStr.ToArray()).TrimStart();
            memStr.Close();
            strXML = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + strXML.Substring(1, strXML.Length - 1);
            // An empty tax block with a zero transfer total is removed. The match is exact, so any
            // change in attribute order, spacing or prefix leaves the block in place.
            strXML = strXML.Replace("<cfdi:Impuestos TotalImpuestosTrasladados=\"0.00\"><cfdi:Traslados /></cfdi:Impuestos>", "");
            return strXML;
        }

        /// <summary>
        /// Computes the original string of an XML with an XSLT chosen from tipoComprobante, isTFD
        /// and esVersion40, and returns the issue date through dtFecha. Stylesheets load by name
        /// through CustomXmlResolver. For CFDI 4.0 the SAT-hosted stylesheet is tried first over
        /// the network with XmlUrlResolver, and the local copy is used when that load throws. On
        /// XsltCompileException only CFD and CFDI throw CFDException; other types swallow it and
        /// keep the caller's strCadenaOriginal.
        /// </summary>
        public static void GenerarCadenaOriginal(string strXML, ref string strCadenaOriginal, ref Nullable<DateTime> dtFecha, EnumTipoComprobanteEmitir tipoComprobante = EnumTipoComprobanteEmitir.CFD, Boolean isTFD = false, Boolean esVersion40 = false)
        {
            try
            {
                var xmlCFDI = new XmlDocument();
                xmlCFDI = Tools.StringToXMLParse(strXML);
                var nav = xmlCFDI.CreateNavigator();
                var oXMLReader = new CustomXmlResolver();
                var xslt = new XslCompiledTransform();
                // Ingreso, XML and CFDI33 share the 3.3/4.0 branch, and Retencion uses the TFD 1.0
                // stylesheet. A type with no case leaves the transform unloaded, so Transform
                // throws, and that exception is not caught below.
                switch (tipoComprobante)
                {
                    case EnumTipoComprobanteEmitir.CFD:
                        xslt.Load("cadenaoriginal_2_2.xslt", null, oXMLReader);
                        break;
                    case EnumTipoComprobanteEmitir.CFDI:
                        if (isTFD)
                        {
                            xslt.Load("cadenaoriginal_TFD_1_0.xslt", null, oXMLReader);
                        }
                        else
                        {
                            xslt.Load("cadenaoriginal_3_2.xslt", null, oXMLReader);
                        }
                        break;
                    case EnumTipoComprobanteEmitir.Ingreso:
                    case EnumTipoComprobanteEmitir.XML:
                    case EnumTipoComprobanteEmitir.CFDI33:
                        if (isTFD)
                        {
                            xslt.Load("cadenaoriginal_TFD_3_3.xslt", null, oXMLReader);
                        }
                        else
                        {
                            if (!esVersion40)
                            {
                                xslt.Load("cadenaoriginal_3_3.xslt", null, oXMLReader);
                            }
                            else
                            {
                                try
                                {
                                    xslt.Load("http://www.sat.gob.mx/sitio_internet/cfd/4/cadenaoriginal_4_0/cadenaoriginal_4_0.xslt", null, new System.Xml.XmlUrlResolver());
                                }
                                catch
                                {
                                    xslt.Load("cadenaoriginal_4_0.xslt", null, oXMLReader);
                                }
                            }
                        }
                        break;
                    case EnumTipoComprobanteEmitir.Retencion:
                        xslt.Load("cadenaoriginal_TFD_1_0.xslt", null, oXMLReader);
                        break;
                }
                var memStr = new MemoryStream();
                xslt.Transform(nav, null, memStr);
                xslt = null;
                memStr.Position = 0;

                var stramRd = new StreamReader(memStr, Encoding.UTF8);
                stramRd.BaseStream.Position = 0;
                memStr = null;

                // The lowercase fecha attribute is tried first, then Fecha; when neither exists,
                // dtFecha keeps the caller's value. Convert.ToDateTime parses with the current
                // culture.
                XmlAttribute attFecha = xmlCFDI.DocumentElement.Attributes["fecha"];
                if (attFecha != null)
                {
                    dtFecha = Convert.ToDateTime(attFecha.Value);
                }
                else
                {
                    attFecha = xmlCFDI.DocumentElement.Attributes["Fecha"];
                    if (attFecha != null)
                    {
                        dtFecha = Convert.ToDateTime(attFecha.Value);
                    }
                }

                strCadenaOriginal = stramRd.ReadToEnd();
                // Same cleanup as in GenerarCadenaOriginalTFD, so the result is one line without
                // CR, LF or tabs.
                strCadenaOriginal = strCadenaOriginal.Replace("\r\n    ", "").Replace("\r\n  ", "").Replace("\r", "").Replace("\n", "").Replace("\t", "");
            }
            catch (System.Xml.Xsl.XsltCompileException)
            {
                switch (tipoComprobante)
                {
                    case EnumTipoComprobanteEmitir.CFD:
                        throw new CFDException("Ha ocurrido un error al generar la Cadena Original del Comprobante Fiscal Digital, por favor intentelo de nuevo en unos segundos.");
                    case EnumTipoComprobanteEmitir.CFDI:
                        throw new CFDException("Ha ocurrido un error al generar la Cadena Original del Comprobante Fiscal Digital por Internet, por favor intentelo de nuevo en unos segundos.");
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the original string of one complement: tipo 1 reads Donatarias, 4 reads
        /// ComercioExterior and 5 reads CartaPorte under Comprobante/Complemento. Any other tipo
        /// leaves the element name empty, so nothing matches and "" is returned, the same as when
        /// the complement is absent.
        /// </summary>
        private static string GenerarCadenaOriginalComplemento(string strXML, int tipo = 1)
        {
            string strCadenaOriginalComple = "";
            try
            {
                var xmlCFDI = new XmlDocument();
                xmlCFDI = Tools.StringToXMLParse(strXML);
                string subNodeComple = "";
                switch (tipo) { 
                    case 1:
                        subNodeComple = "Donatarias";
                        break;
                    case 4:
                        subNodeComple = "ComercioExterior";
                        break;
                    case 5:
                        subNodeComple = "CartaPorte";
                        break;
                }
                var nodoComple = xmlCFDI.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='"+ subNodeComple +"']");
                if (nodoComple != null)
                {
                    switch (tipo) { 
                        case 1:
                            // Donatarias is formatted directly from four attributes as
                            // version|noAutorizacion|fechaAutorizacion|leyenda, with no leading or
                            // trailing pipes. Example: version 1.1, noAutorizacion 55,
                            // fechaAutorizacion F and leyenda L give "1.1|55|F|L". A missing
                            // attribute throws NullReferenceException, which the XSLT-only handler
                            // lets through.
                            strCadenaOriginalComple = string.Format("{0}|{1}|{2}|{3}",
                            nodoComple.Attributes["version"].Value.ToString(),
                            nodoComple.Attributes["noAutorizacion"].Value.ToString(),
                            nodoComple.Attributes["fechaAutorizacion"].Value.ToString(),
                            nodoComple.Attributes["leyenda"].Value.ToString()
                            );
                            break;
                        case 4:
                            // The complement element is cut out and transformed on its own with
                            // its stylesheet. Only newlines followed by four or two spaces of
                            // indentation are removed here, so lone CR, LF and tabs stay, unlike
                            // in the main original string.
                            var xslt = new XslCompiledTransform();
                            var oXmlReader = new CustomXmlResolver();
                            xslt.Load("comercioExterior11.xslt", null, oXmlReader);
                            var xmlComprobanteComExt = new XmlDocument();
                            xmlComprobanteComExt = Tools.StringToXMLParse(nodoComple.OuterXml);
                            var nav = xmlComprobanteComExt.CreateNavigator();
                            var memStr = new MemoryStream();
                            xslt.Transform(nav, null, memStr);
                            xslt = null;
                            memStr.Position = 0;
                            var stramRd = new StreamReader(memStr, Encoding.UTF8);
                            stramRd.BaseStream.Position = 0;
                            memStr = null;
                            var strCadenaOriginalCom102 = stramRd.ReadToEnd();
                            strCadenaOriginalCom102 = strCadenaOriginalCom102.Replace("\r\n    ", "").Replace("\r\n  ", "");
                            strCadenaOriginalComple = strCadenaOriginalCom102;
                            break;
                        case 5:
                            // Same steps as case 4, using the CartaPorte stylesheet.
                            var xslt5 = new XslCompiledTransform();
                            var oXmlReader5 = new CustomXmlResolver();
                            xslt5.Load("cartaporte30.xslt", null, oXmlReader5);
                            var xmlComprobanteComExt5 = new XmlDocument();
                            xmlComprobanteComExt5 = Tools.StringToXMLParse(nodoComple.OuterXml);
                            var nav5 = xmlComprobanteComExt5.CreateNavigator();
                            var memStr5 = new MemoryStream();
                            xslt5.Transform(nav5, null, memStr5);
                            xslt5 = null;
                            memStr5.Position = 0;
                            var stramRd5 = new StreamReader(memStr5, Encoding.UTF8);
                            stramRd5.BaseStream.Position = 0;
                            memStr5 = null;
                            var strCadenaOriginalCom5 = stramRd5.ReadToEnd();
                            strCadenaOriginalCom5 = strCadenaOriginalCom5.Replace("\r\n    ", "").Replace("\r\n  ", "");
                            strCadenaOriginalComple = strCadenaOriginalCom5;
                            break;
                    }

                }
                else
                {
                    strCadenaOriginalComple = "";
                }

            }
            catch (System.Xml.Xsl.XsltCompileException)
            { throw new CFDException("Ha ocurrido un error al generar la Cadena Original del Complemento."); }

            return strCadenaOriginalComple;
        }


        private void QuitarAtributosCFDI()
        {
            string strXML = String.Empty;
            MemoryStream memStr = new MemoryStream();
            GeneradorXML gen = new GeneradorXML();

            gen.Generar(out object objDoc, _oComprobante, memStr, _oDatosExternos, "", true);
            strXML = System.Text.Encoding.UTF8.GetString(memStr.ToArray()).TrimStart();
        }

        /// <summary>
        /// Signs the receipt with the key path, key password and certificate path read from
        /// _oDatosExternos. NoCertificado is set first so the generated XML carries it; the
        /// original string of that XML is signed with CalculaFirma and the seal is checked against
        /// the certificate with ValidaFirma. Sello, CadenaOriginal and Certificado are written and
        /// the receipt registered with Contexto.Current only after the check passes, so a key that
        /// does not match the certificate leaves those fields as they were.
        /// </summary>
        private void Firmar(Boolean esVersion33)
        {
            string strRutaLlavePrivada = _oDatosExternos["RutaLlavePrivada"].ToString();
            string strContrasenaLlavePrivada = _oDatosExternos["ContrasenaLlavePrivada"].ToString();
            string strRutaCertificado = _oDatosExternos["RutaCertificado"].ToString();

            MemoryStream memStr = new MemoryStream();
            GeneradorXML gen = new GeneradorXML();
            _oComprobante.NoCertificado = this.ObtenerNoCertificado(strRutaCertificado);
            // Same declaration handling and empty-tax removal as GenerarXMLPAC, but with the
            // generator's last argument true.
            gen.Generar(out object objDoc, _oComprobante, memStr, _oDatosExternos, "", true);
            string strXML = System.Text.Encoding.UTF8.GetString(memStr.ToArray()).TrimStart();
            memStr.Close();
            strXML = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + strXML.Substring(1, strXML.Length - 1);
            strXML = strXML.Replace("<cfdi:Impuestos TotalImpuestosTrasladados=\"0.00\"><cfdi:Traslados /></cfdi:Impuestos>", "");

            var strCadenaOriginal = String.Empty;
            Nullable<DateTime> dtFecha = default(Nullable<DateTime>);

            Boolean tieneNuevoEsquemaFiscal = false;
            // usaCFDI40, when present, must be a boxed Boolean; true selects the 4.0 stylesheet
            // inside GenerarCadenaOriginal, and a missing key means false.
            if (_oDatosExternos["usaCFDI40"] != null)
            {
                tieneNuevoEsquemaFiscal = (Boolean) _oDatosExternos["usaCFDI40"];
            }
            // dtFecha receives the fecha or Fecha attribute of the generated XML; ValidaFirma uses
            // it to choose the digest.
            Documentos.ComprobanteFiscalBase.GenerarCadenaOriginal(strXML, ref strCadenaOriginal, ref dtFecha, _oComprobante.TipoComprobanteEmitir, false, tieneNuevoEsquemaFiscal);

            byte[] btSelloBytes = Documentos.ComprobanteFiscalBase.CalculaFirma(strCadenaOriginal, strRutaLlavePrivada, strContrasenaLlavePrivada);
            string strSelloBase64 = Documentos.ComprobanteFiscalBase.CalculaFirmaBase64(btSelloBytes);

            var blnValidaFirma = ValidaFirma(strSelloBase64, strRutaCertificado, strCadenaOriginal, dtFecha, esVersion33);
            if (!blnValidaFirma)
            {
                throw new CFDException("El sello asignado al CFD se ha evaluado como NO válido. Revise información que la llave privada (.key) corresponda al certificado de sello digital (.cer).");
            }

            _oComprobante.Sello = strSelloBase64;
            _oComprobante.CadenaOriginal = strCadenaOriginal;
            _oComprobante.Certificado = this.ObtenerCertificadoBase64(strRutaCertificado);
            Contexto.Current.AgregarDocumento(new DatosDocumento(_oComprobante));
        }

        /// <summary>
        /// Saves a receipt to the file store and the database. Three paths fill the same locals: an
        /// issued CFD generated from _oComprobante when strDoc is empty, a received CFD parsed from
        /// strDoc, and any other type taken from the stamped strXmlTimbre. It then creates the
        /// dated folder, writes the PDF and the XML, and inserts a tblCFD row, the XML in the
        /// companion _XML database and one tblCFDDetalle row per concept, all inside _sqlTrans. Any
        /// failure is rethrown as CFDException with the stack trace text appended.
        /// </summary>
        protected void AlmacenaXML(string strDoc = "", EnumTipoComprobanteEmitir tipoComprobante = EnumTipoComprobanteEmitir.CFD, string strXmlTimbre = "", string strCadenaOriginalTimbre = "", int segundosTardoTimbrar = 0)
        {
            GeneradorXML gen = new GeneradorXML();

            string strNombreArchivo = String.Empty;
            string strRutaAlmacen = String.Empty;
            string strPeriodo = String.Empty;
            string strMes = String.Empty;
            string strDia = String.Empty;
            string strRfcEmisor = String.Empty;
            string strSerie = String.Empty;
            string strFolio = String.Empty;
            string strRfcReceptor = String.Empty;
            Int64 iIdDocumento = 0;
            Int64 lnoAprobacion = 0;
            Int64 lanoAprobacion = 0;
            DateTime dtFecha = DateTime.Today;
            Nullable<DateTime> dtFechaRecepcion = DateTime.Today;
            TipoComprobante tipoComprobanteBD = TipoComprobante.ingreso;
            string _sPedimento = String.Empty;
            string _sFechaPedimento = String.Empty;
            string _sAduana = String.Empty;

            string emisorNombre = String.Empty;
            string emisorRFC = String.Empty;
            string receptornombre = String.Empty;
            string receptorRFC = String.Empty;
            decimal totalImporte = 0.0M;
            decimal totalImporteIva = 0.0M;
            decimal totalImporteIVARetenido = 0.0M;
            decimal totalImporteIEPS = 0.0M;
            decimal totalImporteISRRetenido = 0.0M;
            decimal totalImporteImpLocTrasladado = 0.0M;
            decimal totalImporteImpLocRetenido = 0.0M;
            decimal subTotalImporte = 0.0M;
            decimal descuentoImporte = 0.0M;
            decimal tipoCambio = 0.0M;
            string metodoPago = "";
            bool CFDiEnviado = true;
            string _sCadenaOriginalTimbre = "";

            try
            {
                string strXML = String.Empty;

                MemoryStream memStr = new MemoryStream();
                var doc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities.
                doc.XmlResolver = null;

                // The boxed enum compares by value, so this matches only the CFD member; every
                // other type takes the CFDI branch below.
                if (((object)tipoComprobante).Equals(EnumTipoComprobanteEmitir.CFD))
                {

                    #region Si es CFD a Emitido

                    if (strDoc.Equals(""))
                    {
                        object objDoc = new object();
                        // The generator writes into memStr, which is read below for both the
                        // XmlDocument and the stored text.
                        gen.Generar(out objDoc, this._oComprobante, memStr, _oDatosExternos, "", true);
                    
                        iIdDocumento = _oComprobante.IdDocumento;
                        lnoAprobacion = _oComprobante.NoAprobacion;
                        lanoAprobacion = _oComprobante.AnoAprobacion;
                        dtFecha = _oComprobante.Fecha;
                        tipoComprobanteBD = _oComprobante.TipoDeComprobante;
                        strSerie = _oComprobante.Serie;
                        strFolio = _oComprobante.Folio;
                        metodoPago = _oComprobante.MetodoDePago;

                        emisorNombre = _oComprobante.Emisor.Nombre;
                        emisorRFC = _oComprobante.Emisor.Rfc;
                        receptornombre = _oComprobante.Receptor.Nombre;
                        receptorRFC = _oComprobante.Receptor.Rfc;
                        totalImporte = _oComprobante.Total;
                        if (_oComprobante.Impuesto != null) {
                            totalImporteIva = _oComprobante.Impuesto.ImporteTrasladoIva;
                        } else {
                            totalImporteIva = 0.0M;
                        }

                        _sPedimento = "";
                        _sFechaPedimento = "";
                        _sAduana = "";
                        // Only the first InformacionAduanera of each concept counts. Each value is
                        // added with a trailing comma, and the last comma is cut once below.
                        // Example: concepts with customs numbers A and B give "A,B,", stored as
                        // "A,B".
                        foreach (var c in _oComprobante.Conceptos)
                        {
                            if (c.InformacionAduanera != null && c.InformacionAduanera.Count > 0)
                            {
                                _sPedimento += (!String.IsNullOrEmpty(c.InformacionAduanera[0].Numero)) ? c.InformacionAduanera[0].Numero + "," : "";
                                _sFechaPedimento += (!String.IsNullOrEmpty(c.InformacionAduanera[0].Fecha.ToString())) ? (c.InformacionAduanera[0].Fecha.ToString("yyyy'-'MM'-'dd") + ",") : "";
                                _sAduana += (!String.IsNullOrEmpty(c.InformacionAduanera[0].Aduana)) ? c.InformacionAduanera[0].Aduana + "," : "";
                            }
                        }

                        //formato pedimento
                        _sPedimento = (!String.IsNullOrEmpty(_sPedimento)) ? ((_sPedimento.Substring(_sPedimento.Length - 1, 1).Equals(",")) ? _sPedimento.Substring(0, _sPedimento.Length - 1) : _sPedimento) : "";
                        // Each list loses its final comma when it ends with one; an empty list
                        // stays "", which later leaves its column out of the insert.
                        _sFechaPedimento = (!String.IsNullOrEmpty(_sFechaPedimento)) ? ((_sFechaPedimento.Substring(_sFechaPedimento.Length - 1, 1).Equals(",")) ? _sFechaPedimento.Substring(0, _sFechaPedimento.Length - 1) : _sFechaPedimento) : "";
                        _sAduana = (!String.IsNullOrEmpty(_sAduana)) ? ((_sAduana.Substring(_sAduana.Length - 1, 1).Equals(",")) ? _sAduana.Substring(0, _sAduana.Length - 1) : _sAduana) : "";

                        // Rewinding before Load lets the document read from the start.
                        memStr.Position = 0;
                        memStr.Flush();
                        doc.Load(memStr);
                        strXML = System.Text.Encoding.UTF8.GetString(memStr.ToArray()).TrimStart();

                        // Issued CFDs have no reception date, so fechaRecepcion is left out of the
                        // insert.
                        Nullable<DateTime> dtFechaRecepcion1 = default(Nullable<DateTime>);
                        dtFechaRecepcion = dtFechaRecepcion1;
                        strPeriodo = "Emitidos" + Path.DirectorySeparatorChar.ToString();
                        CFDiEnviado = true;
                    }
                    else
                    {
                        // A received CFD is read from its own XML with lowercase attribute names.
                        // A missing required attribute, such as noAprobacion, fecha, folio, total
                        // or an Emisor or Receptor rfc, throws, and the outer catch rethrows it as
                        // CFDException. iIdDocumento 0 leaves idDocumento out of the insert.
                        doc.LoadXml(strDoc);
                        iIdDocumento = 0;
                        lnoAprobacion = int.Parse(doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["noAprobacion"].Value);
                        lanoAprobacion = int.Parse(doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["anoAprobacion"].Value);
                        dtFecha = DateTime.Parse(doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["fecha"].Value);
                        // ingreso, egreso and traslado map to 1, 2 and 3, any other text to 0, and
                        // the number is cast to TipoComprobante.
                        int tipoComp = doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["tipoDeComprobante"].Value == "ingreso" ? 1 :
                            doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["tipoDeComprobante"].Value == "egreso" ? 2 :
                            doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["tipoDeComprobante"].Value == "traslado" ? 3 : 0;
                        tipoComprobanteBD = (TipoComprobante)tipoComp;
                        // serie and metodoDePago become empty when absent, while folio is
                        // required.
                        strSerie = doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["serie"] != null ? doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["serie"].Value : "";
                        strFolio = doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["folio"].Value;
                        metodoPago = doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["metodoDePago"] != null ? doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["metodoDePago"].Value : "";

                        emisorNombre = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Emisor']").Attributes["nombre"].Value;
                        emisorRFC = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Emisor']").Attributes["rfc"].Value;
                        receptornombre = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']").Attributes["nombre"].Value;
                        receptorRFC = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']").Attributes["rfc"].Value;
                        totalImporte = Decimal.Parse(doc.SelectSingleNode("*[local-name()='Comprobante']").Attributes["total"].Value);
                        // IVA comes from the first Traslado whose impuesto attribute is IVA;
                        // without one it is zero, which leaves its column out.
                        totalImporteIva = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado'][@impuesto='IVA']") != null ? Decimal.Parse(doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado'][@impuesto='IVA']").Attributes["importe"].Value) : 0.0M;

                        //Se lee los atributos para NumeroPedimento
                        XmlNodeList nodosConcepto = doc.SelectNodes("*[local-name()='Comprobante']/*[local-name()='Conceptos']/*[local-name()='Concepto']");
                        _sPedimento = "";
                        _sFechaPedimento = "";
                        _sAduana = "";
                        foreach (XmlNode conceptos in nodosConcepto)
                        {
                            var nodoInfAdu = conceptos.SelectSingleNode("*[local-name()='InformacionAduanera']");
                            if (nodoInfAdu != null)
                            {
                                // Each customs attribute is added only when it is present and
                                // non-empty.
                                if (!String.IsNullOrEmpty(nodoInfAdu.Attributes["numero"] != null ? nodoInfAdu.Attributes["numero"].Value : ""))
                                {
                                    _sPedimento += (nodoInfAdu.Attributes["numero"].Value) + ",";
                                }
                                if (!String.IsNullOrEmpty(nodoInfAdu.Attributes["fecha"] != null ? nodoInfAdu.Attributes["fecha"].Value : ""))
                                {
                                    _sFechaPedimento += (nodoInfAdu.Attributes["fecha"].Value) + ",";
                                }
                                if (!String.IsNullOrEmpty(nodoInfAdu.Attributes["aduana"] != null ? nodoInfAdu.Attributes["aduana"].Value : ""))
                                {
                                    _sAduana += (nodoInfAdu.Attributes["aduana"].Value) + ",";
                                }
                            }
                        }

                        //formato pedimento
                        if (!String.IsNullOrEmpty(_sPedimento))
                        {
                            _sPedimento = ((_sPedimento.Substring(_sPedimento.Length - 1, 1).Equals(",")) ? _sPedimento.Substring(0, _sPedimento.Length - 1) : _sPedimento);
                        }
                        if (!String.IsNullOrEmpty(_sFechaPedimento))
                        {
                            _sFechaPedimento = ((_sFechaPedimento.Substring(_sFechaPedimento.Length - 1, 1).Equals(",")) ? _sFechaPedimento.Substring(0, _sFechaPedimento.Length - 1) : _sFechaPedimento);
                        }
                        if (!String.IsNullOrEmpty(_sAduana))
                        {
                            _sAduana = ((_sAduana.Substring(_sAduana.Length - 1, 1).Equals(",")) ? _sAduana.Substring(0, _sAduana.Length - 1) : _sAduana);
                        }

                        strXML = strDoc;
                        // Received documents are dated now, filed under Recibidos and flagged as
                        // not sent, so GuardarPDF writes no PDF for them.
                        dtFechaRecepcion = DateTime.Now;

                        strPeriodo = "Recibidos" + Path.DirectorySeparatorChar.ToString();
                        CFDiEnviado = false;

                    }

                    #endregion

                }
                else
                {
                    #region Si es CFDI

                    // CFDI values come from _oComprobante, while the stored XML is the stamped
                    // text.
                    iIdDocumento = _oComprobante.IdDocumento;
                    lnoAprobacion = _oComprobante.NoAprobacion;
                    lanoAprobacion = _oComprobante.AnoAprobacion;
                    dtFecha = _oComprobante.Fecha;
                    tipoComprobanteBD = _oComprobante.TipoDeComprobante;
                    strSerie = _oComprobante.Serie;
                    strFolio = _oComprobante.Folio;
                    metodoPago = _oComprobante.MetodoDePago;

                    emisorNombre = _oComprobante.Emisor.Nombre;
                    emisorRFC = _oComprobante.Emisor.Rfc;
                    receptornombre = _oComprobante.Receptor.Nombre;
                    receptorRFC = _oComprobante.Receptor.Rfc;
                    totalImporte = _oComprobante.Total;
                    if (_oComprobante.Impuesto != null) { 
                        totalImporteIva = _oComprobante.Impuesto.ImporteTrasladoIva;
                    } else {
                        totalImporteIva = 0.0M;
                    }

                    // With no Impuesto every tax total is zero, and the zero totals leave their
                    // columns out.
                    totalImporteIVARetenido = (_oComprobante.Impuesto != null) ? _oComprobante.Impuesto.ImporteRetenidoIva : 0.0M;
                    totalImporteIEPS = (_oComprobante.Impuesto != null) ? _oComprobante.Impuesto.ImporteTrasladoIeps : 0.0M;
                    totalImporteISRRetenido = (_oComprobante.Impuesto != null) ? _oComprobante.Impuesto.ImporteRetenidoIsr : 0.0M;
                    totalImporteImpLocTrasladado = (_oComprobante.Impuesto != null) ? _oComprobante.Impuesto.ImporteTrasladoLocal : 0.0M;
                    totalImporteImpLocRetenido = (_oComprobante.Impuesto != null) ? _oComprobante.Impuesto.ImporteRetenidoLocal : 0.0M;

                    _sPedimento = "";
                    _sFechaPedimento = "";
                    _sAduana = "";
                    foreach (Concepto c in _oComprobante.Conceptos)
                    {
                        if (c.InformacionAduanera != null && c.InformacionAduanera.Count > 0)
                        {
                            if (!String.IsNullOrEmpty(c.InformacionAduanera[0].Numero))
                            {
                                _sPedimento += (c.InformacionAduanera[0].Numero) + ",";
                            }
                            // The customs date is added for every concept with customs info, even
                            // when its number or customs office is empty, so the three lists can
                            // have different counts.
                            _sFechaPedimento += (c.InformacionAduanera[0].Fecha.ToString("yyyy'-'MM'-'dd")) + ",";
                            if (!String.IsNullOrEmpty(c.InformacionAduanera[0].Aduana))
                            {
                                _sAduana += (c.InformacionAduanera[0].Aduana) + ",";
                            }
                        }
                    }

                    if (!String.IsNullOrEmpty(_sPedimento))
                    {
                        _sPedimento = ((_sPedimento.Substring(_sPedimento.Length - 1, 1).Equals(",")) ? _sPedimento.Substring(0, _sPedimento.Length - 1) : _sPedimento);
                    }
                    if (!String.IsNullOrEmpty(_sFechaPedimento))
                    {
                        _sFechaPedimento = ((_sFechaPedimento.Substring(_sFechaPedimento.Length - 1, 1).Equals(",")) ? _sFechaPedimento.Substring(0, _sFechaPedimento.Length - 1) : _sFechaPedimento);
                    }
                    if (!String.IsNullOrEmpty(_sAduana))
                    {
                        _sAduana = ((_sAduana.Substring(_sAduana.Length - 1, 1).Equals(",")) ? _sAduana.Substring(0, _sAduana.Length - 1) : _sAduana);
                    }


                    strPeriodo = "Emitidos" + Path.DirectorySeparatorChar.ToString();
                    CFDiEnviado = true;

                    // strXmlTimbre must hold the stamped XML; a parse failure ends the method
                    // through the outer catch.
                    doc.LoadXml(strXmlTimbre);

                    // The addenda from _oDatosExternos is added only for the CFDI type, which
                    // PostGuardaDocumento passes for both CFDI and CFDI33 receipts.
                    if (tipoComprobante == EnumTipoComprobanteEmitir.CFDI)
                    {
                        EscribirAddendaPac(ref doc);
                    }

                    // strXML is taken after the addenda is added, so the database copy includes
                    // it.
                    strXML = doc.InnerXml;

                    var nodoComplemento = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']");
                    if (nodoComplemento != null)
                    {
                        var nodoTimbre = nodoComplemento.SelectSingleNode("*[local-name()='TimbreFiscalDigital']");
                        if (nodoTimbre != null)
                        {
                            String uuid = nodoTimbre.Attributes["UUID"].Value.ToString();
                            // Every occurrence of the text UUID_CFDI in strXML becomes the stamped
                            // UUID. The change applies only to the database copy, not to doc,
                            // which is what the file and PDF steps receive.
                            strXML = strXML.Replace("UUID_CFDI", uuid);
                        }
                    }

                    #endregion
                }

                // The exchange rate is read from an addenda element; a missing element, a missing
                // attribute or an empty value gives 0.
                var ClassComprobante = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']/*[local-name()='Moneda']");
                if (ClassComprobante != null)
                {
                    tipoCambio = Convert.ToDecimal(ClassComprobante.Attributes["tipoCambio"] != null ? (!String.IsNullOrEmpty(ClassComprobante.Attributes["tipoCambio"].Value)) ? ClassComprobante.Attributes["tipoCambio"].Value : "0" : "0");
                }

                //Nombre del Documento
                strNombreArchivo = emisorRFC + "_" + strSerie + strFolio + "_" + receptorRFC;

                //Ruta del Almacen de CFDs
                strRutaAlmacen = _oDatosExternos["RutaAlmacen"].ToString();
                // The folder tree is RutaAlmacen, then Emitidos or Recibidos, then the receipt's
                // four-digit year, two-digit month and two-digit day, each created when missing;
                // month 3 becomes "03". RutaAlmacen is concatenated as it is, so it must end with
                // a directory separator.
                if (!Directory.Exists(strRutaAlmacen + strPeriodo))
                {
                    Directory.CreateDirectory(strRutaAlmacen + strPeriodo);
                }
                strRutaAlmacen += strPeriodo;

                // From here strPeriodo holds only the year part, so @rutaArchivo later stores
                // year, month and day without the Emitidos or Recibidos prefix.
                strPeriodo = dtFecha.Year.ToString("0000") + Path.DirectorySeparatorChar.ToString();
                if (!Directory.Exists(strRutaAlmacen + strPeriodo))
                {
                    Directory.CreateDirectory(strRutaAlmacen + strPeriodo);
                }
                strRutaAlmacen += strPeriodo;
                strMes = dtFecha.Month.ToString("00") + Path.DirectorySeparatorChar.ToString();
                if (!Directory.Exists(strRutaAlmacen + strMes))
                {
                    Directory.CreateDirectory(strRutaAlmacen + strMes);
                }
                strRutaAlmacen += strMes;
                strDia = dtFecha.Day.ToString("00") + Path.DirectorySeparatorChar.ToString();
                if (!Directory.Exists(strRutaAlmacen + strDia))
                {
                    Directory.CreateDirectory(strRutaAlmacen + strDia);
                }
                strRutaAlmacen += strDia;

                //Guarda PDF
                GuardarPDF(CFDiEnviado, tipoComprobante, strNombreArchivo, strRutaAlmacen, doc);

                //Guarda XML
                Stream file = System.IO.File.Open(strRutaAlmacen + Path.DirectorySeparatorChar.ToString() + Tools.ACI(strNombreArchivo) + ".xml", FileMode.Create, FileAccess.ReadWrite, FileShare.None);

                // UTF8Encoding(false) writes the file without a byte order mark.
                XmlWriterSettings xmlsetting = new XmlWriterSettings();
                xmlsetting.Encoding = new UTF8Encoding(false);

                XmlWriter xmlWriter = XmlWriter.Create(file, xmlsetting);

                doc.Save(xmlWriter);
                file.Close();
                file.Dispose();

                //Total de los pagos
                if (_oComprobante.TipoDeComprobante == TipoComprobante.pago)
                {
                    // For payment receipts the stored total is the sum of the Monto attributes of
                    // the Pagos children. Example: payments of 100.00 and 50.50 store 150.50.
                    // Children without Monto are skipped, and without a Pagos element the receipt
                    // total is kept.
                    var nodoPagos = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='Pagos']");

                    if (nodoPagos != null)
                    {
                        decimal totalPagos = 0.0M;
                        foreach (XmlNode nodoPago in nodoPagos.ChildNodes)
                        {
                            if (nodoPago.Attributes["Monto"] != null)
                            {
                                totalPagos += Decimal.Parse(nodoPago.Attributes["Monto"].Value);
                            }
                        }
                        totalImporte = totalPagos;
                    }
                }

                // Each optional column adds a name and a matching parameter only when its value is
                // present, so both lists stay aligned. The same condition must guard the matching
                // AddWithValue call below, or the statement names an undeclared parameter.
                string idDocumento = (iIdDocumento > 0) ? "idDocumento," : "";
                string idDocumento1 = (iIdDocumento > 0) ? "@idDocumento," : "";
                string fechaRecepcion = dtFechaRecepcion.HasValue ? "fechaRecepcion," : "";
                string fechaRecepcion1 = dtFechaRecepcion.HasValue ? "@fechaRecepcion," : "";
                string serie = (!String.IsNullOrEmpty(strSerie)) ? "serie," : "";
                string serie1 = (!String.IsNullOrEmpty(strSerie)) ? "@serie," : "";
                string metodoPago1 = (!String.IsNullOrEmpty(metodoPago)) ? "metodoPago," : "";
                string metodoPago2 = (!String.IsNullOrEmpty(metodoPago)) ? "@metodoPago," : "";
                string totalImporteIva1 = (!totalImporteIva.Equals(0.0M)) ? "totalImporteIva," : "";
                string totalImporteIva2 = (!totalImporteIva.Equals(0.0M)) ? "@totalImporteIva," : "";
                string totalImporteIVARetenido3 = (!totalImporteIVARetenido.Equals(0.0M)) ? "totalImporteIVARetenido," : "";
                string totalImporteIVARetenido4 = (!totalImporteIVARetenido.Equals(0.0M)) ? "@totalImporteIVARetenido," : "";
                string totalImporteIEPS5 = (!totalImporteIEPS.Equals(0)) ? "totalImporteIEPS," : "";
                string totalImporteIEPS6 = (!totalImporteIEPS.Equals(0)) ? "@totalImporteIEPS," : "";
                string totalImporteISRRetenido7 = (!totalImporteISRRetenido.Equals(0)) ? "totalImporteISRRetenido," : "";
                string totalImporteISRRetenido8 = (!totalImporteISRRetenido.Equals(0)) ? "@totalImporteISRRetenido," : "";
                string totalImporteImpLocTrasladado9 = (!totalImporteImpLocTrasladado.Equals(0)) ? "totalImporteImpLocTrasladado," : "";
                string totalImporteImpLocTrasladado10 = (!totalImporteImpLocTrasladado.Equals(0)) ? "@totalImporteImpLocTrasladado," : "";
                string totalImporteImpLocRetenido11 = (!totalImporteImpLocRetenido.Equals(0)) ? "totalImporteImpLocRetenido," : "";
                string totalImporteImpLocRetenido12 = (!totalImporteImpLocRetenido.Equals(0)) ? "@totalImporteImpLocRetenido," : "";
                string pedimento = !String.IsNullOrEmpty(_sPedimento) ? "pedimento," : "";
                string pedimento1 = !String.IsNullOrEmpty(_sPedimento) ? "@pedimento," : "";
                string fechaPedimento = !String.IsNullOrEmpty(_sFechaPedimento) ? "fechaPedimento," : "";
                string fechaPedimento1 = !String.IsNullOrEmpty(_sFechaPedimento) ? "@fechaPedimento," : "";
                string aduana = !String.IsNullOrEmpty(_sAduana) ? "aduana," : "";
                string aduana1 = !String.IsNullOrEmpty(_sAduana) ? "@aduana," : "";
                string CadOriTimbre = !String.IsNullOrEmpty(strCadenaOriginalTimbre) ? "cadenaOriginalTimbre," : "";
                string CadOriTimbre1 = !String.IsNullOrEmpty(strCadenaOriginalTimbre) ? "@cadenaOriginalTimbre," : "";

                // The XML body goes to tblCFD_XML in a sibling database named after the current
                // one with "_XML" appended; for example, database X uses [X_XML].
                string baseXMLCleg = (String)this._sqlTrans.Connection.Database.ToString() + "_XML";

                //Guarda en Base de datos
                SqlCommand cmd = new SqlCommand(
                    "declare @id_cfd bigint; " +
                    "Insert Into tblCFD WITH (ROWLOCK) " +
                    "(" + idDocumento + "fecha," + fechaRecepcion + serie + "folio,tipoComprobante," + metodoPago1 +
                    "emisorNombre,emisorRFC,receptorNombre,receptorRFC,totalImporte,cfdEnviado,rutaArchivo,nombreArchivo," +
                    "noAprobacion,anoAprobacion,cadenaOriginalValida,certificadoValido,contenidoBasicoValido," +
                    "encabezadoValido,codificacionValida,estructuraValida,fechaCertificadoValida,serieFolioValido," +
                    totalImporteIva1 + totalImporteIVARetenido3 + totalImporteIEPS5 + totalImporteISRRetenido7 + totalImporteImpLocTrasladado9 + totalImporteImpLocRetenido11 +
                    pedimento + fechaPedimento + aduana + CadOriTimbre +
                    "tipoCambio,esquema,idEmpresa, idSucursal, subtotalImporte, descuentoImporte, UUID,segundosTardoTimbrar) " +
                    "Values (" + idDocumento1 + "@fecha," + fechaRecepcion1 + serie1 + "@folio,@tipoComprobante," + metodoPago2 +
                    "@emisorNombre,@emisorRFC,@receptorNombre,@receptorRFC,@totalImporte,@cfdEnviado,@rutaArchivo,@nombreArchivo," +
                    "@noAprobacion,@anoAprobacion,@cadenaOriginalValida,@certificadoValido,@contenidoBasicoValido," +
                    "@encabezadoValido,@codificacionValida,@estructuraValida,@fechaCertificadoValida,@serieFolioValido," +
                    totalImporteIva2 + totalImporteIVARetenido4 + totalImporteIEPS6 + totalImporteISRRetenido8 + totalImporteImpLocTrasladado10 + totalImporteImpLocRetenido12 +
                    pedimento1 + fechaPedimento1 + aduana1 + CadOriTimbre1 +
                    "@tipoCambio,60,@idEmpresa,@idSucursal,@subtotalImporte,@descuentoImporte,@UUID," +
                    segundosTardoTimbrar + "); " +
                    "set @id_cfd = (Select SCOPE_IDENTITY()); " +
                    "Insert Into [" + baseXMLCleg + "].[dbo].[tblCFD_XML] WITH (ROWLOCK) " +
                    "(idCFD,documento) " +
                    "values (@id_cfd,@documento); " +
                    "Select @id_cfd; ", this._sqlTrans.Connection, this._sqlTrans);

                // The batch inserts the header, captures its identity with SCOPE_IDENTITY, inserts
                // the XML into the companion table under that id and selects the id, which
                // ExecuteScalar returns. esquema is fixed at 60, and segundosTardoTimbrar is
                // written into the text as a number.
                cmd.CommandType = CommandType.Text;

                if (iIdDocumento > 0) cmd.Parameters.AddWithValue("@idDocumento", iIdDocumento);

                cmd.Parameters.AddWithValue("@fecha", dtFecha);
                if (dtFechaRecepcion.HasValue) cmd.Parameters.AddWithValue("@fechaRecepcion", dtFechaRecepcion);
                if (!String.IsNullOrEmpty(strSerie)) cmd.Parameters.AddWithValue("@serie", strSerie);
                cmd.Parameters.AddWithValue("@folio", strFolio);
                cmd.Parameters.AddWithValue("@idEmpresa", _oComprobante.IdEmpresa);
                cmd.Parameters.AddWithValue("@idSucursal", _oComprobante.IdSucursal);
                cmd.Parameters.AddWithValue("@tipoComprobante", tipoComprobanteBD);
                if (!String.IsNullOrEmpty(metodoPago)) cmd.Parameters.AddWithValue("@metodoPago", metodoPago);
                cmd.Parameters.AddWithValue("@emisorNombre", emisorNombre);
                cmd.Parameters.AddWithValue("@emisorRFC", emisorRFC);
                cmd.Parameters.AddWithValue("@receptorNombre", receptornombre);
                cmd.Parameters.AddWithValue("@receptorRFC", receptorRFC);
                cmd.Parameters.AddWithValue("@totalImporte", totalImporte);
                cmd.Parameters.AddWithValue("@cfdEnviado", CFDiEnviado);
                cmd.Parameters.AddWithValue("@rutaArchivo", strPeriodo + strMes + strDia);
                cmd.Parameters.AddWithValue("@nombreArchivo", Tools.ACI(strNombreArchivo));
                cmd.Parameters.AddWithValue("@noAprobacion", lnoAprobacion);
                cmd.Parameters.AddWithValue("@anoAprobacion", lanoAprobacion);
                // The validity flags come from _oDatosExternos; contenidoBasicoValido is always
                // stored as true.
                cmd.Parameters.AddWithValue("@cadenaOriginalValida", _oDatosExternos.TieneCadenaOriginalValida);
                cmd.Parameters.AddWithValue("@certificadoValido", _oDatosExternos.TieneCertificadoValido);
                cmd.Parameters.AddWithValue("@contenidoBasicoValido", true);
                cmd.Parameters.AddWithValue("@encabezadoValido", _oDatosExternos.TieneEncabezadoValido);
                cmd.Parameters.AddWithValue("@codificacionValida", _oDatosExternos.TieneEstandarCodificacionValida);
                cmd.Parameters.AddWithValue("@estructuraValida", _oDatosExternos.TieneEstructuraValida);
                cmd.Parameters.AddWithValue("@fechaCertificadoValida", _oDatosExternos.TieneFechaCertificadoValida);
                cmd.Parameters.AddWithValue("@serieFolioValido", _oDatosExternos.TieneSerieFolioValido);
                cmd.Parameters.AddWithValue("@descuentoImporte", _oComprobante.Descuento);
                // A null UUID is stored as an empty string.
                cmd.Parameters.AddWithValue("@UUID", (_oComprobante.UUID == null) ? "" : _oComprobante.UUID);
                cmd.Parameters.AddWithValue("@subtotalImporte", _oComprobante.SubTotal);

                if (!totalImporteIva.Equals(0.0M)) cmd.Parameters.AddWithValue("@totalImporteIva", totalImporteIva);
                if (!totalImporteIVARetenido.Equals(0.0M)) cmd.Parameters.AddWithValue("@totalImporteIVARetenido", totalImporteIVARetenido);
                if (!totalImporteIEPS5.Equals(0)) cmd.Parameters.AddWithValue("@totalImporteIEPS", totalImporteIEPS);
                if (!totalImporteISRRetenido7.Equals(0)) cmd.Parameters.AddWithValue("@totalImporteISRRetenido", totalImporteISRRetenido);
                if (!totalImporteImpLocTrasladado9.Equals(0)) cmd.Parameters.AddWithValue("@totalImporteImpLocTrasladado", totalImporteImpLocTrasladado);
                if (!totalImporteImpLocRetenido11.Equals(0)) cmd.Parameters.AddWithValue("@totalImporteImpLocRetenido", totalImporteImpLocRetenido);
                if (!String.IsNullOrEmpty(_sPedimento)) cmd.Parameters.AddWithValue("@pedimento", _sPedimento);
                if (!String.IsNullOrEmpty(_sFechaPedimento)) cmd.Parameters.AddWithValue("@fechaPedimento", _sFechaPedimento);
                if (!String.IsNullOrEmpty(_sAduana)) cmd.Parameters.AddWithValue("@aduana", _sAduana);

                //strXML puede traer information innecesaria solo traer información necesaria
                strXML = strXML
                    .Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "")
                    .Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "")
                    .Replace("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>", "")
                    .TrimStart();

                // The XML declaration is removed in any of its three spellings before the text is
                // stored, so the column starts at the root element.
                cmd.Parameters.AddWithValue("@documento", strXML);
                cmd.Parameters.AddWithValue("@tipoCambio", tipoCambio);

                //Nuevo Timbrado
                cmd.Parameters.AddWithValue("@cadenaOriginalTimbre", strCadenaOriginalTimbre);
                memStr.Close();

                // Runs inside _sqlTrans; commit or rollback is left to the owner of the
                // transaction.
                Object Resultado = cmd.ExecuteScalar();
                // The new id is written back to _oComprobante, which is created first when null so
                // the id is kept.
                if (this._oComprobante != null)
                {
                    this._oComprobante.Id = Convert.ToInt64(Resultado);
                }
                else
                {
                    this._oComprobante = new VelleLio.CFD.Core.Comprobante();
                    this._oComprobante.Id=Convert.ToInt64(Resultado);
                }
                cmd.Dispose();

                // One tblCFDDetalle row per concept, linked by the new id; null text fields are
                // stored as "".
                foreach (VelleLio.CFD.Core.Concepto concepto in this._oComprobante.Conceptos)
                {
                    SqlCommand cmdExe = this._sqlTrans.Connection.CreateCommand();
                    cmdExe.Transaction = this._sqlTrans;
                    cmdExe.CommandText = " insert into tblCFDDetalle WITH (ROWLOCK) (idCFD,noIdentificacion,unidad,descripcion,cantidad,valorUnitario,importe,ClaveProdServ) " +
                                         " values(@idCFD,@noIdentificacion,@unidad,@descripcion,@cantidad,@valorUnitario,@importe,@claveProdServ); ";
                    cmdExe.Parameters.AddWithValue("@idCFD", Convert.ToInt64(Resultado));
                    cmdExe.Parameters.AddWithValue("@noIdentificacion", concepto.NoIdentificacion ?? "");
                    cmdExe.Parameters.AddWithValue("@unidad", concepto.Unidad ?? "");
                    cmdExe.Parameters.AddWithValue("@descripcion", concepto.Descripcion ?? "");
                    cmdExe.Parameters.AddWithValue("@cantidad", concepto.Cantidad);
                    cmdExe.Parameters.AddWithValue("@valorUnitario", concepto.ValorUnitario);
                    cmdExe.Parameters.AddWithValue("@importe", concepto.Importe);
                    cmdExe.Parameters.AddWithValue("@claveProdServ", String.IsNullOrEmpty(concepto.ClaveProdServicio) ? "" : concepto.ClaveProdServicio);
                    cmdExe.ExecuteNonQuery();
                    cmdExe.Dispose();
                }
            }
            catch (Exception e)
            {
                // Files written before a failure stay on disk; the message passed up includes the
                // stack trace text.
                StackTrace stackTrace = new StackTrace(e, true);
                throw new CFDException(e.Message + "\n" + stackTrace.ToString());
            }
        }

        /// <summary>
        /// Stores a stamped retention. The folder uses today's date, not a date from the document,
        /// and always sits under Emitidos. The XML and PDF are written, then the existing
        /// tblRetenciones row with _oComprobante.Id is updated with the XML, UUID, relative path
        /// and file name. No row is inserted, so that row must already exist.
        /// </summary>
        protected void AlmacenaXMLRetencion(string strXmlTimbre, String strCadenaOriginalTimbre)
        {
            var xml = new XmlDocument();

            xml.LoadXml(strXmlTimbre);

            // Nombre Archivo
            var strRutaAlmacen = this._oDatosExternos["RutaAlmacen"].ToString();

            var strPeriodo = "Emitidos" + Path.DirectorySeparatorChar.ToString();

            var fecha = DateTime.Today;

            if (!Directory.Exists(strRutaAlmacen + strPeriodo))
            {
                Directory.CreateDirectory(strRutaAlmacen + strPeriodo);
            }
            strRutaAlmacen += strPeriodo;

            strPeriodo = fecha.Year.ToString("0000") + Path.DirectorySeparatorChar.ToString();
            if (!Directory.Exists(strRutaAlmacen + strPeriodo))
            {
                Directory.CreateDirectory(strRutaAlmacen + strPeriodo);
            }
            strRutaAlmacen += strPeriodo;
            string strMes = fecha.Month.ToString("00") + Path.DirectorySeparatorChar.ToString();
            if (!Directory.Exists(strRutaAlmacen + strMes))
            {
                Directory.CreateDirectory(strRutaAlmacen + strMes);
            }
            strRutaAlmacen += strMes;
            string strDia = fecha.Day.ToString("00") + Path.DirectorySeparatorChar.ToString();
            if (!Directory.Exists(strRutaAlmacen + strDia))
            {
                Directory.CreateDirectory(strRutaAlmacen + strDia);
            }
            strRutaAlmacen += strDia;

            var strRfcEmisor = this._oComprobante.Emisor.Rfc;
            var strSerie = this._oComprobante.Serie;
            var strFolio = this._oComprobante.Folio;
            var strRfcReceptor = this._oComprobante.Receptor.Rfc;
            // The file name is issuer RFC, underscore, serie followed by folio, underscore,
            // receiver RFC. Example: RFCs E and R, serie A and folio 10 give "E_A10_R" before
            // Tools.ACI is applied.
            var strNombreArchivo = strRfcEmisor + "_" + strSerie + strFolio + "_" + strRfcReceptor;

            //Guarda XML
            Stream file = System.IO.File.Open(strRutaAlmacen + Path.DirectorySeparatorChar.ToString() + Tools.ACI(strNombreArchivo) + ".xml", FileMode.Create, FileAccess.ReadWrite, FileShare.None);

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);

            XmlWriter xmlWriter = XmlWriter.Create(file, settings);

            xml.Save(xmlWriter);
            file.Close();
            file.Dispose();

            this.GuardarPDF(true, EnumTipoComprobanteEmitir.Retencion, strNombreArchivo, strRutaAlmacen, xml);

            // The XML stored in the database is escaped with ScapeXML, while the file and PDF use
            // the parsed document.
            string xmlSave = this.ScapeXML(strXmlTimbre);
            this.ExecuteNonQuery("update tblRetenciones set documento = @documento,UUID=@UUID ,rutaArchivo=@rutaArchivo ,nombreArchivo=@nombreArchivo  where id = @id", this._sqlTrans,
                new SqlParameter("@documento", xmlSave),
                new SqlParameter("@UUID", _oComprobante.UUID ?? ""),
                new SqlParameter("@rutaArchivo", strPeriodo + strMes + strDia),
                new SqlParameter("@nombreArchivo", Tools.ACI(strNombreArchivo)),
                new SqlParameter("@id", this._oComprobante.Id));
        }

        /// <summary>
        /// Escapes &amp; first so the entities added for Ñ and ñ are not escaped again. Example:
        /// "Peña &amp; Co" becomes "Pe&amp;#241;a &amp;amp; Co".
        /// </summary>
        private string ScapeXML(string texto)
        {
            //Cambio todos los caracteres que generan problemas
            string result = texto.Replace("&", "&amp;").Replace("Ñ", "&#209;").Replace("ñ", "&#241;");
            return result;
        }

        /// <summary>
        /// Genera el PDF de un comprobante enviado y, si se indicaron razones, su versión razonada, en la carpeta indicada.
        /// </summary>
        /// <param name="bEnviado">Indica si el comprobante fue enviado (emitido)</param>
        /// <param name="tipoComprobante">Tipo de comprobante guardado</param>
        /// <param name="strNombreCfd">Nombre del pdf</param>
        /// <param name="strRuta">Carpeta donde se guarda el pdf</param>
        /// <param name="xml">Documento XML del comprobante</param>
        private void GuardarPDF(bool bEnviado, EnumTipoComprobanteEmitir tipoComprobante, string strNombreCfd, string strRuta, XmlDocument xml)
        {
            // Received documents get no PDF.
            if (bEnviado)
            {
                if (tipoComprobante == EnumTipoComprobanteEmitir.CFDI || tipoComprobante == EnumTipoComprobanteEmitir.Retencion)
                {
                    // RutaCBB is set to "png" for CFDI and retention receipts; other types keep
                    // whatever value the key already had.
                    _oDatosExternos["RutaCBB"] = "png";
                }

                // Both flags must be boxed booleans when present; NoGenerarPDF true skips both the
                // normal and the reasoned PDF.
                Boolean noGenerarPDF = _oDatosExternos["NoGenerarPDF"] != null ? (Boolean)_oDatosExternos["NoGenerarPDF"] : false;
                Boolean esVistaPrevia = _oDatosExternos["esVistaPrevia"] != null ? (bool)_oDatosExternos["esVistaPrevia"] : false;

                if (!noGenerarPDF)
                {
                    VelleLio.CFD.Generadores.GeneradorPDF reporte = new VelleLio.CFD.Generadores.GeneradorPDF();
                    MemoryStream moPdf = new MemoryStream();

                    _oDatosExternos.Add("FolioNegrita", true);

                    if (esVistaPrevia && _oDatosExternos["horaVistaPrevia"] != null)
                    {
                        // In preview mode the horaVistaPrevia text is added to the name, so the
                        // preview PDF gets a different file name from the final one.
                        strNombreCfd += _oDatosExternos["horaVistaPrevia"].ToString();
                    }

                    // The report document returned here is reused to build the reasoned copy, so
                    // this call must come first.
                    var os = GenerarPDFComprobante(tipoComprobante, strNombreCfd, strRuta, xml, reporte, moPdf);
                    GenerarComprobanteRazonado(tipoComprobante, strNombreCfd, strRuta, xml, os);
                }
            }
        }

        /// <summary>
        /// Draws text in red bold 8-point Arial, right and bottom aligned within the box from (1,1)
        /// of width 6.5 and height 9 in page units, on every page from index inicia to the end. The
        /// colour is then set back to black for later drawing.
        /// </summary>
        private void DibujarTextoRazonado(
            PagesCollection paginas, 
            string texto, 
            int inicia
        ) {
            System.Drawing.Font fuente = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Bold);
            float x = 1f;
            float y = 1f;
            float width = 6.5f;
            float height = 9f;
            System.Drawing.RectangleF recCuadro = new System.Drawing.RectangleF(x, y, width, height);

            for (int pagina = inicia; pagina < paginas.Count; pagina++)
            {
                paginas[pagina].ForeColor = System.Drawing.Color.Red;
                paginas[pagina].Font = fuente;
                paginas[pagina].TextAlignment = DataDynamics.ActiveReports.TextAlignment.Right;
                paginas[pagina].TextAngle = 0;
                paginas[pagina].VerticalTextAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
                paginas[pagina].DrawText(texto, recCuadro);
                paginas[pagina].ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Builds the _RAZONADO PDF when _oDatosExternos["Razones"] holds a string array. For each
        /// non-blank reason a fresh copy of the original pages is appended, and that reason is
        /// drawn only on the new pages, since drawing starts at the first new index. A reason of
        /// "." adds a copy with no text. Example: a two-page receipt with reasons A and B gives
        /// four pages, A on pages 0-1 and B on 2-3.
        /// </summary>
        private void GenerarComprobanteRazonado(EnumTipoComprobanteEmitir tipoComprobante, string strNombreCfd, string strRuta, XmlDocument xml, object os)
        {
            if (_oDatosExternos["Razones"] != null)
            {
                string[] razones = (string[])_oDatosExternos["Razones"];
                IList<Document> documents = new List<Document>();
                MemoryStream moPdfRaz = new MemoryStream();

                // The pages are cloned before the document is cleared, so every reason starts from
                // the original pages.
                PagesCollection paginasNoRazonado = (PagesCollection)((Document)os).Pages.Clone();
                ((Document)os).Pages.Clear();
                int i = 0;
                foreach (string razon in razones)
                {
                    if (razon.Trim() != "")
                    {
                        ((Document)os).Pages.AddRange((PagesCollection)paginasNoRazonado.Clone());
                        DibujarTextoRazonado(((Document)os).Pages, (razon == ".") ? "" : razon, i);
                        // The same document object receives all copies, so the list holds it once,
                        // and JoinDocuments copies its pages into a new Document for export.
                        if (documents.Count == 0) documents.Add((Document)os);
                        i += paginasNoRazonado.Count;
                    }
                }

                // When every reason is blank nothing is exported and no file is written.
                if (documents.Count > 0)
                {
                    Document docs = JoinDocuments(documents);
                    PdfExport pdfs = new PdfExport();
                    pdfs.Export(docs, moPdfRaz);
                    moPdfRaz.Position = 0;
                    moPdfRaz.Flush();
                    System.IO.Stream arch1 = System.IO.File.Open(strRuta + Path.DirectorySeparatorChar.ToString() + Tools.ACI(strNombreCfd + "_RAZONADO") + ".pdf", FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                    moPdfRaz.WriteTo(arch1);
                    moPdfRaz.Close();
                    moPdfRaz.Dispose();
                    arch1.Close();
                    arch1.Dispose();
                }

            }
        }

        /// <summary>
        /// Renders the receipt PDF into moPdf and writes it under strRuta. CFD receipts are
        /// rendered from _oComprobante alone, and other types also get the XML text. Any generation
        /// or write failure becomes a CFDIException with a fixed message, and the original error is
        /// dropped. Returns the generator's document object for the reasoned copy.
        /// </summary>
        private object GenerarPDFComprobante(
            EnumTipoComprobanteEmitir tipoComprobante, 
            string strNombreCfd, 
            string strRuta, 
            XmlDocument xml, 
            GeneradorPDF genPdf,
            MemoryStream moPdf
        ) {
            object os = new object();

            try
            {
                if (((object)tipoComprobante).Equals(EnumTipoComprobanteEmitir.CFD))
                {
                    genPdf.Generar(out os, _oComprobante, moPdf, _oDatosExternos, "", true);
                }
                else
                {
                    genPdf.Generar(out os, _oComprobante, moPdf, _oDatosExternos, xml.InnerXml, true);
                }
            }
            catch (Exception)
            {
                throw new CFDIException("Ocurrio un error en el Generar PDF");
            }

            try
            {
                moPdf.Position = 0;
                moPdf.Flush();
                System.IO.Stream arch = System.IO.File.Open(strRuta + "\\" + Tools.ACI(strNombreCfd) + ".pdf", FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                moPdf.WriteTo(arch);
                moPdf.Close();
                moPdf.Dispose();
                arch.Close();
                arch.Dispose();
            }
            catch
            {
                throw new CFDIException("Ocurrio un error al guardar el archivo .PDF");
            }
            return os;
        }

        /// <summary>
        /// Copies the pages of each document, in list order, into a new Document.
        /// </summary>
        private Document JoinDocuments(IList<Document> documents)
        {
            Document documentTo = new Document();

            foreach (Document originDocument in documents)
            {
                foreach (Page page in originDocument.Pages)
                {
                    documentTo.Pages.Add(page);
                }
            }

            return documentTo;
        }

        /// <summary>
        /// Appends the addenda text in _oDatosExternos["Addenda"] to the Comprobante root as an
        /// Addenda element, then adjusts the serialized markup by TipoAddenda. TipoAddenda must be
        /// present and numeric: only the first switch checks for null, and the later checks parse
        /// it directly. Setting InnerXml reparses the whole content of the root, so each text
        /// replacement must keep the markup well formed.
        /// </summary>
        public void EscribirAddendaPac(ref XmlDocument xml)
        {
            var strAddenda = _oDatosExternos["Addenda"].ToString();
            string strNodoComprobante = "*[local-name()='Comprobante']";
            System.Xml.XmlNode nodoComprobante = xml.SelectSingleNode(strNodoComprobante);
            // Created without a namespace, so the element is serialized as plain Addenda until a
            // later replacement renames it.
            System.Xml.XmlNode nodoAddenda = xml.CreateElement(null, "Addenda", null);

            Boolean isPuntoVenta = false;
            //Addenda de punto de venta
            if (_oDatosExternos["TipoAddenda"] != null) {
                string strUriNamespace = "";
                // Only type 3 does anything in this switch: it declares the ap prefix with a fixed
                // namespace on both the root element and the Addenda element, so the addenda
                // content can use that prefix.
                switch (Int32.Parse(_oDatosExternos["TipoAddenda"].ToString())) {
                    case 1:
                        break;
                    case 2:
                        break;
                    case 3:
                        isPuntoVenta = true;
                        strUriNamespace = "http://www.tiendasneto.com/ap";

                        //agregar la declaración del namespace sólo en el elemento raiz:
                        XmlAttribute atributoRootNamespace = xml.CreateAttribute("xmlns", "ap", "http://www.w3.org/2000/xmlns/");
                        atributoRootNamespace.Value = strUriNamespace;

                        //set element namespace
                        XmlAttribute atributoNamespace = xml.CreateAttribute("xmlns", "ap", "http://www.w3.org/2000/xmlns/");
                        atributoNamespace.Value = strUriNamespace;

                        xml.DocumentElement.SetAttributeNode(atributoRootNamespace);
                        nodoAddenda.Attributes.Append(atributoNamespace);

                    break;
            } }
      
            byte[] stringAttachByte = Tools.StringToByte(strAddenda);
            // InnerXml parses the addenda text as markup; malformed text throws XmlException,
            // which reaches the caller's catch.
            nodoAddenda.InnerXml = Encoding.UTF8.GetString(stringAttachByte).TrimStart();
            // The Addenda becomes the last child of the root.
            nodoComprobante.AppendChild(nodoAddenda);

            // Types 4, 5, 2 and 15 rename every "<Addenda" and "</Addenda" in the text to the
            // cfdi-prefixed form. The same renaming happens for an addenda containing
            // DSCargaRemisionProv, or for one containing addendapco in any case while
            // TimbrarVersion33 is true. Types 4, 5 and 8 also add a schemaLocation next to a
            // specific namespace declaration.
            if (int.Parse(_oDatosExternos["TipoAddenda"].ToString()) == 5 || int.Parse(_oDatosExternos["TipoAddenda"].ToString()) == 4)
            {
                nodoComprobante.InnerXml = nodoComprobante.InnerXml.Replace("<Addenda", "<cfdi:Addenda").Replace("</Addenda", "</cfdi:Addenda");
                nodoComprobante.InnerXml = nodoComprobante.InnerXml.Replace("xmlns:mte=\"http://www.fact.com.mx/schema/mte\"", "xmlns:mte=\"http://www.fact.com.mx/schema/mte\" xsi:schemaLocation=\"http://www.fact.com.mx/schema/mte http://www.mysuitemex.com/fact/schema/mte.xsd\"");
            }

            if (int.Parse(_oDatosExternos["TipoAddenda"].ToString()) == 2 )
            {
                nodoComprobante.InnerXml = nodoComprobante.InnerXml.Replace("<Addenda", "<cfdi:Addenda").Replace("</Addenda", "</cfdi:Addenda");
            }

            if (int.Parse(_oDatosExternos["TipoAddenda"].ToString()) == 15)
            {
                nodoComprobante.InnerXml = nodoComprobante.InnerXml.Replace("<Addenda", "<cfdi:Addenda").Replace("</Addenda", "</cfdi:Addenda");
            }

            if (nodoComprobante.InnerXml.IndexOf("DSCargaRemisionProv") != -1)
            {
                nodoComprobante.InnerXml = nodoComprobante.InnerXml.Replace("<Addenda", "<cfdi:Addenda").Replace("</Addenda", "</cfdi:Addenda");
            }

            if (int.Parse(_oDatosExternos["TipoAddenda"].ToString()) == 8)
            {
                nodoComprobante.InnerXml = nodoComprobante.InnerXml.Replace("xmlns:modelo=\"http://www.gmodelo.com.mx/CFD/Addenda/Receptor\"", "xmlns:modelo=\"http://www.gmodelo.com.mx/CFD/Addenda/Receptor\" xsi:schemaLocation=\"http://www.gmodelo.com.mx/CFD/Addenda/Receptor http://femodelo.gmodelo.com/Addenda/ADDENDAMODELO.xsd\"");
            }

            // The test lowercases the text, so addendaPCO and ADDENDAPCO both match.
            if (nodoComprobante.InnerXml.ToLower().IndexOf("addendapco") != -1)
            {
                var esVersion33Timbrar = _oDatosExternos["TimbrarVersion33"] != null && (Boolean)_oDatosExternos["TimbrarVersion33"];
                if (esVersion33Timbrar)
                {
                    nodoComprobante.InnerXml = nodoComprobante.InnerXml.Replace("<Addenda", "<cfdi:Addenda").Replace("</Addenda", "</cfdi:Addenda");
                }
            }

            if (isPuntoVenta)
            {
                // The root's ap declaration is an attribute of the root and not part of InnerXml,
                // so only the copy on the Addenda element is removed, and the prefix stays
                // declared once, on the root.
                nodoComprobante.InnerXml = nodoComprobante.InnerXml.Replace("xmlns:ap=\"http://www.tiendasneto.com/ap\"", "");
            }

        }

        /// <summary>
        /// Returns the raw signature bytes as standard base64, the form stored in Sello.
        /// </summary>
        public static string CalculaFirmaBase64(byte[] arrFirmaBytes)
        {
            string strSellaB64 = System.Convert.ToBase64String(arrFirmaBytes);
            return strSellaB64;
        }

        /// <summary>
        /// Signs strCadenaOriginal with the CSD private key. The key file is read as DER ASN.1
        /// holding an encrypted PKCS#8 key, decrypted with the password and cast to an RSA CRT key.
        /// The UTF-8 bytes of the string are then signed with SHA256withRSA. A missing file, and a
        /// wrong password that makes decryption throw InvalidCipherTextException, become
        /// CFDException with fixed messages; a key that is not RSA fails the cast with
        /// InvalidCastException.
        /// </summary>
        public static byte[] CalculaFirma(string strCadenaOriginal, string strRutaLlavePrivada, string strContrasenaLlavePrivada)
        {
            try
            {
                Char[] Cont = strContrasenaLlavePrivada.ToCharArray();
                FileStream streamIn = File.OpenRead(strRutaLlavePrivada);

                Org.BouncyCastle.Asn1.Asn1Object Asn1Objs = Org.BouncyCastle.Asn1.Asn1Object.FromStream(streamIn);

                Org.BouncyCastle.Asn1.Pkcs.EncryptedPrivateKeyInfo InfoAsn1 =
                    Org.BouncyCastle.Asn1.Pkcs.EncryptedPrivateKeyInfo.GetInstance(Asn1Objs);

                Org.BouncyCastle.Asn1.Pkcs.PrivateKeyInfo InfoLlavePrivada =
                    Org.BouncyCastle.Pkcs.PrivateKeyInfoFactory.CreatePrivateKeyInfo(Cont, InfoAsn1);

                Org.BouncyCastle.Crypto.AsymmetricKeyParameter Llave =
                    Org.BouncyCastle.Security.PrivateKeyFactory.CreateKey(InfoLlavePrivada);

                Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters Llave_RsaPrivada =
                    (Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters)Llave;

                Org.BouncyCastle.Crypto.ISigner signer = null;

                signer = Org.BouncyCastle.Security.SignerUtilities.GetSigner("SHA256WithRSAEncryption");

                // These bytes must use the same encoding as in ValidaFirma, or verification fails.
                byte[] datos = System.Text.Encoding.UTF8.GetBytes(strCadenaOriginal);

                signer.Init(true, Llave_RsaPrivada);  /* operación de firma */

                signer.BlockUpdate(datos, 0, datos.Length);
                return signer.GenerateSignature();
            }
            catch (FileNotFoundException)
            {
                throw new CFDException("No se pudo encontrar la llave privada de Certificado de Sello Digital.");
            }
            catch (InvalidCipherTextException)
            {
                throw new CFDException("La contraseña para abrir la llave privada de Certificado de Sello Digital no es válida.");
            }
        }

        /// <summary>
        /// Verifies a base64 seal against the certificate's RSA public key over the UTF-8 bytes of
        /// the original string. The digest depends on dtFecha and timbrarVersion33: years up to the
        /// first cutoff pick MD5 and later years SHA-1. The version flag, set directly or by a date
        /// on or after the second cutoff, switches to SHA-256. A null dtFecha converts to
        /// DateTime.MinValue, year 1, so it picks MD5 unless the flag is true. A mismatch returns
        /// false rather than throwing.
        /// </summary>
        public bool ValidaFirma(string strSelloBase64, string strPathCer, string strCadenaOriginal, Nullable<DateTime> dtFecha, bool timbrarVersion33)
        {
            try
            {
                Org.BouncyCastle.X509.X509Certificate Cert = LeerCertificado(strPathCer);

                Org.BouncyCastle.Crypto.AsymmetricKeyParameter llavePublica = Cert.GetPublicKey();

                Org.BouncyCastle.Crypto.Parameters.RsaKeyParameters rsa =
                    (Org.BouncyCastle.Crypto.Parameters.RsaKeyParameters)llavePublica;

                Byte[] Firma = Convert.FromBase64String(strSelloBase64);

                Byte[] datos = System.Text.Encoding.UTF8.GetBytes(strCadenaOriginal);

                Org.BouncyCastle.Crypto.ISigner signer = null;

                DateTime fecha = Convert.ToDateTime(dtFecha);
                if (fecha.Year <= 2010)
                {
                    signer = Org.BouncyCastle.Security.SignerUtilities.GetSigner("MD5WithRSAEncryption");
                }
                else if (Convert.ToDateTime(dtFecha).Year >= 2011)
                {
                    signer = Org.BouncyCastle.Security.SignerUtilities.GetSigner("SHA1WithRSAEncryption");
                }

                if (!timbrarVersion33 && (Convert.ToDateTime(dtFecha) >= new DateTime(2018, 1, 1)))
                {
                    timbrarVersion33 = true;
                }

                // CFDI 3.3/4.0: CalculaFirma sella con SHA-256, así que el sello se verifica con SHA-256.
                if (timbrarVersion33)
                {
                    signer = Org.BouncyCastle.Security.SignerUtilities.GetSigner("SHA256WithRSAEncryption");
                }

                signer.Init(false, rsa);  /* operación de Verificación */

                signer.BlockUpdate(datos, 0, datos.Length);

                return signer.VerifySignature(Firma);
            }
            catch (FileNotFoundException)
            {
                throw new CFDException("No se pudo encontrar la llave pública de Certificado de Sello Digital.");
            }
        }

        /// <summary>
        /// Throws when the current time is before NotBefore or after NotAfter; the message names
        /// the serial number.
        /// </summary>
        private void ValidaCertificado(Org.BouncyCastle.X509.X509Certificate oCer)
        {
            if (oCer.NotBefore > DateTime.Now || oCer.NotAfter < DateTime.Now)
                throw new CFDException("El certificado " + oCer.SerialNumber + " no es válido para esta fecha.");
        }

        private bool ValidaFirmaCertificado(Org.BouncyCastle.X509.X509Certificate oCer)
        {
            return true;
        }

        /// <summary>
        /// Turns each byte of the serial number into one ASCII character; a serial whose bytes are
        /// ASCII digits yields those digits, for example bytes 0x33 0x30 give "30".
        /// </summary>
        private string ObtenerNoCertificado(string strPathCer)
        {
            return System.Text.Encoding.ASCII.GetString(this.LeerCertificado(strPathCer).SerialNumber.ToByteArray());
        }

        /// <summary>
        /// Returns the certificate's DER encoding as base64, the form stored in Certificado.
        /// </summary>
        private string ObtenerCertificadoBase64(string strPathCer)
        {
            Org.BouncyCastle.X509.X509Certificate cert = this.LeerCertificado(strPathCer);
            return Convert.ToBase64String(cert.GetEncoded());
        }
        /// <summary>
        /// Runs one statement with the given parameters on the connection of sqlTrans, enlisted in
        /// that transaction.
        /// </summary>
        private void ExecuteNonQuery(string query, SqlTransaction sqlTrans, params SqlParameter[] parametros)
        {
            SqlCommand cmd = sqlTrans.Connection.CreateCommand();
            cmd.Transaction = sqlTrans;
            cmd.CommandText = query;
            cmd.CommandTimeout = (int)new TimeSpan(0, 15, 0).TotalMilliseconds;
            cmd.Parameters.AddRange(parametros);
            cmd.ExecuteNonQuery();
        }

        #endregion
    }
}
