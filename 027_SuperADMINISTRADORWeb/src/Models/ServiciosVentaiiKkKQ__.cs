/*
 * Builds the printable report documents for an already-stamped sale receipt, with one set of pages
 * per comma-separated reason. It reads the series, folio, issue date and both RFCs from the
 * receipt XML, creates a year\month\day folder under the configured reports root, and fills a
 * DatosExternos bag with the caller's options. The receipt is rendered once and its pages are
 * cloned as a template. Each reason then appends a copy of that template, or a fresh render, to
 * the document list. An optional second RPX layout adds one more document at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq.Expressions;
using System.Xml;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.Base.Handlers;
using VelleLio.CFD;
using VelleLio.CFD.Documentos;
using VelleLio.CFD.Generadores;
using VelleLio.CFDI.Core;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Ionic.Zip;
using Microsoft.Win32;
using NHibernate;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Contabilidad;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Retenciones;
using SuperADMINISTRADOR.Validation;
using SuperADMINISTRADOR.Web.Controllers;
using HtmlAgilityPack;
using ExcelDataReader;
using NHibernate.SqlCommand;
using NHibernate.Util;
using System.Media;
using static System.Net.Mime.MediaTypeNames;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
    {
        /// <summary>
        /// Only comp, razones and the arguments copied into extra shape the result. The list
        /// usually holds one accumulated document, but for the three company names it holds one
        /// document per non-blank reason. A second RPX adds one more entry. The two ref strings
        /// return the base file name and the relative dated folder.
        /// </summary>
        public IList<Document> GenerarEsquema70RazonadoDocumento(string strRutaRpx, string strRutaAlmacen, string strXMLAddenda, string strLogotipoRpx, ref string strNombreReporteVenta, ref string strRutaReporteVenta, int tipoAddenda = 0, string xml = "",
            string razones = "", string razonCliente = "", string etiquetaIVA = "", string etiquetaISR = "", string etiquetaIVARetenido = "", string etiquetaIEPS = "", DateTime? fechaCancelacion = null, int idEmp = 0, int idSuc = 0, long idCFD = 0, string observacionesCancelacion = "",
            string strXMLComplemento = "", int tipoComplemento = 0, int numeroRegistrosPagina = 0, bool imprimir24Horas = false, bool agregarCopiaChofer = false, bool bEsAmortizacion = false,
            List<string[]> impTrasl = null, object comp=null, string[] etiquetasExtras = null, string retencionDevolucionArticulo = "", string strFormatoCantidad = "",
            decimal totalSincargos = 0, Hashtable datoscartaporte = null, string strRutaSegundoRpx = "", Hashtable textosSubtotales = null,
            bool mostrarRetencionDevolucionArticulo = false, InformacionMedica infoMedica = null, string leyendaReguardo = "", int numeroHojaLeyendaResguardo = 0,
            bool esInterface = false, bool esPruebaCFDI = false, string strMetodoDePagoImprimir="", bool noUsarCancelacionAsincrona = false, bool noImprimirFechaCancelacion = false,
            bool noImprimirCondicionesDePago = false, string foliosContraRecibo = "", string importesFacturasContraRecibo = "", string totalFacturaContraRecibo = "", bool esVentaGlobal = false,
            string receptorNombre = "", bool esVistaPrevia = false, string totalLetraContraRecibo = "", string emisorNombre = "")
        {          
            #region xml addenda

            string strRfcEmisor  = "";
            string strRfcReceptor = "";
            string strNumero = "";
            string strSerie = "";

            DateTime datFechaEmision = DateTime.Today;

            // Members of comp are resolved at run time through dynamic. It must expose ArchivoXML,
            // AgregarConcepto, Estatus and CadenaOriginalTimbre, and a null comp fails when
            // ArchivoXML is read.
            dynamic ventaComp = comp;
            XmlDocument doc = new XmlDocument();
            // With no resolver, external entities or DTDs referenced by the stored XML are not
            // fetched while it loads.
            doc.XmlResolver = null;
            doc.LoadXml(ventaComp.ArchivoXML);

            XmlNode node;
            XmlNodeList nodeList;
            bool bVersion33 = false;
            if (doc.ChildNodes[0].Attributes["Version"] != null)
            {
                if (doc.ChildNodes[0].Attributes["Version"].Value == "3.3")
                {
                    bVersion33 = true;
                }
            }
            // After this negation, bVersion33 is true when the root's Version attribute is missing
            // or is not "3.3". In that case the capitalised attribute names (Serie, Folio, Fecha,
            // Rfc) are read below.
            bVersion33 = !bVersion33;
            // local-name() matches the element whatever namespace prefix the receipt uses.
            node = doc.SelectSingleNode("*[local-name()='Comprobante']");
            if (node != null)
            {
                strSerie = node.Attributes[bVersion33 ? "Serie" : "serie"] != null
                                  ? node.Attributes[bVersion33 ? "Serie" : "serie"].Value.ToString()
                                  : string.Empty;
                strNumero = node.Attributes[bVersion33 ? "Folio" : "folio"] != null
                                  ? node.Attributes[bVersion33 ? "Folio" : "folio"].Value.ToString()
                                  : string.Empty;
                if (node.Attributes[bVersion33 ? "Fecha" : "fecha"] != null)
                {
                    var datetime = node.Attributes[bVersion33 ? "Fecha" : "fecha"].Value.ToString();
                    // Only the part before 'T' is parsed. For example, "2021-05-04T10:00:00" keeps
                    // just the date, so the folders below ignore the time of day.
                    datFechaEmision = DateTime.Parse(datetime.Split(('T'))[0]);
                }
                else if (node.Attributes[!bVersion33 ? "Fecha" : "fecha"] != null)
                {
                    var datetime = node.Attributes[!bVersion33 ? "Fecha" : "fecha"].Value.ToString();
                    datFechaEmision = DateTime.Parse(datetime.Split(('T'))[0]);
                }

            }
            node = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Emisor']");
            if (node != null)
            {
                strRfcEmisor = node.Attributes[bVersion33 ? "Rfc" : "rfc"] != null
                                   ? node.Attributes[bVersion33 ? "Rfc" : "rfc"].Value.ToString()
                                   : string.Empty;
            }
            node = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']");
            if (node != null)
            {
                strRfcReceptor = node.Attributes[bVersion33 ? "Rfc" : "rfc"] != null
                                     ? node.Attributes[bVersion33 ? "Rfc" : "rfc"].Value.ToString()
                                     : string.Empty;
            }
            // This selects the Conceptos container elements, not the individual Concepto children.
            // The loop at the end of the exporter region iterates over it.
            nodeList = doc.SelectNodes("*[local-name()='Comprobante']/*[local-name()='Conceptos']");
            #endregion

            #region archivosPdf

            PathSettings pathSettings = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            string strRutaPdf = string.Empty;
            // The name is emisor RFC, underscore, serie and folio joined, underscore, receptor
            // RFC. For example, serie "A" and folio "15" give "{emisor}_A15_{receptor}". Missing
            // attributes leave empty segments, so the underscores remain.
            string strNombrePdf = string.Format("{0}_{1}{2}_{3}",
                                        strRfcEmisor,
                                        strSerie,
                                        strNumero,
                                        strRfcReceptor).Trim();
 
            strRutaPdf = string.Format("{0}Reports\\DocumentosEmitidos\\", pathSettings.SystemUrl);

            // The year is four digits and month and day are two. For example, month 3 becomes
            // "03". Each level is created before it is appended, so the full path exists when the
            // next level is checked.
            string strYear = string.Format("{0}\\", datFechaEmision.Year.ToString("0000"));
            if (!Directory.Exists(strRutaPdf + strYear)) { Directory.CreateDirectory(strRutaPdf + strYear); }

            strRutaPdf = strRutaPdf + strYear;
            string strMes = datFechaEmision.Month.ToString("00") + "\\";
            if (!Directory.Exists(strRutaPdf + strMes)) { Directory.CreateDirectory(strRutaPdf + strMes); }

            strRutaPdf = strRutaPdf + strMes;
            string strDia = datFechaEmision.Day.ToString("00") + "\\";
            if (!Directory.Exists(strRutaPdf + strDia)) { Directory.CreateDirectory(strRutaPdf + strDia); }

            strRutaPdf = strRutaPdf + strDia;
            if (!Directory.Exists(strRutaPdf)) { Directory.CreateDirectory(strRutaPdf); }

            #endregion

            #region exportador
            // extra carries every option the PDF generator reads. The keys set here are shared by
            // every Generar call below, and later steps overwrite individual keys between calls.
            DatosExternos extra = new DatosExternos();
            extra.Add("Addenda", strXMLAddenda);
            if (!string.IsNullOrEmpty(etiquetaIVA))
                extra.Add("EtiquetaIVA", etiquetaIVA);
            extra.Add("ReceptorNombre", receptorNombre);
            extra.Add("foliosContraRecibo", foliosContraRecibo);
            extra.Add("importesFacturasContraRecibo", importesFacturasContraRecibo);
            extra.Add("totalFacturaContraRecibo", totalFacturaContraRecibo);
            extra.Add("esFacturaGlobal", esVentaGlobal);
            extra.Add("totalLetraContraRecibo", totalLetraContraRecibo);
            // The value passed here is the negated flag computed above, not the raw "3.3" test.
            extra.Add("TimbrarVersion33", bVersion33);
            extra.Add("RutaRpx", strRutaRpx);
            extra.Add("totalSinCargos", totalSincargos);
            extra.Add("esVistaPrevia", esVistaPrevia);
            extra.Add("pruebaCFDI", esPruebaCFDI);
            extra.Add("FormatoCantidad", strFormatoCantidad);
            extra.Add("RetencionDevolucionArticulo", retencionDevolucionArticulo);
            extra.Add("EtiquetaIEPS", etiquetaIEPS);
            extra.Add("ImpuestosIEPS", impTrasl);
            extra.Add("usarEtiquetas", true);
            extra.Add("noUsarCancelacionAsincrona", noUsarCancelacionAsincrona);


            extra.Add("strMetodoDePagoImprimir", strMetodoDePagoImprimir);
            extra.Add("informacionMedica", infoMedica);
            extra.Add("cfdiEmisorNombre", emisorNombre);

            // Caller-supplied subtotal labels are added under their own keys. They are added
            // before the keys cleared ahead of the first render, so those cleared keys cannot be
            // preset this way.
            if (textosSubtotales != null)
            {
                foreach (DictionaryEntry entry in textosSubtotales)
                {
                    extra.Add(entry.Key, entry.Value);
                }
            }

            extra.Add("noImprimirCondicionesDePago", noImprimirCondicionesDePago);
            extra.Add("noImprimirFechaCancelacion", noImprimirFechaCancelacion);
            extra.Add("MostrarRetencionDevolucionArticulo", mostrarRetencionDevolucionArticulo);
            extra.Add("EsAmortizacion", bEsAmortizacion);
            extra.Add("DatosCartaPorte", datoscartaporte);
            extra.Add("EtiquetasExtras", etiquetasExtras);
            extra.Add("numeroRegistrosPagina", numeroRegistrosPagina);
            extra.Add("Complemento", strXMLComplemento);
            // The 24-hour date format is set only when requested. Otherwise no FormatoFecha key
            // exists.
            if (imprimir24Horas) extra.Add("FormatoFecha", "yyyy-MM-ddTHH:mm:ss");
            extra.Add("TipoComplemento", tipoComplemento);
            extra.Add("LeyendaResguardo", leyendaReguardo);
            extra.Add("NumeroHojaLeyendaResguardo", numeroHojaLeyendaResguardo);
            extra.Add("observacionesCancelacion", observacionesCancelacion);
            extra.Add("EsInterfaz", esInterface);
            if (fechaCancelacion != null)
            {
                // The cancellation date is stored already formatted as day/month/year text, not as
                // a DateTime.
                extra.Add("fechaCancelacion", Convert.ToDateTime(fechaCancelacion).ToString("dd/MM/yyyy"));
            }

            extra.Add("RutaLogotipoRpx", strLogotipoRpx);

            // Any earlier RutaCBB value is removed so the key ends up holding ".".
            if (extra.ContainsKey("RutaCBB")) extra.Remove("RutaCBB");
            extra.Add("RutaCBB", ".");

            // AgregarConcepto(0, "X", 0, 0) is called once per Conceptos node found in the XML.
            foreach (XmlNode nd in nodeList)
            {
                ventaComp.AgregarConcepto(0, "X", 0, 0);
            }
            if (fechaCancelacion != null)
            {
                // A cancellation date marks the comp object as cancelled before any render.
                ventaComp.Estatus = EstatusDoc.Cancelado;
            }
            #endregion
            strNombreReporteVenta = strNombrePdf;
            // For example, a receipt issued on day 4 of month 5 yields "yyyy\05\04\" relative to
            // the reports root.
            strRutaReporteVenta = strYear + strMes + strDia;
            IList<Document> retList = new List<Document>();
            MemoryStream ms = new MemoryStream();

            bool bPrimeraVez = true;
            // An empty reason list becomes "." so the loop below still runs once. A "." reason is
            // then drawn as empty text.
            if (string.IsNullOrEmpty(razones)) razones = ".";
            extra.Add("NoExportarPDF", true);

            var razonprincipal = "";
            // The first comma-separated entry becomes the main reason. For "ORIGINAL,COPIA" it is
            // "ORIGINAL".
            if (razones.Split(',').Length > 0)
                razonprincipal = razones.Split(',')[0];
            object comprobantef;
            GeneradorPDF Exporta = new GeneradorPDF();
            MemoryStream pdfFicheroR = new MemoryStream();

            // These keys may already be present from textosSubtotales. They are cleared so the
            // values set next are the ones the first render sees.
            if (extra["FolioNegrita"] != null) extra.Remove("FolioNegrita");
            if (extra["Razon"] != null) extra.Remove("Razon");
            if (extra["CadenaOriginalComplemento"] != null) extra.Remove("CadenaOriginalComplemento");
            if (extra["noImprimirPrecios"] != null) extra.Remove("noImprimirPrecios");

            // Only when the main reason equals "c.f" does agregarCopiaChofer decide
            // noImprimirPrecios. Every other main reason prints prices.
            if (razonprincipal == "c.f")
            {
                extra.Add("noImprimirPrecios", agregarCopiaChofer);
            }
            else
                extra.Add("noImprimirPrecios", false);


            // The main reason "." is passed as empty text, matching the handling in the reason
            // loop.
            extra.Add("Razon", razonprincipal == "." ? "" : razonprincipal);
            extra.Add("FolioNegrita", bPrimeraVez);

            extra.Add("CadenaOriginalComplemento", ventaComp.CadenaOriginalTimbre);
            // This first render produces the template pages. They are then copied and the rendered
            // document is emptied, so it can be refilled per reason.
            Exporta.Generar(out comprobantef, ventaComp, pdfFicheroR, extra, ventaComp.ArchivoXML);

            pdfFicheroR.Close();
            pdfFicheroR.Dispose();
            // Cloning keeps the template independent of comprobantef. Without it, clearing the
            // pages on the next line would also empty the copy.
            PagesCollection pagesCopia = (PagesCollection)((Document)comprobantef).Pages.Clone();
            ((Document)comprobantef).Pages.Clear();

            // intPaginas counts the pages appended so far. It decides when the resguardo legend is
            // due and is passed to DibujarTextoRazonado.
            int intPaginas = 0;

            foreach (string strRazon in razones.Split(','))
            {
                // When sm.nombreEmpresa equals one of these three names, each non-blank reason
                // gets its own freshly rendered document in retList. The template pages are not
                // used, and the shared loop body is skipped via continue.
                if (sm.nombreEmpresa == "EMPRESA MUESTRA NORTE" || sm.nombreEmpresa == "EMPRESA MUESTRA CENTRO" || sm.nombreEmpresa == "EMPRESA MUESTRA PONIENTE")
                {

                    if (strRazon.Trim() != "")
                    {
                        extra.Remove("Razon");
                        extra.Remove("leyendaReguardo");
                        extra.Remove("numeroHojaLeyendaResguardo");
                        object comprobante;
                        MemoryStream pdfFichero = new MemoryStream();
                        // The legend keys are added only for the document whose 1-based position
                        // equals numeroHojaLeyendaResguardo. For example, with 3 reasons and page
                        // number 2, only the second document carries them. They are removed at the
                        // start of each iteration.
                        if (!string.IsNullOrEmpty(leyendaReguardo) && numeroHojaLeyendaResguardo == intPaginas + 1)
                        {
                            extra.Add("leyendaReguardo", leyendaReguardo);
                            extra.Add("numeroHojaLeyendaResguardo", numeroHojaLeyendaResguardo);
                        }
                        extra.Add("Razon", strRazon);
                        GeneradorPDF ExportaRepeat = new GeneradorPDF();
                        ExportaRepeat.Generar(out comprobante, ventaComp, pdfFichero, extra, ventaComp.ArchivoXML);
                        retList.Add((Document)comprobante);
                        pdfFichero.Close();
                        pdfFichero.Dispose();
                        // In this branch intPaginas counts documents, one per reason, not pages.
                        intPaginas = intPaginas + 1;
                    }
                    continue;
                }
                // Whitespace-only entries, such as those from a trailing comma, are skipped
                // without adding pages.
                if (strRazon.Trim() != "")
                {
                    // When the legend falls on the next page, a fresh render with the legend keys
                    // is appended instead of a template copy. It keeps the Razon value from the
                    // first render, and DibujarTextoRazonado is not called for it. The counter
                    // advances by one.
                    if (!string.IsNullOrEmpty(leyendaReguardo) && numeroHojaLeyendaResguardo == intPaginas + 1)
                    {
                        object comprobante;
                        MemoryStream pdfFichero = new MemoryStream();
                        extra.Add("leyendaReguardo", leyendaReguardo);
                        extra.Add("numeroHojaLeyendaResguardo", numeroHojaLeyendaResguardo);
                        GeneradorPDF ExportaRepeat = new GeneradorPDF();
                        ExportaRepeat.Generar(out comprobante, ventaComp, pdfFichero, extra, ventaComp.ArchivoXML);
                        ((Document)comprobantef).Pages.AddRange(((Document)comprobante).Pages);
                        pdfFichero.Close();
                        pdfFichero.Dispose();
                        intPaginas = intPaginas + 1;

                    }
                    else
                    {
                        ((Document)comprobantef).Pages.AddRange((PagesCollection)pagesCopia.Clone());

                        // intPaginas is passed as the count of pages already present before this
                        // copy. For example, with a two-page template and "ORIGINAL,COPIA", the
                        // first call gets 0 and the second gets 2.
                        DibujarTextoRazonado(((Document)comprobantef).Pages, strRazon == "." ? "" : strRazon, intPaginas, "", 0, "");
                        // comprobantef is added to the list only once. Later reasons append pages
                        // to that same object, so it accumulates every copy, for example four
                        // pages for two reasons of two pages each.
                        if (retList.Count == 0)
                            retList.Add((Document)comprobantef);

                        // This branch advances by the template's page count, unlike the
                        // single-page step of the legend branch.
                        intPaginas = intPaginas + pagesCopia.Count;
                        bPrimeraVez = false;

                    }
                }
            }

            // A second layout replaces RutaRpx and receives the stored XML through XmlAlmacenado
            // rather than the last Generar argument. It is rendered as a separate document after
            // all reason pages.
            if (!string.IsNullOrEmpty(strRutaSegundoRpx))
            {
                extra.Remove("RutaRpx");
                extra.Add("RutaRpx", strRutaSegundoRpx);
                object comprobante;
                GeneradorPDF ExportaRepeat = new GeneradorPDF();
                MemoryStream pdfFichero = new MemoryStream();
                extra.Remove("XmlAlmacenado");
                extra.Add("XmlAlmacenado", ventaComp.ArchivoXML);
                ExportaRepeat.Generar(out comprobante, ventaComp, pdfFichero, extra, "");
                retList.Add((Document)comprobante);
                pdfFichero.Close();
                pdfFichero.Dispose();
            }

            // Page order within the accumulated document follows the order of the reasons in the
            // razones string.
            return retList;
        }
        
    }
}
