/*
 * Passes a Retenciones object to the library's document handler. Timbrar calls GuardarCFD inside
 * the session's current transaction, and Cancelar calls CancelarCFDISAT and returns its result.
 * Both build a DatosExternos settings set and a filler Comprobante that carries only the folio,
 * date, id, serie and issuer RFC from the retention. Both need DatosPAC with at least three
 * entries and a non-null Emisor. Both rethrow a CFDException with its message and number.
 */
using SuperADMINISTRADOR.Retenciones.Core;
using VelleLio.CFD.Handlers;
using VelleLio.CFD.Core;
using VelleLio.CFD;
using System.Xml.Serialization;
using VelleLio.CFD.Documentos;
using VelleLio.CFDI.Core;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Asn1;
using System.Security.Cryptography.X509Certificates;
using VelleLio.Base.Security;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using Org.BouncyCastle.Asn1.X509;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Retenciones.Services
{   
    public static class ServiciosTimbrado
    {

        public static void Timbrar(Core.Retenciones retencion)
        {            
            SessionManager session = new SessionManager();
            CFDIResultadoCertificacion resultado = new CFDIResultadoCertificacion();
            // The cast lets a null transaction through but throws InvalidCastException if the
            // current transaction is some other type.
            SqlTransaction transaction = (SqlTransaction)NHibernateHelper.Instance.GetCurrentTransaction(session.currentDataBase.ToString());

            // The collection initializer reads DatosPAC[0], [1] and [2], so a shorter array throws
            // IndexOutOfRangeException before anything is saved. The certificate entries are empty
            // strings and ValidarCSD is false, so no certificate files go in this set. The
            // retention XML itself travels under xmlRetencion.
            DatosExternos datos = new DatosExternos()
            {
                { "pruebaCFDI", false },        
                { "PAC", retencion.DatosPAC[0] },
                { "usuarioPAC", retencion.DatosPAC[1] },
                { "passwordPAC", retencion.DatosPAC[2] },
                { "TimbrarVersion33", true },
                { "esDemoCfdi", retencion.EsPruebas },
                { "esVistaPrevia", retencion.EsVistaPrevia },  
                { "RutaCertificado", "" },
                { "RutaLlavePrivada", "" },
                { "ContrasenaLlavePrivada", "" },
                { "ValidarCSD", false },
                { "RutaAlmacen", retencion.RutaAlmacen },
                { "xmlRetencion", retencion.XML },
                { "RutaRpx", retencion.RutaRpx },
                { "EsInterfaz", false }

            };
            // The logo key is added only when a path exists, so otherwise it is absent rather than
            // empty.
            if (!string.IsNullOrEmpty(retencion.RutaLogotipoRpx))
            {
                datos.Add("RutaLogotipoRpx", retencion.RutaLogotipoRpx);
            }

            DocumentoConfig _documentoRetencion = DocumentoConfig.ObtenerDocumento((int)TipoComprobante.retencion);
            DocumentoBase _documentoRentencion = _documentoRetencion.CrearInstancia();

            long _id = retencion.Id;
            // Apart from folio, date and id, every constructor argument is a fixed filler or a
            // zero amount.
            Comprobante documento = new Comprobante(retencion.FolioInt, retencion.FechaExp, "Ninguna", 0.00M, 0.00M, TipoComprobante.retencion, _id, "", "", 0.00M, "", "", 0, "", "", "Ninguno", "", 0, 0, true)

            {
                Id = retencion.Id
            };

            documento.AgregarEmisor(retencion.Emisor.RFCEmisor, "SinNom", "SinCalle", "SinMu", "SinEst", "SinPais", "SinCP", "", "", "", "", "", false, false, "", "");

            // Receptor must be non-null. Without a Nacional part, the fixed RFC literal
            // "XEXX010101000" is used instead.
            if(retencion.Receptor.Nacional != null)
                documento.AgregarReceptor(retencion.Receptor.Nacional.RFCRecep, "", "", "", "", "", "", "", "", "", "", "", "SinUsoCFDI", false, null);
            else
                documento.AgregarReceptor("XEXX010101000", "", "", "", "", "", "", "", "", "", "", "", "SinUsoCFDI", false, null);


            // A single filler concept with zero quantities and amounts is added.
            documento.AgregarConcepto(0, "SinConcepto", 0, 0, "", "", 0, "", "", "", "", "", "", false, null, 0, null, "", "", 0, "");
				
            documento.Serie = retencion.Serie;
            documento.Folio = retencion.FolioInt;

            try
            {
                _documentoRentencion.GuardarCFD(transaction, datos, documento);
            }
            catch (CFDException Ex)
            {
                // The new exception keeps the message and error number but not the original stack
                // trace. Other exception types propagate unchanged.
                throw new CFDException(Ex.Message, Ex.NumeroError, "");
            }      
        }

        public static CFDIResultadoCancelacion Cancelar(Core.Retenciones retencion)
        {
            SessionManager session = new SessionManager();
            CFDIResultadoCertificacion resultado = new CFDIResultadoCertificacion();
            SqlTransaction transaction = (SqlTransaction)NHibernateHelper.Instance.GetCurrentTransaction(session.currentDataBase.ToString());

            // FechaCancelacion must have a value, because .Value throws InvalidOperationException
            // while this set is built, before any cancel call.
            DatosExternos datos = new DatosExternos()
            {
                { "pruebaCFDI", false },
                { "PAC", retencion.DatosPAC[0] },
                { "usuarioPAC", retencion.DatosPAC[1] },
                { "passwordPAC", retencion.DatosPAC[2] },
                { "TimbrarVersion33", true },
                { "RutaCer", retencion.RutaCer },
                { "RutaKey", retencion.RutaKey },
                { "ContrasenaCSD", retencion.ContrasenaCer},
                {"fechaCancelacionCFDI", retencion.FechaCancelacion.Value },
                { "ValidarCSD", false },
                { "RutaAlmacen", retencion.RutaAlmacen },
                { "xmlRetencion", retencion.XML },
                { "RutaRpx", retencion.RutaRpx },
                { "EsInterfaz", false },
                { "EsRetencion", true },
                { "MotivoCancelacionSAT", retencion.MotivoCancelacion },
                { "FolioSustitucionSAT", retencion.FolioSustitucion },
                { "esDemoCfdi", retencion.EsPruebas }
            };
            if (!string.IsNullOrEmpty(retencion.RutaLogotipoRpx))
            {
                datos.Add("RutaLogotipoRpx", retencion.RutaLogotipoRpx);
            }

            DocumentoConfig _documentoRetencion = DocumentoConfig.ObtenerDocumento((int)TipoComprobante.retencion);
            DocumentoBase _documentoRentencion = _documentoRetencion.CrearInstancia();
            long _id = retencion.Id;

            Comprobante documento = new Comprobante(retencion.FolioInt, retencion.FechaExp, "Ninguna", 0.00M, 0.00M, TipoComprobante.retencion, _id, "", "", 0.00M, "", "", 0, "", "", "Ninguno", "", 0, 0, true)
            {
                Id = retencion.Id
            };
            // Cancel adds only the issuer, with no receptor or concept.
            documento.AgregarEmisor(retencion.Emisor.RFCEmisor, "SinNom", "SinCalle", "SinMu", "SinEst", "SinPais", "SinCP", "", "", "", "", "", false, false, "", "");                

            documento.Serie = retencion.Serie;
            documento.Folio = retencion.FolioInt;
            // Only Cancelar fills ArchivoXML. Timbrar passes the XML through datos instead.
            documento.ArchivoXML = retencion.XML;

            try
            {
                // The PAC credentials are passed both as arguments and inside datos. The password
                // argument first goes through EncryptionHelper.Base64Decode, while datos holds the
                // undecoded ContrasenaCer under ContrasenaCSD.
                return _documentoRentencion.CancelarCFDISAT(documento, retencion.DatosPAC[0], retencion.DatosPAC[1], retencion.DatosPAC[2],
                    VelleLio.Base.Security.EncryptionHelper.Base64Decode(retencion.ContrasenaCer), retencion.RutaCer, retencion.RutaKey, retencion.FechaCancelacion.Value, datos);

            }
            catch (CFDException Ex)
            {
                throw new CFDException(Ex.Message, Ex.NumeroError, "");
            }            
        }
    }
}
