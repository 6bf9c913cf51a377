/*
 * Stamps each rendered CFD report with a rotated watermark and, when cancellation data is present,
 * the cancellation date and remarks; it also declares the generator's fields. rptCFD_ReportEnd
 * reads flags and texts from oDatosExternos and picks the watermark text. It then chooses the
 * drawing rectangles from the first page's height and draws the same overlay on every page of the
 * finished document. The field block holds namespace-agnostic XPath expressions for the
 * Comprobante nodes, its complements and its point-of-sale addenda, together with the report, its
 * control collections and a date format string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.Export.Pdf;
using System.ServiceModel;
using VelleLio.CFD.Core.Complementos;
using VelleLio.CFDI.Core;
using HtmlAgilityPack;
using System.Web;

namespace VelleLio.CFD.Generadores
{
    /// <summary>
    /// Summary description for GeneradorPDF.
    /// </summary>
    public partial class GeneradorPDF : GeneradorBase
    {
        #region Campos

        /// <summary>
        /// Has the ReportEnd handler signature. It casts the sender to ActiveReport and reads
        /// Pages[0], so the report must have produced at least one page.
        /// </summary>
        void rptCFD_ReportEnd(object o, EventArgs e)
        {
            bool esVistaPrevia = false;
            bool demo = false;
            #region Asignacion de valores

            #region demo
            // Both flags are unboxed with a direct (bool) cast, so the stored value must be a
            // boxed bool; a string such as "true" throws InvalidCastException.
            if (oDatosExternos["esVistaPrevia"] != null)
            {
                esVistaPrevia = (bool)oDatosExternos["esVistaPrevia"];
            }
            if (oDatosExternos["pruebaCFDI"] != null)
            {
                demo = (bool)oDatosExternos["pruebaCFDI"];
            }
            #endregion
            // Default text. Preview changes it to "Sin validez oficial", and a demo with no
            // fechaCancelacion changes it to "CFDI DEMO". A non-empty textoCancelado replaces
            // whichever text was chosen whenever fechaCancelacion is present, even in preview.
            string watermark = "CANCELADO";

            ActiveReport r = (ActiveReport)o;

            // Bold Arial at 50 for the watermark, 20 for the cancellation date and 11 for the
            // remarks.
            Font fontCFDI = new Font("Arial", 50, FontStyle.Bold);
            Font fontFecCan = new Font("Arial", 20, FontStyle.Bold);
            Font fontobservaciones = new Font("Arial", 11, FontStyle.Bold);


            float documentoOffsetX = 1.0F;
            float documentoOffsetY;

            var tamDoc = r.Document.Pages[0].Size;

            // Pages shorter than 10 move the watermark box up to Y = -2 instead of Y = 1; the same
            // height test later moves the date and remarks boxes.
            if (tamDoc.Height < 10)
                documentoOffsetY = -2;
            else
                documentoOffsetY = 1;           

            // The watermark box is 6.5 wide by 9 tall, raised to 10 tall for preview and demo; the
            // two 2F values size the date box.
            float documentoWidthDefault = 6.5F;
            float documentoWidthDefaultY = 2F;
            float documentoHeightDefault = 9F;
            float documentoHeightDefaultFecha = 2F;

            if (esVistaPrevia)
            {
                fontCFDI = new Font("Arial", 50, FontStyle.Bold);
                watermark = "Sin validez oficial";
                documentoHeightDefault = 10F;
            }
            else if (demo && oDatosExternos["fechaCancelacion"] == null)
            {
                fontCFDI = new Font("Arial", 50, FontStyle.Bold);
                watermark = "CFDI DEMO";
                documentoHeightDefault = 10F;
            }

            if (oDatosExternos["fechaCancelacion"] != null)
            {
                if (oDatosExternos["textoCancelado"] != null && !string.IsNullOrEmpty(oDatosExternos["textoCancelado"].ToString()))
                    watermark = oDatosExternos["textoCancelado"].ToString();
            }



            RectangleF rectangle = new RectangleF(documentoOffsetX, documentoOffsetY, documentoWidthDefault, documentoHeightDefault);
            // For pages at least 10 tall, the date box sits at (4, 5) sized 2 by 2, and the
            // remarks box at (3.2, 5.6) sized 4 wide by 2 tall.
            RectangleF rectangleFecCan = new RectangleF(4, 5, documentoHeightDefaultFecha, documentoWidthDefaultY);
            RectangleF rectangleobservaciones = new RectangleF(3.2F, 5.6F, 4f, documentoWidthDefaultY);

            var tamPag = r.Document.Pages[0].Size;

            // Below 10, the date and remarks boxes move to (1.3, -1.5) and (1.6, -1.2) and take
            // the watermark box's 6.5 width and current height.
            if(tamPag.Height < 10)
            {
                rectangleFecCan = new RectangleF(1.3F, -1.5F, documentoWidthDefault, documentoHeightDefault);
                rectangleobservaciones = new RectangleF(1.6F, -1.2F, documentoWidthDefault, documentoHeightDefault);
            }

            // The page's ForeColor and Font act as the current pen for DrawText, so each text is
            // preceded by setting them. Both are reset at the start of every page because the
            // remarks leave the 11-point font active.
            for (int i = 0; i < r.Document.Pages.Count; i++)
            {
                // Dark gray with alpha 155 of 255, so report content shows through the watermark.
                r.Document.Pages[i].ForeColor = Color.FromArgb(155, Color.DarkGray.R, Color.DarkGray.G, Color.DarkGray.B);
                r.Document.Pages[i].Font = fontCFDI;
                r.Document.Pages[i].TextAlignment = DataDynamics.ActiveReports.TextAlignment.Right;
                r.Document.Pages[i].TextAngle = -400;
                r.Document.Pages[i].VerticalTextAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
                r.Document.Pages[i].DrawText(watermark, rectangle);

                r.Document.Pages[i].ForeColor = Color.Black;
                r.Document.Pages[i].Font = fontFecCan;

                // Preview pages get only the watermark; the date and remarks are drawn only for
                // non-preview output, and each only when its value is present.
                if (!esVistaPrevia)
                {
                    bool noImprimirFechaCancelacion = false;
                    if (oDatosExternos["noImprimirFechaCancelacion"] != null)
                    {
                        // bool.Parse accepts only "True" or "False" text (any case); any other
                        // value throws FormatException.
                        noImprimirFechaCancelacion = bool.Parse(oDatosExternos["noImprimirFechaCancelacion"].ToString());
                    }
                    if (!noImprimirFechaCancelacion)
                    {
                        if (oDatosExternos["fechaCancelacion"] != null)
                        {
                            r.Document.Pages[i].DrawText(oDatosExternos["fechaCancelacion"].ToString(), rectangleFecCan);
                        }
                        if (oDatosExternos["observacionesCancelacion"] != null && 
                            !String.IsNullOrEmpty(oDatosExternos["observacionesCancelacion"].ToString()))
                        {
                            r.Document.Pages[i].Font = fontobservaciones;
                            string observacionesCancelacion = oDatosExternos["observacionesCancelacion"].ToString();

                            // A non-empty MotivoCancelacionSAT replaces the free-text remarks with
                            // a fixed description per code; codes other than "01" to "04" keep the
                            // original remarks.
                            if (oDatosExternos["MotivoCancelacionSAT"] != null && !String.IsNullOrEmpty(oDatosExternos["MotivoCancelacionSAT"].ToString()))
                            {
                                switch (oDatosExternos["MotivoCancelacionSAT"].ToString())
                                {
                                    case "01":
                                        observacionesCancelacion = "Comprobante emitido con errores con relación";
                                        // Code "01" calls ToString on FolioSustitucionSAT, so that
                                        // entry must be non-null with this code; the folio goes on
                                        // a second line.
                                        observacionesCancelacion += "\nFolio Sustitución: " + oDatosExternos["FolioSustitucionSAT"].ToString();
                                        break;
                                    case "02":
                                        observacionesCancelacion = "Comprobante emitido con errores sin relación";
                                        break;
                                    case "03":
                                        observacionesCancelacion = "No se llevó a cabo la operación";
                                        break;
                                    case "04":
                                        observacionesCancelacion = "Operación nominativa relacionada en una factura global";
                                        break;
                                }
                            }

                            
                            string newLineStr = "";

                            // Remarks are wrapped by hand every 25 characters, cutting mid-word.
                            // For example, 60 characters give 60/25 + 1 = 3 chunks of 25, 25 and
                            // 10, each ending in CRLF. Exactly 50 characters also give 3 chunks,
                            // the last empty, which adds a blank line. Remarks of up to 25
                            // characters are drawn unchanged.
                            int linea = 25;

                            if (observacionesCancelacion.Length > linea)
                            {
                                int tamObservaciones = Convert.ToInt32(observacionesCancelacion.Length / linea) + 1;

                                for (int y = 0; y < tamObservaciones; y++)
                                {
                                    // The last chunk takes only what remains, so Substring never
                                    // runs past the end.
                                    int limit = ((linea * y) + linea) > observacionesCancelacion.Length ?
                                                                (observacionesCancelacion.Length - (linea * y)) : linea;

                                    newLineStr += observacionesCancelacion.Substring(linea * y, limit) + "\r\n";
                                }
                            }
                            else
                            {
                                newLineStr = observacionesCancelacion;
                            }

                            r.Document.Pages[i].DrawText(newLineStr, rectangleobservaciones);

                        }
                    }

                }
            }
        }
        #endregion
        #region Propiedades
        IList<ARControl> controles = new List<ARControl>();

        private string _rfcEmisorGlobal = "";
        /// <summary>
        /// Each XPath matches by local-name(), so it finds nodes whatever namespace prefix or URI
        /// the XML uses. Every path starts at the Comprobante element, so it must be evaluated from
        /// the node that contains it, such as the XmlDocument itself.
        /// </summary>
        string xPathInformacionGlobal = "*[local-name()='Comprobante']/*[local-name()='InformacionGlobal']";
        string xPathEmisor = "*[local-name()='Comprobante']/*[local-name()='Emisor']";
        string xPathNodoRelacionado = "*[local-name()='Comprobante']/*[local-name()='CfdiRelacionados']";
        string xPathDomFiscal = "*[local-name()='Comprobante']/*[local-name()='Emisor']/*[local-name()='DomicilioFiscal']";
        /// <summary>
        /// These two paths read addresses from the InformacionAdicionalPuntoDeVenta addenda, not
        /// from the Emisor and Receptor nodes that xPathDomFiscal and xPathReceptorDom point to.
        /// </summary>
        string xPathDomFiscal33 = "*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']/*[local-name()='EmisorDomicilio']";
        string xPathReceptorDom33 = "*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']/*[local-name()='ReceptorDomicilio']";
        string xPathExpEn = "*[local-name()='Comprobante']/*[local-name()='Emisor']/*[local-name()='ExpedidoEn']";

        string xPathReceptor = "*[local-name()='Comprobante']/*[local-name()='Receptor']";
        string xPathReceptorDom = "*[local-name()='Comprobante']/*[local-name()='Receptor']/*[local-name()='Domicilio']";

        string xPathConcepto = "*[local-name()='Comprobante']/*[local-name()='Conceptos']/*[local-name()='Concepto']";

        /// <summary>
        /// This path has no impuesto filter, so it matches every Traslado node.
        /// </summary>
        string xPathImpuestoTrasladadoIva16 = "*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado']";

        string xPathImpuestoRetencionLocal = "*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='ImpuestosLocales']";

        string xPathComercioExterior = "*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='ComercioExterior']";
        string xPathCartaPorte = "*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='CartaPorte']";
        string xPathCartaPorteUbicaciones = "*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='CartaPorte']/*[local-name()='Ubicaciones']";
        string xPathCartaPorteMercancias = "*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='CartaPorte']/*[local-name()='Mercancias']";
        string xPathCartaPorteMercanciasAutoTransporte = "*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='CartaPorte']/*[local-name()='Mercancias']/*[local-name()='Autotransporte']";
        string xPathCartaPorteMercanciasMaritimo = "*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='CartaPorte']/*[local-name()='Mercancias']/*[local-name()='TransporteMaritimo']";
        string xPathCartaPorteMercanciasAereo = "*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='CartaPorte']/*[local-name()='Mercancias']/*[local-name()='TransporteAereo']";
        string xPathCartaPorteMercanciasFerroviario = "*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='CartaPorte']/*[local-name()='Mercancias']/*[local-name()='TransporteFerroviario']";
        string xPathCartaPorteMercanciasAutoTransporteRemolques = "*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='CartaPorte']/*[local-name()='Mercancias']/*[local-name()='Autotransporte']/*[local-name()='Remolques']";
        string xPathCartaPorteFigurasTransporte = "*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='CartaPorte']/*[local-name()='FiguraTransporte']";

        string xPathParcialesConstruccion = "*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='parcialesconstruccion']";

        string xPathComercioExteriorDestinatario = "*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='ComercioExterior']/*[local-name()='Destinatario']";
        string xPathComercioExteriorReceptor = "*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='ComercioExterior']/*[local-name()='Receptor']";
        string xPathComercioExteriorPropietario = "*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='ComercioExterior']/*[local-name()='Propietario']";
        /// <summary>
        /// Unlike the other ComercioExterior paths, this one goes down to the Mercancia nodes and
        /// returns one node per item.
        /// </summary>
        string xPathComercioExteriorMercancias = "*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='ComercioExterior']/*[local-name()='Mercancias']/*[local-name()='Mercancia']";

        string xPathComplementoPagos = "*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='Pagos']";

        /// <summary>
        /// Each tax filter comes in two forms. The plain one tests a lowercase impuesto attribute
        /// holding a tax name; the 33 one tests a capitalized Impuesto attribute holding a code. A
        /// document therefore matches only the form that fits its attribute casing.
        /// </summary>
        string xPathImpuestoTrasladadoIeps = "*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado'][@impuesto='IEPS']";
        string xPathImpuestoTrasladadoIeps33 = "*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado'][@Impuesto='003']";
        string xPathImpuestoRetenidoIsr = "*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Retenciones']/*[local-name()='Retencion'][@impuesto='ISR']";
        string xPathImpuestoRetenidoIsr33 = "*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Retenciones']/*[local-name()='Retencion'][@Impuesto='001']";
        string xPathImpuestoRetenidoIva = "*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Retenciones']/*[local-name()='Retencion'][@impuesto='IVA']";
        string xPathImpuestoRetenidoIva33 = "*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Retenciones']/*[local-name()='Retencion'][@Impuesto='002']";

        string xPathAddendaFactura = "*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']";
        string xPathAddendaFacturaEmisorDomicilio = "*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']/*[local-name()='EmisorDomicilio']";
        string xPathAddendaFacturaOtros = "*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']/*[local-name()='Otro']";
        string xPathAddendaFacturaOC = "*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']/*[local-name()='OrdenCompra']";
        string xPathAddendaFacturaPE = "*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']/*[local-name()='PersonaEmbarcar']";
        string xPathAddendaFacturaPEDom = "*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']";
        string xPathAddendaFacturaDocumentosFuente = "*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']/*[local-name()='DocumentoFuente']";
        string xPathAddendaFacturaConceptos = "*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']/*[local-name()='Concepto']";
        string xPathAddendaFacturaMoneda = "*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']/*[local-name()='Moneda']";
        string xPathAddendaFacturaEmisor = "*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']/*[local-name()='Emisor']";
        string xPathAddendaFacturaReceptor = "*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']/*[local-name()='Receptor']";
        string xPathAddendaFacturaCP = "*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']/*[local-name()='CartaPorte']";
        
        string versionCFDI = "";
        /// <summary>
        /// Day/month/year with a 12-hour clock and the tt designator, whose AM/PM text comes from
        /// the current culture.
        /// </summary>
        string strFormatoFecha = "dd/MM/yyyy hh:mm:ss tt";


        string cadenaOriginalComplemento = string.Empty;

        #endregion
        #region Propiedades sólo de lectura

        /// <summary>
        /// Each GeneradorPDF creates its own ActiveReport and control Hashtable when it is
        /// constructed.
        /// </summary>
        private ActiveReport rptCFD = new ActiveReport();
        private Hashtable hashControles = new Hashtable();
        #endregion

        bool _buscarCamposCnoceptos = true;
        #endregion

        public GeneradorPDF()
            : base()
        {

        }
    }
}
