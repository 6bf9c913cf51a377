/*
 * Builds a single XML string for an addenda document from a hashtable of invoice header values and
 * a list of sale detail lines, in one of three layouts selected by tipoAddenda. FormarAddendaGNP
 * appends every element in a fixed order to one StringBuilder. For each layout it decides which
 * elements to write, which to skip and whether tags carry a namespace prefix. Every text value
 * read from the hashtable goes through EscaparXml, which escapes XML-special characters with
 * SecurityElement.Escape. Several policy, report, claim and electronic-folio values must have an
 * exact length, and a failing check throws VelleLioException, so no partial XML is ever returned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Security;
using System.Text;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.Enumeraciones;
using System.Collections;
using VelleLio.Base;

using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
    {

        /// <summary>
        /// Returns the addenda as one string with no XML declaration and no line breaks. datos must
        /// hold every key the chosen layout reads: the Hashtable indexer yields null for an absent
        /// key, and calling ToString on it throws NullReferenceException. Only the two
        /// domicilio-fiscal street-number keys are null-checked. Numeric keys such as
        /// anioAprobacion, descuentoImporte and the tax totals must parse with int.Parse or
        /// decimal.Parse under the current culture, otherwise a FormatException stops the build.
        /// </summary>
        public string FormarAddendaGNP(Hashtable datos, IList<VentaDetalle> detalleFactura, bool esInterface = false, int tipoAddenda = 1)
        {
            // The whole document lives only in this builder until the final ToString, so any
            // exception thrown during the build leaves the caller with nothing.
            StringBuilder builder = new StringBuilder();
            // prefijo stays empty for layouts 1 and 2, so every "<{0}Tag>" format yields a plain
            // tag. Only layout 3 sets it to "mte:", which gives "<mte:Tag>" on every element built
            // with the {0} placeholder.
            string prefijo = string.Empty;

            // The root element depends on the layout. Layout 1 opens ECFDType with a default
            // namespace and schema location, layout 2 opens a bare ECFD with only a version
            // attribute, and layout 3 opens a prefixed ECFD that binds the mte and xsi prefixes.
            // The matching close tag is chosen from the same value at the end of the method.
            if (tipoAddenda == 1)
            {                
                builder.Append("<ECFDType version=\"1.0\" xmlns=\"http://www.gnp.com.mx/xsd/addenda/amis\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.gnp.com.mx/xsd/addenda/amis ECFDTypes_GNP_v1.5.xsd\">");  
            }
            else if (tipoAddenda == 2)
            {                
                builder.Append("<ECFD version=\"1.0\">");                
            }
            else if (tipoAddenda == 3)
            {
                prefijo = "mte:";
                builder.Append(string.Format("<{0}ECFD xmlns:mte=\"http://www.fact.com.mx/schema/mte\" xsi:schemaLocation=\"http://www.fact.com.mx/schema/mte http://www.mysuitemex.com/fact/schema/mte.xsd\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" version=\"1.0\">", prefijo));                
            }

            // The ID attribute is the literal "T33" followed by the trimmed serie and then the
            // folio. For example, serie " B " with folio "1024" gives ID="T33B1024", and an empty
            // serie gives just "T33" plus the folio. This is the only place where serie is
            // trimmed.
            builder.Append(string.Format("<{0}Documento ID=\"T33{1}{2}\">", prefijo, EscaparXml(datos["serie"].ToString().Trim()), EscaparXml(datos["folio"].ToString())));
            builder.Append(string.Format("<{0}Encabezado><{0}IdDoc>", prefijo));
            
            // Layout 2 writes "00000" when noAprobacion is exactly the string "0", while layouts 1
            // and 3 copy the value and so write "0". A value such as "00" is not the string "0",
            // so every layout copies it unchanged.
            if(tipoAddenda == 2)
            {
                if (datos["noAprobacion"].ToString() == "0")
                {
                    builder.Append(string.Format("<{0}NroAprob>{1}</{0}NroAprob>", prefijo, "00000"));
                }
                else
                {
                    builder.Append(string.Format("<{0}NroAprob>{1}</{0}NroAprob>", prefijo, EscaparXml(datos["noAprobacion"].ToString())));
                }
            }
            else
            {
                builder.Append(string.Format("<{0}NroAprob>{1}</{0}NroAprob>", prefijo, EscaparXml(datos["noAprobacion"].ToString())));
            }

            // anioAprobacion is parsed as an integer only to test for zero. "0" or "00" become
            // "0000", while any other number is written as its original text, so "7" stays "7". A
            // non-numeric value makes int.Parse throw FormatException.
            builder.Append(string.Format("<{0}AnoAprob>{1}</{0}AnoAprob>", prefijo, int.Parse(datos["anioAprobacion"].ToString()) == 0 ? "0000" : EscaparXml(datos["anioAprobacion"].ToString())));
            builder.Append(string.Format("<{0}Tipo>33</{0}Tipo>", prefijo));

            // Serie is written untrimmed and only when non-empty, whereas Folio always follows. A
            // serie made only of spaces counts as non-empty and is still written.
            if (!string.IsNullOrEmpty(datos["serie"].ToString()))
            {
                builder.Append(string.Format("<{0}Serie>{1}</{0}Serie>", prefijo, EscaparXml(datos["serie"].ToString())));
            }
            builder.Append(string.Format("<{0}Folio>{1}</{0}Folio>", prefijo, EscaparXml(datos["folio"].ToString())));
            builder.Append(string.Format("<{0}Estado>{1}</{0}Estado>", prefijo, EscaparXml(datos["estado"].ToString())));
            // NumeroInterno is always the fixed text "01"; it is not read from datos.
            builder.Append(string.Format("<{0}NumeroInterno>{1}</{0}NumeroInterno>", prefijo, "01"));
            builder.Append(string.Format("<{0}FechaEmis>{1}</{0}FechaEmis>", prefijo, EscaparXml(datos["fechaEmision"].ToString())));
            if (!string.IsNullOrEmpty(datos["tipoServicio"].ToString()))
            {
                builder.Append(string.Format("<{0}TipoServicio>{1}</{0}TipoServicio>", prefijo, EscaparXml(datos["tipoServicio"].ToString())));
            }
            builder.Append(string.Format("<{0}FormaPago>{1}</{0}FormaPago>", prefijo, EscaparXml(datos["formaPago"].ToString())));
            // Layout 2 leaves out MedioPago and CondPago. Layouts 1 and 3 always write both, even
            // when the values are empty.
            if (tipoAddenda != 2)
            {
                builder.Append(string.Format("<{0}MedioPago>{1}</{0}MedioPago>", prefijo, EscaparXml(datos["medioPago"].ToString())));
                builder.Append(string.Format("<{0}CondPago>{1}</{0}CondPago>", prefijo, EscaparXml(datos["condPago"].ToString())));
            }

            if (!string.IsNullOrEmpty(datos["periodoDesde"].ToString()))
            {
                builder.Append(string.Format("<{0}PeriodoDesde>{1}</{0}PeriodoDesde>", prefijo, EscaparXml(datos["periodoDesde"].ToString())));
            }

            if (!string.IsNullOrEmpty(datos["periodoHasta"].ToString()))
            {
                builder.Append(string.Format("<{0}PeriodoHasta>{1}</{0}PeriodoHasta>", prefijo, EscaparXml(datos["periodoHasta"].ToString())));
            }
            // The Area block always carries IdArea, adds IdRevision only when it is non-empty, and
            // its closing line also closes IdDoc.
            builder.Append(string.Format("<{0}Area>", prefijo));
            builder.Append(string.Format("<{0}IdArea>{1}</{0}IdArea>", prefijo, EscaparXml(datos["idArea"].ToString())));
            if (!string.IsNullOrEmpty(datos["idRevision"].ToString()))
            {
                builder.Append(string.Format("<{0}IdRevision>{1}</{0}IdRevision>", prefijo, EscaparXml(datos["idRevision"].ToString())));
            }
            builder.Append(string.Format("</{0}Area></{0}IdDoc>", prefijo));
            builder.Append(string.Format("<{0}ExEmisor>", prefijo));
            builder.Append(string.Format("<{0}RFCEmisor>{1}</{0}RFCEmisor>", prefijo, EscaparXml(datos["rfcEmisor"].ToString())));
            builder.Append(string.Format("<{0}NmbEmisor>{1}</{0}NmbEmisor>", prefijo, EscaparXml(datos["nombreEmisor"].ToString())));
            
            // The CodigoExEmisor block, with its fixed code type EXT, appears in layouts 2 and 3
            // but not in layout 1. Layouts 1 and 3 write the branch code and name just below, so
            // layout 3 is the only one that writes both.
            if (tipoAddenda == 3 || tipoAddenda == 2)
            {
                builder.Append(string.Format("<{0}CodigoExEmisor><{0}TpoCdgIntEmisor>EXT</{0}TpoCdgIntEmisor><{0}CdgIntEmisor>{1}</{0}CdgIntEmisor></{0}CodigoExEmisor>", prefijo, EscaparXml(datos["codigoInternoEmisor"].ToString())));
            }
          
            if (tipoAddenda != 2)
            {
                builder.Append(string.Format("<{0}CdgSucursal>{1}</{0}CdgSucursal>", prefijo, EscaparXml(datos["claveSucursal"].ToString())));
                builder.Append(string.Format("<{0}Sucursal>{1}</{0}Sucursal>", prefijo, EscaparXml(datos["nombreSucursal"].ToString())));
            }
            
            // Calle, Municipio, Estado, Pais and CodigoPostal are always written in the emitter's
            // fiscal address. The street numbers, Colonia and Localidad appear only when
            // non-empty.
            builder.Append(string.Format("<{0}DomFiscal>", prefijo));
            builder.Append(string.Format("<{0}Calle>{1}</{0}Calle>", prefijo, EscaparXml(datos["calleDomicilioFiscal"].ToString())));
            
            // Only these two street-number keys are null-checked before ToString, so they may be
            // absent from datos. The colonia and localidad keys below must still be present even
            // when their value is empty.
            if (datos["numeroExteriorDomicilioFiscal"] != null)
            {
                if (!string.IsNullOrEmpty(datos["numeroExteriorDomicilioFiscal"].ToString()))
                {
                    builder.Append(string.Format("<{0}NroExterior>{1}</{0}NroExterior>", prefijo, EscaparXml(datos["numeroExteriorDomicilioFiscal"].ToString())));
                }
            }

            if (datos["numeroInteriorcalleDomicilioFiscal"] != null)
            {
                if (!string.IsNullOrEmpty(datos["numeroInteriorcalleDomicilioFiscal"].ToString()))
                {
                    builder.Append(string.Format("<{0}NroInterior>{1}</{0}NroInterior>", prefijo, EscaparXml(datos["numeroInteriorcalleDomicilioFiscal"].ToString())));
                }
            }

            if (!string.IsNullOrEmpty(datos["coloniaDomicilioFiscal"].ToString()))
            {
                builder.Append(string.Format("<{0}Colonia>{1}</{0}Colonia>", prefijo, EscaparXml(datos["coloniaDomicilioFiscal"].ToString())));
            }

            if (!string.IsNullOrEmpty(datos["localidadDomicilioFiscal"].ToString()))
            {
                builder.Append(string.Format("<{0}Localidad>{1}</{0}Localidad>", prefijo, EscaparXml(datos["localidadDomicilioFiscal"].ToString())));
            }

            builder.Append(string.Format("<{0}Municipio>{1}</{0}Municipio>", prefijo, EscaparXml(datos["municipioDomicilioFiscal"].ToString())));

            builder.Append(string.Format("<{0}Estado>{1}</{0}Estado>", prefijo, EscaparXml(datos["estadoDomicilioFiscal"].ToString())));
            builder.Append(string.Format("<{0}Pais>{1}</{0}Pais>", prefijo, EscaparXml(datos["paisDomicilioFiscal"].ToString())));
            builder.Append(string.Format("<{0}CodigoPostal>{1}</{0}CodigoPostal>", prefijo, EscaparXml(datos["codigoPostalDomicilioFiscal"].ToString())));
            builder.Append(string.Format("</{0}DomFiscal>", prefijo));

            // Layout 2 repeats the emitter's fiscal address as LugarExped, field for field and
            // with the same optional rules. No separate keys exist for the place of issue, so both
            // blocks always match.
            if (tipoAddenda == 2)
            {
                builder.Append(string.Format("<{0}LugarExped>", prefijo));
                builder.Append(string.Format("<{0}Calle>{1}</{0}Calle>", prefijo, EscaparXml(datos["calleDomicilioFiscal"].ToString())));

                if (datos["numeroExteriorDomicilioFiscal"] != null)
                {
                    if (!string.IsNullOrEmpty(datos["numeroExteriorDomicilioFiscal"].ToString()))
                    {
                        builder.Append(string.Format("<{0}NroExterior>{1}</{0}NroExterior>", prefijo, EscaparXml(datos["numeroExteriorDomicilioFiscal"].ToString())));
                    }
                }

                if (datos["numeroInteriorcalleDomicilioFiscal"] != null)
                {
                    if (!string.IsNullOrEmpty(datos["numeroInteriorcalleDomicilioFiscal"].ToString()))
                    {
                        builder.Append(string.Format("<{0}NroInterior>{1}</{0}NroInterior>", prefijo, EscaparXml(datos["numeroInteriorcalleDomicilioFiscal"].ToString())));
                    }
                }

                if (!string.IsNullOrEmpty(datos["coloniaDomicilioFiscal"].ToString()))
                {
                    builder.Append(string.Format("<{0}Colonia>{1}</{0}Colonia>", prefijo, EscaparXml(datos["coloniaDomicilioFiscal"].ToString())));
                }

                if (!string.IsNullOrEmpty(datos["localidadDomicilioFiscal"].ToString()))
                {
                    builder.Append(string.Format("<{0}Localidad>{1}</{0}Localidad>", prefijo, EscaparXml(datos["localidadDomicilioFiscal"].ToString())));
                }

                builder.Append(string.Format("<{0}Municipio>{1}</{0}Municipio>", prefijo, EscaparXml(datos["municipioDomicilioFiscal"].ToString())));

                builder.Append(string.Format("<{0}Estado>{1}</{0}Estado>", prefijo, EscaparXml(datos["estadoDomicilioFiscal"].ToString())));
                builder.Append(string.Format("<{0}Pais>{1}</{0}Pais>", prefijo, EscaparXml(datos["paisDomicilioFiscal"].ToString())));
                builder.Append(string.Format("<{0}CodigoPostal>{1}</{0}CodigoPostal>", prefijo, EscaparXml(datos["codigoPostalDomicilioFiscal"].ToString())));
                builder.Append(string.Format("</{0}LugarExped>", prefijo));
            }

            // The emitter contact block is written whenever tieneContacto holds any non-empty
            // text, whatever that text says. Inside it the contact type is upper-cased and Nombre
            // is always written, while Descripcion, eMail, Extension and Telefono appear only when
            // non-empty.
            if (!string.IsNullOrEmpty(datos["tieneContacto"].ToString()))
            {
                builder.Append(string.Format("<{0}ContactoEmisor>", prefijo));
                builder.Append(string.Format("<{0}Tipo>{1}</{0}Tipo>", prefijo, EscaparXml(datos["tipoContacto"].ToString().ToUpper())));
                builder.Append(string.Format("<{0}Nombre>{1}</{0}Nombre>", prefijo, EscaparXml(datos["nombreContacto"].ToString())));

                if (!string.IsNullOrEmpty(datos["descripcionContacto"].ToString()))
                {
                    builder.Append(string.Format("<{0}Descripcion>{1}</{0}Descripcion>", prefijo, EscaparXml(datos["descripcionContacto"].ToString())));
                }

                if (!string.IsNullOrEmpty(datos["emailContacto"].ToString()))
                {
                    builder.Append(string.Format("<{0}eMail>{1}</{0}eMail>", prefijo, EscaparXml(datos["emailContacto"].ToString())));
                }

                if (!string.IsNullOrEmpty(datos["extensionContacto"].ToString()))
                {
                    builder.Append(string.Format("<{0}Extension>{1}</{0}Extension>", prefijo, EscaparXml(datos["extensionContacto"].ToString())));
                }

                if (!string.IsNullOrEmpty(datos["telefonoContacto"].ToString()))
                {
                    builder.Append(string.Format("<{0}Telefono>{1}</{0}Telefono>", prefijo, EscaparXml(datos["telefonoContacto"].ToString())));
                }

                builder.Append(string.Format("</{0}ContactoEmisor>", prefijo));
            }

            builder.Append(string.Format("</{0}ExEmisor>", prefijo));
            // Receiver data follows the emitter block. RFC, name, street, municipality, state,
            // country and postal code are written in every layout even when empty.
            builder.Append(string.Format("<{0}ExReceptor>", prefijo));
            builder.Append(string.Format("<{0}RFCRecep>{1}</{0}RFCRecep>", prefijo, EscaparXml(datos["rfcReceptor"].ToString())));
            builder.Append(string.Format("<{0}NmbRecep>{1}</{0}NmbRecep>", prefijo, EscaparXml(datos["nombreReceptor"].ToString())));
            builder.Append(string.Format("<{0}DomFiscalRcp>", prefijo));
            builder.Append(string.Format("<{0}Calle>{1}</{0}Calle>", prefijo, EscaparXml(datos["calleReceptor"].ToString())));

            if (!string.IsNullOrEmpty(datos["numeroExteriorReceptor"].ToString()))
            {
                builder.Append(string.Format("<{0}NroExterior>{1}</{0}NroExterior>", prefijo, EscaparXml(datos["numeroExteriorReceptor"].ToString())));
            }

            if (!string.IsNullOrEmpty(datos["numeroInteriorReceptor"].ToString()))
            {
                builder.Append(string.Format("<{0}NroInterior>{1}</{0}NroInterior>", prefijo, EscaparXml(datos["numeroInteriorReceptor"].ToString())));
            }

            if (!string.IsNullOrEmpty(datos["coloniaReceptor"].ToString()))
            {
                builder.Append(string.Format("<{0}Colonia>{1}</{0}Colonia>", prefijo, EscaparXml(datos["coloniaReceptor"].ToString())));
            }

            // Layout 2 drops Localidad from the receiver's fiscal address, and drops it again from
            // LugarRecep below. The other layouts write it when non-empty.
            if (tipoAddenda != 2)
            {
                if (!string.IsNullOrEmpty(datos["localidadReceptor"].ToString()))
                {
                    builder.Append(string.Format("<{0}Localidad>{1}</{0}Localidad>", prefijo, EscaparXml(datos["localidadReceptor"].ToString())));
                }
            }
            builder.Append(string.Format("<{0}Municipio>{1}</{0}Municipio>", prefijo, EscaparXml(datos["municipioReceptor"].ToString())));
            builder.Append(string.Format("<{0}Estado>{1}</{0}Estado>", prefijo, EscaparXml(datos["estadoReceptor"].ToString())));
            builder.Append(string.Format("<{0}Pais>{1}</{0}Pais>", prefijo, EscaparXml(datos["paisReceptor"].ToString())));
            builder.Append(string.Format("<{0}CodigoPostal>{1}</{0}CodigoPostal>", prefijo, EscaparXml(datos["codigoPostalReceptor"].ToString())));
            builder.Append(string.Format("</{0}DomFiscalRcp>", prefijo));
            // LugarRecep repeats the receiver's fiscal address from the same keys with the same
            // optional rules, so the two blocks always carry identical values.
            builder.Append(string.Format("<{0}LugarRecep>", prefijo));
            builder.Append(string.Format("<{0}Calle>{1}</{0}Calle>", prefijo, EscaparXml(datos["calleReceptor"].ToString())));

            if (!string.IsNullOrEmpty(datos["numeroExteriorReceptor"].ToString()))
            {
                builder.Append(string.Format("<{0}NroExterior>{1}</{0}NroExterior>", prefijo, EscaparXml(datos["numeroExteriorReceptor"].ToString())));
            }

            if (!string.IsNullOrEmpty(datos["numeroInteriorReceptor"].ToString()))
            {
                builder.Append(string.Format("<{0}NroInterior>{1}</{0}NroInterior>", prefijo, EscaparXml(datos["numeroInteriorReceptor"].ToString())));
            }

            if (!string.IsNullOrEmpty(datos["coloniaReceptor"].ToString()))
            {
                builder.Append(string.Format("<{0}Colonia>{1}</{0}Colonia>", prefijo, EscaparXml(datos["coloniaReceptor"].ToString())));
            }

            if (tipoAddenda != 2)
            {
                if (!string.IsNullOrEmpty(datos["localidadReceptor"].ToString()))
                {
                    builder.Append(string.Format("<{0}Localidad>{1}</{0}Localidad>", prefijo, EscaparXml(datos["localidadReceptor"].ToString())));
                }
            }

            builder.Append(string.Format("<{0}Municipio>{1}</{0}Municipio>", prefijo, EscaparXml(datos["municipioReceptor"].ToString())));
            builder.Append(string.Format("<{0}Estado>{1}</{0}Estado>", prefijo, EscaparXml(datos["estadoReceptor"].ToString())));
            builder.Append(string.Format("<{0}Pais>{1}</{0}Pais>", prefijo, EscaparXml(datos["paisReceptor"].ToString())));
            builder.Append(string.Format("<{0}CodigoPostal>{1}</{0}CodigoPostal>", prefijo, EscaparXml(datos["codigoPostalReceptor"].ToString())));
            builder.Append(string.Format("</{0}LugarRecep>", prefijo));

            // Only layout 2 writes ContactoReceptor, and only when tipoContactoReceptor is
            // non-empty. Inside it eMail and Telefono are written even when empty, which produces
            // empty elements.
            if (tipoAddenda == 2)
            {
                if (!string.IsNullOrEmpty(datos["tipoContactoReceptor"].ToString()))
                {
                    builder.Append(string.Format("<{0}ContactoReceptor>", prefijo));

                    builder.Append(string.Format("<{0}Tipo>{1}</{0}Tipo>", prefijo, EscaparXml(datos["tipoContactoReceptor"].ToString())));
                    builder.Append(string.Format("<{0}Nombre>{1}</{0}Nombre>", prefijo, EscaparXml(datos["nombreContactoReceptor"].ToString())));

                    builder.Append(string.Format("<{0}eMail>{1}</{0}eMail>", prefijo, EscaparXml(datos["emailContactoReceptor"].ToString())));

                    builder.Append(string.Format("<{0}Telefono>{1}</{0}Telefono>", prefijo, EscaparXml(datos["telefonoContactoReceptor"].ToString())));

                    builder.Append(string.Format("</{0}ContactoReceptor>", prefijo));
                }
            }            

            builder.Append(string.Format("</{0}ExReceptor>", prefijo));
            builder.Append(string.Format("<{0}Totales>", prefijo));
            builder.Append(string.Format("<{0}Moneda>{1}</{0}Moneda>", prefijo, EscaparXml(datos["moneda"].ToString())));
            
            // The exchange factor is written only when moneda is exactly "USD". The comparison is
            // ordinal and case-sensitive, so "usd" or "USD " leave FctConv out.
            if (datos["moneda"].ToString().Equals("USD"))
            {
                builder.Append(string.Format("<{0}FctConv>{1}</{0}FctConv>", prefijo, EscaparXml(datos["tipoCambio"].ToString())));
            }

            builder.Append(string.Format("<{0}SubTotal>{1}</{0}SubTotal>", prefijo, EscaparXml(datos["subtotal"].ToString())));

            // A positive discount amount is reformatted with two decimals in the current culture,
            // so "12.5" becomes "12.50". A zero or negative amount is still written, also
            // reformatted, in layouts 1 and 2, but layout 3 omits it.
            if (decimal.Parse(datos["descuentoImporte"].ToString()) > 0)
            {
                builder.Append(string.Format("<{0}MntDcto>{1}</{0}MntDcto>", prefijo, decimal.Parse(datos["descuentoImporte"].ToString()).ToString("0.00")));
            }
            else
            {
                if (tipoAddenda != 3)
                {
                    builder.Append(string.Format("<{0}MntDcto>{1}</{0}MntDcto>", prefijo, decimal.Parse(datos["descuentoImporte"].ToString()).ToString("0.00")));
                }
            }

            // The discount rate follows the same layout rule, except its text is copied without
            // reformatting. Layout 3 omits a rate of zero or below; the other layouts always write
            // it.
            if (decimal.Parse(datos["descuentoTasa"].ToString()) > 0)
            {
                builder.Append(string.Format("<{0}PctDcto>{1}</{0}PctDcto>", prefijo, EscaparXml(datos["descuentoTasa"].ToString())));
            }
            else
            {
                if (tipoAddenda != 3)
                {
                    builder.Append(string.Format("<{0}PctDcto>{1}</{0}PctDcto>", prefijo, EscaparXml(datos["descuentoTasa"].ToString())));
                }
            }

            // Recargo amount and rate are written together, and only when the amount is positive.
            // A positive rate paired with a zero amount is dropped.
            if (decimal.Parse(datos["recargosImporte"].ToString()) > 0)
            {
                builder.Append(string.Format("<{0}MntRcgo>{1}</{0}MntRcgo>", prefijo, EscaparXml(datos["recargosImporte"].ToString())));
                builder.Append(string.Format("<{0}PctRcgo>{1}</{0}PctRcgo>", prefijo, EscaparXml(datos["recargosTasa"].ToString())));
            }

            builder.Append(string.Format("<{0}MntBase>{1}</{0}MntBase>", prefijo, EscaparXml(datos["montoBase"].ToString())));

            // The exempt total, transferred taxes and withholdings each appear only when positive,
            // in every layout. totalImpuestosTrasladados is parsed again later to decide the IVA
            // tax block, so MntImp and that block always appear together.
            if (decimal.Parse(datos["totalExento"].ToString()) > 0)
            {
                builder.Append(string.Format("<{0}MntExe>{1}</{0}MntExe>", prefijo, EscaparXml(datos["totalExento"].ToString())));
            }

            if (decimal.Parse(datos["totalImpuestosTrasladados"].ToString()) > 0)
            {
                builder.Append(string.Format("<{0}MntImp>{1}</{0}MntImp>", prefijo, EscaparXml(datos["totalImpuestosTrasladados"].ToString())));
            }

            if (decimal.Parse(datos["totalRetenciones"].ToString()) > 0)
            {
                builder.Append(string.Format("<{0}MntRet>{1}</{0}MntRet>", prefijo, EscaparXml(datos["totalRetenciones"].ToString())));
            }

            // The amount to pay and its wording are written unconditionally, even if totalLetra is
            // empty.
            builder.Append(string.Format("<{0}VlrPagar>{1}</{0}VlrPagar>", prefijo, EscaparXml(datos["total"].ToString())));
            builder.Append(string.Format("<{0}VlrPalabras>{1}</{0}VlrPalabras>", prefijo, EscaparXml(datos["totalLetra"].ToString())));

            // Layout 2 omits the total item count; the other layouts always write it.
            if (tipoAddenda != 2)
            {
                builder.Append(string.Format("<{0}TotQtyItem>{1}</{0}TotQtyItem>", prefijo, EscaparXml(datos["totalNumeroArticulos"].ToString())));
            }

            // A positive totalDeducible adds a TotSubMonto entry of fixed type DEDUCIBLE that
            // carries the amount and tasaDeducible. tasaDeducible is read only in this case.
            if (decimal.Parse(datos["totalDeducible"].ToString()) > 0)
            {
                builder.Append(string.Format("<{0}TotSubMonto>", prefijo));

                builder.Append(string.Format("<{0}Tipo>DEDUCIBLE</{0}Tipo>", prefijo));

                builder.Append(string.Format("<{0}Monto>{1}</{0}Monto>", prefijo, EscaparXml(datos["totalDeducible"].ToString())));

                builder.Append(string.Format("<{0}Porciento>{1}</{0}Porciento>", prefijo, EscaparXml(datos["tasaDeducible"].ToString())));
                builder.Append(string.Format("</{0}TotSubMonto>", prefijo));
            }

            builder.Append(string.Format("</{0}Totales>", prefijo));

            // Tax blocks follow Totales, one for each positive total. IVA and IEPS each produce
            // their own ExImpuestos element, so both can appear one after the other with the same
            // tag name.
            if (decimal.Parse(datos["totalImpuestosTrasladados"].ToString()) > 0)
            {
                builder.Append(string.Format("<{0}ExImpuestos>", prefijo));
                builder.Append(string.Format("<{0}TipoImp>IVA</{0}TipoImp>", prefijo));
                builder.Append(string.Format("<{0}TasaImp>{1}</{0}TasaImp>", prefijo, EscaparXml(datos["tasaIVA"].ToString())));
                builder.Append(string.Format("<{0}MontoImp>{1}</{0}MontoImp>", prefijo, EscaparXml(datos["totalImpuestosTrasladados"].ToString())));
                builder.Append(string.Format("</{0}ExImpuestos>", prefijo));
            }           

            if (decimal.Parse(datos["totalIEPS"].ToString()) > 0)
            {
                builder.Append(string.Format("<{0}ExImpuestos>", prefijo));
                builder.Append(string.Format("<{0}TipoImp>IEPS</{0}TipoImp>", prefijo));
                builder.Append(string.Format("<{0}TasaImp>{1}</{0}TasaImp>", prefijo, EscaparXml(datos["tasaIEPS"].ToString())));
                builder.Append(string.Format("<{0}MontoImp>{1}</{0}MontoImp>", prefijo, EscaparXml(datos["totalIEPS"].ToString())));
                builder.Append(string.Format("</{0}ExImpuestos>", prefijo));
            }
            
            // Withholdings follow the same pattern with ExRetenciones, IVA before ISR, each
            // written only when its total is positive.
            if (decimal.Parse(datos["totalIVARetenido"].ToString()) > 0)
            {
                builder.Append(string.Format("<{0}ExRetenciones>", prefijo));
                builder.Append(string.Format("<{0}TipoImp>IVA</{0}TipoImp>", prefijo));
                builder.Append(string.Format("<{0}TasaImp>{1}</{0}TasaImp>", prefijo, EscaparXml(datos["tasaIVARetenido"].ToString())));
                builder.Append(string.Format("<{0}MontoImp>{1}</{0}MontoImp>", prefijo, EscaparXml(datos["totalIVARetenido"].ToString())));
                builder.Append(string.Format("</{0}ExRetenciones>", prefijo));
            }
            
            if (decimal.Parse(datos["totalISRRetenido"].ToString()) > 0)
            {
                builder.Append(string.Format("<{0}ExRetenciones>", prefijo));
                builder.Append(string.Format("<{0}TipoImp>ISR</{0}TipoImp>", prefijo));
                builder.Append(string.Format("<{0}TasaImp>{1}</{0}TasaImp>", prefijo, EscaparXml(datos["tasaISRRetenido"].ToString())));
                builder.Append(string.Format("<{0}MontoImp>{1}</{0}MontoImp>", prefijo, EscaparXml(datos["totalISRRetenido"].ToString())));
                builder.Append(string.Format("</{0}ExRetenciones>", prefijo));
            }
                    
            // The Poliza block is written in every layout, so the policy keys read inside it must
            // always be present.
            builder.Append(string.Format("<{0}Poliza>", prefijo));

            // Layout 2 lower-cases the policy type in the output, but the AUTOS test further down
            // still compares the original text from datos.
            if(tipoAddenda == 2)
            {
                builder.Append(string.Format("<{0}Tipo>{1}</{0}Tipo>", prefijo, EscaparXml(datos["tipoPoliza"].ToString().ToLower())));
            }
            else
            {
                builder.Append(string.Format("<{0}Tipo>{1}</{0}Tipo>", prefijo, EscaparXml(datos["tipoPoliza"].ToString())));
            }

            // Layouts 1 and 2 require numeroPoliza to be exactly 10 characters, so "1234567890"
            // passes and "123456789" throws. The check counts characters only and does not verify
            // that they are digits. The exception is thrown mid-build, so the partly filled
            // builder is discarded.
            if (tipoAddenda != 3)
            {
                if (datos["numeroPoliza"].ToString().Length != 10)
                {
                    throw new VelleLioException("El número de poliza debe de tener 10 dígitos.");
                }
            }

            builder.Append(string.Format("<{0}Numero>{1}</{0}Numero>", prefijo, EscaparXml(datos["numeroPoliza"].ToString())));

            // For an AUTOS policy (exact, case-sensitive match), layout 1 adds the vehicle serial
            // number as IncNroSerie, while layouts 2 and 3 add the inciso number as INC. Other
            // policy types write neither element.
            if (datos["tipoPoliza"].ToString().Equals("AUTOS"))
            {
                if (tipoAddenda == 1)
                {
                    builder.Append(string.Format("<{0}IncNroSerie>{1}</{0}IncNroSerie>", prefijo, EscaparXml(datos["numeroSerieVehiculoPoliza"].ToString())));
                }
                else
                {
                    builder.Append(string.Format("<{0}INC>{1}</{0}INC>", prefijo, EscaparXml(datos["numeroInciso"].ToString())));
                }
            }

            builder.Append(string.Format("<{0}TpoCliente>{1}</{0}TpoCliente>", prefijo, EscaparXml(datos["tipoClientePoliza"].ToString())));

            // numeroReportePoliza must be exactly 11 characters in layouts 1 and 2; layout 3
            // accepts any length.
            if (tipoAddenda != 3)
            {
                if (datos["numeroReportePoliza"].ToString().Length != 11)
                {
                    throw new VelleLioException("El número de reporte debe de tener 11 dígitos.");
                }
            }

            builder.Append(string.Format("<{0}NroReporte>{1}</{0}NroReporte>", prefijo, EscaparXml(datos["numeroReportePoliza"].ToString())));

            // Unlike the two checks above, the 11-character rule for numeroSiniestroPoliza applies
            // in every layout, including layout 3.
            if (datos["numeroSiniestroPoliza"].ToString().Length != 11)
            {
                throw new VelleLioException("El número de siniestro debe de tener 11 dígitos.");
            }
            builder.Append(string.Format("<{0}NroSint>{1}</{0}NroSint>", prefijo, EscaparXml(datos["numeroSiniestroPoliza"].ToString())));

            // The insured and affected-party details and the validity dates are each written only
            // when non-empty, in the same order in every layout.
            if (!string.IsNullOrEmpty(datos["nombreAseguradoPoliza"].ToString()))
            {
                builder.Append(string.Format("<{0}NmbAseg>{1}</{0}NmbAseg>", prefijo, EscaparXml(datos["nombreAseguradoPoliza"].ToString())));
            }

            if (!string.IsNullOrEmpty(datos["codigoAseguradoPoliza"].ToString()))
            {
                builder.Append(string.Format("<{0}CdgAseg>{1}</{0}CdgAseg>", prefijo, EscaparXml(datos["codigoAseguradoPoliza"].ToString())));
            }

            if (!string.IsNullOrEmpty(datos["direccionAseguradoPoliza"].ToString()))
            {
                builder.Append(string.Format("<{0}DireccionAseg>{1}</{0}DireccionAseg>", prefijo, EscaparXml(datos["direccionAseguradoPoliza"].ToString())));
            }

            if (!string.IsNullOrEmpty(datos["nombreAfectadoPoliza"].ToString()))
            {
                builder.Append(string.Format("<{0}NmbAfect>{1}</{0}NmbAfect>", prefijo, EscaparXml(datos["nombreAfectadoPoliza"].ToString())));
            }

            if (!string.IsNullOrEmpty(datos["direccionAfectadoPoliza"].ToString()))
            {
                builder.Append(string.Format("<{0}DireccionAfect>{1}</{0}DireccionAfect>", prefijo, EscaparXml(datos["direccionAfectadoPoliza"].ToString())));
            }

            if (!string.IsNullOrEmpty(datos["periodoDesdePoliza"].ToString()))
            {
                builder.Append(string.Format("<{0}VigDesde>{1}</{0}VigDesde>", prefijo, EscaparXml(datos["periodoDesdePoliza"].ToString())));
            }

            if (!string.IsNullOrEmpty(datos["periodoHastaPoliza"].ToString()))
            {
                builder.Append(string.Format("<{0}VigHasta>{1}</{0}VigHasta>", prefijo, EscaparXml(datos["periodoHastaPoliza"].ToString())));
            }

            builder.Append(string.Format("</{0}Poliza>", prefijo));

            // The Servicio block depends on tipoServicioServicio: nothing is written when it is
            // empty. When it is present, the type is upper-cased, Numero is always written even if
            // empty, and the period dates are optional.
            if (!string.IsNullOrEmpty(datos["tipoServicioServicio"].ToString()))
            {
                builder.Append(string.Format("<{0}Servicio>", prefijo));
                builder.Append(string.Format("<{0}Tipo>{1}</{0}Tipo>", prefijo, EscaparXml(datos["tipoServicioServicio"].ToString().ToUpper())));
                builder.Append(string.Format("<{0}Numero>{1}</{0}Numero>", prefijo, EscaparXml(datos["numeroServicio"].ToString())));
                if (!string.IsNullOrEmpty(datos["periodoDesdeServicio"].ToString()))
                {
                    builder.Append(string.Format("<{0}PeriodoDesde>{1}</{0}PeriodoDesde>", prefijo, EscaparXml(datos["periodoDesdeServicio"].ToString())));
                }

                if (!string.IsNullOrEmpty(datos["periodoHastaServicio"].ToString()))
                {
                    builder.Append(string.Format("<{0}PeriodoHasta>{1}</{0}PeriodoHasta>", prefijo, EscaparXml(datos["periodoHastaServicio"].ToString())));
                }

                builder.Append(string.Format("</{0}Servicio>", prefijo));
            }

            // Vehiculo is opened and closed in every layout even when all vehicle fields are
            // empty, which yields an empty Vehiculo element.
            builder.Append(string.Format("<{0}Vehiculo>", prefijo));
            if (!string.IsNullOrEmpty(datos["tipoVehiculo"].ToString()))
            {
                builder.Append(string.Format("<{0}Tipo>{1}</{0}Tipo>", prefijo, EscaparXml(datos["tipoVehiculo"].ToString())));
            }

            if (!string.IsNullOrEmpty(datos["marcaVehiculo"].ToString()))
            {
                builder.Append(string.Format("<{0}Marca>{1}</{0}Marca>", prefijo, EscaparXml(datos["marcaVehiculo"].ToString())));
            }

            if (!string.IsNullOrEmpty(datos["modeloVehiculo"].ToString()))
            {
                builder.Append(string.Format("<{0}Modelo>{1}</{0}Modelo>", prefijo, EscaparXml(datos["modeloVehiculo"].ToString())));
            }

            if (!string.IsNullOrEmpty(datos["anioVehiculo"].ToString()))
            {
                builder.Append(string.Format("<{0}Ano>{1}</{0}Ano>", prefijo, EscaparXml(datos["anioVehiculo"].ToString())));
            }

            if (!string.IsNullOrEmpty(datos["colorVehiculo"].ToString()))
            {
                builder.Append(string.Format("<{0}Color>{1}</{0}Color>", prefijo, EscaparXml(datos["colorVehiculo"].ToString())));
            }

            if (!string.IsNullOrEmpty(datos["numeroSerieVehiculo"].ToString()))
            {
                builder.Append(string.Format("<{0}NroSerie>{1}</{0}NroSerie>", prefijo, EscaparXml(datos["numeroSerieVehiculo"].ToString())));
            }

            // Layout 3 leaves out the engine number even when datos supplies one.
            if (!string.IsNullOrEmpty(datos["numeroMotorVehiculo"].ToString()))
            {
                if (tipoAddenda != 3)
                {
                    builder.Append(string.Format("<{0}NroMotor>{1}</{0}NroMotor>", prefijo, EscaparXml(datos["numeroMotorVehiculo"].ToString())));
                }
            }

            if (!string.IsNullOrEmpty(datos["placaVehiculo"].ToString()))
            {
                builder.Append(string.Format("<{0}Placa>{1}</{0}Placa>", prefijo, EscaparXml(datos["placaVehiculo"].ToString())));
            }

            builder.Append(string.Format("</{0}Vehiculo>", prefijo));

            // Local is written when any of its three fields is non-empty. TipoLoc is then always
            // written, so a record that has only a code gives an empty TipoLoc.
            if (!string.IsNullOrEmpty(datos["tipoLocal"].ToString()) || !string.IsNullOrEmpty(datos["codigoLocal"].ToString()) || !string.IsNullOrEmpty(datos["nombreLocal"].ToString()))
            {
                builder.Append(string.Format("<{0}Local>", prefijo));
                builder.Append(string.Format("<{0}TipoLoc>{1}</{0}TipoLoc>", prefijo, EscaparXml(datos["tipoLocal"].ToString())));

                if (!string.IsNullOrEmpty(datos["codigoLocal"].ToString()))
                {
                    builder.Append(string.Format("<{0}CodigoLoc>{1}</{0}CodigoLoc>", prefijo, EscaparXml(datos["codigoLocal"].ToString())));
                }

                if (!string.IsNullOrEmpty(datos["nombreLocal"].ToString()))
                {
                    builder.Append(string.Format("<{0}NombreLoc>{1}</{0}NombreLoc>", prefijo, EscaparXml(datos["nombreLocal"].ToString())));
                }

                builder.Append(string.Format("</{0}Local>", prefijo));
            }

            // Closing Encabezado ends the header; the detail lines that follow stay inside
            // Documento.
            builder.Append(string.Format("</{0}Encabezado>", prefijo));

            // One Detalle element is written per sale line, in list order. An empty list produces
            // no Detalle at all, and a null list throws when the loop starts. Partida, Cantidad1,
            // PrecioBase and Subtotal are formatted by string.Format with the current culture and
            // are not escaped.
            foreach (VentaDetalle item in detalleFactura)
            {
                builder.Append(string.Format("<{0}Detalle>", prefijo));
                builder.Append(string.Format("<{0}NroLinDet>{1}</{0}NroLinDet>", prefijo, item.Partida));
                
                // Layout 3 adds a fixed TpoListaItem of 0 to every line.
                if (tipoAddenda == 3)
                {
                    builder.Append(string.Format("<{0}TpoListaItem>0</{0}TpoListaItem>", prefijo));
                }

                // Layout 2 adds a fixed internal item code of 0. Its inner TpoCodigo and VlrCodigo
                // tags have no {0} placeholder, which is consistent because prefijo is empty in
                // layout 2.
                if (tipoAddenda == 2)
                {
                    builder.Append(string.Format("<{0}CdgItem><TpoCodigo>INT</TpoCodigo><VlrCodigo>0</VlrCodigo></{0}CdgItem>", prefijo));
                }

                builder.Append(string.Format("<{0}DscLang>ES</{0}DscLang>", prefijo));
                builder.Append(string.Format("<{0}DscItem>{1}</{0}DscItem>", prefijo, EscaparXml(item.Descripcion)));
                builder.Append(string.Format("<{0}QtyItem>{1}</{0}QtyItem>", prefijo, item.Cantidad1));
                
                // Layout 2 writes the fixed unit text "(Ninguno)"; the other layouts escape the
                // item's UnidadMedida1Nombre.
                if(tipoAddenda == 2)
                {
                    builder.Append(string.Format("<{0}UnmdItem>(Ninguno)</{0}UnmdItem>", prefijo));
                }
                else
                {
                    builder.Append(string.Format("<{0}UnmdItem>{1}</{0}UnmdItem>", prefijo, EscaparXml(item.UnidadMedida1Nombre)));
                }

                // Gross and net unit prices both come from PrecioBase, and the gross, net and
                // total amounts all come from Subtotal, so these values never differ. For example,
                // a line with PrecioBase 100 and Subtotal 300 writes 100, 100, 300, 300, 300 in
                // layouts 1 and 3, while layout 2 keeps only PrcNetoItem 100 and MontoNetoItem
                // 300.
                if (tipoAddenda != 2)
                {
                    builder.Append(string.Format("<{0}PrcBrutoItem>{1}</{0}PrcBrutoItem>", prefijo, item.PrecioBase));
                }
                builder.Append(string.Format("<{0}PrcNetoItem>{1}</{0}PrcNetoItem>", prefijo, item.PrecioBase));

                if (tipoAddenda != 2)
                {
                    builder.Append(string.Format("<{0}MontoBrutoItem>{1}</{0}MontoBrutoItem>", prefijo, item.Subtotal));
                }
                builder.Append(string.Format("<{0}MontoNetoItem>{1}</{0}MontoNetoItem>", prefijo, item.Subtotal));

                if (tipoAddenda != 2)
                {
                    builder.Append(string.Format("<{0}MontoTotalItem>{1}</{0}MontoTotalItem>", prefijo, item.Subtotal));
                }
                builder.Append(string.Format("</{0}Detalle>", prefijo));
            }

            // TimeStamp reuses fechaEmision, so it always matches FechaEmis in the header.
            builder.Append(string.Format("<{0}TimeStamp>{1}</{0}TimeStamp>", prefijo, EscaparXml(datos["fechaEmision"].ToString())));
            builder.Append(string.Format("</{0}Documento>", prefijo));

            // Layout 2 appends a Personalizados block of named campoString elements after
            // Documento closes but still inside the root element. These tags never take the
            // prefix.
            if (tipoAddenda == 2)
            {
                builder.Append(string.Format("<Personalizados><campoString name=\"montoManoObra\">{0}</campoString>", EscaparXml(datos["montoManoObra"].ToString())));
                builder.Append(string.Format("<campoString name=\"montoRefacciones\">{0}</campoString>", EscaparXml(datos["montoRefacciones"].ToString())));
                // fechaFiniquito and fechaEntregaRefacciones are written with fixed text instead
                // of values from datos.
                builder.Append(string.Format("<campoString name=\"fechaFiniquito\">{0}</campoString>", "_fechaFiniquito_"));
                builder.Append(string.Format("<campoString name=\"fechaEntregaRefacciones\">{0}</campoString>", "_fechaEntregaRefacciones_"));
                builder.Append(string.Format("<campoString name=\"oficinaEntregaFactura\">{0}</campoString>", EscaparXml(datos["oficinaEntregaFactura"].ToString())));

                // folioElectronico must be exactly 12 characters. This check runs after almost the
                // whole document has been built, but the throw still discards all of it.
                if (datos["folioElectronico"].ToString().Length != 12)
                {
                    throw new VelleLioException("El folio electrónico es a 12 dígitos.");
                }

                builder.Append(string.Format("<campoString name=\"folioElectronico\">{0}</campoString>", EscaparXml(datos["folioElectronico"].ToString())));
                builder.Append(string.Format("<campoString name=\"montoDeducible\">{0}</campoString>", EscaparXml(datos["montoDeducible"].ToString())));
                builder.Append(string.Format("<campoString name=\"bancoDepositoDeducible\">{0}</campoString>", EscaparXml(datos["bancoDepositoDeducible"].ToString())));
                builder.Append(string.Format("<campoString name=\"fechaDepositoDeducible\">{0}</campoString>", EscaparXml(datos["fechaDepositoDeducible"].ToString())));
                builder.Append(string.Format("<campoString name=\"montoDemetiro_Recupero\">{0}</campoString>", EscaparXml(datos["montoDemetiroRecupero"].ToString())));
                builder.Append(string.Format("<campoString name=\"bancoDepositoDemerito_Recupero\">{0}</campoString>", EscaparXml(datos["bancoDepositoDemeritoRecupero"].ToString())));

                // A reference folio that is empty or made only of spaces becomes a self-closing
                // element; otherwise the untrimmed value is written. The demerit reference below
                // follows the same rule.
                if (!string.IsNullOrEmpty(datos["folioFichaReferenciaDeducible"].ToString().Trim()))
                {
                    builder.Append(string.Format("<campoString name=\"folioFicha_ReferenciaDeducible\">{0}</campoString>", EscaparXml(datos["folioFichaReferenciaDeducible"].ToString())));
                }
                else
                {
                    builder.Append("<campoString name=\"folioFicha_ReferenciaDeducible\"/>");
                }

                builder.Append(string.Format("<campoString name=\"fechaDepositoDemerito_Recupero\">{0}</campoString>", EscaparXml(datos["fechaDepositoDemeritoRecupero"].ToString())));

                if (!string.IsNullOrEmpty(datos["folioFichaReferenciaDemerito"].ToString().Trim()))
                {
                    builder.Append(string.Format("<campoString name=\"folioFicha_ReferenciaDemerito\">{0}</campoString>", EscaparXml(datos["folioFichaReferenciaDemerito"].ToString())));
                }
                else
                {
                    builder.Append("<campoString name=\"folioFicha_ReferenciaDemerito\"/>");
                }

                builder.Append(string.Format("<campoString name=\"Default1\">{0}</campoString>", EscaparXml(datos["default1"].ToString())));
                builder.Append(string.Format("<campoString name=\"Default2\">{0}</campoString></Personalizados>", EscaparXml(datos["default2"].ToString())));
            }

            // The close tag mirrors the root chosen at the start: ECFDType for layout 1, otherwise
            // ECFD with the current prefix, so layout 3 closes with mte:ECFD.
            if (tipoAddenda == 1)
            {
                builder.Append(string.Format("</{0}ECFDType>", prefijo));
            }
            else
            {
                builder.Append(string.Format("</{0}ECFD>", prefijo));
            }

            return builder.ToString();
        }

        /// <summary>
        /// Replaces the five characters that are special in XML text and attributes (&lt;, &gt;,
        /// &amp;, " and ') with entity references through SecurityElement.Escape, so a name such as
        /// "A &amp; B" becomes "A &amp;amp; B" and cannot break the markup. Numbers and fixed text
        /// written by the method do not pass through it.
        /// </summary>
        private static string EscaparXml(string texto)
        {
            return SecurityElement.Escape(texto);
        }

    }
}
