/*
 * Builds, seals and prints withholding tax documents. GenerarXMLRetenciones normalizes a
 * Core.Retenciones through Validaciones, collects its field values in a fixed order into a list,
 * and appends a block for each complement present while registering that complement's prefix and
 * schema location. ServiciosCSD.SellarXML turns the list into the original string through
 * ServiciosCadenaOriginal, signs it with SHA-256/RSA using the key and certificate files, and the
 * results are copied back onto the object before ServiciosXML serializes it to an XmlDocument.
 * Imprimir is a separate path that fills a key/value bag and a minimal comprobante, renders them,
 * joins the pages and writes a PDF file. The instance properties CadenaOriginal and
 * ListCadenaOriginal keep the values of the last GenerarXMLRetenciones call.
 */
using System.Security.Cryptography;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;
using SuperADMINISTRADOR.Retenciones.Core;

namespace SuperADMINISTRADOR.Retenciones.Services
{
    public class ServiciosRetenciones
    {
        /// <summary>
        /// Holds the original string of the last successful sealing; a call without a CSD leaves
        /// the previous value in place because sellado is then null.
        /// </summary>
        public string CadenaOriginal { get; set; }
        /// <summary>
        /// The ordered raw values behind the original string, set on every call whether or not the
        /// document was sealed.
        /// </summary>
        public List<String> ListCadenaOriginal { get; set; }

        /// <summary>
        /// Mutates the passed retencion (schema location, normalized fields, certificate and seal)
        /// and returns it serialized. With csd null the document is produced unsigned and Cert,
        /// NumCert and Sello keep whatever they held on entry.
        /// </summary>
        public XmlDocument GenerarXMLRetenciones(Core.Retenciones retencion, CSDRetencion csd)
        {
            XmlDocument doc = new XmlDocument();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();

            // Maps the root namespace to the "retenciones" prefix so the serialized elements carry
            // that prefix.
            ns.Add("retenciones", "http://www.sat.gob.mx/esquemas/retencionpago/2");

            // Starts the schemaLocation with the main namespace/schema pair; each complement block
            // below appends its own pair, separated by spaces.
            retencion.xsiSchemaLocation = "http://www.sat.gob.mx/esquemas/retencionpago/2 http://www.sat.gob.mx/esquemas/retencionpago/2/retencionpagov2.xsd";

            // Runs before the list is built so the uppercased RFCs and the formatted FechaExpStr
            // are the values that enter the original string.
            retencion = Validaciones(retencion);

            // Entry order here is the order of the original string. Optional values become ""
            // instead of being dropped, and the literal "" entries hold fixed slots, so every
            // position stays put. Only one of Nacional or Extranjero is expected; the absent one
            // contributes empty strings. Months are padded to two digits, e.g. MesIni 3 gives
            // "03".
            List<String> listCadenaOriginal = new List<string>() { retencion.Version, retencion.NumCert, retencion.FolioInt, retencion.FechaExpStr, retencion.LugarExpRetenc, 
                retencion.CveRetenc, (!string.IsNullOrEmpty(retencion.DescRetenc)) ? retencion.DescRetenc : "", "", "", 
                retencion.Emisor.RFCEmisor, (!string.IsNullOrEmpty(retencion.Emisor.NomDenRazSocE)) ? retencion.Emisor.NomDenRazSocE : "",
                (!string.IsNullOrEmpty(retencion.Emisor.RegimenFiscalE)) ? retencion.Emisor.RegimenFiscalE : "", retencion.Receptor.Nacionalidad,

                retencion.Receptor.Nacional != null ? retencion.Receptor.Nacional.RFCRecep : "",
                retencion.Receptor.Nacional != null ? !string.IsNullOrEmpty(retencion.Receptor.Nacional.NomDenRazSocR) ? retencion.Receptor.Nacional.NomDenRazSocR : "" : "",
                retencion.Receptor.Nacional != null ? !string.IsNullOrEmpty(retencion.Receptor.Nacional.CURPR) ? retencion.Receptor.Nacional.CURPR : "" : "",
                retencion.Receptor.Nacional != null ? !string.IsNullOrEmpty(retencion.Receptor.Nacional.DomicilioFiscalR) ? retencion.Receptor.Nacional.DomicilioFiscalR : "" : "",

                retencion.Receptor.Extranjero != null ? !string.IsNullOrEmpty(retencion.Receptor.Extranjero.NumRegIdTrib) ? retencion.Receptor.Extranjero.NumRegIdTrib : "" : "",
                retencion.Receptor.Extranjero != null ? !string.IsNullOrEmpty(retencion.Receptor.Extranjero.NomDenRazSocR) ? retencion.Receptor.Extranjero.NomDenRazSocR : "" : "",

                retencion.Periodo.MesIni.ToString("00"), retencion.Periodo.MesFin.ToString("00"), retencion.Periodo.Ejerc.ToString(), 
                ObtDec(retencion.Totales.montoTotOperacion), ObtDec(retencion.Totales.montoTotGrav), ObtDec(retencion.Totales.montoTotExent), ObtDec(retencion.Totales.montoTotRet),
                "","",
                ObtDec(retencion.Totales.ImpRetenidos.BaseRet), (!string.IsNullOrEmpty(retencion.Totales.ImpRetenidos.Impuesto)) ? 
                retencion.Totales.ImpRetenidos.Impuesto : "", ObtDec(retencion.Totales.ImpRetenidos.montoRet), retencion.Totales.ImpRetenidos.TipoPagoRet.ToString() };

            // Complement blocks are appended after the base fields in the fixed order Dividendos,
            // EnajenaciondeAcciones, Intereses; a complement that is null adds no entries at all,
            // unlike the optional base fields.
            if (retencion.Complemento.Dividendos != null)
            {
                listCadenaOriginal.Add(retencion.Complemento.Dividendos.Version);
                listCadenaOriginal.Add(retencion.Complemento.Dividendos.DividOUtil.CveTipDivOUtil);
                // A null formatted amount is written as "" so the slot is still present in the
                // string.
                listCadenaOriginal.Add(retencion.Complemento.Dividendos.DividOUtil.MontISRAcredRetMexicoSTR != null ?
                    retencion.Complemento.Dividendos.DividOUtil.MontISRAcredRetMexicoSTR : "");
                listCadenaOriginal.Add(retencion.Complemento.Dividendos.DividOUtil.MontISRAcredRetExtranjeroSTR != null ?
                    retencion.Complemento.Dividendos.DividOUtil.MontISRAcredRetExtranjeroSTR : "");
                listCadenaOriginal.Add(retencion.Complemento.Dividendos.DividOUtil.MontRetExtDivExtSTR != null ?
                    retencion.Complemento.Dividendos.DividOUtil.MontRetExtDivExtSTR : "");
                listCadenaOriginal.Add(retencion.Complemento.Dividendos.DividOUtil.TipoSocDistrDiv);
                listCadenaOriginal.Add(retencion.Complemento.Dividendos.DividOUtil.MontISRAcredNalSTR != null ?
                    retencion.Complemento.Dividendos.DividOUtil.MontISRAcredNalSTR : "");
                listCadenaOriginal.Add(retencion.Complemento.Dividendos.DividOUtil.MontDivAcumNalSTR != null ?
                    retencion.Complemento.Dividendos.DividOUtil.MontDivAcumNalSTR : "");
                listCadenaOriginal.Add(retencion.Complemento.Dividendos.DividOUtil.MontDivAcumExtSTR != null ?
                    retencion.Complemento.Dividendos.DividOUtil.MontDivAcumExtSTR : "");

                // Without Remanente an empty entry is still added, keeping the block's length
                // constant.
                if (retencion.Complemento.Dividendos.Remanente != null)
                {
                    listCadenaOriginal.Add(ObtDec(retencion.Complemento.Dividendos.Remanente.ProporcionRem));
                }
                else
                {
                    listCadenaOriginal.Add("");
                }

                // Registers the complement prefix and appends its namespace/schema pair to the
                // schema location.
                ns.Add("dividendos", "http://www.sat.gob.mx/esquemas/retencionpago/1/dividendos");
                retencion.xsiSchemaLocation += " http://www.sat.gob.mx/esquemas/retencionpago/1/dividendos" +
                    " http://www.sat.gob.mx/esquemas/retencionpago/1/dividendos/dividendos.xsd";
            }

            if (retencion.Complemento.EnajenaciondeAcciones != null)
            {
                listCadenaOriginal.Add(retencion.Complemento.EnajenaciondeAcciones.Version);
                listCadenaOriginal.Add(retencion.Complemento.EnajenaciondeAcciones.ContratoIntermediacion);
                // GananciaSTR formats the decimal with "0.00", e.g. Ganancia 1234.5 yields
                // "1234.50"; PerdidaSTR works the same way.
                listCadenaOriginal.Add(retencion.Complemento.EnajenaciondeAcciones.GananciaSTR != null ?
                    retencion.Complemento.EnajenaciondeAcciones.GananciaSTR : "");
                listCadenaOriginal.Add(retencion.Complemento.EnajenaciondeAcciones.PerdidaSTR != null ?
                    retencion.Complemento.EnajenaciondeAcciones.PerdidaSTR : "");

                ns.Add("enajenaciondeacciones", "http://www.sat.gob.mx/esquemas/retencionpago/1/enajenaciondeacciones");
                retencion.xsiSchemaLocation += " http://www.sat.gob.mx/esquemas/retencionpago/1/enajenaciondeacciones" +
                    " http://www.sat.gob.mx/esquemas/retencionpago/1/enajenaciondeacciones/enajenaciondeacciones.xsd";
            }

            if (retencion.Complemento.Intereses != null)
            {
                listCadenaOriginal.Add(retencion.Complemento.Intereses.Version);
                // In this block, absent text fields become "" while absent amounts become "0.00".
                listCadenaOriginal.Add(retencion.Complemento.Intereses.SistFinanciero ?? "");
                listCadenaOriginal.Add(retencion.Complemento.Intereses.RetiroAORESRetInt ?? "");
                listCadenaOriginal.Add(retencion.Complemento.Intereses.OperFinancDerivad ?? "");
                listCadenaOriginal.Add(retencion.Complemento.Intereses.MontIntNominalSTR ?? "0.00");
                listCadenaOriginal.Add(retencion.Complemento.Intereses.MontIntRealSTR ?? "0.00");
                listCadenaOriginal.Add(retencion.Complemento.Intereses.PerdidaSTR ?? "0.00");

                ns.Add("intereses", "http://www.sat.gob.mx/esquemas/retencionpago/1/intereses");
                retencion.xsiSchemaLocation += " http://www.sat.gob.mx/esquemas/retencionpago/1/intereses" +
                    " http://www.sat.gob.mx/esquemas/retencionpago/1/intereses/intereses.xsd";
            }

            // Returns null when csd is null, so the copy below is skipped and the XML carries no
            // seal.
            ResultadoSellado sellado = ServiciosCSD.SellarXML(listCadenaOriginal, csd);

            if (sellado != null)
            {
                retencion.Cert = sellado.Certificado;
                retencion.NumCert = sellado.NumeroCertificado;
                retencion.Sello = sellado.Sello;
                CadenaOriginal = sellado.CadenaOriginal;
            }

            // Registers the xsi prefix for the XML Schema instance namespace in the serializer
            // output.
            ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");

            // Exposed even when sealing did not run, so callers can still see the values that
            // would be sealed.
            ListCadenaOriginal = listCadenaOriginal;

            // Convert Object to XML
            return ServiciosXML.ConvertObjectToXML(retencion, ns);
        }

        /// <summary>
        /// Normalizes retencion in place and returns the same instance. FechaExpStr uses the
        /// pattern yyyy-MM-ddTHH:mm:ss, with a literal T and no time zone.
        /// </summary>
        private Core.Retenciones Validaciones(Core.Retenciones retencion)
        {

            retencion.Emisor.RFCEmisor = retencion.Emisor.RFCEmisor.ToUpper();

            // Formateo tipo de fecha
            retencion.FechaExpStr = string.Format("{0}", retencion.FechaExp.ToString("yyyy-MM-ddTHH:mm:ss"));

            
            // Check Null String in Receptor
            if (retencion.Receptor != null)
            {
                if (retencion.Receptor.Nacional != null)
                {
                    // Empty optional strings are set to null so XmlSerializer leaves those
                    // attributes out; the original string already treats null and "" alike.
                    if (String.IsNullOrEmpty(retencion.Receptor.Nacional.NomDenRazSocR))
                    {
                        retencion.Receptor.Nacional.NomDenRazSocR = null;
                    }

                    if (String.IsNullOrEmpty(retencion.Receptor.Nacional.CURPR))
                    {
                        retencion.Receptor.Nacional.CURPR = null;
                    }

                    // The receptor RFC is uppercased only when present, whereas the emisor RFC
                    // above is uppercased unconditionally.
                    if (retencion.Receptor.Nacional.RFCRecep != null)
                    {
                        retencion.Receptor.Nacional.RFCRecep = retencion.Receptor.Nacional.RFCRecep.ToUpper();
                    }
                }
            }
            

            return retencion;
        }

        /// <summary>
        /// Delegates to the shared formatter so amounts in the list are formatted the same way
        /// ServiciosCadenaOriginal formats them.
        /// </summary>
        private string ObtDec(decimal numero)
        {
            return ServiciosCadenaOriginal.ObtDec(numero);
        }

        /// <summary>
        /// Renders the retention as a PDF written to _rutaBase followed by a tick-based name and
        /// returns only that file name. _rutaBase is concatenated directly, so it must already end
        /// with a path separator.
        /// </summary>
        public static String Imprimir(Core.Retenciones retencion, String _rutaBase)
        {
            string nombre;
            DateTime ahora;

            // Datos necesarios para la impresión
            MemoryStream memoryFlujo;
            VelleLio.CFD.Core.Comprobante comprobante;
            IList<DataDynamics.ActiveReports.Document.Document> list;
            VelleLio.CFD.Handlers.DocumentoConfig config;
            VelleLio.CFD.Generadores.GeneradorPDF generador;
            object referencia;
            // Generar PDF
            string xml;

            ahora = DateTime.Now;
            // The current tick count makes the file name, so two calls give different files unless
            // they fall on the same tick.
            nombre = ahora.Ticks + ".pdf";

            // Imprimir
            memoryFlujo = new MemoryStream();

            // Datos externos
            VelleLio.CFD.DatosExternos externos = new VelleLio.CFD.DatosExternos();
            // The bag entries are options read by the external PDF generator; DatosPAC must have
            // at least three elements, used here as indexes 0, 1 and 2.
            externos.Add("pruebaCFDI", false);
            externos.Add("PAC", retencion.DatosPAC[0]);
            externos.Add("usuarioPAC", retencion.DatosPAC[1]);
            externos.Add("passwordPAC", retencion.DatosPAC[2]);
            externos.Add("TimbrarVersion33", true);
            externos.Add("esVistaPrevia", retencion.EsVistaPrevia);
            externos.Add("RutaCer", retencion.RutaCer);
            externos.Add("RutaKey", retencion.RutaKey);
            externos.Add("ContrasenaCSD", retencion.ContrasenaCer);

            // A cancellation date is added under two keys, here and again below together with the
            // CANCELADO text.
            if (retencion.FechaCancelacion != null)
                externos.Add("fechaCancelacionCFDI", (DateTime)retencion.FechaCancelacion);

            externos.Add("ValidarCSD", false);
            externos.Add("RutaAlmacen", retencion.RutaAlmacen);
            externos.Add("xmlRetencion", retencion.XML);

            // En caso de no estar timbrado no se muestra el CBB
            if (retencion.Id > 0)
            {
                externos.Add("RutaCBB", "png");
                externos.Add("FolioNegrita", true);
            }

            externos.Add("RutaRpx", retencion.RutaRpx);
            externos.Add("EsInterfaz", false);
            externos.Add("EsRetencion", true);
            externos.Add("MotivoCancelacionSAT", retencion.MotivoCancelacion);
            externos.Add("FolioSustitucionSAT", retencion.FolioSustitucion);
            externos.Add("esDemoCfdi", retencion.EsPruebas);

            if (!string.IsNullOrEmpty(retencion.RutaLogotipoRpx))
            {
                externos.Add("RutaLogotipoRpx", retencion.RutaLogotipoRpx);
            }

            if (retencion.FechaCancelacion != null)
            {
                externos.Add("fechaCancelacion", (DateTime)retencion.FechaCancelacion);
                externos.Add("textoCancelado", "CANCELADO");
            }

            // Cargar información del xml
            comprobante = new VelleLio.CFD.Core.Comprobante(retencion.FolioInt, retencion.FechaExp, "Ninguna", 0M, 0M,
                VelleLio.CFD.Core.TipoComprobante.retencion, retencion.Id, "", "", 0M, "", "", 0, "", "",
                "Ninguno", "", 0, 0, true);
            // Emisor, receptor and concept are filled with placeholder values; from the retention
            // only the RFCs, Id, Serie, FolioInt and the cancellation status are taken.
            comprobante.Id = retencion.Id;
            comprobante.AgregarEmisor(retencion.Emisor.RFCEmisor, "SinNom", "SinCalle", "SinMu", "SinEst", "SinPais", "SinCP", "", "", "", "", "", false, false, "", "");

            // A receptor without Nacional data is printed with a fixed generic RFC.
            if (retencion.Receptor.Nacional != null)
                comprobante.AgregarReceptor(retencion.Receptor.Nacional.RFCRecep, "", "", "", "", "", "", "", "", "", "", "", "SinUsoCFDI", false, null);
            else
                comprobante.AgregarReceptor("XEXX010101000", "", "", "", "", "", "", "", "", "", "", "", "SinUsoCFDI", false, null);

            // One placeholder concept with zero amounts is added.
            comprobante.AgregarConcepto(0M, "SinConcepto", 0M, 0M, "", "", 0, "", "", "", "", "", "", false, null, 0M, null, "", "", 0M, "");

            comprobante.Serie = retencion.Serie;
            comprobante.Folio = retencion.FolioInt;

            // Almacenar estatus del CFDI
            comprobante.Estatus = retencion.FechaCancelacion != null ? VelleLio.CFD.Documentos.EstatusDoc.Cancelado : VelleLio.CFD.Documentos.EstatusDoc.Vigente;

            // Imprimir.
            list = new List<DataDynamics.ActiveReports.Document.Document>();

            // Loads the document configuration for the retention type; CrearInstancia is called
            // before generation.
            config = VelleLio.CFD.Handlers.DocumentoConfig.ObtenerDocumento((int)VelleLio.CFD.Core.TipoComprobante.retencion);
            config.CrearInstancia();

            // This stream receives the exported PDF bytes; memoryFlujo is a separate stream handed
            // to the generator and closed right after.
            MemoryStream stream = new MemoryStream();
            generador = new VelleLio.CFD.Generadores.GeneradorPDF();

            referencia = new object();
            // Convertimos xml a string
            xml = retencion.Id > 0 ? retencion.XML : "";

            // For an unstamped document xml is "" here, which ScapeXML returns unchanged.
            xml = ScapeXML(xml);

            // The rendered report comes back through the out parameter and is cast to an
            // ActiveReports Document below.
            generador.Generar(out referencia, comprobante, memoryFlujo, externos, xml, true);

            memoryFlujo.Position = 0;
            memoryFlujo.Flush();
            list.Add((DataDynamics.ActiveReports.Document.Document)referencia);
            memoryFlujo.Close();

            memoryFlujo.Dispose();
            // The list always holds exactly one document at this point, so this branch always
            // runs.
            if (list.Count > 0)
            {
                // Guardar el pdf
                String fileWritePDF = _rutaBase + nombre;

                // Re-write Report Pages

                DataDynamics.ActiveReports.Document.Document unReport = JoinDocuments(list);

                // Exports the joined report into stream, which is then copied whole to the file
                // created with FileMode.Create, replacing any existing file of that name.
                DataDynamics.ActiveReports.Export.Pdf.PdfExport pdfExport1 =
                    new DataDynamics.ActiveReports.Export.Pdf.PdfExport();

                pdfExport1.Export(unReport, stream);

                Stream fileStreamPDF = null;

                // Open File an Write PDF
                fileStreamPDF = File.Open(fileWritePDF.Replace(".xml", ""), FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                stream.WriteTo(fileStreamPDF);
                stream.Close();
                stream.Dispose();
                fileStreamPDF.Close();
                fileStreamPDF.Dispose();
            }

            return nombre;
        }

        /// <summary>
        /// Turns three entity encodings back into characters for the printed XML. &amp;amp; is
        /// replaced first, so "&amp;amp;#241;" becomes "&amp;#241;" and then "ñ".
        /// </summary>
        private static string ScapeXML(string texto)
        {
            return texto.Replace("&amp;", "&").Replace("&#209;", "Ñ").Replace("&#241;", "ñ");
        }

        /// <summary>
        /// Copies the pages of every document, in list order, into one new document; an empty list
        /// gives a document with no pages.
        /// </summary>
        private static DataDynamics.ActiveReports.Document.Document JoinDocuments(IList<DataDynamics.ActiveReports.Document.Document> documents)
        {
            DataDynamics.ActiveReports.Document.Document unDocumento = new DataDynamics.ActiveReports.Document.Document();
            foreach (DataDynamics.ActiveReports.Document.Document unC in documents)
            {
                foreach (DataDynamics.ActiveReports.Document.Page page in unC.Pages)
                {
                    unDocumento.Pages.Add(page);
                }
            }
            return unDocumento;
        }
    }
}


namespace SuperADMINISTRADOR.Retenciones.Services
{
    /// <summary>
    /// Serializes objects to XmlDocument after a pass over their string properties.
    /// </summary>
    public static class ServiciosXML
    {
        /// <summary>
        /// Serializes _entity to a UTF-8 string with XmlSerializer and parses the result back into
        /// a new XmlDocument. With ns null the serializer picks its default namespace declarations.
        /// </summary>
        public static XmlDocument ConvertObjectToXML(Object _entity, XmlSerializerNamespaces ns = null)
        {
            _entity = CheckStringsToXML(_entity);

            XmlDocument doc = new XmlDocument();
            XmlSerializer xmlSerializer = new XmlSerializer(_entity.GetType());
            // A plain StringWriter reports UTF-16; this subclass makes the XML declaration state
            // UTF-8 to match the writer settings.
            StringWriterUtf8 stringWriter = new StringWriterUtf8();
            XmlWriter writer = XmlWriter.Create(stringWriter, new XmlWriterSettings { Encoding = Encoding.UTF8 });
            xmlSerializer.Serialize(writer, _entity, ns);
            String result = stringWriter.ToString();
            doc.LoadXml(result);
            return doc;
        }

        /// <summary>
        /// Returns the text unchanged when it has content, and "" for null or empty input.
        /// </summary>
        public static string StringToXML(string texto)
        {
            if (!string.IsNullOrEmpty(texto))
            {
                return texto;
            }

            return "";
        }

        /// <summary>
        /// Visits only the public properties declared on the object's own type, not nested objects
        /// such as Emisor or Receptor. Each non-null string is written back through its setter, so
        /// every public String property here must be writable; null strings are left alone.
        /// </summary>
        public static object CheckStringsToXML(object _entity)
        {
            PropertyInfo[] arrProperty = _entity.GetType().GetProperties();

            foreach (PropertyInfo item in arrProperty)
            {
                // Matching on the type's simple name selects System.String properties.
                if (item.PropertyType.Name == "String")
                {
                    if (_entity.GetType().GetProperty(item.Name).GetValue(_entity, null) != null)
                    {
                        String stringValue = _entity.GetType().GetProperty(item.Name).GetValue(_entity, null).ToString();
                        _entity.GetType().GetProperty(item.Name).SetValue(_entity, StringToXML(stringValue), null);
                    }
                }
            }

            return _entity;
        }
    }

    /// <summary>
    /// StringWriter whose Encoding is always UTF-8, so serializers that query it write a UTF-8
    /// declaration.
    /// </summary>
    public class StringWriterUtf8 : StringWriter
    {
        public override Encoding Encoding
        {
            get
            {
                return Encoding.UTF8;
            }
        }
    }
}

namespace SuperADMINISTRADOR.Retenciones.Services
{
    /// <summary>
    /// Signs and verifies original strings with the CSD key and certificate files using
    /// BouncyCastle.
    /// </summary>
    public class ServiciosCSD
    {
        /// <summary>
        /// With _csd null returns null and touches no files. Otherwise builds the original string,
        /// reads the certificate for its Base64 encoding and number, signs, verifies the seal
        /// against the certificate, and returns all four values.
        /// </summary>
        public static ResultadoSellado SellarXML(List<string> _listCadenaOriginal, CSDRetencion _csd = null)
        {
            ResultadoSellado rResult = null;

            if (_csd != null)
            {
                rResult = new ResultadoSellado();

                String cadena_Original = ServiciosCadenaOriginal.GenerarCadenaOriginal(_listCadenaOriginal);

                // Paths are joined by plain concatenation, so RutaFisica must end with a
                // separator.
                string rutaCer = _csd.RutaFisica + _csd.RutaCer;
                string rutaKey = _csd.RutaFisica + _csd.RutaKey;

                // The stored password is passed through the Base64 decode helper before it opens
                // the private key.
                string contrasenaKey = VelleLio.Base.Security.EncryptionHelper.Base64Decode(_csd.Contrasena);

                Org.BouncyCastle.X509.X509Certificate csdCargado = ServiciosCSD.LeerCertificado(rutaCer);

                // The certificate's DER encoding in Base64 is what goes into the Cert attribute.
                rResult.Certificado = Convert.ToBase64String(csdCargado.GetEncoded());
                // The serial number's bytes are read as ASCII characters to form the certificate
                // number string.
                rResult.NumeroCertificado = Encoding.ASCII.GetString(csdCargado.SerialNumber.ToByteArray());

                byte[] firmaBytes = ServiciosCSD.CalculaFirma(cadena_Original, rutaKey, contrasenaKey);
                rResult.Sello = ServiciosCSD.CalculaFirmaBase64(firmaBytes);

                //resultado obtenido del Proceso de Sellado 
                ServiciosCSD.ValidaFirma(rResult.Sello, rutaCer, cadena_Original);

                rResult.CadenaOriginal = cadena_Original;
            }

            return rResult;
        }

        /// <summary>
        /// Checks a Base64 seal against the certificate's public key with SHA-256/RSA and returns
        /// the result. A missing certificate file becomes an Exception with a Spanish message; any
        /// other error propagates unchanged.
        /// </summary>
        public static bool ValidaFirma(string strSelloBase64, string strPathCer, string strCadenaOriginal)
        {
            try
            {
                Org.BouncyCastle.X509.X509Certificate certificado = LeerCertificado(strPathCer);
                Org.BouncyCastle.Crypto.AsymmetricKeyParameter certificado_Public_KEy = certificado.GetPublicKey();

                // The cast requires an RSA public key; a certificate with another key type throws
                // InvalidCastException.
                Org.BouncyCastle.Crypto.Parameters.RsaKeyParameters keyPar = (Org.BouncyCastle.Crypto.Parameters.RsaKeyParameters)certificado_Public_KEy;

                byte[] signedWidthPrivateKey = Convert.FromBase64String(strSelloBase64);
                // The string must be encoded as UTF-8, as in CalculaFirma, or the same text will
                // not verify.
                byte[] realizaFirma = Encoding.UTF8.GetBytes(strCadenaOriginal);

                // Verifies with SHA-256, the algorithm CalculaFirma signs with.
                Org.BouncyCastle.Crypto.ISigner sign = Org.BouncyCastle.Security.SignerUtilities.GetSigner("SHA256WithRSAEncryption");

                sign.Init(false, keyPar);
                sign.BlockUpdate(realizaFirma, 0, realizaFirma.Length);
                bool firmado = sign.VerifySignature(signedWidthPrivateKey);

                return firmado;
            }
            catch (FileNotFoundException)
            {
                throw new Exception("No se pudo encontrar la llave pública de Certificado de Sello Digital.");
            }
        }

        /// <summary>
        /// Opens the file and parses one X.509 certificate from it.
        /// </summary>
        private static Org.BouncyCastle.X509.X509Certificate LeerCertificado(string path)
        {
            Org.BouncyCastle.X509.X509CertificateParser parseadorCertificado = new Org.BouncyCastle.X509.X509CertificateParser();
            Stream cert = new FileStream(path, FileMode.Open);
            Org.BouncyCastle.X509.X509Certificate certificado = parseadorCertificado.ReadCertificate(cert);
            cert.Close();
            return certificado;
        }

        /// <summary>
        /// Reads a DER-encoded, password-encrypted PKCS#8 private key, decrypts it, and signs the
        /// UTF-8 bytes of the original string with SHA-256/RSA. A missing key file and a wrong
        /// password are rethrown as Exceptions with Spanish messages; other failures propagate.
        /// </summary>
        public static byte[] CalculaFirma(string strCadenaOriginal, string strRutaLlavePrivada, string strContrasenaLlavePrivada)
        {
            try
            {
                char[] cadenaPassLlaveBrowser = strContrasenaLlavePrivada.ToCharArray();

                FileStream llavePrivadaFs = File.OpenRead(strRutaLlavePrivada);

                Org.BouncyCastle.Asn1.Asn1Object so = Org.BouncyCastle.Asn1.Asn1Object.FromStream(llavePrivadaFs);

                // GetInstance expects the file to contain an EncryptedPrivateKeyInfo structure; a
                // key stored unencrypted or in PEM form does not fit here.
                Org.BouncyCastle.Asn1.Pkcs.EncryptedPrivateKeyInfo ePKInfo = Org.BouncyCastle.Asn1.Pkcs.EncryptedPrivateKeyInfo.GetInstance(so);

                Org.BouncyCastle.Asn1.Pkcs.PrivateKeyInfo privateKey = Org.BouncyCastle.Pkcs.PrivateKeyInfoFactory.CreatePrivateKeyInfo(cadenaPassLlaveBrowser, ePKInfo);

                Org.BouncyCastle.Crypto.AsymmetricKeyParameter asymKeyParam = Org.BouncyCastle.Security.PrivateKeyFactory.CreateKey(privateKey);

                // The cast requires an RSA private key with CRT parameters.
                Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters keyPair = (Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters)asymKeyParam;

                Org.BouncyCastle.Crypto.ISigner sig = null;
                //Creamos el objeto firmador , que utilizara el algoritmo SHA256 con el cifrado RSA 
                sig = Org.BouncyCastle.Security.SignerUtilities.GetSigner("SHA256WithRSAEncryption");
                //Inicializamos el objeto firmador con la llave privada.
                sig.Init(true, keyPair);
                //Añadimos a los bits de la cadena original al objeto firmador 
                byte[] signBytes = Encoding.UTF8.GetBytes(strCadenaOriginal);
                sig.BlockUpdate(signBytes, 0, signBytes.Length);
                //Creamos la firma 
                return sig.GenerateSignature();
            }
            catch (FileNotFoundException)
            {
                throw new Exception("No se pudo encontrar la llave privada de Certificado de Sello Digital.");
            }
            catch (Org.BouncyCastle.Crypto.InvalidCipherTextException)
            {
                throw new Exception("La contraseña para abrir la llave privada de Certificado de Sello Digital no es válida.");
            }
        }

        /// <summary>
        /// Base64 text of the raw signature bytes is what becomes the Sello attribute.
        /// </summary>
        public static string CalculaFirmaBase64(byte[] arrFirmaBytes)
        {
            return Convert.ToBase64String(arrFirmaBytes);
        }

        /// <summary>
        /// Gives the same certificate number SellarXML produces, without signing anything.
        /// </summary>
        public string ObtenerNumeroCertificado(CSDRetencion _csd)
        {
            string rutaCer = _csd.RutaFisica + _csd.RutaCer;

            Org.BouncyCastle.X509.X509Certificate csdCargado = ServiciosCSD.LeerCertificado(rutaCer);

            // Recuperamos el número del certificado
            return Encoding.ASCII.GetString(csdCargado.SerialNumber.ToByteArray());
        }
    }
}
