/*
 * Base class for the fiscal document operations: it keeps the request's DatosExternos, Comprobante
 * and SQL transaction in fields that subclasses read from their overrides. GuardarCFD fixes the
 * call order: store the inputs, run PreGuardaDocumento, then run PostGuardaDocumento inside a try
 * that logs any failure and rethrows it as a CFDException. PreGuardaDocumento reads the key and
 * certificate paths from DatosExternos and, unless turned off, checks the certificate's key-usage
 * bits through LeerCertificado and EsCSD. Most of the other virtual methods are defaults that only
 * record oDe or return null, zero or empty values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlClient;

using VelleLio.CFDI.Core;

using log4net;
using VelleLio.CFD.Core;
using Org.BouncyCastle.X509;
using System.Xml.Serialization;
using System.Data;

namespace VelleLio.CFD.Documentos
{
    /// <summary>
    /// Contiene la lógica para generar el Documento Fiscal.
    /// </summary>
    public abstract class DocumentoBase
    {
        /// <summary>
        /// Filled by the public entry points before any hook runs, so PreGuardaDocumento and
        /// PostGuardaDocumento see the current call's values.
        /// </summary>
        protected DatosExternos _oDatosExternos;
        protected VelleLio.CFD.Core.Comprobante _oComprobante;
        protected SqlTransaction _sqlTrans;
        /// <summary>
        /// Set only when DatosExternos holds the matching key, so on a reused instance a call
        /// without the key keeps the path from an earlier call.
        /// </summary>
        protected string rutaLlavePrivada;
        protected string rutaCertificado;

        /// <summary>
        /// Default returns an empty string; only an override does any download.
        /// </summary>
        public virtual string DescargaXMLSAT(DateTime fechaInicio, DateTime fechaFin, string rfc, string claveCIEC, int tipo) { return ""; }
        /// <summary>
        /// Guarda el documento fiscal y el sello si la configuración así lo indica.
        /// </summary>
        public virtual void GuardarCFD(SqlTransaction sqlTrans, DatosExternos oDe, VelleLio.CFD.Core.Comprobante oComprobante = null)
        {
            _oDatosExternos = oDe;
            _oComprobante = oComprobante;
            _sqlTrans = sqlTrans;

            // Runs outside the try, so its CFDException, or a FormatException from parsing
            // ValidarCSD, reaches the caller without being logged or wrapped.
            PreGuardaDocumento();
            try
            {
                PostGuardaDocumento();
            }
            catch (CFDIException exTimbrado)
            {
                // The specific CFDIException handler comes before the general one so its
                // NumeroError and XmlGenerado carry over into the new CFDException.
                ILog logCfdi = LogManager.GetLogger("VelleLio.CFD/PostGuardaDocumento");

                logCfdi.Error(exTimbrado);
                throw new CFDException(exTimbrado.Message, exTimbrado.NumeroError, exTimbrado.XmlGenerado);
            }
            catch (Exception exGeneral)
            {
                ILog logCfdi = LogManager.GetLogger("VelleLio.CFD/PostGuardaDocumento");

                logCfdi.Error(exGeneral);
                // Only the message is carried over, with error number 0 and empty XML; the
                // original exception is kept in the log written just above.
                throw new CFDException(exGeneral.Message, 0, "");
            }
        }

        public virtual void TimbrarRetencion(DatosExternos oDe, String xml)
        {

        }

        public virtual String ObtenerNombreCertificado(String strPathCer)
        {
            X509CertificateParser Cert = new X509CertificateParser();
            System.IO.Stream SPubkeyPath = new FileStream(strPathCer, FileMode.Open);
            X509Certificate Pubkey = Cert.ReadCertificate(SPubkeyPath);
            // Takes the third piece of the subject when it is split on '=', then the text before
            // its first comma. For example, "A=x,B=Nombre Ejemplo,C=y" gives "Nombre Ejemplo,C",
            // which becomes "Nombre Ejemplo". A subject with fewer than two '=' makes the index
            // throw.
            String NombreCertificado = (Pubkey.SubjectDN.ToString()).Split('=')[2];
            String Nombre = NombreCertificado.Split(',')[0];
            SPubkeyPath.Close();
            SPubkeyPath.Dispose();
            return Nombre;
        }

        public virtual CFDIResultadoCancelacion CancelarCFDISAT(VelleLio.CFD.Core.Comprobante comprobante, string pac, string usuarioPac, string passPac, string passCSD, string rutaCer, string rutakey, DateTime fechaCancelacion, DatosExternos oDe)
        {
            // Default returns null; cancellation only happens in an override.
            return null;
        }

        /// <summary>
        /// Cancela un CFDI ante la autoridad.
        /// </summary>
        public virtual CFDIResultadoCancelacion CancelarCFDI(DatosExternos oDe, VelleLio.CFD.Core.Comprobante oComprobante = null)
        {
            // The base version only records its inputs and returns null, so callers must handle a
            // null result unless a subclass overrides it.
            _oDatosExternos = oDe;
            _oComprobante = oComprobante;
            return null;
        }

        /// <summary>
        /// Obtiene los documentos adquiridos y disponibles del PAC.
        /// </summary>
        public virtual void ObtenerCFDIDisponibles(DatosExternos oDe, out long usados, out long disponibles, out long contratados)
        {
            _oDatosExternos = oDe;
            // Default reports zero for all three counters.
            disponibles = 0;
            usados = 0;
            contratados = 0;
        }

        /// <summary>
        /// Obtiene la fecha y hora del servidor del PAC
        /// </summary>
        /// <param name="oDe"></param>
        /// <param name="fechaServidor"></param>
        public virtual void ObtenerFechaServidorPAC(DatosExternos oDe, out DateTime fechaServidor)
        {
            // DateTime.Today is the local date at midnight, not a time obtained from any server.
            fechaServidor = System.DateTime.Today;
            _oDatosExternos = oDe;
        }
        /// <summary>
        /// Obtiene los documetnos ya timbrados
        /// </summary>
        /// <param name="oDe"></param>
        public virtual void ObtenerCFDIsTimbrados(DatosExternos oDe)
        {

        }
        /// <summary>
        /// Valida un Comprobante.
        /// </summary>
        public virtual void ValidarComprobante(DatosExternos oDe, out IList<CFDResultadoValidacion> resultado)
        {
            // Returns an empty list, never null, so callers can iterate it without a check.
            resultado = new List<CFDResultadoValidacion>();
            _oDatosExternos = oDe;
        }

        /// <summary>
        /// Valida un Comprobante Papel.
        /// </summary>
        public virtual void ValidarComprobantePapel(DatosExternos oDe, out string resultado)
        {
            resultado = "";
            _oDatosExternos = oDe;

        }
        /// <summary>
        /// Realiza algunas validaciones posteriores a la generación del documento.
        /// </summary>
        protected virtual void PostGuardaDocumento()
        {

        }

        /// <summary>
        /// Realiza algunas validaciones previas antes de la generación del documento.
        /// </summary>
        protected virtual void PreGuardaDocumento()
        {
            // A null Comprobante, or a TipoDeComprobante other than these four, skips every check.
            if (this._oComprobante != null)
            {
                if (this._oComprobante.TipoDeComprobante == TipoComprobante.ingreso ||
                    this._oComprobante.TipoDeComprobante == TipoComprobante.egreso ||
                    this._oComprobante.TipoDeComprobante == TipoComprobante.traslado ||
                    this._oComprobante.TipoDeComprobante == TipoComprobante.pago)
                {
                    // Starts as true, so the key-usage check runs unless ValidarCSD is present and
                    // parses to false.
                    bool bValidar = true;

                    if (this._oDatosExternos.ContainsKey("RutaLlavePrivada"))
                    {
                        rutaLlavePrivada = this._oDatosExternos["RutaLlavePrivada"].ToString();
                    }
                    if (this._oDatosExternos.ContainsKey("RutaCertificado"))
                    {
                        rutaCertificado = this._oDatosExternos["RutaCertificado"].ToString();
                    }
                    if (this._oDatosExternos.ContainsKey("ValidarCSD"))
                    {
                        // Convert.ToBoolean accepts "true" or "false" in any letter case; any
                        // other text throws FormatException.
                        bValidar = Convert.ToBoolean(this._oDatosExternos["ValidarCSD"].ToString());
                    }

                    // A missing key or a path to a file that does not exist gives the same error.
                    // Both files are checked before the certificate is read.
                    if (!File.Exists(rutaLlavePrivada) || string.IsNullOrEmpty(rutaLlavePrivada))
                    {
                        throw new CFDException("No se pudo encontrar la llave privada de Certificado de Sello Digital.", 0, "");
                    }
                    if (!File.Exists(rutaCertificado) || string.IsNullOrEmpty(rutaCertificado))
                    {
                        throw new CFDException("No se pudo encontrar la llave pública de Certificado de Sello Digital.", 0, "");
                    }
                    // Turning validation off skips only the key-usage test, not the file checks
                    // above.
                    if (bValidar)
                    {
                        if (!this.EsCSD(this.LeerCertificado(rutaCertificado)))
                        {
                            // Error number 1 marks a wrong key usage; the missing-file errors use
                            // 0.
                            throw new CFDException("El Certificado usado no corresponde a un Certificado de Sello Digital válido.", 1, "");
                        }
                    }
                }
            }
        }

        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Cambia la bandera de estado de la poliza seleccionada.
        /// </summary>
        /// <param name="iIdInterno">Recibe el id del documento a actualizar</param>
        /// <param name="eEstatus">Recibe el estado al que deseamos cambiar la poliza</param>
        /// <param name="strComentario">Recibe un comentario con el que se actualizara la poliza</param>
        protected static void CambiarEstatus(long iIdInterno, EstatusDoc eEstatus, string strComentario, DatosExternos oDe, SqlTransaction sqlTrans)
        {
            // Runs on the caller's transaction and connection, so commit or rollback stays with
            // the caller.
            SqlCommand sqlCmd = new SqlCommand("Update tblCFD Set estatus=@estatus,estatusComentario=@estatusComentario Where id=@idInterno", sqlTrans.Connection, sqlTrans);
            sqlCmd.CommandType = CommandType.Text;
            sqlCmd.Parameters.AddWithValue("@idInterno", iIdInterno);
            sqlCmd.Parameters.AddWithValue("@estatus", eEstatus);
            sqlCmd.Parameters.AddWithValue("@estatusComentario", strComentario);
            sqlCmd.ExecuteNonQuery();
            sqlCmd.Dispose();
        }

        /// <summary>
        /// Parses the first certificate in the file with the BouncyCastle parser and closes the
        /// stream once the read has finished.
        /// </summary>
        protected virtual X509Certificate LeerCertificado(string strCertificado)
        {
            X509CertificateParser Cert = new X509CertificateParser();
            System.IO.Stream SPubkeyPath = new FileStream(strCertificado, FileMode.Open);
            X509Certificate Pubkey = Cert.ReadCertificate(SPubkeyPath);
            SPubkeyPath.Close();

            return Pubkey;
        }

        /// <summary>
        /// Valida que el certificado cumple con las características de un CSD válido
        /// </summary>
        /// <returns>True = Es CSD válido. False = No es CSD válido</returns>
        protected virtual bool EsCSD(X509Certificate cert)
        {
            bool resultado = false;

            try
            {
                // Any exception while reading these nine bits, including a null or short array, is
                // caught below and turned into a CFDException.
                bool[] keyUsage = cert.GetKeyUsage();
                bool digitalSignature = keyUsage[0];
                bool nonRepudiation = keyUsage[1];
                bool keyEncipherment = keyUsage[2];
                bool dataEncipherment = keyUsage[3];
                bool keyAgreement = keyUsage[4];
                bool keyCertSign = keyUsage[5];
                bool crlSign = keyUsage[6];
                bool encrionlyOnly = keyUsage[7];
                bool decipherOnly = keyUsage[8];

                // Only digitalSignature plus nonRepudiation, with the other seven bits clear,
                // gives true. For example, bits 1,1,0,0,0,0,0,0,0 pass, but the same bits with
                // keyEncipherment set return false.
                if (digitalSignature)
                {
                    if (nonRepudiation && !(keyEncipherment || dataEncipherment || keyAgreement || keyCertSign || crlSign || encrionlyOnly || decipherOnly))
                    {
                        resultado = true;
                    }
                }
            }
            catch (Exception exAnalizar)
            {
                // Adds the underlying error text to a fixed prefix, with error number 0.
                throw new CFDException("El CSD/FIEL no es válido, verifique. ERROR: "+exAnalizar.Message, 0, "");
            }
            
            return resultado;
        }
    }
}
