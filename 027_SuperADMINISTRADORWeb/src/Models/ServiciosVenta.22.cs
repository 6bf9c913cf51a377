/*
 * Renders a stamped invoice XML into a PDF that holds one copy per reason label, and saves it
 * under a year\month\day folder. GenerarEsquema70Razonado reads the version, series, folio, date
 * and RFCs from comp.ArchivoXML. It fills the DatosExternos bag d that drives GeneradorPDF,
 * renders once, then repeats or regenerates pages for each comma-separated entry in razones. The
 * copies, plus an optional report from a second layout, are merged with JoinDocuments and exported
 * to a file whose name and relative folder come back through the two ref parameters. d is shared
 * and mutated across every Generar call, so the keys removed and re-added between calls decide
 * what each copy shows.
 */
#region Directivas

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using VelleLio.Base.Handlers;
using VelleLio.CFD;
using VelleLio.CFD.Documentos;
using VelleLio.CFD.Generadores;
using Spring.Transaction.Interceptor;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Validation;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using ClosedXML.Excel;
using System.Configuration;
using System.Runtime.InteropServices;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.Export.Pdf;

#endregion Directivas

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Contiene los metodos relacionados con la Clase Ventas
    /// </summary>
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
    {
        #region Metodos
        /// <summary>
        /// comp is dynamic, so ArchivoXML, CadenaOriginalTimbre, Estatus and AgregarConcepto are
        /// resolved at run time and must exist on whatever object is passed. The PDF is written
        /// only when at least one report is collected; the ref outputs are set either way.
        /// </summary>
        public void GenerarEsquema70Razonado(string strRutaRpx, string strRutaAlmacen, string strXMLAddenda,string strLogotipoRpx, ref string strNombreReporteVenta, ref string strRutaReporteVenta, int tipoAddenda = 0, string xml = "", string razones = "", string razonCliente = "", string etiquetaIVA = "", string etiquetaISR = "", string etiquetaIVARetenido = "", string etiquetaIEPS = "", DateTime? fechaCancelacion = null, int idEmp = 0, int idSuc = 0, long idCFD = 0, string observacionesCancelacion = "", string strXMLComplemento = "", int tipoComplemento = 0, int numeroRegistrosPagina = 0, bool imprimir24Horas = false, bool agregarCopiaChofer = false, bool bEsAmortizacion = false, List<string[]> impTrasl = null, dynamic comp = null, string[] etiquetasExtras = null, string retencionDevolucionArticulo = "", string strFormatoCantidad = "", Decimal totalSincargos = 0.00M, Hashtable datoscartaporte = null, string strRutaSegundoRpx = "", Hashtable textosSubtotales = null, bool mostrarRetencionDevolucionArticulo = false, InformacionMedica infoMedica = null, string leyendaReguardo = "", int numeroHojaLeyendaResguardo = 0, bool esInterface = false, bool esPruebaCFDI = false, string strMetodoDePagoImprimir = "", bool noUsarCancelacionAsincrona = false, bool noImprimirFechaCancelacion = false, bool noImprimirCondicionesDePago = false, string foliosContraRecibo = "", string importesFacturasContraRecibo = "", string totalFacturaContraRecibo = "", bool esVentaGlobal = false, string receptorNombre = "", bool esVistaPrevia = false, string totalLetraContraRecibo = "", string emisorNombre = "", string motivoCancelacionSAT = "", string folioSustitucionSAT = "", string saldoFacturaDespuesAplicarAnticipo = "", bool bNoTotales = false)
        {
            string strRFCReceptor = "";
            string strRFC = "";
            string strSerie = "";
            string strFolio = "";
            DateTime dtFechaFactura = DateTime.Today;
            //carga el xml del comprobante capturado
            XmlDocument doc = new XmlDocument();
            // The whole method works from the XML already stored in the comprobante, not from the
            // xml parameter.
            doc.LoadXml(comp.ArchivoXML);

            bool timbrarVersion33 = false;
            // A Version of "3.3" or "4.0" selects the capitalized attribute names (Serie, Folio,
            // Fecha, Rfc); anything else, including a missing attribute, falls back to the
            // lowercase names of the older schema.
            if (doc.ChildNodes[0].Attributes["Version"] != null)
            {
                if (doc.ChildNodes[0].Attributes["Version"].Value == "3.3" || doc.ChildNodes[0].Attributes["Version"].Value == "4.0")
                {
                    timbrarVersion33 = true;
                }
            }
            //obtenemos la serie y el folio del Comprobante
            XmlNode node = doc.SelectSingleNode("*[local-name()='Comprobante']");
            if (node != null)
            {
                // A missing Serie or Folio becomes an empty string, but Fecha is read without a
                // null check, so a Comprobante node without it throws.
                strSerie = node.Attributes[timbrarVersion33 ? "Serie" : "serie"] != null ? node.Attributes[timbrarVersion33 ? "Serie" : "serie"].Value.ToString() : string.Empty;
                strFolio = node.Attributes[timbrarVersion33 ? "Folio" : "folio"] != null ? node.Attributes[timbrarVersion33 ? "Folio" : "folio"].Value.ToString() : string.Empty;
                // Only the date part before 'T' is parsed, so the time of day never affects the
                // folder chosen below.
                dtFechaFactura = DateTime.Parse(node.Attributes[timbrarVersion33 ? "Fecha" : "fecha"].Value.ToString().Split('T')[0]);
            }
            node = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Emisor']");
            if (node != null)
                strRFC = node.Attributes[timbrarVersion33 ? "Rfc" : "rfc"] != null ? node.Attributes[timbrarVersion33 ? "Rfc" : "rfc"].Value.ToString() : string.Empty;
            node = doc.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']");
            if (node != null)
                strRFCReceptor = node.Attributes[timbrarVersion33 ? "Rfc" : "rfc"] != null ? node.Attributes[timbrarVersion33 ? "Rfc" : "rfc"].Value.ToString() : string.Empty;
            XmlNodeList Conceptos;
            Conceptos = doc.SelectNodes("*[local-name()='Comprobante']/*[local-name()='Conceptos']");
            string strRutaCarpetaArchivo = "";
            string strNombreArchivo;
            PathSettings path = (PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");

            // The name joins the issuer RFC, series+folio, receptor RFC and the current tick
            // count. For example, RFC "E", series "A", folio "12" and receptor "R" give "E_A12_R"
            // followed directly by the ticks digits, with no separator before them, which keeps
            // repeated runs from colliding.
            strNombreArchivo = (String.Format("{0}_{1}{2}_{3}{4}", strRFC, strSerie, strFolio, strRFCReceptor, System.DateTime.Now.Ticks.ToString())).Trim();

            //Sistema actual
            string strRutaReportes = String.Format(@"{0}Reports\DocumentosEmitidos\", path.SystemUrl);

            strRutaCarpetaArchivo = strRutaReportes;

            // Year is padded to four digits and month and day to two, so month 5 becomes the
            // folder "05\". Each level is created only when absent.
            string strYear = (dtFechaFactura.Year.ToString("0000")) + @"\";
            if (!Directory.Exists(strRutaCarpetaArchivo + strYear))
            {
                Directory.CreateDirectory(strRutaReportes + strYear);
            }

            strRutaCarpetaArchivo = strRutaReportes + strYear;

            string strMonth = dtFechaFactura.Month.ToString("00") + @"\";
            if (!Directory.Exists(strRutaCarpetaArchivo + strMonth))
            {
                Directory.CreateDirectory(strRutaCarpetaArchivo + strMonth);
            }

            strRutaCarpetaArchivo = strRutaReportes + strYear + strMonth;

            string strDay = dtFechaFactura.Day.ToString("00") + @"\";
            if (!Directory.Exists(strRutaCarpetaArchivo + strDay))
            {
                Directory.CreateDirectory(strRutaCarpetaArchivo + strDay);
            }

            strRutaCarpetaArchivo = strRutaReportes + strYear + strMonth + strDay;

            if (!Directory.Exists(strRutaCarpetaArchivo))
            {
                Directory.CreateDirectory(strRutaCarpetaArchivo);
            }

            strRutaCarpetaArchivo = strRutaReportes + strYear + strMonth + strDay;

            // d carries every option GeneradorPDF reads; the keys added here stay for all later
            // Generar calls unless removed.
            DatosExternos d = new DatosExternos();
            d.Add("Addenda", strXMLAddenda);

            // The IVA labels are added only when non-empty, so the generator keeps its own default
            // label otherwise.
            if (!string.IsNullOrEmpty(etiquetaIVA))
            {
                d.Add("EtiquetaIVA", etiquetaIVA);
            }

            if (!string.IsNullOrEmpty(etiquetaIVARetenido))
            {
                d.Add("EtiquetaIVARetenido", etiquetaIVARetenido);
            }

            d.Add("MotivoCancelacionSAT", motivoCancelacionSAT);
            d.Add("FolioSustitucionSAT", folioSustitucionSAT);
            d.Add("ReceptorNombre", receptorNombre);
            d.Add("foliosContraRecibo", foliosContraRecibo);
            d.Add("importesFacturasContraRecibo", importesFacturasContraRecibo);
            d.Add("totalFacturaContraRecibo", totalFacturaContraRecibo);
            d.Add("saldoFacturaDespuesAplicarAnticipo", saldoFacturaDespuesAplicarAnticipo);
            d.Add("NoTotalesAmortizacion", bNoTotales);
            d.Add("esFacturaGlobal", esVentaGlobal);
            d.Add("totalLetraContraRecibo", totalLetraContraRecibo);
            d.Add("TimbrarVersion33", timbrarVersion33);
            d.Add("RutaRpx", strRutaRpx);
            d.Add("totalSinCargos", totalSincargos);
            d.Add("esVistaPrevia", esVistaPrevia);
            d.Add("pruebaCFDI", esPruebaCFDI);
            d.Add("FormatoCantidad", strFormatoCantidad);
            d.Add("RetencionDevolucionArticulo", retencionDevolucionArticulo);
            d.Add("EtiquetaIEPS", etiquetaIEPS);
            d.Add("ImpuestosIEPS", impTrasl);
            d.Add("usarEtiquetas", true);
            d.Add("noUsarCancelacionAsincrona", noUsarCancelacionAsincrona);
            d.Add("strMetodoDePagoImprimir", strMetodoDePagoImprimir);
            d.Add("informacionMedica", infoMedica);
            d.Add("cfdiEmisorNombre", emisorNombre);
            // Each entry of textosSubtotales becomes its own key in d, using the Hashtable key as
            // the d key.
            if (textosSubtotales != null)
            {
                foreach (DictionaryEntry textoSubtotal in textosSubtotales)
                {
                    d.Add(textoSubtotal.Key, textoSubtotal.Value);
                }
            }
            d.Add("noImprimirCondicionesDePago", noImprimirCondicionesDePago);
            d.Add("noImprimirFechaCancelacion", noImprimirFechaCancelacion);
            d.Add("MostrarRetencionDevolucionArticulo", mostrarRetencionDevolucionArticulo);
            d.Add("EsAmortizacion", bEsAmortizacion);
            d.Add("DatosCartaPorte", datoscartaporte);
            d.Add("EtiquetasExtras", etiquetasExtras);
            d.Add("numeroRegistrosPagina", numeroRegistrosPagina);
            d.Add("Complemento", strXMLComplemento);
            if (imprimir24Horas)
            {
                // Only when imprimir24Horas is set does the report get an explicit 24-hour
                // ISO-like date format.
                d.Add("FormatoFecha", "yyyy-MM-ddTHH:mm:ss");
            }
            d.Add("TipoComplemento", tipoComplemento);
            d.Add("LeyendaResguardo", leyendaReguardo);
            d.Add("NumeroHojaLeyendaResguardo", numeroHojaLeyendaResguardo);
            d.Add("observacionesCancelacion", observacionesCancelacion);
            d.Add("EsInterfaz", esInterface);
            if (fechaCancelacion.HasValue)
            {
                // The cancellation date is passed as text in dd/MM/yyyy form. The same HasValue
                // test below also marks comp as cancelled.
                d.Add("fechaCancelacion", Convert.ToDateTime(fechaCancelacion).ToString("dd/MM/yyyy"));
            }
            d.Add("RutaLogotipoRpx", strLogotipoRpx);

            // Removing before adding guarantees RutaCBB ends up holding exactly ".".
            if (d.ContainsKey("RutaCBB"))
            {
                d.Remove("RutaCBB");
            }
            d.Add("RutaCBB", ".");

            // Adds one placeholder concept (0, "X", 0, 0) to comp for each Conceptos element
            // matched, not for each Concepto inside it.
            foreach (XmlNode node_Concepto in Conceptos)
            {
                comp.AgregarConcepto(0, "X", 0, 0);
            }

            if (fechaCancelacion.HasValue)
            {
                comp.Estatus = EstatusDoc.Cancelado;
            }

            //carga el reporte
            strNombreReporteVenta = strNombreArchivo;
            // The returned path is relative to the reports root, in the form yyyy\MM\dd\, while
            // the file itself is written under the full path.
            strRutaReporteVenta = strYear + strMonth + strDay;

            IList<Document> listaReportes = new List<Document>();
            MemoryStream ms = new MemoryStream();
            bool bFolioEnNegritas = true;
            // An empty razones becomes ".", which later maps to an empty reason text, so one
            // unlabeled copy is still produced.
            if (string.IsNullOrEmpty(razones))
            {
                razones = ".";
            }
            d.Add("NoExportarPDF", true);
            string strRaz = "";
            // strRaz is the first comma-separated reason; it labels the first render and decides
            // whether prices are hidden.
            if (razones.Split(',').Length > 0)
            {
                strRaz = razones.Split(',')[0];
            }

            object resultado;
            VelleLio.CFD.Generadores.GeneradorPDF cfd = new GeneradorPDF();
            MemoryStream msReporteEnvio = new MemoryStream();
            //emitido
            if (d["FolioNegrita"] != null)
            {
                d.Remove("FolioNegrita");
            }
            if (d["Razon"] != null)
            {
                d.Remove("Razon");
            }
            //la cadena va la vamos a mandar por addenda
            if (d["CadenaOriginalComplemento"] != null)
            {
                d.Remove("CadenaOriginalComplemento");
            }
            if (d["noImprimirPrecios"] != null)
            {
                d.Remove("noImprimirPrecios");
            }
            // Prices are hidden only when the first reason is exactly "c.f" and agregarCopiaChofer
            // is true. For example, razones "c.f,original" with agregarCopiaChofer true hides
            // prices, while "original,c.f" never does.
            if (strRaz == "c.f")
            {
                d.Add("noImprimirPrecios", agregarCopiaChofer);
            }
            else
            {
                d.Add("noImprimirPrecios", false);
            }

            d.Add("Razon", (strRaz == "." ? "" : strRaz));
            d.Add("FolioNegrita", bFolioEnNegritas);
            d.Add("CadenaOriginalComplemento", comp.CadenaOriginalTimbre);
            // This first render is the base: its pages are cloned into pc and then cleared from
            // resultado, which is then refilled per reason.
            cfd.Generar(out resultado, comp, msReporteEnvio, d, comp.ArchivoXML);
            msReporteEnvio.Close();
            msReporteEnvio.Dispose();


            // pc keeps the base pages so each later reason can append a fresh copy without
            // rendering again.
            PagesCollection pc = (PagesCollection)((Document)resultado).Pages.Clone();
            ((Document)resultado).Pages.Clear();

            int iPaginasAgregadas = 0;
            foreach (string razon in razones.Split(','))
            {
                // For these three sm.nombreEmpresa values, each non-blank reason triggers a full
                // new render added as a separate document. resultado itself is never added here,
                // and iPaginasAgregadas counts rendered reports rather than pages.
                if (sm.nombreEmpresa == "COMERCIAL EJEMPLO UNO, S.A. DE C.V." || sm.nombreEmpresa == "COMERCIAL EJEMPLO DOS SAPI DE CV" || sm.nombreEmpresa == "COMERCIAL EJEMPLO TRES SAPI DE CV")
                {
                    if (razon.Trim() != "")
                    {
                        d.Remove("Razon");
                        d.Remove("leyendaReguardo");
                        d.Remove("numeroHojaLeyendaResguardo");
                        d.Remove("noResguardo");

                        // Only the first reason's render gets noResguardo set to true; the key is
                        // removed at the start of every pass, so later reasons render without it.
                        if (iPaginasAgregadas == 0)
                        {
                            d.Add("noResguardo", true);
                        }

                        object objReporteRazon = new object();
                        MemoryStream msReporteRazon = new MemoryStream();
                        // The custody legend is added only to the render whose 1-based position
                        // equals numeroHojaLeyendaResguardo. For example, a value of 2 puts it on
                        // the second reason's copy.
                        if (!string.IsNullOrEmpty(leyendaReguardo) && numeroHojaLeyendaResguardo == iPaginasAgregadas + 1)
                        {
                            d.Add("leyendaReguardo", leyendaReguardo);
                            d.Add("numeroHojaLeyendaResguardo", numeroHojaLeyendaResguardo);
                        }

                        d.Add("Razon", razon);
                        VelleLio.CFD.Generadores.GeneradorPDF cfdRazon = new GeneradorPDF();
                        cfdRazon.Generar(out objReporteRazon, comp, msReporteRazon, d, comp.ArchivoXML);
                        listaReportes.Add((Document)objReporteRazon);
                        msReporteRazon.Close();
                        msReporteRazon.Dispose();
                        iPaginasAgregadas++;
                    }
                }
                else
                {
                    if (razon.Trim() != "")
                    {
                        // In the general path, the reason whose copy position matches
                        // numeroHojaLeyendaResguardo is rendered again with the legend and its
                        // pages are appended to resultado.
                        if (!string.IsNullOrEmpty(leyendaReguardo) && numeroHojaLeyendaResguardo == iPaginasAgregadas + 1)
                        {
                            object objReporteRazon = new object();
                            MemoryStream msReporteRazon = new MemoryStream();
                            d.Add("leyendaReguardo", leyendaReguardo);
                            d.Add("numeroHojaLeyendaResguardo", numeroHojaLeyendaResguardo);
                            VelleLio.CFD.Generadores.GeneradorPDF cfdRazon = new GeneradorPDF();
                            cfdRazon.Generar(out objReporteRazon, comp, msReporteRazon, d, comp.ArchivoXML);
                            ((Document)resultado).Pages.AddRange(((Document)objReporteRazon).Pages);
                            msReporteRazon.Close();
                            msReporteRazon.Dispose();
                            iPaginasAgregadas++;
                        }
                        else
                        {
                            ((Document)resultado).Pages.AddRange((PagesCollection)pc.Clone());
                            // Otherwise the cloned base pages are appended and the reason text is
                            // drawn starting at page index iPaginasAgregadas. With a 2-page base
                            // and razones "a,b", "a" goes on pages 0–1 and "b" on pages 2–3. A "."
                            // reason draws an empty text.
                            DibujarTextoRazonado(((Document)resultado).Pages, ((razon == ".") ? "" : razon), iPaginasAgregadas, "", 0, "");
                            // resultado accumulates every reason's pages, so it is added to the
                            // list only once.
                            if (listaReportes.Count == 0)
                            {
                                listaReportes.Add((Document)resultado);
                            }
                            iPaginasAgregadas += pc.Count;
                            bFolioEnNegritas = false;
                        }
                    }
                }
            }

            // An optional second layout is rendered with the stored XML passed through the
            // XmlAlmacenado key instead of the last argument. Its output is appended after all
            // reason copies.
            if (!string.IsNullOrEmpty(strRutaSegundoRpx))
            {
                d.Remove("RutaRpx");
                d.Add("RutaRpx", strRutaSegundoRpx);
                object objReporteRazon = new object();
                VelleLio.CFD.Generadores.GeneradorPDF cfdRazon = new GeneradorPDF();
                MemoryStream msReporteRazon = new MemoryStream();
                d.Remove("XmlAlmacenado");
                d.Add("XmlAlmacenado", comp.ArchivoXML);
                cfdRazon.Generar(out objReporteRazon, comp, msReporteRazon, d, "");
                listaReportes.Add((Document)objReporteRazon);
                msReporteRazon.Close();
                msReporteRazon.Dispose();
            }

            if (listaReportes.Count > 0)
            {
                // JoinDocuments merges the collected documents in list order before exporting the
                // combined pages to PDF in memory.
                var doc2 = JoinDocuments(listaReportes);
                var pdfExport = new PdfExport();
                pdfExport.Export(doc2, ms);

                Stream fs = null;

                if (fechaCancelacion.HasValue)
                {
                    // FileMode.Create replaces any existing file with the same name, and
                    // FileShare.None blocks other access while writing.
                    fs = System.IO.File.Open(strRutaCarpetaArchivo + strNombreArchivo + ".pdf", FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                }
                else
                {
                    fs = System.IO.File.Open(strRutaCarpetaArchivo + strNombreArchivo + ".pdf", FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                }

                //Followin code does the work
                ms.WriteTo(fs);
                // The memory buffer is copied to disk and then both streams are closed.
                ms.Close();
                ms.Dispose();
                fs.Close();
                fs.Dispose();
            }
        }
        #endregion Metodos

    }
}
