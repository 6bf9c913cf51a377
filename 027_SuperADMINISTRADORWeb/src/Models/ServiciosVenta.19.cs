/*
 * Builds two sale outputs. The first is an XML addenda string (a requestForPayment fragment) made
 * from a Hashtable of header values and the sale's detail lines. The second is a "razonado" PDF
 * rendered from a stored CFDI. FormarAddendaBrinovo walks every detail line, writes a lineItem for
 * each, and keeps running totals of transferred and retained tax that feed the summary tax
 * elements at the end. GenerarEsquema60Razonado reads the serie, folio, date and RFCs from a CFDI
 * XML string and creates year/month/day folders from that date. It then fills a DatosExternos bag,
 * loads the stored Comprobante by idCFD, renders one report per comma-separated reason and joins
 * them into a single PDF file. Both methods get their services by name from the Spring context and
 * share no state with each other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.Export.Pdf;
using VelleLio.Base;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Handlers;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.CFD;
using VelleLio.CFD.Core;
using VelleLio.CFD.Documentos;
using VelleLio.CFD.Generadores;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using HtmlAgilityPack;
using Ionic.Zip;
using log4net;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using ExcelDataReader;
using ClosedXML.Excel;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta, IGenericServices<Venta, long>
    {
        /// <summary>
        /// Every key read from datos must be present, because a missing key gives null and the
        /// ToString call throws, which the catch turns into a VelleLioException; diasPago is the
        /// only key checked for null. With esInterface true, the client article key lookup and the
        /// series tax override are both skipped.
        /// </summary>
        public string FormarAddendaBrinovo(Hashtable datos, IList<VentaDetalle> detalleFactura, bool esInterface = false)
        {
            StringBuilder sbAddendaBrinovo = new StringBuilder();

            // These services are resolved and cast before the try block, so a missing or mistyped
            // Spring object definition throws its own exception here instead of a
            // VelleLioException.
            IApplicationContext contextoSpring = ContextRegistry.GetContext();
            ServiciosArticuloCliente servAC = (ServiciosArticuloCliente)contextoSpring.GetObject("ServiciosArticuloCliente");
            ServiciosSucursal servSucursal = (ServiciosSucursal)contextoSpring.GetObject("ServiciosSucursal");
            IServiciosSerieFolioDocumento servSerie = (IServiciosSerieFolioDocumento)contextoSpring.GetObject("ServiciosSerieFolioDocumento");

            // Running totals over all lines: the sums of transferred and retained tax amounts and
            // the last rate seen for each kind. For example, two lines with transferred tax 16.00
            // and 8.00 at rate 16 end with netImpostoTra 24.00 and impostoTraTasa 16.
            decimal netImpostoTra = 0, netImpostoRet = 0, impostoTraTasa = 0, impostoRetTasa = 0;
            string moneda;

            try
            {
                //**********addenda brinovo**************
                sbAddendaBrinovo.Append(string.Format("<requestForPayment type=\"SimpleInvoiceType\" contentVersion=\"1.3.1\" documentStructureVersion=\"AMC7.1\" documentStatus=\"ORIGINAL\" DeliveryDate=\"{0}\">", DateTime.Today.ToLocalTime().ToString("yyyy-MM-dd")));

                sbAddendaBrinovo.Append("<requestForPaymentIdentification><entityType>INVOICE</entityType><uniqueCreatorIdentification>ABC99999999</uniqueCreatorIdentification></requestForPaymentIdentification>");

                // sociedad is written unconditionally, so an empty value still produces an empty
                // text element.
                sbAddendaBrinovo.Append(string.Format("<specialInstruction code=\"SOC\"><text>{0}</text></specialInstruction>", datos["sociedad"].ToString()));
                // Only numeroOrden decides whether the order block appears; fechaOrdenCompra is
                // inserted exactly as stored, without reformatting.
                if (datos["numeroOrden"].ToString() != "")
                    sbAddendaBrinovo.Append(string.Format("<orderIdentification><referenceIdentification type=\"ON\">{0}</referenceIdentification><ReferenceDate>{1}</ReferenceDate></orderIdentification>", datos["numeroOrden"].ToString(), datos["fechaOrdenCompra"].ToString()));
                if (datos["division"].ToString() != "")
                    sbAddendaBrinovo.Append(string.Format("<AdditionalInformation><referenceIdentification type=\"DIV\">{0}</referenceIdentification></AdditionalInformation>", datos["division"].ToString()));
                // The buyer element is always present and is left empty when comprador is blank.
                if (datos["comprador"].ToString() != "")
                    sbAddendaBrinovo.Append(string.Format("<buyer><contactInformation><personOrDepartmentName><text>{0}</text></personOrDepartmentName></contactInformation></buyer>", datos["comprador"].ToString()));
                else
                    sbAddendaBrinovo.Append("<buyer></buyer>");
                if (datos["numeroProveedor"].ToString() != "")
                    sbAddendaBrinovo.Append(string.Format("<seller><alternatePartyIdentification type=\"SELLER_ASSIGNED_IDENTIFIER_FOR_A_PARTY\">{0}</alternatePartyIdentification></seller>", datos["numeroProveedor"].ToString()));


                // Name, street and city go through Tools.StringTruncate with a limit of 35, and
                // the postal code with a limit of 9.
                sbAddendaBrinovo.Append(string.Format("<shipTo><nameAndAddress><name>{0}</name><streetAddressOne>{1}</streetAddressOne><city>{2}</city><postalCode>{3}</postalCode></nameAndAddress></shipTo>",
                    Tools.StringTruncate(datos["planta"].ToString(), 35),
                    Tools.StringTruncate(datos["plantaDireccion"].ToString(), 35),
                    Tools.StringTruncate(datos["plantaCiudad"].ToString(), 35),
                    Tools.StringTruncate(datos["plantaCP"].ToString(), 9)
                    ));

                // InvoiceCreator reuses numeroProveedor without truncation and is written even
                // when that value is empty, unlike the seller element above.
                sbAddendaBrinovo.Append(string.Format("<InvoiceCreator><alternatePartyIdentification type=\"IA\">{0}</alternatePartyIdentification><nameAndAddress><name>{1}</name><streetAddressOne>{2}</streetAddressOne><city>{3}</city><postalCode>{4}</postalCode></nameAndAddress></InvoiceCreator>",
                    datos["numeroProveedor"].ToString(),
                    Tools.StringTruncate(datos["emisorNombre"].ToString(), 35),
                    Tools.StringTruncate(datos["emisorDireccion"].ToString(), 35),
                    Tools.StringTruncate(datos["emisorCiudad"].ToString(), 35),
                    Tools.StringTruncate(datos["emisorCP"].ToString(), 9)
                    ));

                // The header customs block needs all four customs values to be non-empty; if any
                // one is blank, the whole block is omitted.
                if (datos["numeroPedimento"].ToString() != "" && datos["fechaPedimento"].ToString() != "" && datos["nombreAduana"].ToString() != "" && datos["ciudadAduana"].ToString() != "")
                    sbAddendaBrinovo.Append(string.Format("<Customs><alternatePartyIdentification type=\"TN\">{0}</alternatePartyIdentification><ReferenceDate>{1}</ReferenceDate><nameAndAddress><name>{2}</name><city>{3}</city></nameAndAddress></Customs>",
                        datos["numeroPedimento"].ToString(), datos["fechaPedimento"].ToString(),
                        Tools.StringTruncate(datos["nombreAduana"].ToString(), 35),
                        Tools.StringTruncate(datos["ciudadAduana"].ToString(), 35)
                        ));

                // The currency code goes through StringTruncate with a limit of 3, and tipoCambio
                // is written as stored.
                sbAddendaBrinovo.Append(string.Format("<currency currencyISOCode=\"{0}\"><currencyFunction>BILLING_CURRENCY</currencyFunction><rateOfChange>{1}</rateOfChange></currency>", Tools.StringTruncate(datos["moneda"].ToString(), 3), datos["tipoCambio"].ToString()));
                // The paymentTerms block appears only when diasPago exists and is non-empty.
                if (datos["diasPago"] != null)
                {
                    if (datos["diasPago"].ToString() != "")
                    {
                        sbAddendaBrinovo.Append(string.Format("<paymentTerms paymentTermsEvent=\"DATE_OF_INVOICE\" PaymentTermsRelationTime=\"REFERENCE_AFTER\">"));
                        sbAddendaBrinovo.Append(string.Format("<netPayment netPaymentTermsType=\"BASIC_NET\">"));
                        sbAddendaBrinovo.Append(string.Format("<paymentTimePeriod><timePeriodDue timePeriod=\"DAYS\"><value>{0}</value></timePeriodDue></paymentTimePeriod>", datos["diasPago"].ToString()));
                        sbAddendaBrinovo.Append(string.Format("</netPayment>"));
                        // descuento must be present whenever diasPago is set. A non-empty value is
                        // parsed with decimal.Parse, and a non-numeric value throws into the
                        // catch; only positive discounts are written, so "2.5" gives a
                        // discountPayment and "0" gives none.
                        if (datos["descuento"].ToString() != "")
                            if (decimal.Parse(datos["descuento"].ToString()) > 0)
                                sbAddendaBrinovo.Append(string.Format("<discountPayment discountType=\"ALLOWANCE_BY_PAYMENT_ON_TIME\"><percentage>{0}</percentage></discountPayment>", datos["descuento"].ToString()));
                        sbAddendaBrinovo.Append(string.Format("</paymentTerms>"));
                    }
                }

                //conceptos
                foreach (VentaDetalle d in detalleFactura)
                {
                    // Each detail line becomes one lineItem numbered by its Partida, in the order
                    // of detalleFactura.
                    sbAddendaBrinovo.Append(string.Format("<lineItem type=\"SimpleInvoiceLineItemType\" number=\"{0}\">", d.Partida));
                    // The gtin element always carries the article's own key, whatever the
                    // alternate key below turns out to be.
                    sbAddendaBrinovo.Append(string.Format("<tradeItemIdentification><gtin>{0}</gtin></tradeItemIdentification>", d.Articulo.Clave));
                    // moneda is reused here to hold the buyer-assigned article key and is reset
                    // for every line.
                    moneda = "";
                    // Outside interface mode, a client-specific key is looked up from the sale's
                    // client id and the article key; an empty result falls back to the article
                    // key.
                    if (!esInterface)
                        moneda = servAC.ObtenerClaveArticuloCliente(d.Venta.Cliente.Id, d.Articulo.Clave); //Obtenemos el numero de articulo alterno
                    if (moneda == "")
                        moneda = d.Articulo.Clave;
                    sbAddendaBrinovo.Append(string.Format("<alternateTradeItemIdentification type=\"BUYER_ASSIGNED\">{0}</alternateTradeItemIdentification>", Tools.StringTruncate(moneda, 35)));
                    sbAddendaBrinovo.Append(string.Format("<tradeItemDescriptionInformation language=\"ES\"><longText>{0}</longText></tradeItemDescriptionInformation>", Tools.StringTruncate(d.Articulo.Nombre, 35)));

                    // Quantities and amounts use the custom format "0.00", which rounds to two
                    // places and uses the current culture's decimal separator; a quantity of 3
                    // becomes "3.00".
                    sbAddendaBrinovo.Append(string.Format("<invoicedQuantity unitOfMeasure=\"{0}\">{1}</invoicedQuantity>", d.UnidadMedida1Nombre, d.Cantidad1.ToString("0.00")));

                    // The line Subtotal and Total serve as gross and net price here and are
                    // repeated in totalLineAmount at the end of the line.
                    sbAddendaBrinovo.Append(string.Format("<grossPrice><Amount>{0}</Amount></grossPrice>", d.Subtotal.ToString("0.00")));
                    sbAddendaBrinovo.Append(string.Format("<netPrice><Amount>{0}</Amount></netPrice>", d.Total.ToString("0.00")));

                    // A line-level customs block is written whenever the line has its own
                    // pedimento, independent of the header customs block.
                    if (string.IsNullOrEmpty(d.AduanaPedimento) == false)
                    {
                        sbAddendaBrinovo.Append(string.Format("<Customs><alternatePartyIdentification type=\"TN\">{0}</alternatePartyIdentification><ReferenceDate>{1}</ReferenceDate><nameAndAddress><name>{2}</name></nameAndAddress></Customs>", d.AduanaPedimento, Convert.ToDateTime(d.AduanaFecha).ToString("yyyy-MM-dd"), Tools.StringTruncate(d.Aduana, 35)));
                    }

                    if (string.IsNullOrEmpty(d.Series) == false)
                        sbAddendaBrinovo.Append(string.Format("<LogisticUnits><serialShippingContainerCode type=\"BJ\">{0}</serialShippingContainerCode></LogisticUnits>", d.Series));

                    // Pallet information needs both a positive second quantity and a second unit
                    // of measure.
                    if (d.Cantidad2 > 0)
                    {
                        if (d.UnidadMedida2 != null)
                            sbAddendaBrinovo.Append(string.Format("<palletInformation><palletQuantity>{0}</palletQuantity><description type=\"PALLET_80x100\">{1}</description><transport><methodOfPayment>PREPAID_BY_SELLER</methodOfPayment></transport></palletInformation>", d.Cantidad2, d.UnidadMedida2.Nombre));
                    }

                    // Lot information is written only when a lot exists; the productionDate
                    // attribute is added only when FechaProduccion is set.
                    if (string.IsNullOrEmpty(d.Lote) == false)
                    {
                        if (d.FechaProduccion != null)
                            sbAddendaBrinovo.Append(string.Format("<extendedAttributes><lotNumber productionDate=\"{0}\">{1}</lotNumber></extendedAttributes>", Convert.ToDateTime(d.FechaProduccion).ToString("yyyy-MM-dd"), d.Lote));
                        else
                            sbAddendaBrinovo.Append(string.Format("<extendedAttributes><lotNumber>{0}</lotNumber></extendedAttributes>", d.Lote));
                    }

                    //recorremos los impuestos
                    foreach (VentaImpuesto vi in d.Impuestos)
                    {
                        moneda = "";
                        // Types G, T and E count as transferred, and ISR and IVA as retained. Any
                        // other type adds to neither total but still emits a
                        // tradeItemTaxInformation with an empty taxCategory. Every entry is
                        // labelled VAT whatever its type.
                        if (vi.Tipo == "G" || vi.Tipo == "T" || vi.Tipo == "E")
                        {
                            moneda = "TRANSFERIDO";
                            netImpostoTra += vi.Importe;
                            // The transferred rate is kept only when positive, so a zero-rate tax
                            // after a 16 one leaves 16. The retained rate below is simply
                            // overwritten by the last retained tax, zero included.
                            if (vi.Tasa > 0)
                                impostoTraTasa = vi.Tasa;
                        }
                        else if (vi.Tipo == "ISR" || vi.Tipo == "IVA")
                        {
                            moneda = "RETENIDO";

                            netImpostoRet += vi.Importe;
                            impostoRetTasa = vi.Tasa;
                        }
                        sbAddendaBrinovo.Append(string.Format("<tradeItemTaxInformation><taxTypeDescription>VAT</taxTypeDescription><referenceNumber>V0</referenceNumber><tradeItemTaxAmount><taxPercentage>{0}</taxPercentage><taxAmount>{1}</taxAmount></tradeItemTaxAmount><taxCategory>{2}</taxCategory></tradeItemTaxInformation>", vi.Tasa.ToString("0.00"), vi.Importe.ToString("0.00"), moneda));
                    }

                    // totalLineAmount repeats the same Subtotal and Total already written as gross
                    // and net price.
                    sbAddendaBrinovo.Append(string.Format("<totalLineAmount><grossAmount><Amount>{0}</Amount></grossAmount><netAmount><Amount>{1}</Amount></netAmount></totalLineAmount>", d.Subtotal.ToString("0.00"), d.Total.ToString("0.00")));
                    sbAddendaBrinovo.Append("</lineItem>");
                }

                // Invoice totals are read from the first line's Venta, so detalleFactura must hold
                // at least one line, and every line is taken to belong to the same sale. An empty
                // list throws here and surfaces as a VelleLioException.
                sbAddendaBrinovo.Append(string.Format("<totalAmount><Amount>{0}</Amount></totalAmount>", detalleFactura[0].Venta.Total.ToString("0.00")));
                // baseAmount comes from the sale's TotalSubtotal, not from a sum of the lines
                // written above.
                sbAddendaBrinovo.Append(string.Format("<baseAmount><Amount>{0}</Amount></baseAmount>", detalleFactura[0].Venta.TotalSubtotal.ToString("0.00")));

                // When no transferred tax was accumulated, a zero VAT summary is still written, so
                // the TRANSFERIDO tax element is always present.
                if (netImpostoTra == 0)
                {
                    sbAddendaBrinovo.Append(string.Format("<tax type=\"VAT\"><taxPercentage>0.00</taxPercentage><taxAmount>0.00</taxAmount><taxCategory>TRANSFERIDO</taxCategory></tax>"));
                }
                else
                {
                    // Outside interface mode, the summary rate is replaced by the tax rate of the
                    // series matched by company, branch, voucher type and series. The amount stays
                    // the sum of the line amounts, so lines at 8 with a series tax of 16 give
                    // taxPercentage 16.00. When no series matches, the last positive line rate
                    // remains.
                    if (esInterface == false)
                    {
                        //obtenemos el impuesto del transferido para modificarlo si se define en la serie
                        SerieFolioDocumento serie = servSerie.ObtenerSeriePorEmpresaSucursal(detalleFactura[0].Venta.Empresa.Id, detalleFactura[0].Venta.Sucursal.Id, detalleFactura[0].Venta.TipoComprobanteVenta.Id, detalleFactura[0].Venta.Serie);
                        if (serie != null)
                            impostoTraTasa = serie.Impuesto.Tasa;
                    }
                    sbAddendaBrinovo.Append(string.Format("<tax type=\"VAT\"><taxPercentage>{0}</taxPercentage><taxAmount>{1}</taxAmount><taxCategory>TRANSFERIDO</taxCategory></tax>", impostoTraTasa.ToString("0.00"), netImpostoTra.ToString("0.00")));
                }

                // The retained summary appears only when the retained total is positive.
                if (netImpostoRet > 0)
                {
                    sbAddendaBrinovo.Append(string.Format("<tax type=\"VAT\"><taxPercentage>{0}</taxPercentage><taxAmount>{1}</taxAmount><taxCategory>RETENIDO</taxCategory></tax>", impostoRetTasa.ToString("0.00"), netImpostoRet.ToString("0.00")));
                }

                // payableAmount carries the same sale Total as totalAmount.
                sbAddendaBrinovo.Append(string.Format("<payableAmount><Amount>{0}</Amount></payableAmount>", detalleFactura[0].Venta.Total.ToString("0.00")));

                sbAddendaBrinovo.Append("</requestForPayment>");

                // The result is a fragment rooted at requestForPayment with no XML declaration.
                return sbAddendaBrinovo.ToString();
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a VelleLioException that carries only the message, so
                // the original exception type and stack trace are lost to callers.
                throw new VelleLioException(e.Message, 0, "");
            }
        }


        /// <summary>
        /// Writes a PDF named after the receptor RFC, serie and folio into a year/month/day folder
        /// under Reports\DocumentosEmitidos. The file name and the relative folder are handed back
        /// through the two ref parameters. A cancellation date adds "_C" to the name.
        /// </summary>
        public void GenerarEsquema60Razonado(string strRutaRpx, string strRutaAlmacen, string strXMLAddenda,
            string strLogotipoRpx, ref string strNombreReporteVenta, ref string strRutaReporteVenta, int tipoAddenda = 0, string xml = "",
            string razones = "", string razonCliente = "", string etiquetaIVA = "", string etiquetaISR = "", string etiquetaIVARetenido = "", string etiquetaIEPS = "", DateTime? fechaCancelacion = null,
            int idEmp = 0, int idSuc = 0, long idCFD = 0, string observacionesCancelacion = "", string strXMLComplemento = "", int tipoComplemento = 0, int numeroRegistrosPagina = 0, bool esVistaPrevia = false,
            string etiquetaRetencionLocal = "", bool imprimir24Horas = false, bool agregarCopiaChofer = false, string retencionDevolucionArticulo = ""
            , string strFormatoCantidad = ""
        , decimal totalSincargos = 0, Hashtable datoscartaporte = null, Hashtable textosSubtotales = null, bool mostrarRetencionDevolucionArticulo = false
            )
        {   
            IApplicationContext contextoSpring = ContextRegistry.GetContext();

            IServiciosCFD serviciosCFD = (IServiciosCFD)contextoSpring.GetObject("ServiciosCFD");

            string receptorRfc = string.Empty, emisorSerie = string.Empty, emisorFolio = string.Empty, emisorRfc = string.Empty;
            DateTime fecha = DateTime.Today;

            XmlDocument xmlDocument = new XmlDocument();
            // xml must be a well-formed document; LoadXml throws on anything else, including the
            // empty default value.
            xmlDocument.LoadXml(xml);

            // An empty razones becomes ".", which still yields one report whose reason is ".".
            if (String.IsNullOrEmpty(razones))
                razones = ".";

            // local-name() matches Comprobante whatever namespace or prefix it uses. The query is
            // evaluated from the document node, so only a root Comprobante is found.
            XmlNode xmlNode = xmlDocument.SelectSingleNode("*[local-name()='Comprobante']");
            if (xmlNode != null)
            {
                emisorSerie = xmlNode.Attributes["serie"] != null ? xmlNode.Attributes["serie"].Value.ToString() : string.Empty;
                emisorFolio = xmlNode.Attributes["folio"] != null ? xmlNode.Attributes["folio"].Value.ToString() : string.Empty;

                // When Comprobante exists, its fecha attribute is required. Only the part before
                // 'T' is parsed, so the time is dropped; this date picks the output folders and
                // stays today when there is no Comprobante.
                string strFecha = xmlNode.Attributes["fecha"].Value.ToString();
                fecha = DateTime.Parse(strFecha.Split('T')[0]);
            }

            xmlNode = xmlDocument.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Emisor']");
            if (xmlNode != null)
            {
                // Only the lowercase attribute name rfc is read; any other capitalisation leaves
                // the value empty.
                emisorRfc = xmlNode.Attributes["rfc"] != null ? xmlNode.Attributes["rfc"].Value.ToString() : string.Empty;
            }

            xmlNode = xmlDocument.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']");

            if (xmlNode != null)
            {
                receptorRfc = xmlNode.Attributes["rfc"] != null ? xmlNode.Attributes["rfc"].Value.ToString() : string.Empty;
            }

            // This selects Conceptos elements, not their Concepto children, so the loop further
            // down runs once per Conceptos element.
            XmlNodeList xmlNodeConceptoList = xmlDocument.SelectNodes("*[local-name()='Comprobante']/*[local-name()='Conceptos']");

            PathSettings pathSettings = (PathSettings)ConfigurationManager.GetSection("pathSettings");

            string path = string.Empty;
            // With receptor RFC "R", serie "A" and folio "15", fileName is "R_A15". With emisor
            // RFC "E", filenameQRCode is "E_A15_R".
            string fileName = (receptorRfc + "_" + emisorSerie + emisorFolio).Trim();
            string filenameQRCode = (emisorRfc + "_" + emisorSerie + emisorFolio + "_" + receptorRfc).Trim();

            // Paths are joined by plain concatenation, so SystemUrl must end with a directory
            // separator.
            string rutaRelativa = pathSettings.SystemUrl + @"Reports\DocumentosEmitidos\";
            path = rutaRelativa;
            //Creamos el directorio del año, mes y dia en la ruta de la plantilla               
            string directorioAno = fecha.Year.ToString("0000") + @"\";
            // The year, month and day folders are checked and created one level at a time, and
            // each must exist before the next is built on it.
            if (!Directory.Exists(path + directorioAno))
            {
                Directory.CreateDirectory(pathSettings.SystemUrl + @"Reports\DocumentosEmitidos\" + directorioAno);
            }

            path = pathSettings.SystemUrl + @"Reports\DocumentosEmitidos\" + directorioAno;
            string directorioMes = fecha.Month.ToString("00") + @"\";
            if (!Directory.Exists(path + directorioMes))
            {
                Directory.CreateDirectory(path + directorioMes);
            }

            path = pathSettings.SystemUrl + @"Reports\DocumentosEmitidos\" + directorioAno + directorioMes;
            string directorioDia = fecha.Day.ToString("00") + @"\";
            if (!Directory.Exists(path + directorioDia))
            {
                Directory.CreateDirectory(path + directorioDia);
            }

            // The final path is the day folder where the PDF is written; strRutaReporteVenta later
            // returns the same year/month/day part relative to it.
            path = pathSettings.SystemUrl + @"Reports\DocumentosEmitidos\" + directorioAno + directorioMes + directorioDia;
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            path = pathSettings.SystemUrl + @"Reports\DocumentosEmitidos\" + directorioAno + directorioMes + directorioDia;

            //Se instancia la clase de CFDI
            DatosExternos datosExternosAImprimir = new DatosExternos();
            // DatosExternos carries named values into the report generator; the per-reason keys
            // are added later inside the loop.
            datosExternosAImprimir.Add("Addenda", strXMLAddenda);
            if ((fechaCancelacion != null))
            {
                // The cancellation date is passed in dd/MM/yyyy form.
                datosExternosAImprimir.Add("fechaCancelacion", Convert.ToDateTime(fechaCancelacion).ToString("dd/MM/yyyy"));
            }
            datosExternosAImprimir.Add("numeroRegistrosPagina", numeroRegistrosPagina);

            //ruta al RPX
            datosExternosAImprimir.Add("RutaRpx", strRutaRpx);

            //Si el sistema agrega la hora a las fechas de imprimen
            if (imprimir24Horas == true)
                datosExternosAImprimir.Add("FormatoFecha", "yyyy-MM-ddTHH:mm:ss");

            datosExternosAImprimir.Add("EtiquetaIVA", etiquetaIVA);
            datosExternosAImprimir.Add("EtiquetaISR", etiquetaISR);

            // Caller-supplied subtotal texts are copied entry by entry with their own keys.
            if (textosSubtotales != null)
                foreach (DictionaryEntry item in textosSubtotales)
                {
                    datosExternosAImprimir.Add(item.Key, item.Value);
                }

            datosExternosAImprimir.Add("MostrarRetencionDevolucionArticulo", mostrarRetencionDevolucionArticulo);

            datosExternosAImprimir.Add("DatosCartaPorte", datoscartaporte);

            datosExternosAImprimir.Add("totalSinCargos", totalSincargos);
            datosExternosAImprimir.Add("FormatoCantidad", strFormatoCantidad);

            datosExternosAImprimir.Add("EtiquetaIVARetenido", etiquetaIVARetenido);
            datosExternosAImprimir.Add("RetencionDevolucionArticulo", retencionDevolucionArticulo);

            datosExternosAImprimir.Add("etiquetaRetencionLocal", etiquetaRetencionLocal);
            datosExternosAImprimir.Add("EsInterfaz", false);
            datosExternosAImprimir.Add("esVistaPrevia", esVistaPrevia);
            datosExternosAImprimir.Add("usarEtiquetas", true);

            datosExternosAImprimir.Add("Complemento", strXMLComplemento);
            datosExternosAImprimir.Add("TipoComplemento", tipoComplemento);

            datosExternosAImprimir.Add("observacionesCancelacion", observacionesCancelacion);

            //ruta del logotipo rpx
            datosExternosAImprimir.Add("RutaLogotipoRpx", strLogotipoRpx);

            //Ruta de la imagen del codigo de barras CBB
            datosExternosAImprimir.Add("RutaCBB", pathSettings.SystemUrl + pathSettings.RutaRaiz + sm.idBaseDatos.ToString() + "\\" + idEmp + "\\" + idSuc + @"\CFD\Almacen\Emitidos\" + directorioAno + directorioMes + directorioDia + filenameQRCode + ".png");

            // The stored comprobante is fetched by idCFD with the other filters left neutral.
            // FirstOrDefault returns null when nothing matches, and the first use below then
            // throws.
            Comprobante comprobanteFiscalDigital = serviciosCFD.ObtenerComprobantes("-1", "", null, null, TipoComprobante.Ninguno, "", 0, "", "", "", "", true, EstatusDoc.Vigente, 0, 0, idCFD, 0, 0, 0, 0).FirstOrDefault();

            // One blank placeholder concept is appended to the loaded comprobante for each
            // Conceptos element found in the XML.
            foreach (XmlNode xmlNodeConcepto in xmlNodeConceptoList)
            {
                comprobanteFiscalDigital.AgregarConcepto(0, "X", 0, 0, "", "", 0, "", "", "", "", "", "");
            }

            // A cancellation date marks the loaded comprobante as Cancelado before it is rendered.
            if ((fechaCancelacion != null))
            {
                comprobanteFiscalDigital.Estatus = EstatusDoc.Cancelado;
            }

            //Nombre del archivo
            if ((fechaCancelacion != null))
            {
                strNombreReporteVenta = fileName + "_C_RAZONADO";
            }
            else
            {
                strNombreReporteVenta = fileName + "_RAZONADO";
            }

            strRutaReporteVenta = directorioAno + directorioMes + directorioDia;

            IList<DataDynamics.ActiveReports.Document.Document> lstDocument = new List<DataDynamics.ActiveReports.Document.Document>();
            MemoryStream memoryStreamArchivoPDF = new MemoryStream();

            bool folioNegrita = true;
            int count = 1;

            // One report is made per non-blank comma-separated reason. Entries are not trimmed
            // before use, so "original,c.f" gives two reports while "original, c.f" compares "
            // c.f" and does not match "c.f".
            foreach (string regazon in razones.Split(','))
            {
                if(regazon.Trim() != "")
                {
                    object generarObjeto = new object();
                    GeneradorPDF generadorPDF = new GeneradorPDF();
                    MemoryStream memoryStreamPdf = new System.IO.MemoryStream();

                    // The per-reason keys are removed before being added again, so each reason
                    // gets its own values and Add never meets the previous iteration's entries.
                    if (datosExternosAImprimir["FolioNegrita"] != null)
                    {
                        datosExternosAImprimir.Remove("FolioNegrita");
                    }

                    if (datosExternosAImprimir["Razon"] != null)
                    {
                        datosExternosAImprimir.Remove("Razon");
                    }

                    if(datosExternosAImprimir["CadenaOriginalComplemento"] != null)
                    {
                        datosExternosAImprimir.Remove("CadenaOriginalComplemento");
                    }

                    if (datosExternosAImprimir["XmlAlmacenado"] != null)
                    {
                        datosExternosAImprimir.Remove("XmlAlmacenado");
                    }
                    if (datosExternosAImprimir["noImprimirPrecios"] != null)
                    {
                        datosExternosAImprimir.Remove("noImprimirPrecios");
                    }

                    // Only the reason "c.f" takes noImprimirPrecios from agregarCopiaChofer; every
                    // other reason prints prices.
                    if (regazon == "c.f")
                    {
                        datosExternosAImprimir.Add("noImprimirPrecios", agregarCopiaChofer);
                    }
                    else
                    {
                        datosExternosAImprimir.Add("noImprimirPrecios", false);
                    }

                    datosExternosAImprimir.Add("Razon", regazon);
                    datosExternosAImprimir.Add("XmlAlmacenado", comprobanteFiscalDigital.ArchivoXML);
                    // FolioNegrita is true only for the first entry of the split list. If that
                    // entry is blank, as in ",a", no report gets true, because the flag is cleared
                    // after every entry.
                    datosExternosAImprimir.Add("FolioNegrita", folioNegrita);

                    datosExternosAImprimir.Add("CadenaOriginalComplemento", comprobanteFiscalDigital.CadenaOriginalTimbre);

                    // Generar hands back the rendered report through its out parameter. Only that
                    // document object is kept, which is why the stream given to it is closed right
                    // away.
                    generadorPDF.Generar(out generarObjeto, comprobanteFiscalDigital, memoryStreamPdf, datosExternosAImprimir, "");

                    lstDocument.Add((DataDynamics.ActiveReports.Document.Document)generarObjeto);
                    memoryStreamPdf.Close();
                    memoryStreamPdf.Dispose();

                }

                count++;
                folioNegrita = false;
            }

            // With no non-blank reasons, no file is written, although the ref outputs have already
            // been set.
            if (lstDocument.Count > 0)
            {
                // JoinDocuments merges the per-reason reports into one document, which is exported
                // to memory and then copied to disk.
                DataDynamics.ActiveReports.Document.Document documentoPDF = JoinDocuments(lstDocument);

                PdfExport pdfExport = new PdfExport();
                pdfExport.Export(documentoPDF, memoryStreamArchivoPDF);
                Stream streamPDF = null;

                // FileMode.Create replaces any earlier file with the same name, so generating
                // again overwrites the previous PDF.
                if ((fechaCancelacion != null))
                {
                    streamPDF = System.IO.File.Open(path + fileName + "_C_RAZONADO.pdf", FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                }
                else
                {
                    streamPDF = System.IO.File.Open(path + fileName + "_RAZONADO.pdf", FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                }

                memoryStreamArchivoPDF.WriteTo(streamPDF);

                memoryStreamArchivoPDF.Close();
                memoryStreamArchivoPDF.Dispose();

                streamPDF.Close();
                streamPDF.Dispose();
            }
        }

    }
}
