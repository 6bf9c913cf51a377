/*
 * Builds an electronic-invoice XML document as a single string from a Hashtable of header values
 * and a list of sale detail lines, and qualifies every element with one fixed namespace prefix.
 * The public method first passes the Hashtable through EscaparValoresXml, so every header value it
 * reads is an XML-escaped copy. It then appends the issuer, receiver, totals, taxes, policy,
 * service and vehicle sections in a fixed order, then one element per detail line, and finally a
 * custom-fields block. The tipoAddenda argument changes a few optional elements, and the method
 * throws instead of returning when the policy or claim number has the wrong length.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using VelleLio.Base.Excepciones;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using SuperADMINISTRADOR.Core;
    using VelleLio.Base;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using System.Text;
    using System.Security;
    public partial class ServiciosVenta : SuperADMINISTRADOR.Web.Models.ServiciosBarraBotones<SuperADMINISTRADOR.Core.Venta, Int64>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta, VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SuperADMINISTRADOR.Core.Venta, Int64>
    {
        /// <summary>
        /// Returns the finished XML with no declaration and no whitespace between elements. Every
        /// key read from datos must be present and non-null, because a missing Hashtable key gives
        /// null and the following ToString() then throws. Only numeroExteriorDomicilioFiscal and
        /// numeroInteriorcalleDomicilioFiscal are null-checked. tipoAddenda only matters for the
        /// values 2 and 3; any other value, including the default 1, takes the full output path.
        /// </summary>
        public string FormarAddendaMAPFRE(Hashtable datos, IList<VentaDetalle> detalleFactura, bool esInterface = false, int tipoAddenda = 1)
        {
            StringBuilder comprobante = new StringBuilder();
            // Reassigning the parameter keeps the caller's Hashtable untouched, because the
            // escaping works on a clone. From here on, every header value is an escaped string, so
            // text such as "A&B" is emitted as "A&amp;B" without any further escaping in the
            // appends below.
            datos = EscaparValoresXml(datos);

            string prefijo = string.Empty;
            // Every element name is built as "{0}Name", so this prefix is applied everywhere. The
            // root tag below declares the matching xmlns:mte binding in hard-coded text, so
            // changing the prefix here also requires changing that attribute, or the output will
            // not be namespace-well-formed.
            prefijo = "mte:";
            comprobante.Append(string.Format("<{0}ECFD version=\"1.0\" xmlns:mte=\"http://www.fact.com.mx/schema/mte\" >", prefijo));

            // The document ID joins the fixed "T33" with the trimmed serie and the folio. For
            // example, serie " A " and folio "105" give ID="T33A105". The Serie element further
            // down uses the untrimmed value.
            comprobante.Append(string.Format("<{0}Documento ID=\"T33{1}{2}\">", prefijo, datos["serie"].ToString().Trim(), datos["folio"].ToString()));

            comprobante.Append(string.Format("<{0}Encabezado><{0}IdDoc>", prefijo));

            comprobante.Append(string.Format("<{0}NroAprob>{1}</{0}NroAprob>", prefijo, datos["noAprobacion"].ToString()));
            // anioAprobacion must parse as an int, or a FormatException ends the build. A parsed
            // value of 0 is written as "0000"; any other value is written as its original text,
            // not the parsed number.
            comprobante.Append(string.Format("<{0}AnoAprob>{1}</{0}AnoAprob>", prefijo, (int.Parse(datos["anioAprobacion"].ToString()) == 0 ? "0000" : datos["anioAprobacion"].ToString())));
            comprobante.Append(string.Format("<{0}Tipo>33</{0}Tipo>", prefijo));
            // The Serie element is optional and is left out when serie is empty. Folio, Estado,
            // FechaEmis and FormaPago are always written. The document type is fixed at 33,
            // matching the "T33" in the ID.
            if (!string.IsNullOrEmpty(datos["serie"].ToString()))
            {
                comprobante.Append(string.Format("<{0}Serie>{1}</{0}Serie>", prefijo, datos["serie"].ToString()));
            }
            comprobante.Append(string.Format("<{0}Folio>{1}</{0}Folio>", prefijo, datos["folio"].ToString()));
            comprobante.Append(string.Format("<{0}Estado>{1}</{0}Estado>", prefijo, datos["estado"].ToString()));
            comprobante.Append(string.Format("<{0}FechaEmis>{1}</{0}FechaEmis>", prefijo, datos["fechaEmision"].ToString()));
            comprobante.Append(string.Format("<{0}FormaPago>{1}</{0}FormaPago>", prefijo, datos["formaPago"].ToString()));

            comprobante.Append(string.Format("<{0}Area>", prefijo));
            comprobante.Append(string.Format("<{0}IdArea>{1}</{0}IdArea>", prefijo, datos["idArea"].ToString()));
            // IdRevision is optional inside Area, while IdArea is always written. The closing tags
            // for Area and IdDoc are appended together right after.
            if (!string.IsNullOrEmpty(datos["idRevision"].ToString()))
            {
                comprobante.Append(string.Format("<{0}IdRevision>{1}</{0}IdRevision>", prefijo, datos["idRevision"].ToString()));
            }
            comprobante.Append(string.Format("</{0}Area></{0}IdDoc>", prefijo));

            comprobante.Append(string.Format("<{0}ExEmisor>", prefijo));
            comprobante.Append(string.Format("<{0}RFCEmisor>{1}</{0}RFCEmisor>", prefijo, datos["rfcEmisor"].ToString()));
            comprobante.Append(string.Format("<{0}NmbEmisor>{1}</{0}NmbEmisor>", prefijo, datos["nombreEmisor"].ToString()));
            // The issuer's internal code is always tagged with the fixed type EXT. Only the code
            // value comes from datos.
            comprobante.Append(string.Format("<{0}CodigoExEmisor><{0}TpoCdgIntEmisor>EXT</{0}TpoCdgIntEmisor><{0}CdgIntEmisor>{1}</{0}CdgIntEmisor></{0}CodigoExEmisor>", prefijo, datos["codigoInternoEmisor"].ToString()));
            comprobante.Append(string.Format("<{0}Sucursal>{1}</{0}Sucursal>", prefijo, datos["nombreSucursal"].ToString()));

            // The fiscal address and the place of issue (LugarExped, below) are filled from the
            // same fiscal-address keys with identical rules. Any change to one block must be
            // repeated in the other, or the two addresses will differ.
            comprobante.Append(string.Format("<{0}DomFiscal>", prefijo));
            comprobante.Append(string.Format("<{0}Calle>{1}</{0}Calle>", prefijo, datos["calleDomicilioFiscal"].ToString()));
            // The street numbers are the only keys checked for null before ToString(). A missing
            // or empty value simply omits NroExterior or NroInterior. Colonia and Localidad are
            // also optional, but their keys must still exist.
            if (datos["numeroExteriorDomicilioFiscal"] != null)
            {
                if (!string.IsNullOrEmpty(datos["numeroExteriorDomicilioFiscal"].ToString()))
                {
                    comprobante.Append(string.Format("<{0}NroExterior>{1}</{0}NroExterior>", prefijo, datos["numeroExteriorDomicilioFiscal"].ToString()));
                }
            }
            if (datos["numeroInteriorcalleDomicilioFiscal"] != null)
            {
                if (!string.IsNullOrEmpty(datos["numeroInteriorcalleDomicilioFiscal"].ToString()))
                {
                    comprobante.Append(string.Format("<{0}NroInterior>{1}</{0}NroInterior>", prefijo, datos["numeroInteriorcalleDomicilioFiscal"].ToString()));
                }
            }
            if (!string.IsNullOrEmpty(datos["coloniaDomicilioFiscal"].ToString()))
            {
                comprobante.Append(string.Format("<{0}Colonia>{1}</{0}Colonia>", prefijo, datos["coloniaDomicilioFiscal"].ToString()));
            }
            if (!string.IsNullOrEmpty(datos["localidadDomicilioFiscal"].ToString()))
            {
                comprobante.Append(string.Format("<{0}Localidad>{1}</{0}Localidad>", prefijo, datos["localidadDomicilioFiscal"].ToString()));
            }
            comprobante.Append(string.Format("<{0}Municipio>{1}</{0}Municipio>", prefijo, datos["municipioDomicilioFiscal"].ToString()));
            comprobante.Append(string.Format("<{0}Estado>{1}</{0}Estado>", prefijo, datos["estadoDomicilioFiscal"].ToString()));
            comprobante.Append(string.Format("<{0}Pais>{1}</{0}Pais>", prefijo, datos["paisDomicilioFiscal"].ToString()));
            comprobante.Append(string.Format("<{0}CodigoPostal>{1}</{0}CodigoPostal>", prefijo, datos["codigoPostalDomicilioFiscal"].ToString()));
            comprobante.Append(string.Format("</{0}DomFiscal>", prefijo));

            // Duplicates the fiscal-address block element by element, under the LugarExped tag.
            comprobante.Append(string.Format("<{0}LugarExped>", prefijo));
            comprobante.Append(string.Format("<{0}Calle>{1}</{0}Calle>", prefijo, datos["calleDomicilioFiscal"].ToString()));
            if (datos["numeroExteriorDomicilioFiscal"] != null)
            {
                if (!string.IsNullOrEmpty(datos["numeroExteriorDomicilioFiscal"].ToString()))
                {
                    comprobante.Append(string.Format("<{0}NroExterior>{1}</{0}NroExterior>", prefijo, datos["numeroExteriorDomicilioFiscal"].ToString()));
                }
            }
            if (datos["numeroInteriorcalleDomicilioFiscal"] != null)
            {
                if (!string.IsNullOrEmpty(datos["numeroInteriorcalleDomicilioFiscal"].ToString()))
                {
                    comprobante.Append(string.Format("<{0}NroInterior>{1}</{0}NroInterior>", prefijo, datos["numeroInteriorcalleDomicilioFiscal"].ToString()));
                }
            }
            if (!string.IsNullOrEmpty(datos["coloniaDomicilioFiscal"].ToString()))
            {
                comprobante.Append(string.Format("<{0}Colonia>{1}</{0}Colonia>", prefijo, datos["coloniaDomicilioFiscal"].ToString()));
            }
            if (!string.IsNullOrEmpty(datos["localidadDomicilioFiscal"].ToString()))
            {
                comprobante.Append(string.Format("<{0}Localidad>{1}</{0}Localidad>", prefijo, datos["localidadDomicilioFiscal"].ToString()));
            }
            comprobante.Append(string.Format("<{0}Municipio>{1}</{0}Municipio>", prefijo, datos["municipioDomicilioFiscal"].ToString()));
            comprobante.Append(string.Format("<{0}Estado>{1}</{0}Estado>", prefijo, datos["estadoDomicilioFiscal"].ToString()));
            comprobante.Append(string.Format("<{0}Pais>{1}</{0}Pais>", prefijo, datos["paisDomicilioFiscal"].ToString()));
            comprobante.Append(string.Format("<{0}CodigoPostal>{1}</{0}CodigoPostal>", prefijo, datos["codigoPostalDomicilioFiscal"].ToString()));
            comprobante.Append(string.Format("</{0}LugarExped>", prefijo));

            // Any non-empty tieneContacto, whatever its text, adds the issuer contact block.
            // Inside it, tipoContacto and nombreContacto are required, and email and phone are
            // optional.
            if (!string.IsNullOrEmpty(datos["tieneContacto"].ToString()))
            {
                comprobante.Append(string.Format("<{0}ContactoEmisor>", prefijo));
                // The contact type is upper-cased after escaping, so the emitted Tipo is always in
                // capitals.
                comprobante.Append(string.Format("<{0}Tipo>{1}</{0}Tipo>", prefijo, datos["tipoContacto"].ToString().ToUpper()));
                comprobante.Append(string.Format("<{0}Nombre>{1}</{0}Nombre>", prefijo, datos["nombreContacto"].ToString()));
                if (!string.IsNullOrEmpty(datos["emailContacto"].ToString()))
                {
                    comprobante.Append(string.Format("<{0}eMail>{1}</{0}eMail>", prefijo, datos["emailContacto"].ToString()));
                }
                if (!string.IsNullOrEmpty(datos["telefonoContacto"].ToString()))
                {
                    comprobante.Append(string.Format("<{0}Telefono>{1}</{0}Telefono>", prefijo, datos["telefonoContacto"].ToString()));
                }
                comprobante.Append(string.Format("</{0}ContactoEmisor>", prefijo));
            }
            comprobante.Append(string.Format("</{0}ExEmisor>", prefijo));

            comprobante.Append(string.Format("<{0}ExReceptor>", prefijo));
            comprobante.Append(string.Format("<{0}RFCRecep>{1}</{0}RFCRecep>", prefijo, datos["rfcReceptor"].ToString()));
            comprobante.Append(string.Format("<{0}NmbRecep>{1}</{0}NmbRecep>", prefijo, datos["nombreReceptor"].ToString()));
            // The receiver branch name is a fixed literal, not a value from datos.
            comprobante.Append(string.Format("<{0}Sucursal>{1}</{0}Sucursal>", prefijo, "CORPORATIVO MAPFRE TEPEYAC"));
            // The receiver fiscal address has no NroInterior element, unlike the issuer address.
            // NroExterior, Colonia and Localidad are optional, and Municipio, Estado, Pais and
            // CodigoPostal are always written.
            comprobante.Append(string.Format("<{0}DomFiscalRcp>", prefijo));
            comprobante.Append(string.Format("<{0}Calle>{1}</{0}Calle>", prefijo, datos["calleReceptor"].ToString()));
            if (!string.IsNullOrEmpty(datos["numeroExteriorReceptor"].ToString()))
            {
                comprobante.Append(string.Format("<{0}NroExterior>{1}</{0}NroExterior>", prefijo, datos["numeroExteriorReceptor"].ToString()));
            }
            if (!string.IsNullOrEmpty(datos["coloniaReceptor"].ToString()))
            {
                comprobante.Append(string.Format("<{0}Colonia>{1}</{0}Colonia>", prefijo, datos["coloniaReceptor"].ToString()));
            }
            if (!string.IsNullOrEmpty(datos["localidadReceptor"].ToString()))
            {
                comprobante.Append(string.Format("<{0}Localidad>{1}</{0}Localidad>", prefijo, datos["localidadReceptor"].ToString()));
            }
            comprobante.Append(string.Format("<{0}Municipio>{1}</{0}Municipio>", prefijo, datos["municipioReceptor"].ToString()));
            comprobante.Append(string.Format("<{0}Estado>{1}</{0}Estado>", prefijo, datos["estadoReceptor"].ToString()));
            comprobante.Append(string.Format("<{0}Pais>{1}</{0}Pais>", prefijo, datos["paisReceptor"].ToString()));
            comprobante.Append(string.Format("<{0}CodigoPostal>{1}</{0}CodigoPostal>", prefijo, datos["codigoPostalReceptor"].ToString()));
            comprobante.Append(string.Format("</{0}DomFiscalRcp>", prefijo));

            // The receiver place (LugarRecep) repeats the receiver fiscal address, except for the
            // Localidad rule below.
            comprobante.Append(string.Format("<{0}LugarRecep>", prefijo));
            comprobante.Append(string.Format("<{0}Calle>{1}</{0}Calle>", prefijo, datos["calleReceptor"].ToString()));
            if (!string.IsNullOrEmpty(datos["numeroExteriorReceptor"].ToString()))
            {
                comprobante.Append(string.Format("<{0}NroExterior>{1}</{0}NroExterior>", prefijo, datos["numeroExteriorReceptor"].ToString()));
            }
            if (!string.IsNullOrEmpty(datos["coloniaReceptor"].ToString()))
            {
                comprobante.Append(string.Format("<{0}Colonia>{1}</{0}Colonia>", prefijo, datos["coloniaReceptor"].ToString()));
            }
            // When tipoAddenda is 2, LugarRecep never carries Localidad, even when
            // localidadReceptor has a value. The DomFiscalRcp block above still includes it.
            if (tipoAddenda != 2)
            {
                if (!string.IsNullOrEmpty(datos["localidadReceptor"].ToString()))
                {
                    comprobante.Append(string.Format("<{0}Localidad>{1}</{0}Localidad>", prefijo, datos["localidadReceptor"].ToString()));
                }
            }
            comprobante.Append(string.Format("<{0}Municipio>{1}</{0}Municipio>", prefijo, datos["municipioReceptor"].ToString()));
            comprobante.Append(string.Format("<{0}Estado>{1}</{0}Estado>", prefijo, datos["estadoReceptor"].ToString()));
            comprobante.Append(string.Format("<{0}Pais>{1}</{0}Pais>", prefijo, datos["paisReceptor"].ToString()));
            comprobante.Append(string.Format("<{0}CodigoPostal>{1}</{0}CodigoPostal>", prefijo, datos["codigoPostalReceptor"].ToString()));
            comprobante.Append(string.Format("</{0}LugarRecep>", prefijo));

            // The receiver contact block appears only when tipoContactoReceptor is non-empty.
            // nombreContactoReceptor must then be present, and no email or phone is written for
            // the receiver.
            if (!string.IsNullOrEmpty(datos["tipoContactoReceptor"].ToString()))
            {
                comprobante.Append(string.Format("<{0}ContactoReceptor>", prefijo));
                comprobante.Append(string.Format("<{0}Tipo>{1}</{0}Tipo>", prefijo, datos["tipoContactoReceptor"].ToString()));
                comprobante.Append(string.Format("<{0}Nombre>{1}</{0}Nombre>", prefijo, datos["nombreContactoReceptor"].ToString()));
                comprobante.Append(string.Format("</{0}ContactoReceptor>", prefijo));
            }
            comprobante.Append(string.Format("</{0}ExReceptor>", prefijo));

            comprobante.Append(string.Format("<{0}Totales>", prefijo));
            comprobante.Append(string.Format("<{0}Moneda>{1}</{0}Moneda>", prefijo, datos["moneda"].ToString()));
            // The comparison is exact and case-sensitive, so only "USD" takes the exchange rate
            // from tipoCambio. Every other currency, including "usd", gets the fixed factor
            // "1.0000".
            if (datos["moneda"].ToString().Equals("USD"))
            {
                comprobante.Append(string.Format("<{0}FctConv>{1}</{0}FctConv>", prefijo, datos["tipoCambio"].ToString()));
            }
            else
            {
                comprobante.Append(string.Format("<{0}FctConv>{1}</{0}FctConv>", prefijo, "1.0000"));
            }
            // Header amounts are parsed with decimal.Parse and re-formatted with "0.00", both
            // under the thread's current culture. For example, "1500" becomes "1500.00", and the
            // decimal separator follows that culture. Text that does not parse throws a
            // FormatException and ends the build.
            comprobante.Append(string.Format("<{0}SubTotal>{1}</{0}SubTotal>", prefijo, decimal.Parse(datos["subtotal"].ToString()).ToString("0.00")));
            // A positive discount amount is always written. A zero or negative amount is written
            // too, unless tipoAddenda is 3, in which case MntDcto is omitted.
            if ((decimal.Parse(datos["descuentoImporte"].ToString())) > 0)
            {
                comprobante.Append(string.Format("<{0}MntDcto>{1}</{0}MntDcto>", prefijo, (decimal.Parse(datos["descuentoImporte"].ToString())).ToString("0.00")));
            }
            else
            {
                if (tipoAddenda != 3)
                {
                    comprobante.Append(string.Format("<{0}MntDcto>{1}</{0}MntDcto>", prefijo, (decimal.Parse(datos["descuentoImporte"].ToString())).ToString("0.00")));
                }
            }
            // Same rule for the discount rate: PctDcto is left out only when the rate is not
            // positive and tipoAddenda is 3.
            if (decimal.Parse(datos["descuentoTasa"].ToString()) > 0)
            {
                comprobante.Append(string.Format("<{0}PctDcto>{1}</{0}PctDcto>", prefijo, (decimal.Parse(datos["descuentoTasa"].ToString())).ToString("0.00")));
            }
            else
            {
                if (tipoAddenda != 3)
                {
                    comprobante.Append(string.Format("<{0}PctDcto>{1}</{0}PctDcto>", prefijo, (decimal.Parse(datos["descuentoTasa"].ToString())).ToString("0.00")));
                }
            }
            // Surcharge amount and rate are written together and only when the amount is positive.
            // recargosTasa is parsed only in that case, while recargosImporte must always parse.
            if ((decimal.Parse(datos["recargosImporte"].ToString())) > 0)
            {
                comprobante.Append(string.Format("<{0}MntRcgo>{1}</{0}MntRcgo>", prefijo, (decimal.Parse(datos["recargosImporte"].ToString())).ToString("0.00")));
                comprobante.Append(string.Format("<{0}PctRcgo>{1}</{0}PctRcgo>", prefijo, (decimal.Parse(datos["recargosTasa"].ToString())).ToString("0.00")));
            }
            // MntBase, VlrPagar and VlrPalabras are always present. The exempt, transferred-tax
            // and withholding totals that follow appear only when greater than zero, but each of
            // their keys is parsed on every call.
            comprobante.Append(string.Format("<{0}MntBase>{1}</{0}MntBase>", prefijo, (decimal.Parse(datos["montoBase"].ToString())).ToString("0.00")));
            if ((decimal.Parse(datos["totalExento"].ToString())) > 0)
            {
                comprobante.Append(string.Format("<{0}MntExe>{1}</{0}MntExe>", prefijo, (decimal.Parse(datos["totalExento"].ToString())).ToString("0.00")));
            }
            if ((decimal.Parse(datos["totalImpuestosTrasladados"].ToString())) > 0)
            {
                comprobante.Append(string.Format("<{0}MntImp>{1}</{0}MntImp>", prefijo, (decimal.Parse(datos["totalImpuestosTrasladados"].ToString())).ToString("0.00")));
            }
            if ((decimal.Parse(datos["totalRetenciones"].ToString())) > 0)
            {
                comprobante.Append(string.Format("<{0}MntRet>{1}</{0}MntRet>", prefijo, (decimal.Parse(datos["totalRetenciones"].ToString())).ToString("0.00")));
            }
            comprobante.Append(string.Format("<{0}VlrPagar>{1}</{0}VlrPagar>", prefijo, (decimal.Parse(datos["total"].ToString())).ToString("0.00")));
            comprobante.Append(string.Format("<{0}VlrPalabras>{1}</{0}VlrPalabras>", prefijo, datos["totalLetra"].ToString()));

            // The deductible sub-total appears only when totalDeducible is positive. Its Monto and
            // Porciento are copied as raw text without the "0.00" formatting used for the other
            // totals, so "250" stays "250".
            if ((decimal.Parse(datos["totalDeducible"].ToString())) > 0)
            {
                comprobante.Append(string.Format("<{0}TotSubMonto>", prefijo));
                comprobante.Append(string.Format("<{0}Tipo>DEDUCIBLE</{0}Tipo>", prefijo));
                comprobante.Append(string.Format("<{0}Monto>{1}</{0}Monto>", prefijo, datos["totalDeducible"].ToString()));
                comprobante.Append(string.Format("<{0}Porciento>{1}</{0}Porciento>", prefijo, datos["tasaDeducible"].ToString()));
                comprobante.Append(string.Format("</{0}TotSubMonto>", prefijo));
            }

            comprobante.Append(string.Format("</{0}Totales>", prefijo));

            // Tax detail blocks sit after Totales and before the policy. The IVA block uses the
            // same condition as MntImp above, so MntImp and this block are written or omitted
            // together. TasaImp and MontoImp are raw text here as well.
            if ((decimal.Parse(datos["totalImpuestosTrasladados"].ToString())) > 0)
            {
                comprobante.Append(string.Format("<{0}ExImpuestos>", prefijo));
                comprobante.Append(string.Format("<{0}TipoImp>IVA</{0}TipoImp>", prefijo));
                comprobante.Append(string.Format("<{0}TasaImp>{1}</{0}TasaImp>", prefijo, datos["tasaIVA"].ToString()));
                comprobante.Append(string.Format("<{0}MontoImp>{1}</{0}MontoImp>", prefijo, datos["totalImpuestosTrasladados"].ToString()));
                comprobante.Append(string.Format("</{0}ExImpuestos>", prefijo));
            }

            // totalIEPS is parsed on every call, even though IEPS has no line in Totales, so it
            // must always hold decimal text.
            if ((decimal.Parse(datos["totalIEPS"].ToString())) > 0)
            {
                comprobante.Append(string.Format("<{0}ExImpuestos>", prefijo));
                comprobante.Append(string.Format("<{0}TipoImp>IEPS</{0}TipoImp>", prefijo));
                comprobante.Append(string.Format("<{0}TasaImp>{1}</{0}TasaImp>", prefijo, datos["tasaIEPS"].ToString()));
                comprobante.Append(string.Format("<{0}MontoImp>{1}</{0}MontoImp>", prefijo, datos["totalIEPS"].ToString()));
                comprobante.Append(string.Format("</{0}ExImpuestos>", prefijo));
            }

            // Withheld IVA and withheld ISR each get their own ExRetenciones block when their
            // amount is positive. The matching tasa keys are read only in that case.
            if ((decimal.Parse(datos["totalIVARetenido"].ToString())) > 0)
            {
                comprobante.Append(string.Format("<{0}ExRetenciones>", prefijo));
                comprobante.Append(string.Format("<{0}TipoImp>IVA</{0}TipoImp>", prefijo));
                comprobante.Append(string.Format("<{0}TasaImp>{1}</{0}TasaImp>", prefijo, datos["tasaIVARetenido"].ToString()));
                comprobante.Append(string.Format("<{0}MontoImp>{1}</{0}MontoImp>", prefijo, datos["totalIVARetenido"].ToString()));
                comprobante.Append(string.Format("</{0}ExRetenciones>", prefijo));
            }

            if ((decimal.Parse(datos["totalISRRetenido"].ToString())) > 0)
            {
                comprobante.Append(string.Format("<{0}ExRetenciones>", prefijo));
                comprobante.Append(string.Format("<{0}TipoImp>ISR</{0}TipoImp>", prefijo));
                comprobante.Append(string.Format("<{0}TasaImp>{1}</{0}TasaImp>", prefijo, datos["tasaISRRetenido"].ToString()));
                comprobante.Append(string.Format("<{0}MontoImp>{1}</{0}MontoImp>", prefijo, datos["totalISRRetenido"].ToString()));
                comprobante.Append(string.Format("</{0}ExRetenciones>", prefijo));
            }

            // The policy block is always written, and its two length checks can abort the whole
            // build.
            comprobante.Append(string.Format("<{0}Poliza>", prefijo));
            comprobante.Append(string.Format("<{0}Tipo>{1}</{0}Tipo>", prefijo, datos["tipoPoliza"].ToString()));
            // The check counts characters of the already-escaped string. Any value whose length is
            // not 13 throws a VelleLioException with code 0, and no partial XML is returned.
            if (datos["numeroPoliza"].ToString().Length != 13)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException("El número de poliza debe ser de 13 digitos.", 0, "");
            }
            comprobante.Append(string.Format("<{0}Numero>{1}</{0}Numero>", prefijo, datos["numeroPoliza"].ToString()));
            // The INC element with value 0 is added only when tipoPoliza is exactly "AUTOS". The
            // report number that follows is always the literal "0".
            if (datos["tipoPoliza"].ToString().Equals("AUTOS"))
            {
                comprobante.Append(string.Format("<{0}INC>0</{0}INC>", prefijo));
            }
            comprobante.Append(string.Format("<{0}TpoCliente>{1}</{0}TpoCliente>", prefijo, datos["tipoClientePoliza"].ToString()));
            comprobante.Append(string.Format("<{0}NroReporte>{1}</{0}NroReporte>", prefijo, "0"));
            // Same kind of length rule for the claim number: exactly 15 characters, otherwise a
            // VelleLioException is thrown before anything else is appended.
            if (datos["numeroSiniestroPoliza"].ToString().Length != 15)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException("El número de siniestro debe ser de 15 digitos.", 0, "");
            }
            comprobante.Append(string.Format("<{0}NroSint>{1}</{0}NroSint>", prefijo, datos["numeroSiniestroPoliza"].ToString()));
            if (!string.IsNullOrEmpty(datos["nombreAseguradoPoliza"].ToString()))
            {
                comprobante.Append(string.Format("<{0}NmbAseg>{1}</{0}NmbAseg>", prefijo, datos["nombreAseguradoPoliza"].ToString()));
            }
            if (!string.IsNullOrEmpty(datos["nombreAfectadoPoliza"].ToString()))
            {
                comprobante.Append(string.Format("<{0}NmbAfect>{1}</{0}NmbAfect>", prefijo, datos["nombreAfectadoPoliza"].ToString()));
            }
            comprobante.Append(string.Format("</{0}Poliza>", prefijo));

            // The service block depends on tipoServicioServicio being non-empty. Its type is
            // upper-cased, and numeroServicio is then required.
            if (!string.IsNullOrEmpty(datos["tipoServicioServicio"].ToString()))
            {
                comprobante.Append(string.Format("<{0}Servicio>", prefijo));
                comprobante.Append(string.Format("<{0}Tipo>{1}</{0}Tipo>", prefijo, datos["tipoServicioServicio"].ToString().ToUpper()));
                comprobante.Append(string.Format("<{0}Numero>{1}</{0}Numero>", prefijo, datos["numeroServicio"].ToString()));
                comprobante.Append(string.Format("</{0}Servicio>", prefijo));
            }

            // The Vehiculo element is always written. Even when every optional vehicle value is
            // empty, it still holds the fixed NroChasis "X".
            comprobante.Append(string.Format("<{0}Vehiculo>", prefijo));
            if (!string.IsNullOrEmpty(datos["tipoVehiculo"].ToString()))
            {
                comprobante.Append(string.Format("<{0}Tipo>{1}</{0}Tipo>", prefijo, datos["tipoVehiculo"].ToString()));
            }
            if (!string.IsNullOrEmpty(datos["marcaVehiculo"].ToString()))
            {
                comprobante.Append(string.Format("<{0}Marca>{1}</{0}Marca>", prefijo, datos["marcaVehiculo"].ToString()));
            }
            if (!string.IsNullOrEmpty(datos["modeloVehiculo"].ToString()))
            {
                comprobante.Append(string.Format("<{0}Modelo>{1}</{0}Modelo>", prefijo, datos["modeloVehiculo"].ToString()));
            }
            if (!string.IsNullOrEmpty(datos["anioVehiculo"].ToString()))
            {
                comprobante.Append(string.Format("<{0}Ano>{1}</{0}Ano>", prefijo, datos["anioVehiculo"].ToString()));
            }
            if (!string.IsNullOrEmpty(datos["colorVehiculo"].ToString()))
            {
                comprobante.Append(string.Format("<{0}Color>{1}</{0}Color>", prefijo, datos["colorVehiculo"].ToString()));
            }
            comprobante.Append(string.Format("<{0}NroChasis>{1}</{0}NroChasis>", prefijo, "X"));
            if (!string.IsNullOrEmpty(datos["numeroSerieVehiculo"].ToString()))
            {
                comprobante.Append(string.Format("<{0}NroSerie>{1}</{0}NroSerie>", prefijo, datos["numeroSerieVehiculo"].ToString()));
            }
            if (!string.IsNullOrEmpty(datos["placaVehiculo"].ToString()))
            {
                comprobante.Append(string.Format("<{0}Placa>{1}</{0}Placa>", prefijo, datos["placaVehiculo"].ToString()));
            }
            comprobante.Append(string.Format("</{0}Vehiculo>", prefijo));

            // Closing Encabezado here makes the detail lines that follow siblings of the header
            // inside Documento.
            comprobante.Append(string.Format("</{0}Encabezado>", prefijo));

            // Each sale line becomes one Detalle element, in list order. An empty list produces no
            // Detalle at all and the document is still completed. The list itself must not be
            // null.
            foreach (VentaDetalle vc in detalleFactura)
            {
                comprobante.Append(string.Format("<{0}Detalle>", prefijo));
                // Partida fills both the line number and the item index.
                comprobante.Append(string.Format("<{0}NroLinDet>{1}</{0}NroLinDet>", prefijo, vc.Partida));
                comprobante.Append(string.Format("<{0}IndListaItem>{1}</{0}IndListaItem>", prefijo, vc.Partida));
                comprobante.Append(string.Format("<{0}TpoListaItem>0</{0}TpoListaItem>", prefijo));
                comprobante.Append(string.Format("<{0}DscLang>ES</{0}DscLang>", prefijo));
                // Detail values do not come from datos, so the description and unit name are
                // escaped here individually. Numeric detail values are formatted with their
                // default string form under the current culture, with no fixed two-decimal format.
                comprobante.Append(string.Format("<{0}DscItem>{1}</{0}DscItem>", prefijo, SecurityElement.Escape(vc.Descripcion)));
                comprobante.Append(string.Format("<{0}QtyItem>{1}</{0}QtyItem>", prefijo, vc.Cantidad1));
                comprobante.Append(string.Format("<{0}UnmdItem>{1}</{0}UnmdItem>", prefijo, SecurityElement.Escape(vc.UnidadMedida1Nombre)));
                // Gross and net unit prices both use PrecioBase, so the two elements always carry
                // the same value.
                comprobante.Append(string.Format("<{0}PrcBrutoItem>{1}</{0}PrcBrutoItem>", prefijo, vc.PrecioBase));
                comprobante.Append(string.Format("<{0}PrcNetoItem>{1}</{0}PrcNetoItem>", prefijo, vc.PrecioBase));
                // Impuestos must not be null, because Count is read. Only the first tax of a line
                // is written, even when there are several. A tax whose Tipo is "G" is labeled IVA,
                // and any other type gets an empty TipoImp.
                if (vc.Impuestos.Count > 0)
                {
                    comprobante.Append(string.Format("<{0}ImpuestosDet>", prefijo));
                    comprobante.Append(string.Format("<{0}TipoImp>{1}</{0}TipoImp>", prefijo, vc.Impuestos[0].Tipo == "G" ? "IVA" : ""));
                    comprobante.Append(string.Format("<{0}TasaImp>{1}</{0}TasaImp>", prefijo, vc.Impuestos[0].Tasa));
                    comprobante.Append(string.Format("<{0}MontoImp>{1}</{0}MontoImp>", prefijo, vc.Impuestos[0].Importe));
                    comprobante.Append(string.Format("</{0}ImpuestosDet>", prefijo));
                }
                // Gross and net line amounts both use Subtotal, and the line total uses Total.
                comprobante.Append(string.Format("<{0}MontoBrutoItem>{1}</{0}MontoBrutoItem>", prefijo, vc.Subtotal));
                comprobante.Append(string.Format("<{0}MontoNetoItem>{1}</{0}MontoNetoItem>", prefijo, vc.Subtotal));
                comprobante.Append(string.Format("<{0}MontoTotalItem>{1}</{0}MontoTotalItem>", prefijo, vc.Total));
                comprobante.Append(string.Format("</{0}Detalle>", prefijo));
            }

            // The timestamp repeats the emission date from fechaEmision. It is the last child of
            // Documento.
            comprobante.Append(string.Format("<{0}TimeStamp>{1}</{0}TimeStamp>", prefijo, datos["fechaEmision"].ToString()));
            comprobante.Append(string.Format("</{0}Documento>", prefijo));

            // The custom fields sit outside Documento but inside the root element, and carry two
            // named string fields taken from areaPersonalizado and tramitadorPersonalizado.
            comprobante.Append(string.Format("<{0}Personalizados><{0}campoString name=\"IdArea\">{1}</{0}campoString>", prefijo, datos["areaPersonalizado"].ToString()));
            comprobante.Append(string.Format("<{0}campoString name=\"Tramitador\">{1}</{0}campoString></{0}Personalizados>", prefijo, datos["tramitadorPersonalizado"].ToString()));

            comprobante.Append(string.Format("</{0}ECFD>", prefijo));

            return comprobante.ToString();

        }

        /// <summary>
        /// Returns a shallow copy of datos in which each non-null value is replaced by its
        /// ToString() text passed through SecurityElement.Escape, which replaces &lt;, &gt;, &amp;,
        /// " and ' with entities. Keys are kept unchanged, and null values stay null in the copy.
        /// Numeric text such as "1500.00" is left as it is, so later decimal.Parse calls on these
        /// strings still work.
        /// </summary>
        private static Hashtable EscaparValoresXml(Hashtable datos)
        {
            // Writing into a clone instead of datos avoids changing the collection while it is
            // being enumerated, and keeps the caller's original values unescaped.
            Hashtable escapados = (Hashtable)datos.Clone();
            foreach (DictionaryEntry entrada in datos)
            {
                // Null values are skipped, so a key that holds null stays null. Calling ToString()
                // on it in the caller will still throw.
                if (entrada.Value != null)
                {
                    escapados[entrada.Key] = SecurityElement.Escape(entrada.Value.ToString());
                }
            }
            return escapados;
        }
    }
}
