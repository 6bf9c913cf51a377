/*
 * Writes the tax, related-document, issuer-regime, issuer and receiver elements of a CFD XML
 * document through the shared writer xwXml, reading every value from _datos and, for some options,
 * from the DatosExternos argument. Each method opens its own element with _prefix and the _url
 * namespace when a prefix is set, writes attributes through EscribeAtributo, and closes what it
 * opened, so the caller decides where in the document each one lands and must call them while the
 * right parent element is open. The 33 writers use capitalized attribute names and flat
 * attributes, while EscribeEmisor and EscribeReceptor use lowercase names and nested address
 * elements filled by EscribeUbicacion. EscribeImpuestos33 also reads the flags
 * _tieneTasaCeroDetalle and _tieneExentoDetalle, which it does not assign.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using VelleLio.CFD;
using VelleLio.CFD.Core;

namespace VelleLio.CFD.Generadores
{
    /// <summary>
    /// Clase que genera el archivo XML de un CFD
    /// </summary>
    public partial class GeneradorXML : GeneradorBase
    {
        protected void EscribeImpuestos33(DatosExternos oDe = null, Boolean usaCFDI40= false)
        {
            decimal impIvaRetenido;
            decimal impIvaTasa;
            decimal impIsrRetenido;
            decimal impIepsValor;
            decimal TasaIva;
            decimal TasaIeps;
            decimal TasaLocalRetencion;
            decimal numImpuestosRetenidos;
            decimal numImpuestosTrasladados = 0;
            decimal importeRetencionLocal;

            decimal totalImpHelper;
            decimal totalImpDetalles;
            decimal diferencia;

            // Transfer-type vouchers get no Impuestos element at all.
            if (_datos.ObtenerValorCampo("TipoDeComprobante", 0).ToString().ToLower() == "traslado") return;
            impIvaRetenido = _datos.ComprobanteFiscal.Impuesto.ImporteRetenidoIva;
            impIsrRetenido = _datos.ComprobanteFiscal.Impuesto.ImporteRetenidoIsr;
            impIvaTasa = _datos.ComprobanteFiscal.Impuesto.ImporteTrasladoIva;
            impIepsValor = _datos.ComprobanteFiscal.Impuesto.ImporteTrasladoIeps;
            TasaIva = _datos.ComprobanteFiscal.Impuesto.TasaTrasladoIva;
            TasaIeps = _datos.ComprobanteFiscal.Impuesto.TasaTrasladoIeps;
            TasaLocalRetencion = _datos.ComprobanteFiscal.Impuesto.TasaImpRetLoc;
            numImpuestosRetenidos = _datos.ComprobanteFiscal.Impuesto.TotalImpuestosRetenidos;
            numImpuestosTrasladados = _datos.ComprobanteFiscal.Impuesto.TotalImpuestosTrasladados;
            importeRetencionLocal = _datos.ComprobanteFiscal.Impuesto.ImporteRetenidoLocal;

            // The sum is zero when all of the header amounts and rates are zero. In that case the
            // element is still written only if the concept details report zero-rate lines, or
            // exempt lines under CFDI 4.0.
            if (impIvaRetenido + impIsrRetenido + impIvaTasa + impIepsValor + TasaIva + TasaIeps + TasaLocalRetencion +
                numImpuestosRetenidos + numImpuestosTrasladados + importeRetencionLocal == 0)
            {
                if (!_tieneTasaCeroDetalle && !_tieneExentoDetalle) return;
                if (!_tieneTasaCeroDetalle && _tieneExentoDetalle && !usaCFDI40) return;
            }

            // Every element in these methods is opened this way: with the prefix and _url
            // namespace when a prefix is set, otherwise as a plain name.
            if (_prefix != "")
                xwXml.WriteStartElement(_prefix, "Impuestos", _url);
            else
                xwXml.WriteStartElement("Impuestos");

            // Both variables read the same field. The second one keeps the full list for the IEPS
            // pass, because impuestosTrasladado is later replaced by an IVA-only list or by a
            // placeholder.
            IList<ImpuestoTraslado> impuestosTrasladado = _datos.ObtenerValorCampo("Impuesto.Traslados", 0) as IList<ImpuestoTraslado>;
            IList<ImpuestoTraslado> TrasladosDetalle = _datos.ObtenerValorCampo("Impuesto.Traslados", 0) as IList<ImpuestoTraslado>;

            if ((numImpuestosTrasladados > 0) || !_tieneExentoDetalle || _tieneTasaCeroDetalle)
            {
                // Header total rounded to two decimals. It may be replaced below by the sum of the
                // detail amounts.
                totalImpHelper = Convert.ToDecimal(numImpuestosTrasladados.ToString("0.00"));
                try
                {
                    totalImpDetalles = 0;
                    decimal ivaDetalles = 0;
                    decimal iepsDetalles = 0;
                    // If the list is null, this loop throws, and the catch block falls back to the
                    // header total.
                    foreach (ImpuestoTraslado it in impuestosTrasladado)
                    {
                        if (it.Impuesto == VelleLio.CFD.Core.TipoImpuestoTraslado.IVA)
                        {
                            // Formatting with "0.00####" and parsing back keeps at most six
                            // decimals for each amount before it is added.
                            ivaDetalles += Convert.ToDecimal(it.Importe.ToString("0.00####"));
                        }
                        else if (it.Impuesto == VelleLio.CFD.Core.TipoImpuestoTraslado.IEPS)
                        {
                            iepsDetalles += Convert.ToDecimal(it.Importe.ToString("0.00####"));
                        }
                    }
                    // IVA and IEPS are rounded to two decimals separately, then added, and the sum
                    // is rounded again.
                    totalImpDetalles = Convert.ToDecimal(ivaDetalles.ToString("0.00")) + Convert.ToDecimal(iepsDetalles.ToString("0.00"));
                    totalImpDetalles = Convert.ToDecimal(totalImpDetalles.ToString("0.00"));
                    diferencia = Math.Abs(totalImpHelper - totalImpDetalles);

                    // Small rounding gaps are resolved in favour of the detail sum. Example: the
                    // header is 16.02 and the IVA details add up to 15.999, which becomes 16.00;
                    // the gap of 0.02 is under 0.03, so 16.00 is written. A gap of 0.03 or more
                    // keeps the header value.
                    if (diferencia > 0 && diferencia < Convert.ToDecimal("0.03"))
                        totalImpHelper = totalImpDetalles;
                }
                catch (Exception)
                {
                    totalImpHelper = Convert.ToDecimal(numImpuestosTrasladados.ToString("0.00"));
                }
                EscribeAtributo("TotalImpuestosTrasladados", totalImpHelper.ToString("0.00"));
            }
            // The retained total is written only when it is non-zero.
            if (numImpuestosRetenidos != 0)
                EscribeAtributo("TotalImpuestosRetenidos", numImpuestosRetenidos.ToString("0.00"));

            if ((impIsrRetenido != 0) || (impIvaRetenido != 0))
            {
                if (_prefix != "")
                    xwXml.WriteStartElement(_prefix, "Retenciones", _url);
                else
                    xwXml.WriteStartElement("Retenciones");

                // The ISR Retencion element is written with code 001 and the amount rounded to two
                // decimals, taken from the ISR entries in the retention list.
                if (impIsrRetenido != 0)
                {
                    if (_prefix != "")
                        xwXml.WriteStartElement(_prefix, "Retencion", _url);
                    else
                        xwXml.WriteStartElement("Retencion");

                    var retenciones = _datos.ObtenerValorCampo("Impuesto.Retenciones", 0) as IList<ImpuestoRetencion>;
                    foreach (ImpuestoRetencion ir in retenciones)
                    {
                        if (ir.Impuesto == TipoImpuestoRetencion.ISR)
                        {
                            EscribeAtributo("Impuesto", "001");
                            EscribeAtributo("Importe", Math.Round(ir.Importe, 2).ToString("0.00"));
                        }
                    }
                    xwXml.WriteEndElement();
                }
                // The IVA Retencion element is written the same way with code 002.
                if (impIvaRetenido != 0)
                {
                    if (_prefix != "")
                        xwXml.WriteStartElement(_prefix, "Retencion", _url);
                    else
                        xwXml.WriteStartElement("Retencion");

                    var retenciones = _datos.ObtenerValorCampo("Impuesto.Retenciones", 0) as IList<ImpuestoRetencion>;
                    foreach (ImpuestoRetencion ir in retenciones)
                    {
                        if (ir.Impuesto == TipoImpuestoRetencion.IVA)
                        {
                            EscribeAtributo("Impuesto", "002");
                            EscribeAtributo("Importe", Math.Round(ir.Importe, 2).ToString("0.00"));
                        }
                    }
                    xwXml.WriteEndElement();
                }
                xwXml.WriteEndElement();
            }
            // Traslados is always opened here, even when no IVA or IEPS child ends up being
            // written.
            if (_prefix != "")
                xwXml.WriteStartElement(_prefix, "Traslados", _url);
            else
                xwXml.WriteStartElement("Traslados");
            // With no transfer list, a single IVA entry with zero rate and zero amount is used
            // instead. It then goes through the same skip rules as real entries.
            if (impuestosTrasladado == null)
            {
                impuestosTrasladado = new List<ImpuestoTraslado>();
                var trasladado = new ImpuestoTraslado();
                trasladado.Importe = 0;
                trasladado.Tasa = 0;
                trasladado.Impuesto = TipoImpuestoTraslado.IVA;
                impuestosTrasladado.Add(trasladado);
            }
            // Only IVA entries are written in this loop; IEPS is handled from TrasladosDetalle
            // afterwards.
            impuestosTrasladado = impuestosTrasladado.Where(f => f.Impuesto == TipoImpuestoTraslado.IVA).ToList();
            foreach (ImpuestoTraslado it in impuestosTrasladado)
            {
                // Entries with a positive rate and a zero amount are skipped. Zero-rate entries
                // are skipped unless the details contain zero-rate or exempt lines. Exempt entries
                // are written only under CFDI 4.0.
                if (it.Tasa > 0 && it.Importe == 0) continue;
                if (it.Tasa == 0 && _tieneTasaCeroDetalle == false && _tieneExentoDetalle == false) continue;
                if (it.EsExcento & !usaCFDI40) continue;
                if (_prefix != "")
                    xwXml.WriteStartElement(_prefix, "Traslado", _url);
                else
                    xwXml.WriteStartElement("Traslado");
                EscribeAtributo("Impuesto", "002");
                // TipoFactor is "Exento" only for an exempt entry whose amount is zero; everything
                // else is "Tasa".
                if (!it.EsExcento || it.Importe > 0)
                    EscribeAtributo("TipoFactor", "Tasa");
                else
                    EscribeAtributo("TipoFactor", "Exento");

                decimal BaseImportes = 0;
                // Header rates are percentages and concept rates are fractions, so 16 is matched
                // against concept traslados with a rate of 0.16. Their BaseImporte values are
                // summed across all concepts. Zero-rate entries sum either the non-exempt or the
                // exempt zero-rate bases.
                if (it.Tasa > 0)
                    BaseImportes = _datos.ComprobanteFiscal.Conceptos.Where(P => P.Impuesto != null).Where(P => P.Impuesto.Traslados != null)
                        .Sum(P => P.Impuesto.Traslados.Where(imp => imp.Tasa > 0 && imp.Tasa == (it.Tasa / 100)).Sum(PP => PP.BaseImporte));

                else if (!it.EsExcento)
                    BaseImportes = _datos.ComprobanteFiscal.Conceptos.Where(P => P.Impuesto != null).Where(P => P.Impuesto.Traslados != null)
                        .Sum(P => P.Impuesto.Traslados.Where(imp => imp.Tasa == 0 & !imp.EsExcento).Sum(PP => PP.BaseImporte));
                else
                    BaseImportes = _datos.ComprobanteFiscal.Conceptos.Where(P => P.Impuesto != null).Where(P => P.Impuesto.Traslados != null)
                        .Sum(P => P.Impuesto.Traslados.Where(imp => imp.Tasa == 0 & imp.EsExcento).Sum(PP => PP.BaseImporte));

                // Base is written only for CFDI 4.0.
                if (usaCFDI40)
                    EscribeAtributo("Base", BaseImportes.ToString("0.00"));

                if (!it.EsExcento || it.Importe > 0)
                {
                    // The percentage is turned back into a six-decimal fraction, so 16 is written
                    // as "0.160000".
                    EscribeAtributo("TasaOCuota", it.Tasa > 0 ? (it.Tasa / 100).ToString("0.000000") : "0.000000");
                    EscribeAtributo("Importe", it.Importe.ToString("0.00"));
                }
                else
                {
                    // Exempt entries write no rate; a zero Importe is written only outside CFDI
                    // 4.0.
                    if (!usaCFDI40)
                        EscribeAtributo("Importe", "0.00");
                }
                xwXml.WriteEndElement();
            }
            decimal totalIEPS;
            if (TrasladosDetalle != null)
            {
                totalIEPS = 0;
                // IEPS entries are sorted by rate, so the distinct rates collected below come out
                // in ascending order.
                TrasladosDetalle = TrasladosDetalle.Where(f => f.Impuesto == TipoImpuestoTraslado.IEPS).OrderBy(p => p.Tasa).ToList().ToList();

                var tasasIEPS = new List<decimal>();
                var tipofactoresIEPS = new List<string>();
                decimal baseImpIEPS = 0;
                foreach (ImpuestoTraslado ieps in TrasladosDetalle)
                {
                    // Each rate is recorded once. A TipoFactor is added only for a positive rate,
                    // and that list is indexed by position in the loop that follows.
                    if (!tasasIEPS.Contains(ieps.Tasa))
                    {
                        tasasIEPS.Add(ieps.Tasa);
                        if (ieps.Tasa > 0)
                        {
                            baseImpIEPS = TrasladosDetalle.Where(imp => imp.Tasa > 0 && imp.Tasa == ieps.Tasa).Sum(PP => PP.BaseImporte);
                            tipofactoresIEPS.Add(ieps.TipoFactor);
                        }
                        else
                        {
                            baseImpIEPS = TrasladosDetalle.Where(imp => imp.Tasa == 0).Sum(PP => PP.BaseImporte);
                        }
                    }
                }

                int ultimoIndiceConcepto = 0;
                // One Traslado is written for each distinct IEPS rate, adding up every entry at
                // that rate. Example: two entries at rate 8 with amounts 4 and 6 produce one
                // element with Importe 10.00 and TasaOCuota 0.080000.
                foreach (decimal tasa in tasasIEPS)
                {
                    if (_prefix != "")
                        xwXml.WriteStartElement(_prefix, "Traslado", _url);
                    else
                        xwXml.WriteStartElement("Traslado");

                    totalIEPS = TrasladosDetalle.Where(p => p.Tasa == tasa).Sum(p => p.Importe);
                    EscribeAtributo("Impuesto", "003");
                    EscribeAtributo("TipoFactor", tipofactoresIEPS[ultimoIndiceConcepto]);
                    if (usaCFDI40)
                    {
                        baseImpIEPS = TrasladosDetalle.Where(imp => imp.Tasa > 0 && imp.Tasa == tasa).Sum(PP => PP.BaseImporte);
                        // The base keeps between two and four decimals.
                        EscribeAtributo("Base", baseImpIEPS.ToString("0.00##"));
                    }
                    EscribeAtributo("TasaOCuota", tasa > 0 ? (tasa / 100).ToString("0.000000") : "0.000000");
                    EscribeAtributo("Importe", totalIEPS.ToString("0.00"));
                    xwXml.WriteEndElement();

                    ultimoIndiceConcepto++;
                }

            }
            // Closes Traslados.
            xwXml.WriteEndElement();

            // Closes Impuestos.
            xwXml.WriteEndElement();
        }

        /// <summary>
        /// Cuts the number's text after the given number of decimals instead of rounding. Example:
        /// 1.23456789 with six decimals has its '.' at index 1, so the first eight characters give
        /// 1.234567.
        /// </summary>
        private decimal TruncarDecimal(decimal value, int decimales = 6)
        {
            String truncar = "";
            char[] valor = value.ToString().ToCharArray();
            truncar = value.ToString().Substring(0, value.ToString().IndexOf('.') + (decimales + 1));
            return decimal.Parse(truncar);
        }

        protected void EscribeCfdisRelacionados(DatosExternos oDe)
        {
            // Nothing is written unless there is at least one related UUID and a relationship
            // type. One TipoRelacion covers every UUID listed.
            if (_datos.ComprobanteFiscal.UuidRelacionados != null && _datos.ComprobanteFiscal.UuidRelacionados.Count > 0 && !String.IsNullOrEmpty(_datos.ComprobanteFiscal.TipoRelacion))
            {

                if (_prefix != "")
                    xwXml.WriteStartElement(_prefix, "CfdiRelacionados", _url);
                else
                    xwXml.WriteStartElement("CfdiRelacionados");

                EscribeAtributo("TipoRelacion", _datos.ComprobanteFiscal.TipoRelacion);

                foreach (string uuid in _datos.ComprobanteFiscal.UuidRelacionados)
                {
                    if (_prefix != "")
                        xwXml.WriteStartElement(_prefix, "CfdiRelacionado", _url);
                    else
                        xwXml.WriteStartElement("CfdiRelacionado");

                    EscribeAtributo("UUID", uuid);
                    xwXml.WriteEndElement(); //CfdiRelacionado
                }

                xwXml.WriteEndElement(); //CfdiRelacionados
            }
        }

        protected void EscribeRegimenFiscal(DatosExternos oDe)
        {
            // An empty regime stops generation with CFDException instead of writing an empty
            // element.
            string regimenFiscal = _datos.ObtenerValorCampo("RegimenFiscal", 0).ToString();
            if (!string.IsNullOrEmpty(regimenFiscal))
            {
                if (_prefix != "")
                    xwXml.WriteStartElement(_prefix, "RegimenFiscal", _url);
                else
                    xwXml.WriteStartElement("RegimenFiscal");

                EscribeAtributo("Regimen", regimenFiscal);
                xwXml.WriteEndElement();
            }
            else
            {
                throw new CFDException("Se requiere el Régimen Fiscal del Comprobante.", 0, "");
            }
        }

        /// <summary>
        /// Writes Rfc, Nombre and the regime key as attributes of Emisor, with no address elements.
        /// </summary>
        protected void EscribeEmisor33(DatosExternos oDe)
        {
            if (_prefix != "")
                xwXml.WriteStartElement(_prefix, "Emisor", _url);
            else
                xwXml.WriteStartElement("Emisor");

            EscribeAtributo("Rfc", _datos.ComprobanteFiscal.Emisor.Rfc);
            EscribeAtributo("Nombre", _datos.ComprobanteFiscal.Emisor.Nombre);
            EscribeAtributo("RegimenFiscal", _datos.ComprobanteFiscal.Emisor.RegimenFiscalClave);

            xwXml.WriteEndElement();
        }

        protected void EscribeReceptor33(DatosExternos oDe, bool usaCFDI40 = false)
        {
            // When the external flag is present, it must parse as a boolean or bool.Parse throws.
            bool esFacturaGlobal = false;
            if (oDe["esFacturaGlobal"] != null)
                esFacturaGlobal = bool.Parse(oDe["esFacturaGlobal"].ToString());

            if (_prefix != "")
                xwXml.WriteStartElement(_prefix, "Receptor", _url);
            else
                xwXml.WriteStartElement("Receptor");

            bool esPago = false;
            // An installment payment form forces UsoCFDI to P01, whatever use the receiver has.
            if (_datos.ComprobanteFiscal.FormaDePago.ToLower() == "pago inicial y parcialidades")
                esPago = true;

            EscribeAtributo("Rfc", _datos.ComprobanteFiscal.Receptor.Rfc.ToUpper());
            // Under CFDI 4.0 the receiver name is written in upper case; otherwise it is written
            // as stored.
            EscribeAtributo("Nombre", (usaCFDI40) ? _datos.ComprobanteFiscal.Receptor.Nombre.ToUpper() : _datos.ComprobanteFiscal.Receptor.Nombre);
            bool esTraslado = _datos.ObtenerValorCampo("TipoDeComprobante", 0).ToString().ToLower() == "traslado";
            EscribeAtributo("UsoCFDI", (esPago) ? "P01" : _datos.ComprobanteFiscal.Receptor.UsoCFDI);
            if (usaCFDI40)
            {
                string cpEdic = oDe["codigoPostalEmision"] == null ? "" : oDe["codigoPostalEmision"].ToString();
                // For either of the two literal RFCs, the postal code comes from the external
                // codigoPostalEmision value, or from the issuer's fiscal address when that value
                // is missing or empty. Any other receiver uses its own address postal code.
                EscribeAtributo("DomicilioFiscalReceptor", (_datos.ComprobanteFiscal.Receptor.Rfc.ToUpper() == "XAXX010101000" || _datos.ComprobanteFiscal.Receptor.Rfc.ToUpper() == "XEXX010101000") ? (string.IsNullOrEmpty(cpEdic) ? _datos.ComprobanteFiscal.Emisor.DomicilioFiscal.CodigoPostal : cpEdic) : _datos.ComprobanteFiscal.Receptor.Domicilio.CodigoPostal);
                // The same two RFCs get the fixed regime value 616; other receivers use their
                // stored regime.
                EscribeAtributo("RegimenFiscalReceptor", (_datos.ComprobanteFiscal.Receptor.Rfc.ToUpper() == "XAXX010101000" || _datos.ComprobanteFiscal.Receptor.Rfc.ToUpper() == "XEXX010101000") ? "616" : _datos.ComprobanteFiscal.Receptor.RegimenFiscal);
            }

            // Foreign residence and tax registration number are written only when present and the
            // RFC is exactly XEXX010101000. This comparison is not made on the upper-cased RFC.
            if (!string.IsNullOrEmpty(_datos.ComprobanteFiscal.Receptor.ResidenciaFiscal) && _datos.ComprobanteFiscal.Receptor.Rfc == "XEXX010101000")
            {
                EscribeAtributo("ResidenciaFiscal", _datos.ComprobanteFiscal.Receptor.ResidenciaFiscal);
            }
            if (!string.IsNullOrEmpty(_datos.ComprobanteFiscal.Receptor.NumeroRegistroTributario) && _datos.ComprobanteFiscal.Receptor.Rfc == "XEXX010101000")
            {
                EscribeAtributo("NumRegIdTrib", _datos.ComprobanteFiscal.Receptor.NumeroRegistroTributario);
            }
            xwXml.WriteEndElement();
        }

        /// <summary>
        /// Lowercase attributes. DomicilioFiscal is always nested, ExpedidoEn only when an issuing
        /// address exists, and RegimenFiscal is written last inside Emisor.
        /// </summary>
        protected void EscribeEmisor(DatosExternos oDe)
        {
            if (_prefix != "")
                xwXml.WriteStartElement(_prefix, "Emisor", _url);
            else
                xwXml.WriteStartElement("Emisor");

            EscribeAtributo("rfc", _datos.ComprobanteFiscal.Emisor.Rfc);
            EscribeAtributo("nombre", _datos.ComprobanteFiscal.Emisor.Nombre);

            if (_prefix != "")
                xwXml.WriteStartElement(_prefix, "DomicilioFiscal", _url);
            else
                xwXml.WriteStartElement("DomicilioFiscal");

            // EscribeUbicacion fills the currently open element from the data under the given
            // path, so it has to run before WriteEndElement.
            EscribeUbicacion("Emisor.DomicilioFiscal", oDe);
            xwXml.WriteEndElement();

            if (_datos.TieneDireccionEmision)
            {
                if (_prefix != "")
                    xwXml.WriteStartElement(_prefix, "ExpedidoEn", _url);
                else
                    xwXml.WriteStartElement("ExpedidoEn");

                EscribeUbicacion("Emisor.ExpedidoEn", oDe);
                xwXml.WriteEndElement();
            }

            // This call throws when the regime is empty, which stops Emisor before it is closed.
            EscribeRegimenFiscal(oDe);

            xwXml.WriteEndElement();
        }

        protected void EscribeReceptor(DatosExternos oDe)
        {
            // With no receiver, nothing is written, not even an empty Receptor element.
            if (_datos.ComprobanteFiscal.Receptor != null)
            {
                if (_prefix != "")
                    xwXml.WriteStartElement(_prefix, "Receptor", _url);
                else
                    xwXml.WriteStartElement("Receptor");

                EscribeAtributo("rfc", _datos.ComprobanteFiscal.Receptor.Rfc);
                EscribeAtributo("nombre", _datos.ComprobanteFiscal.Receptor.Nombre);

                if (_prefix != "")
                    xwXml.WriteStartElement(_prefix, "Domicilio", _url);
                else
                    xwXml.WriteStartElement("Domicilio");

                EscribeUbicacion("Receptor.Domicilio", oDe);
                xwXml.WriteEndElement();

                // Fin del nodo Receptor
                xwXml.WriteEndElement();
            }
        }
    }
}
