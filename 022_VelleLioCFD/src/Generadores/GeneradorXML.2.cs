/*
 * Writes the root Comprobante element of the fiscal XML through the shared xwXml writer, in one of
 * three layouts picked by _datos.ComprobanteFiscal.TipoComprobanteEmitir. Each layout opens the
 * element, declares the namespaces of the selected complement or addenda, joins their schemas into
 * one xsi:schemaLocation value, writes the header attributes from _datos, then calls the child
 * writers in schema order and closes the element. Options are read by key from the DatosExternos
 * bag oDe and parsed from their string form. The _prefix and _url fields are set here before any
 * child writer runs. The CFDI 3.3/4.0 layout may also write a corrected total back into
 * _datos.ComprobanteFiscal.Total.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using VelleLio.CFD.Core;
using System.Collections;
using System.ServiceModel;
using System.Data.SqlTypes;

namespace VelleLio.CFD.Generadores
{
    public partial class GeneradorXML : GeneradorBase
    {
        /// <summary>
        /// Escribe el nodo Comprobante, que es el nodo raiz del archivo XML del CFD
        /// </summary>
        protected void EscribeComprobante(DatosExternos oDe, bool escribirDatosAddenda = true)
        {

            // The amounts are read once from the model. subTotal and total feed the 0.00-formatted
            // attributes of every layout. descuento is written only when non-zero, and so is
            // tipoCambio; in the 3.3/4.0 layout tipoCambio is also left out for payments and carta
            // porte transfers.
            decimal subTotal = _datos.ComprobanteFiscal.SubTotal;
            decimal total = _datos.ComprobanteFiscal.Total;
            decimal descuento = _datos.ComprobanteFiscal.Descuento;
            decimal tipoCambio = _datos.ComprobanteFiscal.TipoCambio;

            // Each holds a leading space followed by namespace and schema-file pairs, so appending
            // them to the base schemaLocation gives one space-separated list. Both stay empty when
            // no complement or addenda is selected.
            string schemaAddenda = string.Empty;
            string schemaComplemento = string.Empty;

            // Addenda code recorded by the CFDI layouts. Value 4 replaces the whole schemaLocation
            // with a fixed string that leaves out the complement and addenda schemas. It stays 0
            // in the CFD layout.
            int tipoAddenda = 0;

            // Holds the LugarExpedicion text for the CFD and CFDI layouts; the 3.3/4.0 layout
            // writes a postal code instead.
            string domicilioExpedido = "";

            bool usaCFDI40 = false;

            // A missing usaCFDI40 key keeps version 3.3. When the key is present, its value is
            // unboxed with a direct cast, so it has to be stored as a bool rather than as text.
            // esFacturaGlobal below is parsed from its string form instead.
            if(oDe["usaCFDI40"] != null)
            {
                usaCFDI40 = (bool)oDe["usaCFDI40"];
            }

            // Only the three values below are handled; any other TipoComprobanteEmitir writes
            // nothing.
            switch (_datos.ComprobanteFiscal.TipoComprobanteEmitir)
            {
                case EnumTipoComprobanteEmitir.CFD:
                    // The CFD layout writes an unprefixed element in the cfd/2 default namespace,
                    // so _prefix and _url are cleared before the child writers run.
                    _prefix = "";
                    _url = "";

                    // XmlWriter closes the start tag as soon as content begins. Every namespace
                    // declaration and attribute therefore has to be written before the first child
                    // element, which is why each switch follows WriteStartElement directly.
                    xwXml.WriteStartElement("Comprobante", @"http://www.sat.gob.mx/cfd/2");
                    // Addenda codes 1 and 2 add nothing to the root, 3 declares the ap prefix and
                    // its schema, and 11 only adds schema pairs. With a code of 0 or less, the
                    // default cfd/2 namespace is declared explicitly unless TipoComplemento is
                    // present and non-zero. A missing TipoAddenda key always declares it.
                    // Non-numeric option text makes int.Parse throw.
                    if (oDe["TipoAddenda"] != null)
                    {
                        if (int.Parse(oDe["TipoAddenda"].ToString()) > 0)
                        {
                            switch (int.Parse(oDe["TipoAddenda"].ToString()))
                            {
                                case 1:
                                    break;

                                case 2:
                                    break;

                                case 3:
                                    xwXml.WriteAttributeString("xmlns", "ap", null, "http://www.tiendasneto.com/ap");
                                    schemaAddenda = " http://www.tiendasneto.com/ap addenda_prov.xsd";
                                    break;

                                case 11:
                                    schemaAddenda = " http://www.gmodelo.com.mx/CFD/Addenda/Receptor http://femodelo.gmodelo.com/Addenda/ADDENDAMODELO.xsd";
                                    break;
                            }
                        }
                        else
                        {
                            if (oDe["TipoComplemento"] != null)
                            {
                                if (int.Parse(oDe["TipoComplemento"].ToString()) == 0)
                                {
                                    xwXml.WriteAttributeString("xmlns", @"http://www.sat.gob.mx/cfd/2");
                                }
                            }
                            else
                            {
                                xwXml.WriteAttributeString("xmlns", @"http://www.sat.gob.mx/cfd/2");
                            }
                        }
                    }
                    else
                    {
                        xwXml.WriteAttributeString("xmlns", @"http://www.sat.gob.mx/cfd/2");
                    }

                    // Complement codes 1 to 4 each declare one prefix and set schemaComplemento;
                    // other positive codes declare nothing. Here code 4 uses the
                    // ComercioExterior11 namespace under cce11, while the CFDI layout uses the
                    // ComercioExterior namespace under cce.
                    if (oDe["TipoComplemento"] != null && int.Parse(oDe["TipoComplemento"].ToString()) > 0)
                    {
                        switch (int.Parse(oDe["TipoComplemento"].ToString()))
                        {
                            case 1:
                                xwXml.WriteAttributeString("xmlns", "donat", null, "http://www.sat.gob.mx/donat");
                                schemaComplemento = " http://www.sat.gob.mx/donat http://www.sat.gob.mx/sitio_internet/cfd/donat/donat11.xsd";
                                break;

                            case 2:
                                xwXml.WriteAttributeString("xmlns", "implocal", null, "http://www.sat.gob.mx/implocal");
                                schemaComplemento = " http://www.sat.gob.mx/implocal http://www.sat.gob.mx/sitio_internet/cfd/implocal/implocal.xsd";
                                break;

                            case 3:
                                xwXml.WriteAttributeString("xmlns", "detallista", null, "http://www.sat.gob.mx/detallista");
                                schemaComplemento = " http://www.sat.gob.mx/detallista http://www.sat.gob.mx/sitio_internet/cfd/detallista/detallista.xsd";
                                break;
                            
                            case 4:
                                xwXml.WriteAttributeString("xmlns", "cce11", null, "http://www.sat.gob.mx/ComercioExterior11");
                                schemaComplemento = " http://www.sat.gob.mx/ComercioExterior11 http://www.sat.gob.mx/sitio_internet/cfd/ComercioExterior11/ComercioExterior11.xsd";
                                break;
                        }
                    }

                    // The base cfdv22 pair comes first, then the complement pairs, then the
                    // addenda pairs. For example, complement code 2 with no addenda gives the
                    // cfd/2 pair followed by the implocal pair.
                    xwXml.WriteAttributeString("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance", @"http://www.sat.gob.mx/cfd/2 http://www.sat.gob.mx/sitio_internet/cfd/2/cfdv22.xsd" + schemaComplemento + schemaAddenda);
                    // This layout reads values straight from ComprobanteFiscal properties, while
                    // the CFDI layouts go through ObtenerValorCampo with index 0.
                    EscribeAtributo("version", _datos.ComprobanteFiscal.Version);
                    EscribeAtributo("serie", _datos.ComprobanteFiscal.Serie);
                    EscribeAtributo("folio", _datos.ComprobanteFiscal.Folio);
                    // The s format gives the sortable yyyy-MM-ddTHH:mm:ss form, with no time zone
                    // and no fraction of a second.
                    EscribeAtributo("fecha", _datos.FechaDocumento.ToString(@"s"));
                    EscribeAtributo("tipoDeComprobante", _datos.ComprobanteFiscal.TipoDeComprobante);
                    EscribeAtributo("formaDePago", _datos.ComprobanteFiscal.FormaDePago);
                    EscribeAtributo("condicionesDePago", _datos.ComprobanteFiscal.CondicionesDePago);
                    EscribeAtributo("noCertificado", _datos.ComprobanteFiscal.NoCertificado);
                    // The 0.00 pattern always gives two decimals, so 1234.5 becomes 1234.50. The
                    // decimal separator follows the current culture.
                    EscribeAtributo("subTotal", subTotal.ToString("0.00"));
                    EscribeAtributo("total", total.ToString("0.00"));
                    EscribeAtributo("certificado", _datos.ComprobanteFiscal.Certificado);
                    EscribeAtributo("sello", _datos.ComprobanteFiscal.Sello);
                    EscribeAtributo("noAprobacion", _datos.ComprobanteFiscal.NoAprobacion);
                    EscribeAtributo("anoAprobacion", _datos.ComprobanteFiscal.AnoAprobacion);

                    // Presence is tested through ObtenerValorCampo, but the emptiness test and the
                    // written value use the NumeroCuentaPago property directly.
                    if (_datos.ObtenerValorCampo("NumeroCuentaPago", 0) != null && !string.IsNullOrEmpty(_datos.ComprobanteFiscal.NumeroCuentaPago.ToString()))
                    {
                        EscribeAtributo("NumCtaPago", _datos.ComprobanteFiscal.NumeroCuentaPago);
                    }
                   
                    domicilioExpedido = "";

                    // With a separate issuing address, the value is Localidad and Estado joined by
                    // a comma, or only Estado when Localidad is null. Otherwise the fiscal address
                    // is used, and a null Localidad keeps the separator, so the value starts with
                    // a comma and a space.
                    if (_datos.TieneDireccionEmision)
                    {
                        if (_datos.ComprobanteFiscal.Emisor.ExpedidoEn.Localidad != null)
                        {
                            domicilioExpedido = _datos.ComprobanteFiscal.Emisor.ExpedidoEn.Localidad.ToString() + ", " + _datos.ComprobanteFiscal.Emisor.ExpedidoEn.Estado;
                        }
                        else
                        {
                            domicilioExpedido = _datos.ComprobanteFiscal.Emisor.ExpedidoEn.Estado;
                        }
                    }
                    else
                    {
                        domicilioExpedido = (_datos.ComprobanteFiscal.Emisor.DomicilioFiscal.Localidad != null ? _datos.ComprobanteFiscal.Emisor.DomicilioFiscal.Localidad.ToString() : "") + ", " +
                                                _datos.ComprobanteFiscal.Emisor.DomicilioFiscal.Estado;
                    }

                    EscribeAtributo("LugarExpedicion", domicilioExpedido);

                    // Solo escribe el atributo de descuento si este no es cero
                    if (descuento != 0)
                    {
                        EscribeAtributo("descuento", descuento.ToString("0.00"));
                    }

                    // MotivoDescuento and MetodoDePago are written only when their string form is
                    // non-empty. ToString is called on them directly, so both must be non-null
                    // here.
                    if (_datos.ComprobanteFiscal.MotivoDescuento.ToString() != "")
                    {
                        EscribeAtributo("motivoDescuento", _datos.ComprobanteFiscal.MotivoDescuento);
                    }

                    if (_datos.ComprobanteFiscal.MetodoDePago.ToString() != "")
                    {
                        EscribeAtributo("metodoDePago", _datos.ComprobanteFiscal.MetodoDePago);
                    }


                    // Child elements follow in schema order: Emisor, Receptor, Conceptos,
                    // Impuestos, Complemento, then Addenda. Only this layout calls EscribeAddenda,
                    // and it does so without looking at escribirDatosAddenda. EscribeConceptos
                    // gets false, false here and in the CFDI layout; the 3.3/4.0 layout passes
                    // true and the version flag.
                    EscribeEmisor(oDe);
                    EscribeReceptor(oDe);
                    EscribeConceptos(false, false, oDe);
                    EscribeImpuestos(oDe);
                    EscribeComplemento(oDe);
                    EscribeAddenda(oDe);
                    // WriteEndElement closes whichever element is currently open, so each child
                    // writer must return with the writer back at the Comprobante level.
                    xwXml.WriteEndElement();
                    break;

                case EnumTipoComprobanteEmitir.CFDI:
                    
                    // This layout uses the cfd/4 namespace with the cfdi prefix but keeps the
                    // lower-case attribute names of the CFD layout. LookupPrefix returns the
                    // prefix just bound, and it is kept in _prefix.
                    _url = "http://www.sat.gob.mx/cfd/4";
                    xwXml.WriteStartElement("cfdi", "Comprobante", _url);

                    _prefix = xwXml.LookupPrefix(_url);
                    
                    // When escribirDatosAddenda is false, no addenda namespace or schema is
                    // written, but tipoAddenda is still recorded so that code 4 keeps selecting
                    // the fixed schemaLocation. Codes 1, 2 and 9 are recognised but add nothing.
                    // Codes 3, 8 and 10 declare a prefix and set schemaAddenda; for 8 and 10 that
                    // entry is a single schema file location.
                    if (escribirDatosAddenda)
                    {
                        if (oDe["TipoAddenda"] != null && int.Parse(oDe["TipoAddenda"].ToString()) > 0)
                        {
                            tipoAddenda = int.Parse(oDe["TipoAddenda"].ToString());

                            switch (int.Parse(oDe["TipoAddenda"].ToString()))
                            {
                                case 1:
                                    break;

                                case 2:
                                    break;

                                case 9:
                                    break;

                                case 3:
                                    xwXml.WriteAttributeString("xmlns", "ap", null, "http://www.tiendasneto.com/ap");
                                    schemaAddenda = " http://www.tiendasneto.com/ap addenda_prov.xsd";
                                    break;

                                case 8:
                                    xwXml.WriteAttributeString("xmlns", "modelo", null, "http://www.gmodelo.com.mx/CFD/Addenda/Receptor");
                                    schemaAddenda = " https://femodelo.gmodelo.com/Addenda/ADDENDAMODELO.xsd";
                                    break;

                                case 10:
                                    xwXml.WriteAttributeString("xmlns", "oxxo", null, "http://www.buzonfiscal.com/schema/xsd/oxxo");
                                    schemaAddenda = " http://www.buzonfiscal.com/schema/xsd/oxxo.xsd";
                                    break;
                            }
                        }
                    }
                    else if (oDe["TipoAddenda"] != null && int.Parse(oDe["TipoAddenda"].ToString()) > 0)
                    {
                        tipoAddenda = int.Parse(oDe["TipoAddenda"].ToString());
                    }

                    // Codes 1 to 5 and 9 are handled here, with 5 and 9 selecting CartaPorte20 and
                    // CartaPorte30. Because schemaComplemento is assigned rather than appended,
                    // this layout lists at most one complement schema.
                    if (oDe["TipoComplemento"] != null && int.Parse(oDe["TipoComplemento"].ToString()) > 0)
                    {
                        switch (int.Parse(oDe["TipoComplemento"].ToString()))
                        {
                            case 1:
                                xwXml.WriteAttributeString("xmlns", "donat", null, "http://www.sat.gob.mx/donat");
                                schemaComplemento = " http://www.sat.gob.mx/donat http://www.sat.gob.mx/sitio_internet/cfd/donat/donat11.xsd";
                                break;

                            case 2:
                                xwXml.WriteAttributeString("xmlns", "implocal", null, "http://www.sat.gob.mx/implocal");
                                schemaComplemento = " http://www.sat.gob.mx/implocal http://www.sat.gob.mx/sitio_internet/cfd/implocal/implocal.xsd";
                                break;

                            case 3:
                                xwXml.WriteAttributeString("xmlns", "detallista", null, "http://www.sat.gob.mx/detallista");
                                schemaComplemento = " http://www.sat.gob.mx/detallista http://www.sat.gob.mx/sitio_internet/cfd/detallista/detallista.xsd";
                                break;
                            
                            case 4:
                                xwXml.WriteAttributeString("xmlns", "cce", null, "http://www.sat.gob.mx/ComercioExterior");
                                schemaComplemento = " http://www.sat.gob.mx/ComercioExterior http://www.sat.gob.mx/sitio_internet/cfd/ComercioExterior/ComercioExterior10.xsd";
                                break;

                            case 5:
                                xwXml.WriteAttributeString("xmlns", "cartaporte20", null, "http://www.sat.gob.mx/CartaPorte20");
                                schemaComplemento = " http://www.sat.gob.mx/CartaPorte20 http://www.sat.gob.mx/sitio_internet/cfd/CartaPorte/CartaPorte20.xsd";
                                break;

                            case 9:
                                xwXml.WriteAttributeString("xmlns", "cartaporte30", null, "http://www.sat.gob.mx/CartaPorte30");
                                schemaComplemento = " http://www.sat.gob.mx/CartaPorte30 http://www.sat.gob.mx/sitio_internet/cfd/CartaPorte/CartaPorte30.xsd";
                                break;
                        }
                    }

                    // Code 4 writes a fixed schemaLocation that leaves out schemaComplemento and
                    // schemaAddenda even when they were set. Every other code uses the cfdv40 base
                    // plus the collected extras.
                    if(tipoAddenda == 4)
                    {
                        xwXml.WriteAttributeString("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance", @"http://aplicaciones.mapfre.com.mx/factura/mapfre mte.xsd // http://www.sat.gob.mx/cfd/4 http://www.sat.gob.mx/sitio_internet/cfd/4/cfdv40.xsd");
                    }
                    else
                    {
                        xwXml.WriteAttributeString("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance", @"http://www.sat.gob.mx/cfd/4 http://www.sat.gob.mx/sitio_internet/cfd/4/cfdv40.xsd" + schemaComplemento + schemaAddenda);
                    }
                    

                    // folio fiscal de la factura original en la sustitución de factura cancelada o errores con folio.
                    if (!string.IsNullOrEmpty(_datos.ComprobanteFiscal.FolioFiscalOriginal))
                    {
                        // Attributes appear in the start tag in call order, so these replacement
                        // attributes come before version.
                        EscribeAtributo("FolioFiscalOrig", _datos.ComprobanteFiscal.FolioFiscalOriginal);
                    }

                    // fecha del folio fiscal original en la sustitución de factura cancelada o errores con folio. 
                    if (_datos.ComprobanteFiscal.FechaFolioFiscalOriginal != null)
                    {
                        // Written with an explicit yyyy-MM-ddTHH:mm:ss pattern. The property is
                        // nullable, and .Value is read only after the null check.
                        EscribeAtributo("FechaFolioFiscalOrig", _datos.ComprobanteFiscal.FechaFolioFiscalOriginal.Value.ToString("yyyy-MM-ddTHH:mm:ss"));
                    }

                    // monto del folio fiscal original en la sustitución de factura cancelada o errores con folio. 
                    if (_datos.ComprobanteFiscal.MontoFolioFiscalOriginal > 0)
                    {
                        // Only a positive amount is written; zero or a negative amount leaves the
                        // attribute out.
                        EscribeAtributo("MontoFolioFiscalOrig", _datos.ComprobanteFiscal.MontoFolioFiscalOriginal.ToString("0.00"));
                    }

                    EscribeAtributo("version", _datos.ObtenerValorCampo("Version", 0));
                    EscribeAtributo("serie", _datos.ObtenerValorCampo("Serie", 0));
                    EscribeAtributo("folio", _datos.ObtenerValorCampo("Folio", 0));
                    EscribeAtributo("fecha", _datos.FechaDocumento.ToString(@"s"));
                    EscribeAtributo("tipoDeComprobante", _datos.ObtenerValorCampo("TipoDeComprobante", 0));
                    EscribeAtributo("formaDePago", _datos.ObtenerValorCampo("FormaDePago", 0));
                    EscribeAtributo("condicionesDePago", _datos.ObtenerValorCampo("CondicionesDePago", 0));
                    EscribeAtributo("noCertificado", _datos.ObtenerValorCampo("NoCertificado", 0));
                    EscribeAtributo("subTotal", subTotal.ToString("0.00"));
                    EscribeAtributo("total", total.ToString("0.00"));
                    EscribeAtributo("certificado", _datos.ObtenerValorCampo("Certificado", 0));
                    EscribeAtributo("sello", _datos.ObtenerValorCampo("Sello", 0));

                    // NumCtaPago is written only when the field is non-null and its string form is
                    // non-empty.
                    if (_datos.ObtenerValorCampo("NumeroCuentaPago", 0) != null && !string.IsNullOrEmpty(_datos.ObtenerValorCampo("NumeroCuentaPago", 0).ToString()))
                    {
                        EscribeAtributo("NumCtaPago", _datos.ObtenerValorCampo("NumeroCuentaPago", 0));
                    }
                    
                    // On the issuing-address path, Localidad is converted with ToString without a
                    // null check, so it must be present. The fiscal-address path checks both parts
                    // and falls back to empty strings, so two null parts give just a comma and a
                    // space.
                    if (_datos.TieneDireccionEmision)
                    {
                        domicilioExpedido = _datos.ObtenerValorCampo("Emisor.ExpedidoEn.Localidad", 0).ToString() + ", " + 
                                                _datos.ObtenerValorCampo("Emisor.ExpedidoEn.Estado", 0);
                    }
                    else
                    {
                        string localidad = "";
                        string estado = "";

                        if (_datos.ObtenerValorCampo("Emisor.DomicilioFiscal.Localidad", 0) != null)
                        {
                            localidad = _datos.ObtenerValorCampo("Emisor.DomicilioFiscal.Localidad", 0).ToString();
                        }

                        if (_datos.ObtenerValorCampo("Emisor.DomicilioFiscal.Estado", 0) != null)
                        {
                            estado = _datos.ObtenerValorCampo("Emisor.DomicilioFiscal.Estado", 0).ToString();
                        }

                        domicilioExpedido = localidad + ", " + estado;
                    }

                    EscribeAtributo("LugarExpedicion", domicilioExpedido);

                    // Solo escribe el atributo de descuento si este no es cero
                    if (descuento != 0)
                    {
                        EscribeAtributo("descuento", descuento.ToString("0.00"));
                    }

                    // MotivoDescuento, MetodoDePago and Moneda are written only when their string
                    // form is non-empty. ToString is called on the returned value, so a null
                    // result throws instead of skipping the attribute.
                    if (_datos.ObtenerValorCampo("MotivoDescuento", 0).ToString() != "")
                    {
                        EscribeAtributo("motivoDescuento", _datos.ObtenerValorCampo("MotivoDescuento", 0));
                    }

                    if (_datos.ObtenerValorCampo("MetodoDePago", 0).ToString() != "")
                    {
                        EscribeAtributo("metodoDePago", _datos.ObtenerValorCampo("MetodoDePago", 0));
                    }

                    // The 0.00#### pattern keeps two to six decimals: 17.5 becomes 17.50 and
                    // 17.12345678 becomes 17.123457.
                    if (tipoCambio != 0)
                    {
                        EscribeAtributo("TipoCambio", tipoCambio.ToString("0.00####"));
                    }

                    if (_datos.ObtenerValorCampo("Moneda", 0).ToString() != "")
                    {
                        EscribeAtributo("Moneda", _datos.ObtenerValorCampo("Moneda", 0));
                    }


                    // Same child order as the CFD layout but without EscribeAddenda. The addenda
                    // namespace declared above only affects the root element.
                    EscribeEmisor(oDe);
                    EscribeReceptor(oDe);
                    EscribeConceptos(false, false, oDe);
                    EscribeImpuestos(oDe);
                    EscribeComplemento(oDe);
                    xwXml.WriteEndElement();
                    break;

                case EnumTipoComprobanteEmitir.CFDI33:

                    // The CFDI33 value serves both 3.3 and 4.0. usaCFDI40 picks the cfd/3 or cfd/4
                    // namespace here, and further down it chooses the Pagos version, the base
                    // schema, the Version value, and the 4.0-only Exportacion and
                    // InformacionGlobal output.
                    if (!usaCFDI40)
                    {
                        _url = "http://www.sat.gob.mx/cfd/3";
                    }
                    else
                    {
                        _url = "http://www.sat.gob.mx/cfd/4";
                    }

                    xwXml.WriteStartElement("cfdi", "Comprobante", _url);

                    _prefix = xwXml.LookupPrefix(_url);

                    // Same addenda handling as the CFDI layout: with escribirDatosAddenda false,
                    // only tipoAddenda is recorded.
                    if (escribirDatosAddenda)
                    {
                        if (oDe["TipoAddenda"] != null && int.Parse(oDe["TipoAddenda"].ToString()) > 0)
                        {
                            tipoAddenda = int.Parse(oDe["TipoAddenda"].ToString());

                            switch (int.Parse(oDe["TipoAddenda"].ToString()))
                            {
                                case 1:
                                    break;

                                case 2:
                                    break;

                                case 9:
                                    break;

                                case 3:
                                    xwXml.WriteAttributeString("xmlns", "ap", null, "http://www.tiendasneto.com/ap");
                                    schemaAddenda = " http://www.tiendasneto.com/ap addenda_prov.xsd";
                                    break;

                                case 8:
                                    xwXml.WriteAttributeString("xmlns", "modelo", null, "http://www.gmodelo.com.mx/CFD/Addenda/Receptor");
                                    schemaAddenda = " https://femodelo.gmodelo.com/Addenda/ADDENDAMODELO.xsd";
                                    break;

                                case 10:
                                    xwXml.WriteAttributeString("xmlns", "oxxo", null, "http://www.buzonfiscal.com/schema/xsd/oxxo");
                                    schemaAddenda = " http://www.buzonfiscal.com/schema/xsd/oxxo.xsd";
                                    break;
                            }
                        }
                    }
                    else if (oDe["TipoAddenda"] != null && int.Parse(oDe["TipoAddenda"].ToString()) > 0)
                    {
                        tipoAddenda = int.Parse(oDe["TipoAddenda"].ToString());
                    }

                    // The Pagos namespace and schema are declared on every 3.3/4.0 document,
                    // whatever its type. schemaComplemento therefore starts with that pair, and
                    // the complement codes below append to it with +=.
                    if (!usaCFDI40)
                    {
                        xwXml.WriteAttributeString("xmlns", "pago10", null, "http://www.sat.gob.mx/Pagos");
                        schemaComplemento = " http://www.sat.gob.mx/Pagos http://www.sat.gob.mx/sitio_internet/cfd/Pagos/Pagos10.xsd";
                    }
                    else
                    {
                        xwXml.WriteAttributeString("xmlns", "pago20", null, "http://www.sat.gob.mx/Pagos20");
                        schemaComplemento = " http://www.sat.gob.mx/Pagos20 http://www.sat.gob.mx/sitio_internet/cfd/Pagos/Pagos20.xsd";
                    }

                    // Set for codes 5 and 9. It is later reset for the ingreso, egreso and pago
                    // types, so it stays true only for a traslado carrying a carta porte. In that
                    // case Moneda is forced to XXX and TipoCambio is dropped.
                    bool escribioCartaPorte = false;

                    // Codes 1 to 9 each declare one prefix and append one schema pair. For
                    // example, TipoComplemento 2 on a 4.0 document gives the Pagos20 pair followed
                    // by the implocal pair.
                    if (oDe["TipoComplemento"] != null && int.Parse(oDe["TipoComplemento"].ToString()) > 0)
                    {
                        switch (int.Parse(oDe["TipoComplemento"].ToString()))
                        {
                            case 1:
                                xwXml.WriteAttributeString("xmlns", "donat", null, "http://www.sat.gob.mx/donat");
                                schemaComplemento += " http://www.sat.gob.mx/donat http://www.sat.gob.mx/sitio_internet/cfd/donat/donat11.xsd";
                                break;

                            case 2:
                                xwXml.WriteAttributeString("xmlns", "implocal", null, "http://www.sat.gob.mx/implocal");
                                schemaComplemento += " http://www.sat.gob.mx/implocal http://www.sat.gob.mx/sitio_internet/cfd/implocal/implocal.xsd";
                                break;

                            case 3:
                                xwXml.WriteAttributeString("xmlns", "detallista", null, "http://www.sat.gob.mx/detallista");
                                schemaComplemento += " http://www.sat.gob.mx/detallista http://www.sat.gob.mx/sitio_internet/cfd/detallista/detallista.xsd";
                                break;

                            case 4:
                                xwXml.WriteAttributeString("xmlns", "cce11", null, "http://www.sat.gob.mx/ComercioExterior11");
                                schemaComplemento += " http://www.sat.gob.mx/ComercioExterior11 http://www.sat.gob.mx/sitio_internet/cfd/ComercioExterior11/ComercioExterior11.xsd";
                                break;

                            case 5:
                                xwXml.WriteAttributeString("xmlns", "cartaporte20", null, "http://www.sat.gob.mx/CartaPorte20");
                                schemaComplemento += " http://www.sat.gob.mx/CartaPorte20 http://www.sat.gob.mx/sitio_internet/cfd/CartaPorte/CartaPorte20.xsd";
                                escribioCartaPorte = true;
                                break;

                            case 6:
                                xwXml.WriteAttributeString("xmlns", "servicioparcial", null, "http://www.sat.gob.mx/servicioparcialconstruccion");
                                schemaComplemento += " http://www.sat.gob.mx/servicioparcialconstruccion http://www.sat.gob.mx/sitio_internet/cfd/servicioparcialconstruccion/servicioparcialconstruccion.xsd";
                                break;

                            case 7:
                                xwXml.WriteAttributeString("xmlns", "iedu", null, "http://www.sat.gob.mx/iedu");
                                schemaComplemento += " http://www.sat.gob.mx/iedu http://www.sat.gob.mx/sitio_internet/cfd/iedu/iedu.xsd";
                                break;
                            
                            case 8:
                                xwXml.WriteAttributeString("xmlns", "leyendasFisc", null, "http://www.sat.gob.mx/leyendasFiscales");
                                schemaComplemento += " http://www.sat.gob.mx/leyendasFiscales http://www.sat.gob.mx/sitio_internet/cfd/leyendasFiscales/leyendasFisc.xsd";
                                break;

                            case 9:
                                xwXml.WriteAttributeString("xmlns", "cartaporte30", null, "http://www.sat.gob.mx/CartaPorte30");
                                schemaComplemento += " http://www.sat.gob.mx/CartaPorte30 http://www.sat.gob.mx/sitio_internet/cfd/CartaPorte/CartaPorte30.xsd";
                                escribioCartaPorte = true;
                                break;
                        }
                    }

                    // A second complement slot accepts only codes 6 and 8, so either can sit next
                    // to the main complement; any other value is ignored.
                    if (oDe["TipoComplemento2"] != null && int.Parse(oDe["TipoComplemento2"].ToString()) > 0)
                    {
                        switch (int.Parse(oDe["TipoComplemento2"].ToString()))
                        {
                            case 6:
                                xwXml.WriteAttributeString("xmlns", "servicioparcial", null, "http://www.sat.gob.mx/servicioparcialconstruccion");
                                schemaComplemento += " http://www.sat.gob.mx/servicioparcialconstruccion http://www.sat.gob.mx/sitio_internet/cfd/servicioparcialconstruccion/servicioparcialconstruccion.xsd";
                                break;

                            case 8:
                                xwXml.WriteAttributeString("xmlns", "leyendasFisc", null, "http://www.sat.gob.mx/leyendasFiscales");
                                schemaComplemento += " http://www.sat.gob.mx/leyendasFiscales http://www.sat.gob.mx/sitio_internet/cfd/leyendasFiscales/leyendasFisc.xsd";
                                break;
                        }
                    }

                    // There are four schemaLocation forms: a 3.3 or 4.0 base, each with either the
                    // fixed addenda-4 string or the base plus schemaComplemento and schemaAddenda.
                    if (!usaCFDI40)
                    {
                        if (tipoAddenda == 4)
                        {
                            xwXml.WriteAttributeString("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance", @"http://aplicaciones.mapfre.com.mx/factura/mapfre mte.xsd // http://www.sat.gob.mx/cfd/3 http://www.sat.gob.mx/sitio_internet/cfd/3/cfdv33.xsd");
                        }
                        else
                        {
                            xwXml.WriteAttributeString("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance", @"http://www.sat.gob.mx/cfd/3 http://www.sat.gob.mx/sitio_internet/cfd/3/cfdv33.xsd" + schemaComplemento + schemaAddenda);
                        }
                    }
                    else
                    {
                        if (tipoAddenda == 4)
                        {
                            xwXml.WriteAttributeString("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance", @"http://aplicaciones.mapfre.com.mx/factura/mapfre mte.xsd // http://www.sat.gob.mx/cfd/4 http://www.sat.gob.mx/sitio_internet/cfd/4/cfdv40.xsd");
                        }
                        else
                        {
                            xwXml.WriteAttributeString("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance", @"http://www.sat.gob.mx/cfd/4 http://www.sat.gob.mx/sitio_internet/cfd/4/cfdv40.xsd" + schemaComplemento + schemaAddenda);
                        }
                    }

                    // bool.Parse accepts True or False in any letter case and throws
                    // FormatException on other text. A true value drops CondicionesDePago below.
                    bool esFacturaGlobal = false;

                    if (oDe["esFacturaGlobal"] != null)
                    {
                        esFacturaGlobal = bool.Parse(oDe["esFacturaGlobal"].ToString());
                    }

                    // Version is the literal 3.3 or 4.0 taken from the flag, not read from the
                    // model as in the other layouts.
                    EscribeAtributo("Version", usaCFDI40 ? "4.0" : "3.3");

                    if(usaCFDI40)
                    {
                        // Exportacion exists only in 4.0. The 00 pattern pads the number to two
                        // digits, so 1 is written as 01.
                        EscribeAtributo("Exportacion", _datos.ComprobanteFiscal.Exportacion.ToString("00"));
                    }
                    EscribeAtributo("Serie", _datos.ObtenerValorCampo("Serie", 0));
                    EscribeAtributo("Folio", _datos.ObtenerValorCampo("Folio", 0));
                    EscribeAtributo("Fecha", _datos.FechaDocumento.ToString(@"s"));

                    bool esPago = false;
                    bool esTraslado = false;

                    // Maps the spelled-out type, compared in lower case, to its one-letter code. A
                    // value outside the four cases writes no TipoDeComprobante and leaves esPago
                    // and esTraslado false, so the rest of the code treats it like an ingreso.
                    switch (_datos.ObtenerValorCampo("TipoDeComprobante", 0).ToString().ToLower())
                    {
                        case "ingreso":
                            EscribeAtributo("TipoDeComprobante", "I");
                            escribioCartaPorte = false;
                            break;

                        case "egreso":
                            EscribeAtributo("TipoDeComprobante", "E");
                            escribioCartaPorte = false;
                            break;

                        case "traslado":
                            EscribeAtributo("TipoDeComprobante", "T");
                            esTraslado = true;
                            break;

                        case "pago":
                            EscribeAtributo("TipoDeComprobante", "P");
                            esPago = true;
                            escribioCartaPorte = false;
                            break;
                    }

                    // Payments and transfers carry no FormaPago or CondicionesDePago. FormaPago
                    // takes the MetodoDePago field, while MetodoPago further down is derived from
                    // the FormaDePago property.
                    if (!esPago && !esTraslado)
                    {
                        EscribeAtributo("FormaPago", _datos.ObtenerValorCampo("MetodoDePago", 0));

                        if (!esFacturaGlobal)
                        {
                            EscribeAtributo("CondicionesDePago", _datos.ObtenerValorCampo("CondicionesDePago", 0));
                        }
                    }

                    EscribeAtributo("NoCertificado", _datos.ObtenerValorCampo("NoCertificado", 0));
                    // Payments and transfers always declare SubTotal and Total as 0.
                    EscribeAtributo("SubTotal", (esPago || esTraslado) ? "0" : subTotal.ToString("0.00"));

                    // totFactura starts as the total rounded to two decimals through a
                    // format-and-parse round trip. The block below may shift it by less than 0.03
                    // so that it agrees with the rounded taxes.
                    decimal totFactura = Convert.ToDecimal(total.ToString("0.00"));

                    if (!esPago && !esTraslado)
                    {
                        try
                        {
                            // Reads the declared transferred-tax total rounded to two decimals. If
                            // this read or the cast of Impuesto.Traslados fails, the outer handler
                            // resets totFactura to the rounded total.
                            decimal totalImpuesto = Convert.ToDecimal(_datos.ComprobanteFiscal.Impuesto.TotalImpuestosTrasladados.ToString("0.00"));
                            IList<ImpuestoTraslado> listadoTraslados = (IList<ImpuestoTraslado>)_datos.ObtenerValorCampo("Impuesto.Traslados", 0);
                            
                            try
                            {
                                // IVA and ISR amounts are summed separately, each item kept to at
                                // most six decimals. Each sum is then rounded to two decimals and
                                // the two are added. Other tax types are not counted in totaliva.
                                decimal totaliva = 0;
                                decimal aux1 = 0;
                                decimal aux2 = 0;
                                foreach (ImpuestoTraslado imp in listadoTraslados)
                                {
                                    if (imp.Impuesto == TipoImpuestoTraslado.IVA)
                                    {
                                        aux1 += Convert.ToDecimal(imp.Importe.ToString("0.00####"));
                                    }
                                    else if (imp.Impuesto == TipoImpuestoTraslado.ISR)
                                    {
                                        aux2 += Convert.ToDecimal(imp.Importe.ToString("0.00####"));
                                    }
                                }

                                totaliva = Convert.ToDecimal(aux1.ToString("0.00")) + Convert.ToDecimal(aux2.ToString("0.00"));

                                totaliva = Convert.ToDecimal(totaliva.ToString("0.00"));

                                // For example, subTotal is 100 and two IVA items of 8.004 give
                                // aux1 16.008, rounded to 16.01, while the declared tax total is
                                // 16.00. dif1 is -0.01, inside the 0.03 window, so totFactura goes
                                // from 116.00 to 116.01. dif2 is then 116.01 minus 116.01, which
                                // is 0, so the second step changes nothing.
                                decimal dif1 = totalImpuesto - totaliva;

                                if (Math.Abs(dif1) > 0 && Math.Abs(dif1) < Convert.ToDecimal("0.03"))
                                {
                                    totFactura = totFactura - dif1;
                                }

                                // The second check compares the total with subTotal plus the
                                // recomputed taxes. descuento is not part of this sum, and
                                // differences of 0.03 or more are left unchanged.
                                decimal dif2 = totFactura - (totaliva + subTotal);
                                if (Math.Abs(dif2) > 0 && Math.Abs(dif2) < Convert.ToDecimal("0.03"))
                                {
                                    totFactura = totFactura - dif2;
                                }

                                // After an adjustment, the rounded value replaces
                                // ComprobanteFiscal.Total in the model, so later readers see the
                                // same total as the written attribute. An exception inside this
                                // inner block is caught, and any adjustment already applied to
                                // totFactura is kept.
                                if (totFactura != Convert.ToDecimal(total.ToString("0.00")))
                                {
                                    _datos.ComprobanteFiscal.Total = Convert.ToDecimal(totFactura.ToString("0.00"));
                                }
                            }
                            catch (Exception exDif) { }
                        }
                        catch (Exception exTotal) { totFactura = Convert.ToDecimal(total.ToString("0.00")); }
                    }
                    EscribeAtributo("Total", (esPago || esTraslado ) ? "0" : totFactura.ToString("0.00"));
                    
                    EscribeAtributo("Certificado", _datos.ObtenerValorCampo("Certificado", 0));
                    EscribeAtributo("Sello", _datos.ObtenerValorCampo("Sello", 0));
                    // LugarExpedicion takes the codigoPostalEmision option when it is present and
                    // non-empty; otherwise it takes the postal code of the emitter's fiscal
                    // address.
                    string lugarExpedicion = (oDe["codigoPostalEmision"] == null) ? "" : oDe["codigoPostalEmision"].ToString();
                    EscribeAtributo("LugarExpedicion", (string.IsNullOrEmpty(lugarExpedicion)) ? _datos.ComprobanteFiscal.Emisor.DomicilioFiscal.CodigoPostal : lugarExpedicion);

                    // Confirmacion is written only when its string form is non-empty.
                    if (!string.IsNullOrEmpty(_datos.ObtenerValorCampo("Confirmacion", 0).ToString()))
                    {
                        EscribeAtributo("Confirmacion", _datos.ObtenerValorCampo("Confirmacion", 0));
                    }

                   
                    // Solo escribe el atributo de descuento si este no es cero
                    if (descuento != 0 && !esPago)
                    {
                        // Payments never carry Descuento, even when the amount is non-zero.
                        EscribeAtributo("Descuento", descuento.ToString("0.00"));
                    }

                    // The two spelled-out phrases, compared in lower case, map to PUE and PPD. Any
                    // value exactly three characters long is then copied as written, so PPD stays
                    // PPD. Anything else leaves an empty string, which is still written for types
                    // other than pago and traslado.
                    string formaDePagoP = "";
                    switch (_datos.ComprobanteFiscal.FormaDePago.ToLower())
                    {
                        case "pago en una sola exhibición":
                            formaDePagoP = "PUE";
                            break;

                        case "pago en parcialidades o diferido":
                            formaDePagoP = "PPD";
                            break;
                    }
                    if (_datos.ComprobanteFiscal.FormaDePago.ToLower().Length == 3) { formaDePagoP = _datos.ComprobanteFiscal.FormaDePago; }
                    if(!esPago && !esTraslado)
                        EscribeAtributo("MetodoPago", formaDePagoP);
                    // Payments always get Moneda XXX. Other types write the Moneda field only when
                    // it is non-empty, except that a traslado carrying a carta porte writes XXX
                    // instead.
                    if (!esPago)
                    {

                        if (_datos.ObtenerValorCampo("Moneda", 0).ToString() != "")
                        {
                            string valTipoDeComprobante = _datos.ObtenerValorCampo("TipoDeComprobante", 0).ToString().ToLower();
                            if (valTipoDeComprobante != "traslado")
                            {
                                EscribeAtributo("Moneda", _datos.ObtenerValorCampo("Moneda", 0));
                            }
                            else
                            {
                                if (escribioCartaPorte)
                                {
                                    EscribeAtributo("Moneda", "XXX");
                                }
                                else
                                {
                                    EscribeAtributo("Moneda", _datos.ObtenerValorCampo("Moneda", 0));
                                }
                            }
                        }
                    }
                    else
                    {
                        EscribeAtributo("Moneda", "XXX");
                    }

                    // TipoCambio is left out for payments and carta porte transfers, which are the
                    // cases written with currency XXX.
                    if (tipoCambio != 0 && !esPago && !escribioCartaPorte)
                    {
                        EscribeAtributo("TipoCambio", tipoCambio.ToString("0.00####"));
                    }

                    // InformacionGlobal is the first child element and is emitted only for 4.0
                    // when a periodicity is set. Starting it closes the Comprobante start tag, so
                    // every root attribute must already be written. It uses the looked-up prefix
                    // when one was found.
                    if (usaCFDI40 && !string.IsNullOrEmpty(_datos.ComprobanteFiscal.PeriodicidadFacturaGlobal))
                    {
                        if(_prefix != "")
                            xwXml.WriteStartElement(_prefix, "InformacionGlobal", _url);
                        else
                            xwXml.WriteStartElement("InformacionGlobal");

                        EscribeAtributo("Periodicidad", _datos.ComprobanteFiscal.PeriodicidadFacturaGlobal);
                        EscribeAtributo("Meses", _datos.ComprobanteFiscal.MesesFacturaGlobal);
                        EscribeAtributo("Año", _datos.ComprobanteFiscal.AnioFacturaGlobal);

                        xwXml.WriteEndElement();
                    }

                    // The remaining children follow in schema order. The receptor, concepts and
                    // taxes writers get the version flag, and Impuestos is skipped for payments.
                    EscribeCfdisRelacionados(oDe);
                    EscribeEmisor33(oDe);
                    EscribeReceptor33(oDe, usaCFDI40);
                    EscribeConceptos(true, usaCFDI40, oDe);
                    if(!esPago)
                    {
                        EscribeImpuestos33(oDe, usaCFDI40);
                    }
                    
                    EscribeComplemento(oDe);
                    xwXml.WriteEndElement();
                    break;
            }
        }

    }
}
