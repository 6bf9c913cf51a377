/*
 * Turns one stored fiscal document (CFD) into a receipt-style printable layout, returned as an XML
 * string. ObtenerTiqueCFD gets the CFD service from the Spring.NET context and fetches the first
 * comprobante that matches the given id. It parses that comprobante's stored XML and copies
 * attributes from the root, Emisor, Receptor, Impuestos, Conceptos and Addenda nodes into local
 * strings that all start empty. It then appends lines in a fixed order: issuer header and address,
 * place of issue, folio and date, client, concept table, totals, amount in words, payment form and
 * legend, approval and certificate data, original string, seal and observations. Each line goes
 * through EscribirLineaTique inside one Documento element, an absent value just leaves its line
 * out, and the method returns an empty string when no comprobante matches.
 */
using System;
using System.Linq;
using System.Text;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Text.RegularExpressions;
using System.Xml;
using VelleLio.CFD.Core;
using VelleLio.CFD.Documentos;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.CFD;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<SuperADMINISTRADOR.Core.Compra, long>,
                                   IServiciosCompra
    {
        /// <summary>
        /// Returns the receipt markup for the CFD whose id is lIdCFD: an empty string when the
        /// lookup finds nothing, otherwise a string that starts with an XML declaration and wraps
        /// every printed line in a Documento element.
        /// </summary>
        public string ObtenerTiqueCFD(long lIdCFD)
        {
            // The CFD service is looked up by the object name "ServiciosCFD" in the Spring.NET
            // application context on every call rather than kept in a field; the `as` cast gives
            // null when the registered object does not implement IServiciosCFD.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCFD servCFD = ctx.GetObject("ServiciosCFD") as IServiciosCFD;

            #region Datos del Comprobante

            // Reused as a scratch buffer. It first holds the raw fecha attribute, then it is reset
            // to empty before each printed line and collects the pieces of that line.
            string strQuery;

            VelleLio.CFD.Core.Comprobante comprobante = servCFD.ObtenerComprobantes(
                    "-1",//lIdCFDI,
                    "",//strIdCliente,
                    null,//dtInicial,
                    null,//dtFinal,
                    VelleLio.CFD.Core.TipoComprobante.Todos,
                    "",//folio
                    decimal.Zero,
                    "",//tipo moneda
                    "",//folio fiscal
                    "",//nombre
                    "",//clave
                    true,
                    EstatusDoc.Todos,
                    0,//cformapago
                    0,//MetodoPago
                    lIdCFD,
                    0,
                    0,
                    0,
                    TipoCFD.NoAplica,
                    false,
                    0,
                    "",
                    "",
                    "",
                    false,
                    ""
                    )
                .FirstOrDefault();

			#endregion

            // Stays empty unless a comprobante is found, so the caller receives "" for an unknown
            // id.
            StringBuilder sXML = new StringBuilder("");

            //=== Comprobante Fiscal
            if (comprobante != null)
            {
                XmlDocument document = new XmlDocument();

                // LoadXml throws XmlException if ArchivoXML is not well-formed XML, and nothing in
                // this method catches it, so the exception reaches the caller.
                document.LoadXml(comprobante.ArchivoXML);

                //=== Obtiene los nodos principales
                string snInformacionAdicionalPuntoDeVenta = "*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']/*[local-name()='Emisor']";
                // Every path tests local-name() instead of using namespace prefixes, so nodes
                // match whatever namespace the CFD XML declares and no XmlNamespaceManager is
                // needed. The paths are relative to the XmlDocument itself, so their first step
                // matches only a root element named Comprobante.
                string snInformacionAdicionalPuntoDeVenta01 = "*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']";
                string snInformacionAdicionalPuntoDeVenta02 = "*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']/*[local-name()='Receptor']";

                // The Emisor and Receptor paths read the standard CFD sections, while the Addenda
                // paths read the InformacionAdicionalPuntoDeVenta block that supplies extras such
                // as the document name, phone, slogan and customer code.
                string snEmisor = "*[local-name()='Comprobante']/*[local-name()='Emisor']";
                string snDomicilioFiscal = "*[local-name()='Comprobante']/*[local-name()='Emisor']/*[local-name()='DomicilioFiscal']";
                string snExpedidoEn = "*[local-name()='Comprobante']/*[local-name()='Emisor']/*[local-name()='ExpedidoEn']";

                string snReceptor01 = "*[local-name()='Comprobante']/*[local-name()='Receptor']";
                string snDomicilioReceptor = "*[local-name()='Comprobante']/*[local-name()='Receptor']/*[local-name()='Domicilio']";

                string snGeneral = "*[local-name()='Comprobante']/*[local-name()='Conceptos']/*[local-name()='Concepto']";

                // The tax predicates filter on the impuesto attribute, so each path picks the
                // Traslado or Retencion entry for one tax; SelectSingleNode returns only the first
                // matching entry when there are several.
                string nIva = "*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado'][@impuesto='IVA']";
                string nIEPS = "*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado'][@impuesto='IEPS']";
                string nRetencion = "*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Retenciones']/*[local-name()='Retencion'][@impuesto='ISR']";
                string nRetencion2 = "*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Retenciones']/*[local-name()='Retencion'][@impuesto='IVA']";

                // snCliente selects the Concepto children of the addenda block, used below only
                // for their tipoIvaTrasladado flags. nPrecioVenta selects the addenda Moneda node,
                // which carries the amount in words, the cents text, the exchange rate and the
                // currency type.
                string snCliente = "*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']/*[local-name()='Concepto']";
                string nPrecioVenta = "*[local-name()='Comprobante']/*[local-name()='Addenda']/*[local-name()='InformacionAdicionalPuntoDeVenta']/*[local-name()='Moneda']";

                XmlNode nInformacionAdicionalPuntoDeVenta = document.SelectSingleNode(snInformacionAdicionalPuntoDeVenta);
                XmlNode nInformacionAdicionalPuntoDeVenta01 = document.SelectSingleNode(snInformacionAdicionalPuntoDeVenta01);
                XmlNode nInformacionAdicionalPuntoDeVenta02 = document.SelectSingleNode(snInformacionAdicionalPuntoDeVenta02);

                XmlNode nEmisor = document.SelectSingleNode(snEmisor);
                XmlNode nDomicilioFiscal = document.SelectSingleNode(snDomicilioFiscal);
                XmlNode nExpedidoEn = document.SelectSingleNode(snExpedidoEn);

                XmlNode nReceptor01 = document.SelectSingleNode(snReceptor01);
                XmlNode nDomicilioReceptor = document.SelectSingleNode(snDomicilioReceptor);

                // The Concepto lines come back as a list; an empty list means no table headers and
                // no rows further down.
                XmlNodeList nGeneral = document.SelectNodes(snGeneral);

                XmlNode nImpuestoIva = document.SelectSingleNode(nIva);
                XmlNode nImpuestoIeps = document.SelectSingleNode(nIEPS);
                // Both withholding nodes stay null when the XML has no ISR or IVA Retencion entry,
                // and the matching total lines are then skipped.
                XmlNode nRetencion2015_2 = null;
                if (document.SelectSingleNode(nRetencion2) != null)
                    nRetencion2015_2 = document.SelectSingleNode(nRetencion2);

                XmlNode nRetencion2015 = null;
                if (document.SelectSingleNode(nRetencion) != null)
                    nRetencion2015 = document.SelectSingleNode(nRetencion);

                XmlNodeList nCliente = document.SelectNodes(snCliente);
                XmlNode nTotal = document.SelectSingleNode(nPrecioVenta);

                // Every variable starts as String.Empty, so each later IsNullOrEmpty test drops
                // the line or fragment for any attribute the XML lacks, and calls such as ToUpper
                // never see null.
                string str_nombre_comprobante = String.Empty,
                    str_rfc = String.Empty,
                    str_telefono = String.Empty,
                    str_internet = String.Empty,
                    str_nombreReceptor = String.Empty,
                    str_rfcReceptor = String.Empty,
                    str_curpReceptor = String.Empty,
                    str_codigo_dom = String.Empty,
                    str_calle = String.Empty,
                    str_noExt = String.Empty,
                    str_noInt = String.Empty,
                    str_colonia = String.Empty,
                    str_calle2 = String.Empty,
                    str_noExt2 = String.Empty,
                    str_noInt2 = String.Empty,
                    str_colonia2 = String.Empty,
                    str_localidad = String.Empty,
                    str_municipio = String.Empty,
                    str_estado = String.Empty,
                    str_pais = String.Empty,
                    str_codigoPostal = String.Empty,
                    str_localidad2 = String.Empty,
                    str_municipio2 = String.Empty,
                    str_eslogan = String.Empty,
                    str_estado2 = String.Empty,
                    str_pais2 = String.Empty,
                    str_lugarExpedicion = String.Empty,
                    str_codigoPostal2 = String.Empty,
                    str_calleReceptor = String.Empty,
                    str_noExtReceptor = String.Empty,
                    str_noIntReceptor = String.Empty,
                    str_coloniaReceptor = String.Empty,
                    str_localidadReceptor = String.Empty,
                    str_municipioReceptor = String.Empty,
                    str_estadoReceptor = String.Empty,
                    str_paisReceptor = String.Empty,
                    str_codigoPostalReceptor = String.Empty,
                    str_ley2 = String.Empty,
                    str_subtotal = String.Empty,
                    str_descuento = String.Empty,
                    str_leyenda1 = String.Empty,
                    str_obs1 = String.Empty,
                    str_iva = String.Empty,
                    str_total_letra = String.Empty,
                    str_ieps = String.Empty,
                    str_iva_retenido = String.Empty,
                    str_isr_retenido = String.Empty,
                    str_Total = String.Empty,
                    str_tipoMoneda = String.Empty,
                    str_telefonoDomicilioExpedicion = String.Empty,
                    str_referencia = String.Empty,
                    str_referenciaReceptor = String.Empty,
                    str_textoCentavos = String.Empty,
                    str_tipoCambio = String.Empty,
                    str_nombreCamaraDistr = String.Empty,
                    lblSerie = String.Empty,
                    txtSerie = String.Empty,
                    txtFecha = String.Empty,
                    str_ls_medida_descripcion = String.Empty,
                    str_ls_medida = String.Empty,
                    str_ls_qty = String.Empty,
                    str_ls_precio_unit = String.Empty,
                    str_ls_total = String.Empty,
                    str_forma_de_pago = String.Empty,
                    str_numAprobacion = String.Empty,
                    str_aniooAprobacion = String.Empty,
                    str_cadenaOriginal = String.Empty,
                    str_numCertificado = String.Empty,
                    str_sello = String.Empty;

                // Receives the approval timestamp that GenerarCadenaOriginal writes through its
                // ref parameter.
                DateTime? dtFechaTiempoAprobado = null;

                #region "Datos Generales"
                // serie is trimmed but folio is not, and the two are later printed with no
                // separator, so serie "A" with folio "125" shows as "A125".
                txtSerie = document.DocumentElement.Attributes["serie"] != null ? document.DocumentElement.Attributes["serie"].Value.Trim() : string.Empty;
                lblSerie = document.DocumentElement.Attributes["folio"] != null ? document.DocumentElement.Attributes["folio"].Value : string.Empty;

                // The fecha attribute is parsed with Convert.ToDateTime under the current culture
                // and printed again as day/month/year with a 12-hour clock and the culture's AM/PM
                // designator; a value that cannot be parsed throws FormatException.
                txtFecha = document.DocumentElement.Attributes["fecha"] != null ? Convert.ToDateTime(document.DocumentElement.Attributes["fecha"].Value).ToString("dd/MM/yyyy hh:mm:ss tt").Trim() : string.Empty;

                // The document title comes from the addenda's nombreDocumento and falls back to
                // "CFD" both when the addenda block is missing and when it lacks that attribute.
                if (nInformacionAdicionalPuntoDeVenta01 != null)
                {

                    if (nInformacionAdicionalPuntoDeVenta01.Attributes["nombreDocumento"] != null)
                    {
                        str_ley2 = nInformacionAdicionalPuntoDeVenta01.Attributes["nombreDocumento"].Value.Trim();
                    }
                    else
                    {
                        str_ley2 = "CFD";
                    }

                    if (nInformacionAdicionalPuntoDeVenta01.Attributes["observaciones"] != null)
                    {
                        str_obs1 = nInformacionAdicionalPuntoDeVenta01.Attributes["observaciones"].Value.Trim();
                    }
                }
                else
                {
                    str_ley2 = "CFD";
                }

                if (nInformacionAdicionalPuntoDeVenta01 != null)
                {
                    str_numCertificado = nInformacionAdicionalPuntoDeVenta01.Attributes["sucursal"] != null ? nInformacionAdicionalPuntoDeVenta01.Attributes["sucursal"].Value.Trim() : string.Empty;

                    if (nInformacionAdicionalPuntoDeVenta != null)
                    {
                        // The issuer-side addenda Emisor node is read only when its parent addenda
                        // node exists. Its curp attribute goes into str_nombre_comprobante, which
                        // is later printed after the RFC as "C.U.R.P. ...".
                        str_nombre_comprobante = nInformacionAdicionalPuntoDeVenta.Attributes["curp"] != null ? nInformacionAdicionalPuntoDeVenta.Attributes["curp"].Value.Trim() : string.Empty;
                        str_telefono = nInformacionAdicionalPuntoDeVenta.Attributes["telefono"] != null ? nInformacionAdicionalPuntoDeVenta.Attributes["telefono"].Value.Trim() : string.Empty;
                        str_internet = nInformacionAdicionalPuntoDeVenta.Attributes["internet"] != null ? nInformacionAdicionalPuntoDeVenta.Attributes["internet"].Value.Trim() : string.Empty;
                        str_eslogan = nInformacionAdicionalPuntoDeVenta.Attributes["eslogan"] != null ? nInformacionAdicionalPuntoDeVenta.Attributes["eslogan"].Value.Trim() : string.Empty;
                        // The expedition phone carries a leading ", " because it is appended as
                        // the last fragment of the Lugar de Expedición line.
                        str_telefonoDomicilioExpedicion = nInformacionAdicionalPuntoDeVenta.Attributes["telefonoDomicilioExpedicion"] != null ? ", " + nInformacionAdicionalPuntoDeVenta.Attributes["telefonoDomicilioExpedicion"].Value.Trim() : string.Empty;

                    }
                }

                #endregion

                #region CFD
                // Issuer name and RFC come from the standard Emisor node. The fiscal and
                // expedition addresses are read only inside this block, so a missing Emisor leaves
                // all of them empty.
                if (nEmisor != null)
                {
                    str_nombreCamaraDistr = nEmisor.Attributes["nombre"] != null ? nEmisor.Attributes["nombre"].Value.Trim() : string.Empty;
                    // The regular expression uses .NET balancing groups (Open and Close-Open) to
                    // remove every parenthesized segment from the issuer name, nested ones
                    // included; the final (?(Open)(?!)) rejects any match whose parentheses do not
                    // balance. For example, "TIENDA (NORTE (SUR)) SA" becomes "TIENDA  SA",
                    // keeping both surrounding spaces.
                    if (!string.IsNullOrEmpty(str_nombreCamaraDistr))
                        str_nombreCamaraDistr = Regex.Replace(str_nombreCamaraDistr, @"\([^()]*(((?<Open>\()[^()]*)+((?<Close-Open>\))[^()]*)+)*(?(Open)(?!))\)", "");
                    str_rfc = nEmisor.Attributes["rfc"] != null ? nEmisor.Attributes["rfc"].Value.Trim() : string.Empty;

                    // Fiscal address parts are stored without separators; the printing section
                    // adds spaces and commas when it joins them.
                    if (nDomicilioFiscal != null)
                    {
                        str_calle = nDomicilioFiscal.Attributes["calle"].Value != null ? nDomicilioFiscal.Attributes["calle"].Value.Trim() : string.Empty;
                        str_noExt = nDomicilioFiscal.Attributes["noExterior"] != null ? nDomicilioFiscal.Attributes["noExterior"].Value.Trim() : string.Empty;
                        str_noInt = nDomicilioFiscal.Attributes["noInterior"] != null ? nDomicilioFiscal.Attributes["noInterior"].Value.Trim() : string.Empty;
                        str_colonia = nDomicilioFiscal.Attributes["colonia"] != null ? nDomicilioFiscal.Attributes["colonia"].Value.Trim() : string.Empty;
                        str_localidad = nDomicilioFiscal.Attributes["localidad"] != null ? nDomicilioFiscal.Attributes["localidad"].Value.Trim() : string.Empty;
                        str_municipio = nDomicilioFiscal.Attributes["municipio"] != null ? nDomicilioFiscal.Attributes["municipio"].Value.Trim() : string.Empty;
                        str_estado = nDomicilioFiscal.Attributes["estado"] != null ? nDomicilioFiscal.Attributes["estado"].Value.Trim() : string.Empty;
                        str_pais = nDomicilioFiscal.Attributes["pais"] != null ? nDomicilioFiscal.Attributes["pais"].Value.Trim() : string.Empty;
                        str_codigoPostal = nDomicilioFiscal.Attributes["codigoPostal"] != null ? nDomicilioFiscal.Attributes["codigoPostal"].Value.Trim() : string.Empty;
                        str_referencia = nDomicilioFiscal.Attributes["referencia"] != null ? nDomicilioFiscal.Attributes["referencia"].Value.Trim() : string.Empty;

                    }
                    // Unlike the fiscal address, each expedition fragment except calle and pais
                    // already carries its leading separator (", " or ", C.P. "). The Lugar de
                    // Expedición line is therefore built by plain concatenation: calle "A",
                    // noExterior "1", colonia "B" and codigoPostal "9" give "A, 1, B, C.P. 9".
                    if (nExpedidoEn != null)
                    {
                        str_calle2 = nExpedidoEn.Attributes["calle"] != null ? nExpedidoEn.Attributes["calle"].Value.Trim() : string.Empty;
                        str_noExt2 = nExpedidoEn.Attributes["noExterior"] != null ? ", " + nExpedidoEn.Attributes["noExterior"].Value.Trim() : string.Empty;
                        str_noInt2 = nExpedidoEn.Attributes["noInterior"] != null ? ", " + nExpedidoEn.Attributes["noInterior"].Value.Trim() : string.Empty;
                        str_colonia2 = nExpedidoEn.Attributes["colonia"] != null ? ", " + nExpedidoEn.Attributes["colonia"].Value.Trim() : string.Empty;
                        str_localidad2 = nExpedidoEn.Attributes["localidad"] != null ? ", " + nExpedidoEn.Attributes["localidad"].Value.Trim() : string.Empty;
                        str_municipio2 = nExpedidoEn.Attributes["municipio"] != null ? ", " + nExpedidoEn.Attributes["municipio"].Value.Trim() : string.Empty;
                        str_estado2 = nExpedidoEn.Attributes["estado"] != null ? ", " + nExpedidoEn.Attributes["estado"].Value.Trim() : string.Empty;
                        str_pais2 = nExpedidoEn.Attributes["pais"] != null ? nExpedidoEn.Attributes["pais"].Value.Trim() : string.Empty;
                        str_codigoPostal2 = nExpedidoEn.Attributes["codigoPostal"] != null ? ", C.P. " + nExpedidoEn.Attributes["codigoPostal"].Value.Trim() : string.Empty;

                    }

                }
                #endregion

                #region Datos Receptor
                // Customer code and CURP come from the addenda Receptor node, whether or not the
                // standard Receptor node exists.
                if (nInformacionAdicionalPuntoDeVenta02 != null)
                {
                    str_codigo_dom = nInformacionAdicionalPuntoDeVenta02.Attributes["codigo"] != null ? nInformacionAdicionalPuntoDeVenta02.Attributes["codigo"].Value : string.Empty;
                    str_curpReceptor = nInformacionAdicionalPuntoDeVenta02.Attributes["curp"] != null ? nInformacionAdicionalPuntoDeVenta02.Attributes["curp"].Value.Trim() : string.Empty;
                }

                // Receptor name, RFC and Domicilio parts are read only when the standard Receptor
                // node is present; otherwise they stay empty and their lines are skipped.
                if (nReceptor01 != null)
                {
                    str_nombreReceptor = nReceptor01.Attributes["nombre"] != null ? nReceptor01.Attributes["nombre"].Value.Trim() : string.Empty;
                    str_rfcReceptor = nReceptor01.Attributes["rfc"] != null ? nReceptor01.Attributes["rfc"].Value.Trim() : string.Empty;

                    if (nDomicilioReceptor != null)
                    {
                        str_calleReceptor = nDomicilioReceptor.Attributes["calle"] != null ? nDomicilioReceptor.Attributes["calle"].Value.Trim() : string.Empty;
                        str_noExtReceptor = nDomicilioReceptor.Attributes["noExterior"] != null ? nDomicilioReceptor.Attributes["noExterior"].Value.Trim() : string.Empty;
                        str_noIntReceptor = nDomicilioReceptor.Attributes["noInterior"] != null ? nDomicilioReceptor.Attributes["noInterior"].Value.Trim() : string.Empty;
                        str_coloniaReceptor = nDomicilioReceptor.Attributes["colonia"] != null ? nDomicilioReceptor.Attributes["colonia"].Value.Trim() : string.Empty;
                        str_localidadReceptor = nDomicilioReceptor.Attributes["localidad"] != null ? nDomicilioReceptor.Attributes["localidad"].Value.Trim() : string.Empty;
                        str_municipioReceptor = nDomicilioReceptor.Attributes["municipio"] != null ? nDomicilioReceptor.Attributes["municipio"].Value.Trim() : string.Empty;
                        str_estadoReceptor = nDomicilioReceptor.Attributes["estado"] != null ? nDomicilioReceptor.Attributes["estado"].Value.Trim() : string.Empty;
                        str_paisReceptor = nDomicilioReceptor.Attributes["pais"] != null ? nDomicilioReceptor.Attributes["pais"].Value.Trim() : string.Empty;
                        str_codigoPostalReceptor = nDomicilioReceptor.Attributes["codigoPostal"] != null ? nDomicilioReceptor.Attributes["codigoPostal"].Value.Trim() : string.Empty;
                        str_referenciaReceptor = nDomicilioReceptor.Attributes["referencia"] != null ? nDomicilioReceptor.Attributes["referencia"].Value.Trim() : string.Empty;

                    }

                }
                #endregion

                // Root amounts are kept as text here and converted with Convert.ToDecimal only
                // when printed, so a non-numeric value raises a FormatException at that point.
                str_subtotal = document.DocumentElement.Attributes["subTotal"] != null ? document.DocumentElement.Attributes["subTotal"].Value.Trim() : string.Empty;
                str_descuento = document.DocumentElement.Attributes["descuento"] != null ? document.DocumentElement.Attributes["descuento"].Value.Trim() : string.Empty;
                str_Total = document.DocumentElement.Attributes["total"] != null ? document.DocumentElement.Attributes["total"].Value.Trim() : string.Empty;

                // Only the importe of the first matching tax node is used; a missing node or
                // attribute leaves that total line out.
                if (nImpuestoIva != null)
                {
                    str_iva = nImpuestoIva.Attributes["importe"] != null ? nImpuestoIva.Attributes["importe"].Value.Trim() : string.Empty;
                }

                if (nImpuestoIeps != null)
                {
                    str_ieps = nImpuestoIeps.Attributes["importe"] != null ? nImpuestoIeps.Attributes["importe"].Value.Trim() : string.Empty;
                }

                if (nRetencion2015_2 != null)
                {
                    str_iva_retenido = nRetencion2015_2.Attributes["importe"] != null ? nRetencion2015_2.Attributes["importe"].Value.Trim() : string.Empty;
                }

                if (nRetencion2015 != null)
                {
                    str_isr_retenido = nRetencion2015.Attributes["importe"] != null ? nRetencion2015.Attributes["importe"].Value.Trim() : string.Empty;
                }

                // totalLetra, textoCentavos and tipoCambio are kept untrimmed, while tipoMoneda is
                // trimmed before it is compared with "Extranjera".
                if (nTotal != null)
                {
                    str_total_letra = nTotal.Attributes["totalLetra"] != null ? nTotal.Attributes["totalLetra"].Value : string.Empty;
                    str_textoCentavos = nTotal.Attributes["textoCentavos"] != null ? nTotal.Attributes["textoCentavos"].Value : string.Empty;
                    str_tipoCambio = nTotal.Attributes["tipoCambio"] != null ? nTotal.Attributes["tipoCambio"].Value : string.Empty;
                    // The exchange rate gets a newline and a label here because it is appended to
                    // the end of the "SON:" line later, which puts it on its own row.
                    if (!string.IsNullOrEmpty(str_tipoCambio))
                    {
                        str_tipoCambio = "\nTipo de Cambio: " + str_tipoCambio;
                    }
                    str_tipoMoneda = nTotal.Attributes["tipoMoneda"] != null ? nTotal.Attributes["tipoMoneda"].Value.Trim() : string.Empty;

                }
                // The library builds the original string from the raw XML text, not from the
                // parsed document, and writes it into str_cadenaOriginal; it is printed near the
                // end only when non-empty.
                ComprobanteFiscalBase.GenerarCadenaOriginal(comprobante.ArchivoXML, ref str_cadenaOriginal, ref dtFechaTiempoAprobado, EnumTipoComprobanteEmitir.XML, false, false);

                str_forma_de_pago = document.DocumentElement.Attributes["formaDePago"] != null ? document.DocumentElement.Attributes["formaDePago"].Value.Trim() : string.Empty;
                strQuery = document.DocumentElement.Attributes["fecha"] != null ? document.DocumentElement.Attributes["fecha"].Value.Trim() : string.Empty;
                if (!string.IsNullOrEmpty(strQuery))
                {
                    // The legend depends only on the year: years up to 2010 get the "impresión"
                    // wording and any later year gets the "representación impresa" wording.
                    // Together the two conditions cover every year, so any parsable fecha sets a
                    // legend.
                    if (Convert.ToDateTime(strQuery).Year < 2011) str_leyenda1 = "Este documento es una impresión de un Comprobante Fiscal Digital";
                    else if (Convert.ToDateTime(strQuery).Year > 2010) str_leyenda1 = "Este documento es una representación impresa de un CFD";
                }

                // Approval number and year, certificate number and seal are read from the root
                // element, and each is printed only when present.
                str_numAprobacion = document.DocumentElement.Attributes["noAprobacion"] != null ? document.DocumentElement.Attributes["noAprobacion"].Value.Trim() : string.Empty;
                str_aniooAprobacion = document.DocumentElement.Attributes["anoAprobacion"] != null ? document.DocumentElement.Attributes["anoAprobacion"].Value.Trim() : string.Empty;
                str_numCertificado = document.DocumentElement.Attributes["noCertificado"] != null ? document.DocumentElement.Attributes["noCertificado"].Value.Trim() : string.Empty;
                str_sello = document.DocumentElement.Attributes["sello"] != null ? document.DocumentElement.Attributes["sello"].Value.Trim() : string.Empty;

                // From here on, lines are appended in print order, so moving a block moves it on
                // the receipt; the Documento element opened next is closed just before the return.
                sXML.Append("<?xml version=*1.0* encoding=*utf-8* ?>");
                sXML.Append("<Documento>");

                #region "Impresión"
                // Issuer header: the name goes alone on a line, then the RFC and CURP are joined
                // on the next line. With RFC "X1" and CURP "Y2" that line reads "R.F.C. X1,
                // C.U.R.P. Y2".
                strQuery = string.Empty;
                if (!string.IsNullOrEmpty(str_nombreCamaraDistr))
                {
                    sXML.Append(EscribirLineaTique(str_nombreCamaraDistr, true, "center"));
                }
                if (!string.IsNullOrEmpty(str_rfc))
                {
                    strQuery = "R.F.C. " + str_rfc;
                }
                if (!string.IsNullOrEmpty(str_nombre_comprobante))
                {
                    strQuery += ", C.U.R.P. " + str_nombre_comprobante;
                }
                if (!string.IsNullOrEmpty(strQuery)) sXML.Append(EscribirLineaTique(strQuery, false, "center"));

                // Street line: calle and the exterior and interior numbers separated by spaces,
                // then ", " and the colonia; an empty result prints nothing.
                strQuery = string.Empty;
                if (!string.IsNullOrEmpty(str_calle))
                {
                    strQuery = str_calle;
                }
                if (!string.IsNullOrEmpty(str_noExt))
                {
                    strQuery += " " + str_noExt;
                }
                if (!string.IsNullOrEmpty(str_noInt))
                {
                    strQuery += " " + str_noInt;
                }
                if (!string.IsNullOrEmpty(str_colonia))
                {
                    strQuery += ", " + str_colonia;
                }
                if (!string.IsNullOrEmpty(strQuery)) sXML.Append(EscribirLineaTique(strQuery, false, "center"));

                strQuery = string.Empty;
                // The comparison is case-insensitive through ToUpper, so a localidad equal to the
                // municipio is left out and the town is not printed twice. Localidad "A",
                // municipio "B" and estado "C" give "A, B, C", while localidad "b" with municipio
                // "B" gives "B, C".
                if (str_localidad.ToUpper() != str_municipio.ToUpper())
                {
                    if (!string.IsNullOrEmpty(str_localidad))
                    {
                        strQuery = str_localidad + ", ";
                    }
                }
                if (!string.IsNullOrEmpty(str_municipio))
                {
                    strQuery += str_municipio + ", ";
                }
                if (!string.IsNullOrEmpty(str_estado))
                {
                    strQuery += str_estado;
                }
                if (!string.IsNullOrEmpty(strQuery)) sXML.Append(EscribirLineaTique(strQuery, false, "center"));

                // Country and postal code share one line, with the code prefixed by ", C.P. ".
                strQuery = string.Empty;
                if (!string.IsNullOrEmpty(str_pais))
                {
                    strQuery = str_pais;
                }
                if (!string.IsNullOrEmpty(str_codigoPostal))
                {
                    strQuery += ", C.P. " + str_codigoPostal;
                }
                if (!string.IsNullOrEmpty(strQuery)) sXML.Append(EscribirLineaTique(strQuery, false, "center"));

                // Phone, web, reference and slogan each get their own centered line, only when
                // present; the slogan is the only one written with true as the second argument.
                strQuery = string.Empty;
                if (!string.IsNullOrEmpty(str_telefono))
                {
                    sXML.Append(EscribirLineaTique(str_telefono, false, "center"));
                }
                if (!string.IsNullOrEmpty(str_internet))
                {
                    sXML.Append(EscribirLineaTique(str_internet, false, "center"));
                }
                if (!string.IsNullOrEmpty(str_referencia))
                {
                    sXML.Append(EscribirLineaTique(str_referencia, false, "center"));
                }
                if (!string.IsNullOrEmpty(str_eslogan))
                {
                    sXML.Append(EscribirLineaTique(str_eslogan, true, "center"));
                }

                #region "Lugar de Expedición"
                // The choice between the detailed and the short expedition line depends on the
                // comprobante object's Emisor.ExpedidoEn, not on the nExpedidoEn node read from
                // the XML.
                if (comprobante.Emisor.ExpedidoEn != null)
                {
                    // Both values still carry their ", " prefix, so the trimmed, upper-cased
                    // comparison still catches a localidad equal to the municipio and blanks it so
                    // the town is not repeated.
                    if (str_localidad2.ToUpper().Trim() == str_municipio2.ToUpper().Trim()) str_localidad2 = string.Empty;
                    sXML.Append(EscribirLineaTique("Lugar de Expedición: " + (!string.IsNullOrEmpty(str_calle2) ? str_calle2 : string.Empty) + (!string.IsNullOrEmpty(str_noExt2) ? str_noExt2 : string.Empty) + (!string.IsNullOrEmpty(str_noInt2) ? str_noInt2 : string.Empty) + (!string.IsNullOrEmpty(str_colonia2) ? str_colonia2 : string.Empty) + (!string.IsNullOrEmpty(str_localidad2) ? str_localidad2 : string.Empty) + (!string.IsNullOrEmpty(str_municipio2) ? str_municipio2 : string.Empty) + (!string.IsNullOrEmpty(str_estado2) ? str_estado2 : string.Empty) + (!string.IsNullOrEmpty(str_codigoPostal2) ? str_codigoPostal2 : string.Empty) + (!string.IsNullOrEmpty(str_telefonoDomicilioExpedicion) ? str_telefonoDomicilioExpedicion : string.Empty), false, "right"));
                }
                else
                {
                    // Without ExpedidoEn, the place of issue falls back to the fiscal address: the
                    // localidad if present, otherwise the municipio, then ", " and the estado. The
                    // line is printed when either part is non-empty.
                    str_lugarExpedicion = string.Empty;
                    if (string.IsNullOrEmpty(str_localidad))
                    {
                        str_lugarExpedicion = str_municipio;
                    }
                    else
                    {
                        str_lugarExpedicion = str_localidad;
                    }

                    if (!string.IsNullOrEmpty(str_lugarExpedicion) || !string.IsNullOrEmpty(str_estado))
                    {
                        sXML.Append(EscribirLineaTique("Lugar de Expedición: " + str_lugarExpedicion + ", " + str_estado, false, "right"));
                    }
                }

                #endregion

				// An empty line separates the issuer block from the folio and date lines, which
				// are written right-aligned with true as the second argument.
				sXML.Append(EscribirLineaTique("", false, "left"));
				// With str_ley2 "CFD", serie "A" and folio "125", this prints "CFD:  A125", with
				// two spaces after the colon.
				sXML.Append(EscribirLineaTique(str_ley2 + ":  " + txtSerie + lblSerie, true, "right"));
				sXML.Append(EscribirLineaTique("Fecha: " + txtFecha, true, "right"));

				// The client block opens with a fixed "Cliente: " heading even when every receptor
				// field is empty.
				sXML.Append(EscribirLineaTique("Cliente: ", true, "left"));
                if (!string.IsNullOrEmpty(str_nombreReceptor))
                {
                    sXML.Append(EscribirLineaTique(str_nombreReceptor, false, "left"));
                }
                // strQuery is still empty here, since it was last reset before the phone lines, so
                // the customer street line is built from scratch like the issuer's but without the
                // colonia, which gets its own line below.
                if (!string.IsNullOrEmpty(str_calleReceptor))
                {
                    strQuery = str_calleReceptor;
                }
                if (!string.IsNullOrEmpty(str_noExtReceptor))
                {
                    strQuery += " " + str_noExtReceptor;
                }
                if (!string.IsNullOrEmpty(str_noIntReceptor))
                {
                    strQuery += " " + str_noIntReceptor;
                }
                if (!string.IsNullOrEmpty(strQuery)) sXML.Append(EscribirLineaTique(strQuery, false, "left"));

                strQuery = string.Empty;
                if (!string.IsNullOrEmpty(str_coloniaReceptor))
                {
                    sXML.Append(EscribirLineaTique(str_coloniaReceptor, false, "left"));
                }
                // Same duplicate-town rule as for the issuer, but here the municipio carries no
                // trailing ", " and the estado is prefixed with it instead.
                if (str_localidadReceptor.ToUpper() != str_municipioReceptor.ToUpper())
                {
                    if (!string.IsNullOrEmpty(str_localidadReceptor))
                    {
                        strQuery = str_localidadReceptor + ", ";
                    }
                }
                if (!string.IsNullOrEmpty(str_municipioReceptor))
                {
                    strQuery += str_municipioReceptor;
                }
                if (!string.IsNullOrEmpty(str_estadoReceptor))
                {
                    strQuery += ", " + str_estadoReceptor;
                }
                if (!string.IsNullOrEmpty(strQuery)) sXML.Append(EscribirLineaTique(strQuery, false, "left"));

                strQuery = string.Empty;
                if (!string.IsNullOrEmpty(str_paisReceptor))
                {
                    strQuery = str_paisReceptor;
                }
                if (!string.IsNullOrEmpty(str_codigoPostalReceptor))
                {
                    strQuery += ", C.P. " + str_codigoPostalReceptor;
                }
                if (!string.IsNullOrEmpty(strQuery)) sXML.Append(EscribirLineaTique(strQuery, false, "left"));

                // Tax-id line for the customer; a fixed run of spaces pushes the Código part to
                // the right on the same line.
                strQuery = string.Empty;
                if (!string.IsNullOrEmpty(str_rfcReceptor))
                {
                    strQuery = "R.F.C. " + str_rfcReceptor;
                }
                if (!string.IsNullOrEmpty(str_curpReceptor))
                {
                    strQuery += ", C.U.R.P. " + str_curpReceptor;
                }
                if (!string.IsNullOrEmpty(str_codigo_dom))
                {
                    strQuery += "                    Código: " + str_codigo_dom;
                }
                if (!string.IsNullOrEmpty(strQuery)) sXML.Append(EscribirLineaTique(strQuery, false, "left"));
                if (!string.IsNullOrEmpty(str_referenciaReceptor))
                {
                    sXML.Append(EscribirLineaTique(str_referenciaReceptor, false, "left"));
                }

                strQuery = string.Empty;
                // The two header rows are written only when there is at least one concept. The
                // first row pads Código to 15 and Descripción to 41 characters, left-aligned; the
                // second leaves 25 blank characters and right-aligns Cantidad, Precio and Importe
                // in 9, 11 and 11 columns, so both rows are 56 characters wide.
                if (nGeneral.Count > 0)
                {
                    sXML.Append(EscribirLineaTique("", false, "left"));

                    sXML.Append(EscribirLineaTique(string.Format("{0,-15}{1,-41}",
                            Truncar("Código", 14),
                            Truncar("Descripción", 40)), true, "left"));

					sXML.Append(EscribirLineaTique(string.Format("{0,-7}{1,-18}{2,9}{3,11}{4,11}",
							string.Empty,
							string.Empty,
							Truncar("Cantidad", 8),
							Truncar("Precio", 10),
							Truncar("Importe", 10)), true, "left"));
				}
                // Each Concepto yields two lines through EscribirLineaTiqueConceptos. The call
                // with 1 passes the code and description; the call with 2 passes an empty code and
                // description with the same quantity, price and amount.
                foreach (XmlNode nDatos in nGeneral)
                {
                    str_ls_medida = nDatos.Attributes["noIdentificacion"] != null ? nDatos.Attributes["noIdentificacion"].Value.Trim() : string.Empty;
                    str_ls_medida_descripcion = nDatos.Attributes["descripcion"] != null ? nDatos.Attributes["descripcion"].Value.Trim() : string.Empty;
                    // importe and valorUnitario are parsed with Convert.ToDecimal under the
                    // current culture and printed with "#,##0.00", so 1234.5 becomes "1,234.50"
                    // using that culture's separators. A missing attribute becomes 0 and prints
                    // "0.00", while cantidad is passed on as the raw trimmed text.
                    var str_ls_total_01 = nDatos.Attributes["importe"] != null ? Convert.ToDecimal(nDatos.Attributes["importe"].Value.Trim()) : 0;
                    str_ls_total = str_ls_total_01.ToString("#,##0.00");
                    str_ls_qty = nDatos.Attributes["cantidad"] != null ? nDatos.Attributes["cantidad"].Value.Trim() : string.Empty;
                    var str_ls_precio_unit_01 = nDatos.Attributes["valorUnitario"] != null ? Convert.ToDecimal(nDatos.Attributes["valorUnitario"].Value.Trim()) : 0;
                    str_ls_precio_unit = str_ls_precio_unit_01.ToString("#,##0.00");
                    sXML.Append(EscribirLineaTique(EscribirLineaTiqueConceptos(str_ls_medida, str_ls_medida_descripcion, str_ls_qty, str_ls_precio_unit, str_ls_total, 1), false, "left"));
                    sXML.Append(EscribirLineaTique(EscribirLineaTiqueConceptos(string.Empty, string.Empty, str_ls_qty, str_ls_precio_unit, str_ls_total, 2), false, "left"));
                }
                if (nGeneral.Count > 0)
                {
                    sXML.Append(EscribirLineaTique("", false, "left"));
                }
                // Subtotal and descuento are printed only when their root attributes exist, each
                // through EscribirLineaTiqueTotal with the same two-decimal grouped format.
                if (!string.IsNullOrEmpty(str_subtotal))
                {
                    decimal numero = Convert.ToDecimal(str_subtotal);
                    sXML.Append(EscribirLineaTique(EscribirLineaTiqueTotal("Subtotal", numero.ToString("#,##0.00")), false, "left"));
                }
                if (!string.IsNullOrEmpty(str_descuento))
                {
                    sXML.Append(EscribirLineaTique(EscribirLineaTiqueTotal("Descuento", Convert.ToDecimal(str_descuento).ToString("#,##0.00")), false, "left"));
                }

                // blnBandera becomes true when any addenda Concepto has tipoIvaTrasladado "T", and
                // blnBandera2 when any has "E". Both loops scan the same list, and a missing
                // attribute counts as neither.
                bool blnBandera = false;
                foreach (XmlNode nTraslado in nCliente)
                {
                    var str_tipoIvaTrasladado = nTraslado.Attributes["tipoIvaTrasladado"] != null ? nTraslado.Attributes["tipoIvaTrasladado"].Value.Trim() : string.Empty;
                    if (str_tipoIvaTrasladado.Equals("T"))
                    {
                        blnBandera = true;
                    }
                }
                bool blnBandera2 = false;
                foreach (XmlNode nTraslado in nCliente)
                {
                    var str_tipoIvaTrasladado = nTraslado.Attributes["tipoIvaTrasladado"] != null ? nTraslado.Attributes["tipoIvaTrasladado"].Value.Trim() : string.Empty;
                    if (str_tipoIvaTrasladado.Equals("E"))
                    {
                        blnBandera2 = true;
                    }
                }
                // At most one IVA line is printed, chosen in this order. An IVA Traslado importe
                // prints as "IVA 16%" with that amount, whatever the actual rate; otherwise any
                // "T" flag prints "IVA 0%", and failing that any "E" flag prints "IVA Exento",
                // both with 0.00. With no IVA node and both flags present, only "IVA 0%" appears.
                if (!string.IsNullOrEmpty(str_iva))
                {
                    sXML.Append(EscribirLineaTique(EscribirLineaTiqueTotal("IVA 16%", Convert.ToDecimal(str_iva).ToString("#,##0.00")), false, "left"));
                }
                else if (blnBandera == true)
                {
                    sXML.Append(EscribirLineaTique(EscribirLineaTiqueTotal("IVA 0%", Convert.ToDecimal(0).ToString("#,##0.00")), false, "left"));
                }
                else if (blnBandera2 == true)
                {
                    sXML.Append(EscribirLineaTique(EscribirLineaTiqueTotal("IVA Exento", Convert.ToDecimal(0).ToString("#,##0.00")), false, "left"));
                }

                // IEPS, ISR withheld, IVA withheld and the total follow in that fixed order, each
                // only when its amount text is non-empty.
                if (!string.IsNullOrEmpty(str_ieps))
                {
                    sXML.Append(EscribirLineaTique(EscribirLineaTiqueTotal("IEPS", Convert.ToDecimal(str_ieps).ToString("#,##0.00")), false, "left"));
                }
                if (!string.IsNullOrEmpty(str_isr_retenido))
                {
                    sXML.Append(EscribirLineaTique(EscribirLineaTiqueTotal("ISR Retenido", Convert.ToDecimal(str_isr_retenido).ToString("#,##0.00")), false, "left"));
                }
                if (!string.IsNullOrEmpty(str_iva_retenido))
                {
                    sXML.Append(EscribirLineaTique(EscribirLineaTiqueTotal("IVA Retenido", Convert.ToDecimal(str_iva_retenido).ToString("#,##0.00")), false, "left"));
                }
                if (!string.IsNullOrEmpty(str_Total))
                {
                    sXML.Append(EscribirLineaTique(EscribirLineaTiqueTotal("Total", Convert.ToDecimal(str_Total).ToString("#,##0.00")), false, "left"));
                }
                // When tipoMoneda is exactly "Extranjera" (case-sensitive), the words "PESOS " and
                // "PESO " are removed from the amount in words.
                if (!string.IsNullOrEmpty(str_tipoMoneda))
                {
                    if (str_tipoMoneda.Equals("Extranjera"))
                    {
                        str_total_letra = str_total_letra.Replace("PESOS ", "");
                        str_total_letra = str_total_letra.Replace("PESO ", "");
                    }
                }
                if (!string.IsNullOrEmpty(str_total_letra))
                {
                    if (!string.IsNullOrEmpty(str_textoCentavos))
                    {
                        // The length arithmetic reduces to Substring(0, IndexOf("/")): it keeps
                        // the text before the first slash and appends textoCentavos. For example,
                        // "X/100" with textoCentavos "Y" becomes "XY".
                        str_total_letra = str_total_letra.Substring(0, str_total_letra.Length - (str_total_letra.Length - str_total_letra.IndexOf("/"))) + str_textoCentavos;
                    }
                    sXML.Append(EscribirLineaTique("", false, "left"));
                    // The amount line has an empty line above and below it. str_tipoCambio already
                    // starts with a newline when set, so the exchange rate follows on its own row.
                    sXML.Append(EscribirLineaTique("SON: " + str_total_letra + str_tipoCambio, false, "left"));
                    sXML.Append(EscribirLineaTique("", false, "left"));
                }
                //---> Forma de Pago al último del tique
                if (!string.IsNullOrEmpty(str_forma_de_pago))
                {
                    sXML.Append(EscribirLineaTique(str_forma_de_pago, true, "center"));
                }
                // The date legend is written centered with true as the second argument, and the
                // spacer line after it is written unconditionally.
                if (!string.IsNullOrEmpty(str_leyenda1))
                {
                    sXML.Append(EscribirLineaTique(str_leyenda1, true, "center"));
                }
                sXML.Append(EscribirLineaTique("", false, "left"));
                // strQuery is empty on entry, so the line reads "No. de Aprobación: N Año de
                // Aprobación: Y" when both values exist, or holds just one part otherwise; it is
                // cleared afterwards for the later blocks.
                if (!string.IsNullOrEmpty(str_numAprobacion) || !string.IsNullOrEmpty(str_aniooAprobacion))
                {
                    if (!string.IsNullOrEmpty(str_numAprobacion))
                    {
                        strQuery = "No. de Aprobación: " + str_numAprobacion;
                    }
                    if (!string.IsNullOrEmpty(str_aniooAprobacion))
                    {
                        strQuery += " Año de Aprobación: " + str_aniooAprobacion;
                    }
                    sXML.Append(EscribirLineaTique(strQuery, false, "left"));
                    strQuery = string.Empty;
                }
                // The certificate number printed here is the root noCertificado value read above.
                if (!string.IsNullOrEmpty(str_numCertificado))
                {
                    sXML.Append(EscribirLineaTique("No. de Certificado: " + str_numCertificado, false, "left"));
                }
                #endregion

                // Original string, seal and observations each get an empty spacer line first; the
                // first two also get a heading line written with true, while the observations are
                // centered without a heading.
                if (!string.IsNullOrEmpty(str_cadenaOriginal))
                {
                    sXML.Append(EscribirLineaTique("", false, "left"));
                    sXML.Append(EscribirLineaTique("Cadena Original:", true, "left"));
                    sXML.Append(EscribirLineaTique(str_cadenaOriginal, false, "left"));
                }
                if (!string.IsNullOrEmpty(str_sello))
                {
                    sXML.Append(EscribirLineaTique("", false, "left"));
                    sXML.Append(EscribirLineaTique("Sello Digital:", true, "left"));
                    sXML.Append(EscribirLineaTique(str_sello, false, "left"));
                }
                if (!string.IsNullOrEmpty(str_obs1))
                {
                    sXML.Append(EscribirLineaTique("", false, "left"));
                    sXML.Append(EscribirLineaTique(str_obs1, false, "center"));

                }
                // Closes the Documento element opened after the XML declaration; nothing is
                // appended after it.
                sXML.Append("</Documento>");
            }
            // Returns "" when no comprobante was found, otherwise the accumulated markup.
            return sXML.ToString();
        }
    }
}
