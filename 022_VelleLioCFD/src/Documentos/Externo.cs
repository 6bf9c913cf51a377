/*
 * Checks a CFD received from outside around the moment it is saved. Before the save, the XML
 * stored under XMLRecibido loses its addenda and namespace declarations, its structure is
 * validated, the original string is rebuilt, and the SAT online page is asked about folio and
 * certificate. Each failed check adds a false entry to _oDatosExternos, whose properties read an
 * absent key as valid. After the save, the XML is stored and the document is marked Vigente only
 * when every flag passes. The private helpers ValidaTotal, ValidaSubtotal and
 * ValidaImporteConcepto recompute amounts from the XML attributes.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Collections.Generic;

using VelleLio.CFD;
using HtmlAgilityPack;

namespace VelleLio.CFD.Documentos
{
    /// <summary>
    /// Summary description for Externo.
    /// </summary>
    public class Externo : ComprobanteFiscalBase
    {

        #region METODOS_PRIVADOS
        /// <summary>
        /// Returns a new XmlDocument with no Addenda and no xmlns or xsi attributes, so later XPath
        /// queries and validation see bare element names.
        /// </summary>
        private XmlDocument StripDocumentAddendaNamespace(XmlDocument oldDom)
        {
            // The path is relative to the document node, so it only finds an Addenda that is a
            // direct child of a root whose local name is Comprobante, whatever its namespace.
            XmlNode NodoAddenda = oldDom.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Addenda']");
            if (NodoAddenda != null)
            {
                // This changes the caller's document in place; the caller still holds oldDom with
                // its Addenda removed.
                oldDom.DocumentElement.RemoveChild(NodoAddenda);
            }
            
            XmlDocument doc = new XmlDocument();
            //First remove xmlns, and then remove xsi
            string[] patterns = { "xmlns", "xsi" };
            string xml = oldDom.OuterXml;
            foreach (string pattern in patterns)
            {
                // Matches the prefix, an optional colon, any text up to the next '=', and a
                // double-quoted value. For example, xmlns:xsi="..." and xsi:schemaLocation="..."
                // are both removed.
                string removeNS = "(" + pattern + ":?[^=]*=[\"][^\"]*[\"])";
                xml = Regex.Replace(xml, removeNS, "", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            }
            // Reparsing fails if an xsi-prefixed attribute is left behind once its xmlns:xsi
            // declaration is gone, which is why both patterns run before LoadXml.
            doc.LoadXml(xml);
            return doc;
        }
        #endregion

        #region METODOS_PROTEGIDOS
        
          
        /// <summary>
        /// Métodos que se ejecutan al guardar un comprobante pero antes de guardarse en la bd
        /// </summary>
        protected override void PreGuardaDocumento()
        {
            // The base step runs first, then this override adds its checks to _oDatosExternos.
            base.PreGuardaDocumento();

            // XMLRecibido must already be in _oDatosExternos; a missing entry makes ToString throw
            // before any check runs.
            string strXml = _oDatosExternos["XMLRecibido"].ToString();
            string cadenaOriginal;

            XmlDocument xdXML = new XmlDocument();
            xdXML.LoadXml(strXml);
            xdXML = StripDocumentAddendaNamespace(xdXML);
            XmlElement xeRaiz = xdXML.DocumentElement;

            // Structure validation only runs when the stripped root is Comprobante. For any other
            // root, EstructuraValida stays absent and therefore reads as valid.
            if (xeRaiz.LocalName.Equals("Comprobante"))
            {
                cadenaOriginal = xeRaiz.OuterXml;
                MemoryStream authentication = new MemoryStream();
                Generadores.GeneradorXML generador = new Generadores.GeneradorXML();
                try
                {
                    // Any CFDException from the generator is turned into a false EstructuraValida
                    // flag instead of being rethrown, so the save goes on.
                    generador.Validar(cadenaOriginal, authentication, true);
                }
                catch (CFDException)
                {
                    _oDatosExternos.Add("EstructuraValida", false);
                }
                authentication.Close(); authentication.Flush(); authentication = null;
                generador = null;
            }

            string cadena = "";
            // The Emisor node and the rfc, fecha, folio, anoAprobacion, noAprobacion and
            // noCertificado attributes must all exist; if any is missing, a NullReferenceException
            // ends the method. DateTime.Parse uses the current culture.
            string rfcEmisor = xdXML.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Emisor']").Attributes["rfc"].Value;
            string rfcReceptor = xdXML.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']").Attributes["rfc"].Value;
            DateTime fecha = DateTime.Parse(xdXML.SelectSingleNode("*[local-name()='Comprobante']").Attributes["fecha"].Value);
            string strFolio = xdXML.SelectSingleNode("*[local-name()='Comprobante']").Attributes["folio"].Value;
            string strAnoAprobacion = xdXML.SelectSingleNode("*[local-name()='Comprobante']").Attributes["anoAprobacion"].Value;
            string strNoAprobacion = xdXML.SelectSingleNode("*[local-name()='Comprobante']").Attributes["noAprobacion"].Value;
            // Only serie is optional; when it is missing it becomes an empty string, and
            // ValidaFolioCertificado then leaves it out of the request.
            string strSerie = xdXML.SelectSingleNode("*[local-name()='Comprobante']").Attributes["serie"] != null ?
                xdXML.SelectSingleNode("*[local-name()='Comprobante']").Attributes["serie"].Value : "";
            string strNoCertificado = xdXML.SelectSingleNode("*[local-name()='Comprobante']").Attributes["noCertificado"].Value;

            // The original string is rebuilt from the received XML as it came in (strXml), not
            // from the stripped copy.
            DateTime? fechaCertificado = null;
            //Checamos el CFD, para poder generar la CadenaOriginal
            ComprobanteFiscalBase.GenerarCadenaOriginal(strXml, ref cadena, ref fechaCertificado, VelleLio.CFD.Core.EnumTipoComprobanteEmitir.CFD, false, false);

            // An empty result is the only sign of failure checked here; it marks the original
            // string, and with it the signature, as invalid.
            if ( String.IsNullOrEmpty(cadena) )
            {
                _oDatosExternos.Add("CadenaOriginalValida", false);
            }

            
            // This last step calls the SAT web page and may throw CFDException, which stops the
            // pre-save work.
            xdXML = null;

            //Confirmamos que el Folio y el certificado estan dados de alta en el SAT y que el estatus es activo
            ValidaFolioCertificado(rfcEmisor, strSerie, strFolio, strNoAprobacion, strAnoAprobacion, strNoCertificado, fecha, _oDatosExternos);
        }
        /// <summary>
        /// Runs after the save: it always stores the received XML, then changes the status only if
        /// all checks passed.
        /// </summary>
        protected override void PostGuardaDocumento()
        {
            AlmacenaXML(this._oDatosExternos["XMLRecibido"].ToString(), Core.EnumTipoComprobanteEmitir.CFD, "", "", 0);
            // These are the same seven flags that DatosExternos.EsCFDValido combines. Any single
            // false entry leaves the status unchanged.
            if (_oDatosExternos.TieneCadenaOriginalValida && _oDatosExternos.TieneCertificadoValido && _oDatosExternos.TieneEncabezadoValido 
                && _oDatosExternos.TieneEstandarCodificacionValida && _oDatosExternos.TieneEstructuraValida && _oDatosExternos.TieneFechaCertificadoValida 
                && _oDatosExternos.TieneSerieFolioValido) //Solo si esta completo, cambiamos su estatus
            {
                // The status change uses the same _sqlTrans transaction as the save.
                CambiarEstatus(_oComprobante.Id, EstatusDoc.Vigente, "OK", _oDatosExternos, _sqlTrans);
            }
            
        }

        /// <summary>
        /// Metodo que valida que el numero de folio y un certificado exista y esten vigentes
        /// </summary>
        /// <param name="rfcEmisor"></param>
        /// <param name="strSerie"></param>
        /// <param name="strFolio"></param>
        /// <param name="strNoAprobacion"></param>
        /// <param name="strAnoAprobacion"></param>
        /// <param name="strNoCertificado"></param>
        /// <param name="dtFecha"></param>
        /// <param name="datosExt"></param>
        private void ValidaFolioCertificado(string rfcEmisor, string strSerie, string strFolio, string strNoAprobacion, string strAnoAprobacion, string strNoCertificado, DateTime dtFecha, DatosExternos datosExt)
        {
            // valido tracks whether the folio is registered, and validoCertif whether the
            // certificate number is listed as Activo. Both start false, so any response that
            // cannot be parsed counts as a failure.
            bool valido = false;
            bool validoCertif = false;
            StringBuilder resultado = new StringBuilder("");

            string sResultado;
            string pars = string.Empty;
            try
            {
                var req = (HttpWebRequest)WebRequest.Create("https://tramitesdigitales.sat.gob.mx/Sicofi.ValidacionCFD/ValidacionUnitaria.aspx");
                req.Method = "POST";
                
                if (!string.IsNullOrEmpty(strSerie))
                {
                    // The serie field goes into the form only when there is one, already prefixed
                    // with its own separator.
                    strSerie = "&Txt_Serie=" + Uri.EscapeDataString(strSerie);
                }
                // The certificate number is not sent; it is later looked up among the certificate
                // rows that the response returns for the issuer.
                pars = "Txt_RFCEmi=" + Uri.EscapeDataString(rfcEmisor ?? "") + strSerie
                    + "&Txt_FolComp=" + Uri.EscapeDataString(strFolio ?? "")
                    + "&Txt_NumApro=" + Uri.EscapeDataString(strNoAprobacion ?? "")
                    + "&Txt_AnoApro=" + Uri.EscapeDataString(strAnoAprobacion ?? "");
                // The escaped form is ASCII, so its character count equals the byte count written
                // by the StreamWriter.
                req.ContentLength = pars.Length;
                req.ContentType = "application/x-www-form-urlencoded";
                var sw = new StreamWriter(req.GetRequestStream());
                sw.Write(pars);
                sw.Close();
                var resp = (HttpWebResponse)req.GetResponse();
                var sr = new StreamReader(resp.GetResponseStream(), Encoding.Default);

                sResultado = sr.ReadToEnd();
                resp.Close();


            }
            catch(Exception ex)
            {
                // The form parameters are logged before the error, then any failure (network, HTTP
                // or reading) is rethrown as one generic CFDException.
                log4net.LogManager.GetLogger("VelleLio.CFD/ValidaFolioCertificado").Info(pars);
                log4net.LogManager.GetLogger("VelleLio.CFD/ValidaFolioCertificado").Error(ex);
                throw new CFDException("Ha ocurrido un error al hacer la validación en línea en el sitio del SAT.", 0, "");
            }

            List<CertificadoSAT> certificados;

            HtmlDocument htmlDoc = new HtmlDocument();
            htmlDoc.LoadHtml(sResultado);
            
            HtmlNodeCollection nodosTabla = htmlDoc.DocumentNode.SelectNodes("//table");

            // The fourth table of the page holds the results. With fewer than four tables, this
            // line throws instead of marking flags.
            HtmlNode tablaPrincipal = nodosTabla[3];
            HtmlNodeCollection nodosTabla2 = tablaPrincipal.SelectNodes(".//table");
            // When no nested tables come back, the folio, certificate and certificate-date flags
            // are all set to false.
            if (nodosTabla2 != null)
            {
                // Only a layout with exactly two nested tables is parsed. With any other count,
                // valido and validoCertif stay false, and FechaCertificadoValida is left
                // untouched.
                if (nodosTabla2.Count.Equals(2))
                {
                    //Accedemos a la tabla del Tag<Tabla>< 1 - 2
                    HtmlNode mensajesTabla2 = nodosTabla2[0];

                    // The folio counts as registered only if the first cell's text contains this
                    // exact Spanish message.
                    if (mensajesTabla2.SelectSingleNode(".//tr/td/font").InnerText.IndexOf("El folio verificado se encuentra registrado") != -1)
                    {
                        valido = true;
                    }

                    //Accedemos a la tabla del Tag<Tabla>< 2 - 2
                    HtmlNode mensajesTabla1 = nodosTabla2[1];
                    HtmlNodeCollection nodospMensajes1 = mensajesTabla1.SelectNodes(".//tr");

                    certificados = new List<CertificadoSAT>();
                    // Rows start at index 2, so the first two rows of the certificate table are
                    // skipped.
                    for (int i = 2; i <= nodospMensajes1.Count - 1; i++)
                    {
                        HtmlNodeCollection nodoColumna = nodospMensajes1[i].SelectNodes(".//td/font");
                        // Columns are read by position: serial number, start of validity, end of
                        // validity, RFC, status. Dates are parsed with the current culture.
                        CertificadoSAT cs = new CertificadoSAT()
                        {
                            NoSerie = nodoColumna[0].InnerText,
                            VigenciaInicial = DateTime.Parse(nodoColumna[1].InnerText),
                            VigenciaFinal = DateTime.Parse(nodoColumna[2].InnerText),
                            Rfc = nodoColumna[3].InnerText,
                            Estado = nodoColumna[4].InnerText

                        };
                        certificados.Add(cs);
                    }

                    foreach (CertificadoSAT cs in certificados)
                    {
                        // A certificate matches only when the serial number is equal and its
                        // status is exactly "Activo".
                        if (cs.NoSerie.Equals(strNoCertificado) && cs.Estado.Equals("Activo"))
                        {
                            //Validamos que el certificado estaba vigente al momento de aplicar el CFD
                            if ((cs.VigenciaInicial > dtFecha) || cs.VigenciaFinal < dtFecha)
                            {
                                // For example, a comprobante dated one day after VigenciaFinal
                                // makes the date flag false, but the certificate still counts as
                                // valid on the next line.
                                datosExt.Add("FechaCertificadoValida", false); ;
                            }
                            validoCertif = true;
                        }
                    }
                }

                //Agregamos error al hashtable
                if (!valido)
                {
                    // Missing flags default to valid in DatosExternos, so only failures are
                    // written.
                    datosExt.Add("SerieFolioValido", false);
                }

                if (!validoCertif)
                {
                    datosExt.Add("CertificadoValido", false);
                }
            }
            else
            {
                datosExt.Add("SerieFolioValido", false);
                datosExt.Add("CertificadoValido", false);
                datosExt.Add("FechaCertificadoValida", false);
            }
        }

        /// <summary>
        /// Checks that total equals subTotal minus descuento plus transferred taxes minus withheld
        /// taxes, rounded to two decimals. The descuento and totalImpuestosTrasladados attributes
        /// must exist; only totalImpuestosRetenidos falls back to 0.
        /// </summary>
        private bool ValidaTotal(XmlDocument xdXML)
        {
            Decimal total = Decimal.Parse(xdXML.SelectSingleNode("*[local-name()='Comprobante']").Attributes["total"].Value);
            Decimal subtotal = Decimal.Parse(xdXML.SelectSingleNode("*[local-name()='Comprobante']").Attributes["subTotal"].Value);
            Decimal descuento = Decimal.Parse(xdXML.SelectSingleNode("*[local-name()='Comprobante']").Attributes["descuento"].Value);
            Decimal totalImpuestosTrasladados = Decimal.Parse(xdXML.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Impuestos']").Attributes["totalImpuestosTrasladados"].Value);
            Decimal totalImpuestosRetenidos = Decimal.Parse( (xdXML.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Impuestos']").Attributes["totalImpuestosRetenidos"] != null) ?
                xdXML.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Impuestos']").Attributes["totalImpuestosRetenidos"].Value : "0" );
            
            // Example: subTotal 100, descuento 10, transferred 14.4 and no withheld taxes give
            // 104.40. A total of "104.4" passes, because decimal equality ignores trailing zeros.
            if (total.Equals(Math.Round(subtotal - descuento + (totalImpuestosTrasladados - totalImpuestosRetenidos), 2)))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Checks that subTotal equals the exact sum of every Concepto importe, with no rounding.
        /// With no concepts the sum is 0.
        /// </summary>
        private bool ValidaSubtotal(XmlDocument xdXML)
        {
            Decimal subtotal = Decimal.Parse(xdXML.SelectSingleNode("*[local-name()='Comprobante']").Attributes["subTotal"].Value);
            XmlNodeList nlConceptos = xdXML.SelectNodes("*[local-name()='Comprobante']/*[local-name()='Conceptos']/*[local-name()='Concepto']");
            decimal sumaSubtotalConcepto = 0;
            foreach (XmlNode conceptoXML in nlConceptos)
            {
                sumaSubtotalConcepto = sumaSubtotalConcepto + Decimal.Parse(conceptoXML.Attributes["importe"].Value);
            }

            // Example: concepts of 50.00 and 25.50 add to 75.50, which matches a subTotal of 75.5
            // but not 75.49.
            if (subtotal.Equals(sumaSubtotalConcepto))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Compares each concept's importe with valorUnitario times cantidad, and collects a
        /// numbered message for each concept that does not match into res.
        /// </summary>
        private bool ValidaImporteConcepto(XmlDocument xdXML, ref string res)
        {
            XmlNodeList nlConceptos = xdXML.SelectNodes("*[local-name()='Comprobante']/*[local-name()='Conceptos']/*[local-name()='Concepto']");

            StringBuilder SBResult = new StringBuilder();

            decimal dcImporte;
            decimal dcValorUnitario;
            decimal dcCantidad;
            bool result = true;
            int nCount = 1;

            foreach (XmlNode conceptoXML in nlConceptos)
            {
                dcImporte = decimal.Parse(conceptoXML.Attributes["importe"].Value);
                dcValorUnitario = decimal.Parse(conceptoXML.Attributes["valorUnitario"].Value);
                dcCantidad = decimal.Parse(conceptoXML.Attributes["cantidad"].Value);

                // Exact comparison with no rounding: cantidad 3 times valorUnitario 33.333 gives
                // 99.999, so an importe of 100.00 does not match.
                result = (dcImporte.Equals(dcValorUnitario * dcCantidad));

                if (!result)
                {
                    // nCount is 1-based and counts every concept, so the message number is the
                    // concept's position in the XML.
                    SBResult.Append("El Importe del Concepto " + nCount + " no corresponde a la Cantidad por el Valor Unitario." + Environment.NewLine);
                }
                
                ++nCount;
            }

            // res is overwritten with all the collected messages, or with an empty string when
            // every concept matched.
            res = SBResult.ToString();
            return result;
        }
        #endregion

        #region Clases Especiales

        /// <summary>
        /// Clase que sampara las caracteristicas el certificado
        /// </summary>
        private class CertificadoSAT
        {
            /// <summary>
            /// Each field holds one column of a certificate row from the SAT response; the date
            /// fields are already parsed when the object is built.
            /// </summary>
            public string NoSerie;
            public DateTime VigenciaInicial;
            public DateTime VigenciaFinal;
            public string Rfc;
            public string Estado;
        }
        #endregion

    }
}
