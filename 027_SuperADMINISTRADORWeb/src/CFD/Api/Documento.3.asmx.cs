using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Xml;
using VelleLio.Infraestructure.Core;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using VelleLio.Base.Utils;
using VelleLio.CFD;
using SuperADMINISTRADOR.Core;
using ArticuloServicioImportacion = SuperADMINISTRADOR.Core.ArticuloServicioImportacion;
using System.Web.Hosting;
using System.Data;

namespace SuperADMINISTRADOR.Web.CFD.Api
{
    public partial class Documento : System.Web.Services.WebService
    {
        /// <summary>
        /// Builds the XML text for every comprobante in the list, parses it, and returns whatever
        /// ProcesarComprobantesXML returns; soloIds is passed straight through to it, and the third
        /// argument is true. The element layout depends on two things. A non-empty cancellation
        /// date selects the cancellation form. Otherwise the Version string, which must be exactly
        /// "3.2" or "3.3", selects the layout.
        /// </summary>
        [WebMethod]
        public string ProcesarComprobantesLista(ListaComprobanteImportacion comprobantes, string baseDeDatos, bool soloIds = false)
        {

            // Attribute values are inserted unescaped inside single quotes. The caller must
            // therefore supply values without apostrophes, '<' or '&'; otherwise LoadXml below
            // throws an XmlException and nothing in the list is processed.
            StringBuilder sbComprobantes = new StringBuilder("");
            sbComprobantes.Append("<Comprobantes>");
            foreach (ComprobanteImportacion comprobante in comprobantes)
            {
                // The cancellation date becomes a culture-independent text of four-digit year,
                // month, day, a literal T and 24-hour time with seconds, with no offset. An empty
                // string here means "not cancelled" for every decision further down the loop.
                string fechaCancelacion = comprobante.FechaCancelacion == null
                                          ? ""
                                          : Convert.ToDateTime(comprobante.FechaCancelacion).ToString("yyyy-MM-ddTHH:mm:ss");
                // The opening tag is left unclosed so that the branches below can append
                // attributes. Each branch ends the start tag with either " />" or ">".
                sbComprobantes.Append("<Comprobante xmlns=\"http://tempuri.org/\" ");

                // A cancelled comprobante carries only identifying attributes and the cancellation
                // date. It self-closes with " />", which is why the closing tag at the end of the
                // loop is written only when the date is empty.
                if (!string.IsNullOrEmpty(fechaCancelacion))
                {
                    if (!string.IsNullOrEmpty(comprobante.Serie))
                        sbComprobantes.Append("serie='" + comprobante.Serie + "' ");
                    sbComprobantes.Append("folio='" + comprobante.Folio + "' ");
                    sbComprobantes.Append("fecha='" + comprobante.Fecha.ToString("yyyy-MM-ddTHH:mm:ss") + "' ");
                    sbComprobantes.Append("fechaCancelacion='" + fechaCancelacion + "' ");
                    sbComprobantes.Append("claveEmpresa='" + comprobante.Empresa + "' ");
                    sbComprobantes.Append("claveSucursal='" + comprobante.Sucursal + "' ");
                    sbComprobantes.Append("claveDocto='" + comprobante.Documento + "' ");
                    sbComprobantes.Append("baseDeDatos='" + baseDeDatos + "'");
                    sbComprobantes.Append(" />");
                }
                else
                {
                    // Version 3.2 layout. Totals and receptor data go on the element. Conceptos
                    // have no per-line taxes, and taxes appear only once at document level.
                    if (comprobante.Version == "3.2")
                    {
                        if (!string.IsNullOrEmpty(comprobante.Serie))
                            sbComprobantes.Append("serie='" + comprobante.Serie + "' ");
                        if (!string.IsNullOrEmpty(comprobante.NumeroCuenta))
                            sbComprobantes.Append("numCtaPago='" + comprobante.NumeroCuenta + "' ");
                        if (!string.IsNullOrEmpty(comprobante.CampoUno))
                            sbComprobantes.Append("campoUno='" + comprobante.CampoUno + "' ");
                        if (!string.IsNullOrEmpty(comprobante.CampoDos))
                            sbComprobantes.Append("campoDos='" + comprobante.CampoDos + "' ");
                        sbComprobantes.Append("folio='" + comprobante.Folio + "' ");
                        sbComprobantes.Append("fecha='" + comprobante.Fecha.ToString("yyyy-MM-ddTHH:mm:ss") + "' ");
                        sbComprobantes.Append("formaDePago='" + comprobante.FormaPago + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Condiciones))
                            sbComprobantes.Append("condicionesDePago='" + comprobante.Condiciones + "' ");
                        sbComprobantes.Append("subTotal='" + comprobante.Subtotal + "' ");
                        // Descuento is written only when it is strictly greater than zero, so a
                        // zero or negative discount leaves the attribute out altogether.
                        if (comprobante.Descuento > 0)
                            sbComprobantes.Append("descuento='" + comprobante.Descuento + "' ");
                        if (!string.IsNullOrEmpty(comprobante.MotivoDescuento))
                            sbComprobantes.Append("motivoDescuento='" + comprobante.MotivoDescuento + "' ");
                        sbComprobantes.Append("total='" + comprobante.Total + "' ");
                        if (!string.IsNullOrEmpty(comprobante.MetodoPago))
                            sbComprobantes.Append("metodoDePago='" + comprobante.MetodoPago + "' ");
                        sbComprobantes.Append("claveEmpresa='" + comprobante.Empresa + "' ");
                        sbComprobantes.Append("claveSucursal='" + comprobante.Sucursal + "' ");
                        sbComprobantes.Append("claveDocto='" + comprobante.Documento + "' ");
                        sbComprobantes.Append("baseDeDatos='" + baseDeDatos + "'");
                        sbComprobantes.Append(">");

                        // Receptor and Domicilio are written the same way in the 3.2 and 3.3
                        // branches. rfc and pais are always present, while the other address parts
                        // appear only when non-empty. Domicilio is written as an explicit open and
                        // close pair with no content.
                        sbComprobantes.Append("<Receptor ");
                        sbComprobantes.Append("rfc='" + comprobante.Receptor.Rfc + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.RazonSocial))
                            sbComprobantes.Append("nombre='" + comprobante.Receptor.RazonSocial + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.Correo))
                            sbComprobantes.Append("correoElectronico='" + comprobante.Receptor.Correo + "'");
                        sbComprobantes.Append(">");
                        sbComprobantes.Append("<Domicilio ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.DomCalle))
                            sbComprobantes.Append("calle='" + comprobante.Receptor.DomCalle + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.DomExterior))
                            sbComprobantes.Append("noExterior='" + comprobante.Receptor.DomExterior + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.DomInterior))
                            sbComprobantes.Append("noInterior='" + comprobante.Receptor.DomInterior + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.DomColonia))
                            sbComprobantes.Append("colonia='" + comprobante.Receptor.DomColonia + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.DomLocalidad))
                            sbComprobantes.Append("localidad='" + comprobante.Receptor.DomLocalidad + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.DomReferencia))
                            sbComprobantes.Append("referencia='" + comprobante.Receptor.DomReferencia + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.DomMunicipio))
                            sbComprobantes.Append("municipio='" + comprobante.Receptor.DomMunicipio + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.DomEstado))
                            sbComprobantes.Append("estado='" + comprobante.Receptor.DomEstado + "' ");
                        sbComprobantes.Append("pais='" + comprobante.Receptor.DomPais + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.DomCP))
                            sbComprobantes.Append("codigoPostal='" + comprobante.Receptor.DomCP + "'");
                        sbComprobantes.Append(">");
                        sbComprobantes.Append("</Domicilio>");
                        sbComprobantes.Append("</Receptor>");
                        sbComprobantes.Append("<Conceptos>");
                        // One Concepto per detail line, with cantidad, descripcion, valorUnitario
                        // and importe always present and unidad and noIdentificacion only when
                        // non-empty. An empty Detalle still yields an empty
                        // <Conceptos></Conceptos>.
                        foreach (ArticuloServicioImportacion articuloImportacion in comprobante.Detalle)
                        {
                            ArticuloServicioImportacion asi = articuloImportacion as ArticuloServicioImportacion;
                            sbComprobantes.Append("<Concepto ");
                            sbComprobantes.Append("cantidad='" + asi.Cantidad + "' ");
                            if (!string.IsNullOrEmpty(asi.Unidad))
                                sbComprobantes.Append("unidad='" + asi.Unidad + "' ");
                            if (!string.IsNullOrEmpty(asi.Clave))
                                sbComprobantes.Append("noIdentificacion='" + asi.Clave + "' ");
                            sbComprobantes.Append("descripcion='" + asi.Descripcion + "' ");
                            sbComprobantes.Append("valorUnitario='" + asi.Precio + "' ");
                            sbComprobantes.Append("importe='" + asi.Importe + "'");
                            sbComprobantes.Append("/>");
                        }
                        sbComprobantes.Append("</Conceptos>");
                        // The IVA traslado is written unconditionally, even when its amount is
                        // zero. IEPS is added only for a non-zero total. Retenciones appears only
                        // when at least one of the ISR or IVA retained totals is non-zero, and
                        // each retention line is written only for its own non-zero total.
                        sbComprobantes.Append("<Impuestos>");
                        sbComprobantes.Append("<Traslados>");
                        sbComprobantes.Append("<Traslado ");
                        sbComprobantes.Append("impuesto='IVA' ");
                        sbComprobantes.Append("tasa='" + comprobante.TasaIVA + "' ");
                        sbComprobantes.Append("importe='" + comprobante.TotalIvaTrasladado + "'");
                        sbComprobantes.Append("/>");
                        if (comprobante.TotalIEPS != 0)
                        {
                            sbComprobantes.Append("<Traslado ");
                            sbComprobantes.Append("impuesto='IEPS' ");
                            sbComprobantes.Append("tasa='" + comprobante.TasaIEPS + "' ");
                            sbComprobantes.Append("importe='" + comprobante.TotalIEPS + "'");
                            sbComprobantes.Append("/>");
                        }
                        sbComprobantes.Append("</Traslados>");
                        if (comprobante.TotalIsrRetenido != 0 || comprobante.TotalIvaRetenido != 0)
                        {
                            sbComprobantes.Append("<Retenciones>");
                            if (comprobante.TotalIsrRetenido != 0)
                            {
                                sbComprobantes.Append("<Retencion ");
                                sbComprobantes.Append("impuesto='ISR' ");
                                sbComprobantes.Append("importe='" + comprobante.TotalIsrRetenido + "' ");
                                sbComprobantes.Append("tasa='" + comprobante.RetencionISRTasa + "' ");
                                sbComprobantes.Append("/>");
                            }
                            if (comprobante.TotalIvaRetenido != 0)
                            {
                                sbComprobantes.Append("<Retencion ");
                                sbComprobantes.Append("impuesto='IVA' ");
                                sbComprobantes.Append("importe='" + comprobante.TotalIvaRetenido + "' ");
                                sbComprobantes.Append("tasa='" + comprobante.RetencionIVATasa + "' ");
                                sbComprobantes.Append("/>");
                            }
                            sbComprobantes.Append("</Retenciones>");
                        }
                        sbComprobantes.Append("</Impuestos>");
                    }
                    // Version 3.3 layout. It adds version, tipoComprobante, usoCfdi and optional
                    // relation attributes. Conceptos carry their own taxes, the document gets a
                    // Moneda child, and type "P" replaces Conceptos with a payment Complemento.
                    if (comprobante.Version == "3.3")
                    {
                        if (!string.IsNullOrEmpty(comprobante.Serie))
                            sbComprobantes.Append("serie='" + comprobante.Serie + "' ");
                        if (!string.IsNullOrEmpty(comprobante.CampoUno))
                            sbComprobantes.Append("campoUno='" + comprobante.CampoUno + "' ");
                        if (!string.IsNullOrEmpty(comprobante.CampoDos))
                            sbComprobantes.Append("campoDos='" + comprobante.CampoDos + "' ");
                        sbComprobantes.Append("folio='" + comprobante.Folio + "' ");
                        sbComprobantes.Append("version='3.3' ");
                        sbComprobantes.Append("tipoComprobante='" + comprobante.TipoComprobante + "' ");
                        sbComprobantes.Append("fecha='" + comprobante.Fecha.ToString("yyyy-MM-ddTHH:mm:ss") + "' ");
                        sbComprobantes.Append("usoCfdi='" + comprobante.UsuCFDI + "' ");
                        // In this branch formaDePago takes MetodoPago and metodoDePago takes
                        // FormaPago. This is the opposite pairing from the 3.2 branch, so any
                        // change must stay consistent with whatever reads these attributes.
                        sbComprobantes.Append("formaDePago='" + comprobante.MetodoPago + "' ");
                        sbComprobantes.Append("metodoDePago='" + comprobante.FormaPago + "' ");

                        if (!string.IsNullOrEmpty(comprobante.Condiciones))
                            sbComprobantes.Append("condicionesDePago='" + comprobante.Condiciones + "' ");
                        // tipoRelacion and uuidsRelacionados are independent optional attributes.
                        // uuidsRelacionados is copied as a single string exactly as the caller
                        // supplied it.
                        if (!string.IsNullOrEmpty(comprobante.TipoRelacion))
                        {
                            sbComprobantes.Append("tipoRelacion='" + comprobante.TipoRelacion + "' ");
                        }
                        if (!string.IsNullOrEmpty(comprobante.UUIDsRelacionados))
                        {
                            sbComprobantes.Append("uuidsRelacionados='" + comprobante.UUIDsRelacionados + "' ");
                        }
                        sbComprobantes.Append("subTotal='" + comprobante.Subtotal + "' ");
                        if (comprobante.Descuento > 0)
                            sbComprobantes.Append("descuento='" + comprobante.Descuento + "' ");
                        if (!string.IsNullOrEmpty(comprobante.MotivoDescuento))
                            sbComprobantes.Append("motivoDescuento='" + comprobante.MotivoDescuento + "' ");
                        sbComprobantes.Append("total='" + comprobante.Total + "' ");

                        sbComprobantes.Append("claveEmpresa='" + comprobante.Empresa + "' ");
                        sbComprobantes.Append("claveSucursal='" + comprobante.Sucursal + "' ");
                        sbComprobantes.Append("claveDocto='" + comprobante.Documento + "' ");
                        sbComprobantes.Append("baseDeDatos='" + baseDeDatos + "'");
                        sbComprobantes.Append(">");

                        sbComprobantes.Append("<Receptor ");
                        sbComprobantes.Append("rfc='" + comprobante.Receptor.Rfc + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.RazonSocial))
                            sbComprobantes.Append("nombre='" + comprobante.Receptor.RazonSocial + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.Correo))
                            sbComprobantes.Append("correoElectronico='" + comprobante.Receptor.Correo + "'");
                        sbComprobantes.Append(">");
                        sbComprobantes.Append("<Domicilio ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.DomCalle))
                            sbComprobantes.Append("calle='" + comprobante.Receptor.DomCalle + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.DomExterior))
                            sbComprobantes.Append("noExterior='" + comprobante.Receptor.DomExterior + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.DomInterior))
                            sbComprobantes.Append("noInterior='" + comprobante.Receptor.DomInterior + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.DomColonia))
                            sbComprobantes.Append("colonia='" + comprobante.Receptor.DomColonia + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.DomLocalidad))
                            sbComprobantes.Append("localidad='" + comprobante.Receptor.DomLocalidad + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.DomReferencia))
                            sbComprobantes.Append("referencia='" + comprobante.Receptor.DomReferencia + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.DomMunicipio))
                            sbComprobantes.Append("municipio='" + comprobante.Receptor.DomMunicipio + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.DomEstado))
                            sbComprobantes.Append("estado='" + comprobante.Receptor.DomEstado + "' ");
                        sbComprobantes.Append("pais='" + comprobante.Receptor.DomPais + "' ");
                        if (!string.IsNullOrEmpty(comprobante.Receptor.DomCP))
                            sbComprobantes.Append("codigoPostal='" + comprobante.Receptor.DomCP + "'");
                        sbComprobantes.Append(">");
                        sbComprobantes.Append("</Domicilio>");
                        sbComprobantes.Append("</Receptor>");
                        // Type "P" comprobantes get a payment Complemento built from the Detalle
                        // lines in place of Conceptos. The document-level Impuestos block further
                        // down is still written for them as well.
                        if (comprobante.TipoComprobante == "P")
                        {
                            // FechaPago must have a value for type "P", because reading .Value on
                            // an empty nullable throws InvalidOperationException. The payment
                            // form, currency and amount come from the comprobante-level
                            // FormaPagoPago, MonedaPago and MontoPago.
                            sbComprobantes.Append("<Complemento tipo='Pago' FechaPago='" + comprobante.FechaPago.Value.ToString("yyyy-MM-ddTHH:mm:ss") + "' FormaDePagoP='" + comprobante.FormaPagoPago + "' MonedaP='" + comprobante.MonedaPago + "' Monto='" + comprobante.MontoPago + "' >");
                            foreach (ArticuloServicioImportacion articuloImportacion in comprobante.Detalle)
                            {
                                // Each Detalle line here stands for a related paid document rather
                                // than a product. Serie is added only when non-empty; otherwise
                                // placeholder {1} becomes an empty string and the tag simply has
                                // an extra space. The previous balance, amount paid and remaining
                                // balance come from ImporteAnterior, ImportePago and SaldoActual.
                                sbComprobantes.Append(string.Format("<DoctoRelacionado IdDocumento='{0}' {1} Folio='{2}' MonedaDR='{3}' MetodoDePagoDR='{4}' NumParcialidad='{5}' ImpSaldoAnt='{6}' ImpPagado='{7}' ImpSaldoInsoluto='{8}' />",
                                    articuloImportacion.UUID,
                                    !string.IsNullOrEmpty(articuloImportacion.Serie) ? "Serie='" + articuloImportacion.Serie + "'" : "",
                                    articuloImportacion.Folio,
                                    articuloImportacion.MonedaPago,
                                    articuloImportacion.MetodoPago,
                                    articuloImportacion.NumeroParcialidad,
                                    articuloImportacion.ImporteAnterior,
                                    articuloImportacion.ImportePago,
                                    articuloImportacion.SaldoActual));
                            }
                            sbComprobantes.Append("</Complemento>");
                        }
                        else
                        {
                            // Unlike 3.2, each 3.3 Concepto is an open element holding its own
                            // Impuestos, and it also carries the SAT unit key and SAT product key
                            // from UnidadSAT and ClaveSAT.
                            sbComprobantes.Append("<Conceptos>");
                            foreach (ArticuloServicioImportacion articuloImportacion in comprobante.Detalle)
                            {
                                ArticuloServicioImportacion asi = articuloImportacion as ArticuloServicioImportacion;
                                sbComprobantes.Append("<Concepto ");
                                sbComprobantes.Append("cantidad='" + asi.Cantidad + "' ");
                                if (!string.IsNullOrEmpty(asi.Unidad))
                                    sbComprobantes.Append("unidad='" + asi.Unidad + "' ");
                                if (!string.IsNullOrEmpty(asi.Clave))
                                    sbComprobantes.Append("noIdentificacion='" + asi.Clave + "' ");
                                sbComprobantes.Append("descripcion='" + asi.Descripcion + "' ");
                                sbComprobantes.Append("valorUnitario='" + asi.Precio + "' ");
                                sbComprobantes.Append("importe='" + asi.Importe + "' ");
                                sbComprobantes.Append("claveUnidad='" + asi.UnidadSAT + "' ");
                                sbComprobantes.Append("claveSAT='" + asi.ClaveSAT + "' ");
                                sbComprobantes.Append(">");
                                // The per-line Impuestos element is always written, so a line with
                                // no taxes gets an empty <Impuestos></Impuestos>. Each traslado
                                // uses the line's Importe as its base. For example, a line with
                                // Importe 100, IVA 16 and IVATasa 0.16 gives importe='16'
                                // base='100'.
                                sbComprobantes.Append("<Impuestos>");
                                if (asi.IVA != 0 || asi.IEPS != 0)
                                {
                                    sbComprobantes.Append("<Traslados>");
                                    if (asi.IVA != 0)
                                        sbComprobantes.Append("<Traslado importe='" + asi.IVA + "' base='" + asi.Importe + "' impuesto='IVA' tipoFactor='Tasa' tasaOCuota='" + asi.IVATasa + "' />");
                                    if (asi.IEPS != 0)
                                        sbComprobantes.Append("<Traslado importe='" + asi.IEPS + "' base='" + asi.Importe + "' impuesto='IEPS' tipoFactor='Tasa' tasaOCuota='" + asi.IEPSTasa + "' />");
                                    sbComprobantes.Append("</Traslados>");
                                }
                                // Per-line retentions follow the same rule as traslados. The
                                // Retenciones wrapper appears only if ISR or IVA retention is
                                // non-zero, and each entry only for its own non-zero amount, with
                                // its rate in tasaOCuota.
                                if (asi.RetencionISR != 0 || asi.RetencionIVA != 0)
                                {
                                    sbComprobantes.Append("<Retenciones>");
                                    if (asi.RetencionISR != 0)
                                        sbComprobantes.Append(
                                            "<Retencion impuesto='ISR' importe='" + asi.RetencionISR + "' tasaOCuota='" + asi.RetencionISRTasa + "' />");
                                    if (asi.RetencionIVA != 0)
                                        sbComprobantes.Append(
                                            "<Retencion impuesto='IVA' importe='" + asi.RetencionIVA + "' tasaOCuota='" + asi.RetencionIVATasa + "' />");
                                    sbComprobantes.Append("</Retenciones>");
                                }
                                sbComprobantes.Append("</Impuestos>");
                                sbComprobantes.Append("</Concepto>");
                            }
                            sbComprobantes.Append("</Conceptos>");
                        }
                        // The document-level tax summary matches the 3.2 one, except that the IVA
                        // traslado also carries base, taken from the comprobante Subtotal rather
                        // than from a sum of the lines.
                        sbComprobantes.Append("<Impuestos>");
                        sbComprobantes.Append("<Traslados>");
                        sbComprobantes.Append("<Traslado ");
                        sbComprobantes.Append("impuesto='IVA' ");
                        sbComprobantes.Append("tasa='" + comprobante.TasaIVA + "' ");
                        sbComprobantes.Append("importe='" + comprobante.TotalIvaTrasladado + "' ");
                        sbComprobantes.Append("base='" + comprobante.Subtotal + "' ");
                        sbComprobantes.Append("/>");
                        if (comprobante.TotalIEPS != 0)
                        {
                            sbComprobantes.Append("<Traslado ");
                            sbComprobantes.Append("impuesto='IEPS' ");
                            sbComprobantes.Append("tasa='" + comprobante.TasaIEPS + "' ");
                            sbComprobantes.Append("importe='" + comprobante.TotalIEPS + "'");
                            sbComprobantes.Append("/>");
                        }
                        sbComprobantes.Append("</Traslados>");
                        if (comprobante.TotalIsrRetenido != 0 || comprobante.TotalIvaRetenido != 0)
                        {
                            sbComprobantes.Append("<Retenciones>");
                            if (comprobante.TotalIsrRetenido != 0)
                            {
                                sbComprobantes.Append("<Retencion ");
                                sbComprobantes.Append("impuesto='ISR' ");
                                sbComprobantes.Append("importe='" + comprobante.TotalIsrRetenido + "' ");
                                sbComprobantes.Append("tasa='" + comprobante.RetencionISRTasa.ToString() + "' ");
                                sbComprobantes.Append("/>");
                            }
                            if (comprobante.TotalIvaRetenido != 0)
                            {
                                sbComprobantes.Append("<Retencion ");
                                sbComprobantes.Append("impuesto='IVA' ");
                                sbComprobantes.Append("importe='" + comprobante.TotalIvaRetenido + "' ");
                                sbComprobantes.Append("tasa='" + comprobante.RetencionIVATasa.ToString() + "' ");
                                sbComprobantes.Append("/>");
                            }
                            sbComprobantes.Append("</Retenciones>");
                        }
                        sbComprobantes.Append("</Impuestos>");
                        // Moneda is the last child. tipoMoneda is always written empty,
                        // nombreMoneda holds ClaveMoneda, and the exchange rate is written with
                        // its default ToString.
                        sbComprobantes.Append("<Moneda tipoCambio='" + comprobante.TipoCambio.ToString() + "' textoCentavos='" + comprobante.TextoCentavos + "' tipoMoneda='' nombreMoneda='" + comprobante.ClaveMoneda + "' />");
                    }
                }

                // Closes the full element opened by the non-cancelled branches. Cancelled elements
                // already self-closed with " />" and must not get a closing tag.
                if (string.IsNullOrEmpty(fechaCancelacion))
                    sbComprobantes.Append("</Comprobante>");
            }
            sbComprobantes.Append("</Comprobantes>");

            // Parsing happens only after every item has been appended, so one bad item makes
            // LoadXml throw and the whole list fails together.
            XmlDocument xComprobantes = new XmlDocument();
            xComprobantes.LoadXml(sbComprobantes.ToString());
            return ProcesarComprobantesXML(xComprobantes, "", true, 0, 0, 0, 0, "", soloIds);
        }

        /// <summary>
        /// Writes only the cancellation form of each comprobante and passes the result to
        /// ProcesarComprobantesXML with false as the third argument and soloIds fixed to false.
        /// Only items that have a cancellation date produce a full element.
        /// </summary>
        [WebMethod]
        public string ProcesarComprobantesCancelados(ListaComprobanteImportacion comprobantes, string baseDeDatos)
        {
            StringBuilder sbComprobantes = new StringBuilder();
            sbComprobantes.Append("<Comprobantes>");
            foreach (ComprobanteImportacion comprobante in comprobantes)
            {
                string fechaCancelacion = comprobante.FechaCancelacion == null
                          ? ""
                          : Convert.ToDateTime(comprobante.FechaCancelacion).ToString("yyyy-MM-ddTHH:mm:ss");

                sbComprobantes.Append("<Comprobante xmlns=\"http://tempuri.org/\" ");

                // The attributes match the cancellation branch of ProcesarComprobantesLista. serie
                // is optional, and the element self-closes.
                if (!string.IsNullOrEmpty(fechaCancelacion))
                {
                    if (!string.IsNullOrEmpty(comprobante.Serie))
                        sbComprobantes.Append("serie='" + comprobante.Serie + "' ");
                    sbComprobantes.Append("folio='" + comprobante.Folio + "' ");
                    sbComprobantes.Append("fecha='" + comprobante.Fecha.ToString("yyyy-MM-ddTHH:mm:ss") + "' ");
                    sbComprobantes.Append("fechaCancelacion='" + fechaCancelacion + "' ");
                    sbComprobantes.Append("claveEmpresa='" + comprobante.Empresa + "' ");
                    sbComprobantes.Append("claveSucursal='" + comprobante.Sucursal + "' ");
                    sbComprobantes.Append("claveDocto='" + comprobante.Documento + "' ");
                    sbComprobantes.Append("baseDeDatos='" + baseDeDatos + "'");
                    sbComprobantes.Append(" />");
                }

                if (string.IsNullOrEmpty(fechaCancelacion))
                    sbComprobantes.Append("</Comprobante>");
                
            }
            sbComprobantes.Append("</Comprobantes>");

            // The parsed document goes to the same processor as the other two methods. Only the
            // third argument differs: false here, true in the other two.
            XmlDocument xComprobantes = new XmlDocument();
            xComprobantes.LoadXml(sbComprobantes.ToString());
            return ProcesarComprobantesXML(xComprobantes, "", false, 0, 0, 0, 0, "", false);
        }

        /// <summary>
        /// Same output as the 3.2 layout of ProcesarComprobantesLista, read from untyped positional
        /// arrays instead of objects. Each entry of the list must be an Array of at least 34
        /// elements, in which 26 is the detail array and 33 the cancellation date. Entries that are
        /// not arrays are skipped without adding anything.
        /// </summary>
        [WebMethod]
        public string ProcesarComprobantesArray(IList comprobantes, string baseDeDatos)
        {
            StringBuilder sbComprobantes = new StringBuilder("");
            sbComprobantes.Append("<Comprobantes>");
            for (int i = 0; i < comprobantes.Count; i++)
            {
                // The `as` cast yields null for any list entry that is not an array, and the if
                // below then drops that entry silently rather than throwing.
                Array comprobante = comprobantes[i] as Array;
                if (comprobante != null)
                {
                    // Every position read is converted with ToString(), so a null element throws
                    // NullReferenceException. Dates and amounts are copied as text exactly as the
                    // caller formatted them, unlike the typed method, which formats the dates
                    // itself.
                    string serie = comprobante.GetValue(0).ToString();
                    string folio = comprobante.GetValue(1).ToString();
                    string fecha = comprobante.GetValue(2).ToString();
                    string formapago = comprobante.GetValue(3).ToString();
                    string condpago = comprobante.GetValue(4).ToString();
                    string subtotal = comprobante.GetValue(5).ToString();
                    string descuento = comprobante.GetValue(6).ToString();
                    string motivodescuento = comprobante.GetValue(7).ToString();
                    string total = comprobante.GetValue(8).ToString();
                    string metodopago = comprobante.GetValue(9).ToString();
                    string empresa = comprobante.GetValue(10).ToString();
                    string sucursal = comprobante.GetValue(11).ToString();
                    string documento = comprobante.GetValue(12).ToString();
                    // Position 33 holds the cancellation date as text. An empty string selects the
                    // full form, and a non-empty one selects the self-closing cancellation form.
                    string fechacancelacion = comprobante.GetValue(33).ToString();

                    sbComprobantes.Append("<Comprobante xmlns=\"http://tempuri.org/\" ");

                    if (!string.IsNullOrEmpty(fechacancelacion))
                    {
                        if (!string.IsNullOrEmpty(serie))
                            sbComprobantes.Append("serie='" + serie + "' ");
                        sbComprobantes.Append("folio='" + folio + "' ");
                        sbComprobantes.Append("fecha='" + fecha + "' ");
                        sbComprobantes.Append("fechaCancelacion='" + fechacancelacion + "' ");
                        sbComprobantes.Append("claveEmpresa='" + empresa + "' ");
                        sbComprobantes.Append("claveSucursal='" + sucursal + "' ");
                        sbComprobantes.Append("claveDocto='" + documento + "' ");
                        sbComprobantes.Append("baseDeDatos='" + baseDeDatos + "'");
                        sbComprobantes.Append(" />");
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(serie))
                            sbComprobantes.Append("serie='" + serie + "' ");
                        sbComprobantes.Append("folio='" + folio + "' ");
                        sbComprobantes.Append("fecha='" + fecha + "' ");
                        sbComprobantes.Append("formaDePago='" + formapago + "' ");
                        if (!string.IsNullOrEmpty(condpago))
                            sbComprobantes.Append("condicionesDePago='" + condpago + "' ");
                        sbComprobantes.Append("subTotal='" + subtotal + "' ");
                        // Here descuento is written whenever its text is non-empty, so a value of
                        // "0" still produces the attribute. The typed method instead requires a
                        // value above zero.
                        if (!string.IsNullOrEmpty(descuento))
                            sbComprobantes.Append("descuento='" + descuento + "' ");
                        if (!string.IsNullOrEmpty(motivodescuento))
                            sbComprobantes.Append("motivoDescuento='" + motivodescuento + "' ");
                        sbComprobantes.Append("total='" + total + "' ");
                        if (!string.IsNullOrEmpty(metodopago))
                            sbComprobantes.Append("metodoDePago='" + metodopago + "' ");
                        sbComprobantes.Append("claveEmpresa='" + empresa + "' ");
                        sbComprobantes.Append("claveSucursal='" + sucursal + "' ");
                        sbComprobantes.Append("claveDocto='" + documento + "' ");
                        sbComprobantes.Append("baseDeDatos='" + baseDeDatos + "'");
                        sbComprobantes.Append(">");
                        // Positions 13 to 15 hold the receptor's rfc, name and email, and
                        // positions 16 to 25 hold the address parts in the order calle, exterior,
                        // interior, colonia, localidad, referencia, municipio, estado, pais and
                        // codigo postal.
                        string receptorrfc = comprobante.GetValue(13).ToString();
                        string receptornombre = comprobante.GetValue(14).ToString();
                        string receptorcorreo = comprobante.GetValue(15).ToString();
                        sbComprobantes.Append("<Receptor ");
                        sbComprobantes.Append("rfc='" + receptorrfc + "' ");
                        if (!string.IsNullOrEmpty(receptornombre))
                            sbComprobantes.Append("nombre='" + receptornombre + "' ");
                        if (!string.IsNullOrEmpty(receptorcorreo))
                            sbComprobantes.Append("correoElectronico='" + receptorcorreo + "'");
                        sbComprobantes.Append(">");
                        string receptorcalle = comprobante.GetValue(16).ToString();
                        string receptornumeroexterior = comprobante.GetValue(17).ToString();
                        string receptornumerointerior = comprobante.GetValue(18).ToString();
                        string receptorcolonia = comprobante.GetValue(19).ToString();
                        string receptorlocalidad = comprobante.GetValue(20).ToString();
                        string receptorreferencia = comprobante.GetValue(21).ToString();
                        string receptormunicipio = comprobante.GetValue(22).ToString();
                        string receptorestado = comprobante.GetValue(23).ToString();
                        string receptorpais = comprobante.GetValue(24).ToString();
                        string receptorcodigopostal = comprobante.GetValue(25).ToString();
                        sbComprobantes.Append("<Domicilio ");
                        if (!string.IsNullOrEmpty(receptorcalle))
                            sbComprobantes.Append("calle='" + receptorcalle + "' ");
                        if (!string.IsNullOrEmpty(receptornumeroexterior))
                            sbComprobantes.Append("noExterior='" + receptornumeroexterior + "' ");
                        if (!string.IsNullOrEmpty(receptornumerointerior))
                            sbComprobantes.Append("noInterior='" + receptornumerointerior + "' ");
                        if (!string.IsNullOrEmpty(receptorcolonia))
                            sbComprobantes.Append("colonia='" + receptorcolonia + "' ");
                        if (!string.IsNullOrEmpty(receptorlocalidad))
                            sbComprobantes.Append("localidad='" + receptorlocalidad + "' ");
                        if (!string.IsNullOrEmpty(receptorreferencia))
                            sbComprobantes.Append("referencia='" + receptorreferencia + "' ");
                        if (!string.IsNullOrEmpty(receptormunicipio))
                            sbComprobantes.Append("municipio='" + receptormunicipio + "' ");
                        if (!string.IsNullOrEmpty(receptorestado))
                            sbComprobantes.Append("estado='" + receptorestado + "' ");
                        sbComprobantes.Append("pais='" + receptorpais + "' ");
                        if (!string.IsNullOrEmpty(receptorcodigopostal))
                            sbComprobantes.Append("codigoPostal='" + receptorcodigopostal + "'");
                        sbComprobantes.Append(">");
                        sbComprobantes.Append("</Domicilio>");
                        sbComprobantes.Append("</Receptor>");
                        sbComprobantes.Append("<Conceptos>");
                        // Position 26 must hold an Array[]. Each element is one concept whose
                        // positions 0 to 5 are cantidad, unidad, clave, descripcion, precio and
                        // importe. If position 26 holds anything else, `as` yields null and
                        // detalle.Length throws.
                        Array[] detalle = comprobante.GetValue(26) as Array[];
                        for (int x = 0; x < detalle.Length; x++)
                        {
                            Array concepto = detalle[x];
                            string cantidad = concepto.GetValue(0).ToString();
                            string unidad = concepto.GetValue(1).ToString();
                            string clave = concepto.GetValue(2).ToString();
                            string descripcion = concepto.GetValue(3).ToString();
                            string precio = concepto.GetValue(4).ToString();
                            string importe = concepto.GetValue(5).ToString();
                            sbComprobantes.Append("<Concepto ");
                            sbComprobantes.Append("cantidad='" + cantidad + "' ");
                            if (!string.IsNullOrEmpty(unidad))
                                sbComprobantes.Append("unidad='" + unidad + "' ");
                            if (!string.IsNullOrEmpty(clave))
                                sbComprobantes.Append("noIdentificacion='" + clave + "' ");
                            sbComprobantes.Append("descripcion='" + descripcion + "' ");
                            sbComprobantes.Append("valorUnitario='" + precio + "' ");
                            sbComprobantes.Append("importe='" + importe + "'");
                            sbComprobantes.Append("/>");
                        }
                        sbComprobantes.Append("</Conceptos>");
                        sbComprobantes.Append("<Impuestos>");

                        // Positions 27 to 32 hold the retained ISR, retained IVA, IVA rate, IVA
                        // amount, IEPS rate and IEPS amount. decimal.Parse uses the server's
                        // current culture and throws FormatException on text it cannot read, which
                        // ends the whole call.
                        decimal totalretensionisr = decimal.Parse(comprobante.GetValue(27).ToString());
                        decimal totalretensioniva = decimal.Parse(comprobante.GetValue(28).ToString());
                        decimal totaltasaiva = decimal.Parse(comprobante.GetValue(29).ToString());
                        decimal totalsaldoiva = decimal.Parse(comprobante.GetValue(30).ToString());
                        decimal totaltasaieps = decimal.Parse(comprobante.GetValue(31).ToString());
                        decimal totalsaldoieps = decimal.Parse(comprobante.GetValue(32).ToString());


                        // In this method Retenciones is written before Traslados, and each
                        // Retencion has only impuesto and importe, with no tasa. The other layouts
                        // put Traslados first and include the rate.
                        if (totalretensionisr != 0 || totalretensioniva != 0)
                        {
                            sbComprobantes.Append("<Retenciones>");
                            if (totalretensionisr != 0)
                            {
                                sbComprobantes.Append("<Retencion ");
                                sbComprobantes.Append("impuesto='ISR' ");
                                sbComprobantes.Append("importe='" + totalretensionisr + "'");
                                sbComprobantes.Append("/>");
                            }
                            if (totalretensioniva != 0)
                            {
                                sbComprobantes.Append("<Retencion ");
                                sbComprobantes.Append("impuesto='IVA' ");
                                sbComprobantes.Append("importe='" + totalretensioniva + "'");
                                sbComprobantes.Append("/>");
                            }
                            sbComprobantes.Append("</Retenciones>");
                        }
                        // The IVA traslado is always written, even when its amount is zero. IEPS
                        // is added only when its amount parsed to a non-zero value.
                        sbComprobantes.Append("<Traslados>");
                        sbComprobantes.Append("<Traslado ");
                        sbComprobantes.Append("impuesto='IVA' ");
                        sbComprobantes.Append("tasa='" + totaltasaiva + "' ");
                        sbComprobantes.Append("importe='" + totalsaldoiva + "'");
                        sbComprobantes.Append("/>");
                        if (totalsaldoieps != 0)
                        {
                            sbComprobantes.Append("<Traslado ");
                            sbComprobantes.Append("impuesto='IEPS' ");
                            sbComprobantes.Append("tasa='" + totaltasaieps + "' ");
                            sbComprobantes.Append("importe='" + totalsaldoieps + "'");
                            sbComprobantes.Append("/>");
                        }
                        sbComprobantes.Append("</Traslados>");
                        sbComprobantes.Append("</Impuestos>");
                    }

                    if (string.IsNullOrEmpty(fechacancelacion))
                        sbComprobantes.Append("</Comprobante>");
                }
            }
            sbComprobantes.Append("</Comprobantes>");

            XmlDocument xComprobantes = new XmlDocument();
            xComprobantes.LoadXml(sbComprobantes.ToString());
            // Passes true as the third argument and false for soloIds, the same as
            // ProcesarComprobantesLista called with its default soloIds.
            return ProcesarComprobantesXML(xComprobantes, "", true, 0, 0, 0, 0, "", false);
        }
    }
}
