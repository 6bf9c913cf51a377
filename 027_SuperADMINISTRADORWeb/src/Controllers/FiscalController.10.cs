/*
 * Handles controller actions for fiscal comprobantes. Search configurations arrive as
 * Base64-encoded JSON and are saved or updated. Paid-XML summaries are passed on to a sales
 * service. For a SAT download report, comprobantes are fetched and the report parameters are left
 * in session for a later request to use. Each action looks up its service by name from the Spring
 * application context on every call and answers with JSON text through JsonDataResult. The tax
 * logic in ProcesarListaImpuestos changes each comprobante in place: it works out the subtotal
 * that bears IVA and builds a newline-separated text breakdown of the other taxes.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.Security;
using VelleLio.Base.Security;
using SuperADMINISTRADOR.Core;
using System.Xml;
using VelleLio.Base.View;
using VelleLio.CFD.Documentos;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.CFD.Core;
using VelleLio.CFD;
using VelleLio.Base;
using VelleLio.Base.ActionFilters;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class FiscalController : Controller
    {
        /// <summary>
        /// Metodo para guardar o editar una configuración de busqueda
        /// </summary>
        /// <param name="entidad"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarBusquedaComprobantesConfiguracion(string entidad)
        {
            // The parameter is Base64 that decodes to JSON, so decoding must come before
            // deserialization. Malformed input throws here, because this action has no catch.
            BusquedaComprobantesConfiguracion objEntidad = (BusquedaComprobantesConfiguracion)JsonManager.ConvertJsonToObject(typeof(BusquedaComprobantesConfiguracion), EncryptionHelper.Base64Decode(entidad));

            IApplicationContext ctx = ContextRegistry.GetContext();
            // The object name must match the Spring configuration. The cast throws if the
            // registered object does not implement this interface.
            IServiciosBusquedaComprobantesConfiguracion iobj = (IServiciosBusquedaComprobantesConfiguracion)ctx.GetObject("ServiciosBusquedaComprobantesConfiguracion");
            //guardamos o editamos dependiendo del identificador
            if (objEntidad.Id == 0)
            {
                // An Id of 0 marks an entity that has not been stored yet. Any other value is
                // treated as an update of an existing row.
                iobj.Save(objEntidad);
            }
            else
            {
                iobj.Update(objEntidad);
            }
            // The entity is serialized back as it stands after Save or Update.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(objEntidad));
        }

        /// <summary>
        /// Parses com.ArchivoXML and replaces com.Emisor with a new object built from node
        /// attributes. The XPath uses local-name(), so the lookups match whatever namespace prefix
        /// the XML uses. Every attribute read below must be present, because the
        /// XmlAttributeCollection indexer returns null for a missing name.
        /// </summary>
        private Comprobante llenarComprobanteDesdeXML(Comprobante com)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(com.ArchivoXML);

            // Selects the Emisor child of the Comprobante root element.
            String seccionEmisor = "*[local-name()='Comprobante']/*[local-name()='Emisor']";
            String seccionDomicilioFiscal = "*[local-name()='DomicilioFiscal']";
            String seccionRegimenFiscal = "*[local-name()='RegimenFiscal']";
            System.Xml.XmlNode nodoEmisor = xmlDoc.SelectSingleNode(seccionEmisor);
            System.Xml.XmlNode nodoDomicilioFiscal = xmlDoc.SelectSingleNode(seccionDomicilioFiscal);
            System.Xml.XmlNode nodoRegimenFiscal = xmlDoc.SelectSingleNode(seccionRegimenFiscal);

            com.Emisor = new Emisor();

            com.Emisor.Nombre = nodoEmisor.Attributes["nombre"].Value;
            com.Emisor.Rfc = nodoEmisor.Attributes["rfc"].Value;
            com.Emisor.DomicilioFiscal = new t_UbicacionFiscal();
            com.Emisor.DomicilioFiscal.Calle = nodoDomicilioFiscal.Attributes["calle"].Value;
            com.Emisor.DomicilioFiscal.CodigoPostal = nodoDomicilioFiscal.Attributes["codigoPostal"].Value;
            com.Emisor.DomicilioFiscal.Colonia = nodoDomicilioFiscal.Attributes["colonia"].Value;
            com.Emisor.DomicilioFiscal.Estado = nodoDomicilioFiscal.Attributes["estado"].Value;
            com.Emisor.DomicilioFiscal.Localidad = nodoDomicilioFiscal.Attributes["localidad"].Value;
            com.Emisor.DomicilioFiscal.Municipio = nodoDomicilioFiscal.Attributes["municipio"].Value;
            com.Emisor.DomicilioFiscal.NoExterior = nodoDomicilioFiscal.Attributes["noExterior"].Value;
            com.Emisor.DomicilioFiscal.NoInterior = nodoDomicilioFiscal.Attributes["noInterior"].Value;
            com.Emisor.DomicilioFiscal.Pais = nodoDomicilioFiscal.Attributes["pais"].Value;
            com.Emisor.DomicilioFiscal.Referencia = nodoDomicilioFiscal.Attributes["referencia"].Value;
            // The Regimenes list is only allocated when a RegimenFiscal node is found.
            if (nodoRegimenFiscal != null)
            {
                com.Emisor.Regimenes = new ListaRegimen();
            }
            return com;
        }

        /// <summary>
        /// Changes every comprobante in the list in place and returns the same list. The esNomina
        /// argument only decides whether SubTotalQueGravaIVA is zeroed when TasaIVA is not
        /// positive. Per-item flags are reset on each iteration, so no state carries from one
        /// comprobante to the next.
        /// </summary>
        private IList<Comprobante> ProcesarListaImpuestos(IList<Comprobante> lista, bool esNomina)
        {

            foreach(Comprobante com in lista)
            {
                // Set whenever a specific breakdown line is written or IEPS is handled. When it
                // stays false, the generic TotalOtrosImpuestos fallback near the end applies
                // instead.
                bool cumpleImpuestosSeparados = false;
                bool esEsConceptoPearDis = false;
                decimal totalIEPS = 0;

                if (com.TasaIVA > 0)
                {                    
                    // The taxable base is back-calculated from the IVA. For example,
                    // TotalImporteIva 160, IvaTerceros 0 and TasaIVA 16 give 160 / 0.16 = 1000.00.
                    decimal bases = (com.TotalImporteIva + com.IvaTerceros) / (com.TasaIVA / 100);
                    bases = Math.Round(bases, 2);

                    // For version 3.3 the back-calculated value is discarded. The base is summed
                    // from concept-level taxes instead: code "002" entries with a positive Importe
                    // add their ImporteBase, and code "003" entries add their Importe to
                    // totalIEPS.
                    if (com.Version == "3.3")
                    {
                        bases = 0;
                        foreach (Concepto x in com.Conceptos)
                        {
                            Concepto cx = x;
                            if (cx.Impuesto33 != null)
                            {
                                foreach (Impuesto33 i in cx.Impuesto33)
                                {
                                    if (i.Impuesto == "002" && i.Importe > 0)
                                    {

                                        bases += i.ImporteBase;
                                    }
                                    else
                                    {
                                        if (i.Impuesto == "003")
                                        {
                                            totalIEPS += i.Importe;
                                        }
                                    }
                                }
                            }

                        }
                    }
                    

                    // Checks whether subtotal, third-party subtotal and IEPS add up to the base
                    // within 1 unit. For example, SubTotalConDescuento 1200, SubTotalTerceros 0,
                    // IEPS 0 and base 1000 differ by 200, so this branch runs with otrosImpuestos
                    // = 200.
                    if (Math.Abs(com.SubTotalConDescuento + com.SubTotalTerceros + totalIEPS - bases) > 1)
                    {
                        // bases33 is always derived from the IVA amounts. It becomes the base only
                        // when Version is not "3.3"; otherwise the concept-level sum is kept.
                        decimal bases33 = (com.TotalImporteIva + com.IvaTerceros) / (com.TasaIVA / 100);
                        bases33 = Math.Round(bases33, 2);
                        com.SubTotalQueGravaIVA = com.Version == "3.3" ? bases : bases33;
                        decimal otrosImpuestos = com.SubTotalConDescuento + com.SubTotalTerceros - com.SubTotalQueGravaIVA;

                        // Flags a fuel comprobante only when there is exactly one concept and its
                        // lowercased description contains "premium", "magna" or "gasolina".
                        foreach (Concepto x in com.Conceptos)
                        {
                            Concepto cx = x;
                            if (cx.Descripcion.ToLower().IndexOf("premium") != -1 || cx.Descripcion.ToLower().IndexOf("magna") != -1 || cx.Descripcion.ToLower().IndexOf("gasolina") != -1)
                            {
                                if (com.Conceptos.Count == 1)
                                {
                                    esEsConceptoPearDis = true;
                                    break;
                                }
                            }
                        }

                        // For zero-rate comprobantes the whole difference is reported as "Tasa
                        // 0/E" and stored in TotalImporteTasaCeroExcento.
                        if (com.EsTasaCero == true)
                        {

                            cumpleImpuestosSeparados = true;
                            com.DesgloseOtrosImpuestos = com.DesgloseOtrosImpuestos + "Tasa 0/E: " + otrosImpuestos.ToString("#,##0.00") + "\n";
                            com.TotalImporteTasaCeroExcento = otrosImpuestos;
                        }
                        // Runs only if no "Tasa 0/E" line exists yet. It also requires a non-fuel
                        // comprobante with a nonzero TUA, no local tax and no retentions. Only the
                        // part above TUA is reported: otrosImpuestos 200 with ImporteTua 150 gives
                        // "Tasa 0/E: 50.00".
                        if (com.EsTasaCero == false && com.DesgloseOtrosImpuestos.IndexOf("Tasa 0/E") == -1)
                        {
                            if (!esEsConceptoPearDis && com.ImporteTua != 0 && !com.TieneImpuestoLocalTrasladado && com.TotalIVARetenido == 0 && com.TotalISRRetenido == 0)
                            {
                                if (otrosImpuestos > com.ImporteTua)
                                {
                                    cumpleImpuestosSeparados = true;
                                    com.DesgloseOtrosImpuestos = com.DesgloseOtrosImpuestos + "Tasa 0/E: " + (otrosImpuestos - com.ImporteTua).ToString("#,##0.00") + "\n";
                                    com.TotalImporteTasaCeroExcento = otrosImpuestos - com.ImporteTua;
                                }
                            }
                        }

                        // The TUA line is added on its own test. It can appear together with the
                        // Tasa 0/E line above.
                        if (com.EsTua == true && com.ImporteTua != 0)
                        {
                            cumpleImpuestosSeparados = true;
                            com.DesgloseOtrosImpuestos = com.DesgloseOtrosImpuestos + "TUA: " + com.ImporteTua.ToString("#,##0.00") + "\n";

                        }

                        // For fuel, a zero IEPS total means the whole difference is reported as
                        // fuel IEPS. Otherwise the base becomes Total minus IVA minus IEPS, and
                        // the IEPS moves to TotalImporteIEPSGasolina. It is then zeroed so the
                        // "IEPS Desg" check below does not report it a second time.
                        if (esEsConceptoPearDis)
                        {
                            if (com.TotalImporteIEPS == 0)
                            {
                                cumpleImpuestosSeparados = true;
                                com.DesgloseOtrosImpuestos = com.DesgloseOtrosImpuestos + "IEPS Gas: " + otrosImpuestos.ToString("#,##0.00") + "\n";
                                com.TotalImporteIEPSGasolina = otrosImpuestos;
                            }
                            else
                            {
                                cumpleImpuestosSeparados = true;
                                com.SubTotalQueGravaIVA = com.Total - com.TotalImporteIva - com.TotalImporteIEPS;

                                com.DesgloseOtrosImpuestos = com.DesgloseOtrosImpuestos + "IEPS Gas: " + com.TotalImporteIEPS.ToString("#,##0.00") + "\n";
                                com.TotalImporteIEPSGasolina = com.TotalImporteIEPS;
                                com.TotalImporteIEPS = 0;
                            }
                        }

                        // The local tax is taken out of the IVA base before the base is stored.
                        if (com.TieneImpuestoLocalTrasladado)
                        {
                            cumpleImpuestosSeparados = true;
                            com.SubTotalQueGravaIVA = com.SubTotalConDescuento + com.SubTotalTerceros - com.ImporteImpuestoLocalTrasladado;
                            com.DesgloseOtrosImpuestos = com.DesgloseOtrosImpuestos + "Imp Local: " + com.ImporteImpuestoLocalTrasladado.ToString("#,##0.00") + "\n";
                        }

                        if (com.TotalImporteIEPS > 0)
                        {
                            cumpleImpuestosSeparados = true;
                            com.DesgloseOtrosImpuestos = com.DesgloseOtrosImpuestos + "IEPS Desg: " + com.TotalImporteIEPS.ToString("#,##0.00") + "\n";
                        }
                    }
                    else
                    {
                        // Here the amounts agree within 1 unit. Version 3.3 keeps the existing
                        // base, and older versions use SubTotalYTerceros. totalIEPS is only
                        // accumulated in the 3.3 loop, so it adds nothing for older versions.
                        com.SubTotalQueGravaIVA = com.Version == "3.3" ? com.SubTotalQueGravaIVA : com.SubTotalYTerceros + totalIEPS;
                        // In this branch the IEPS total is cleared and the comprobante counts as
                        // handled, with no text line written.
                        if (com.TotalImporteIEPS > 0)
                        {
                            cumpleImpuestosSeparados = true;
                            com.TotalImporteIEPS = 0;
                        }

                        if (com.TotalIVARetenido > 0)
                        {
                            cumpleImpuestosSeparados = true;
                            com.DesgloseOtrosImpuestos = com.DesgloseOtrosImpuestos + "IVA Retenido: -" + com.TotalIVARetenido.ToString("#,##0.00") + "\n";
                        }
                        if (com.TotalISRRetenido > 0)
                        {
                            cumpleImpuestosSeparados = true;
                            com.DesgloseOtrosImpuestos = com.DesgloseOtrosImpuestos + "ISR Retenido: -" + com.TotalISRRetenido.ToString("#,##0.00") + "\n";
                        }
                        if (com.TieneImpuestoLocalTrasladado)
                        {
                            cumpleImpuestosSeparados = true;
                            com.SubTotalQueGravaIVA = com.SubTotalConDescuento + com.SubTotalTerceros;
                            com.DesgloseOtrosImpuestos = com.DesgloseOtrosImpuestos + "Imp Local: " + com.ImporteImpuestoLocalTrasladado.ToString("#,##0.00") + "\n";

                        }

                    }
                }
                else
                {
                    // Runs when TasaIVA is not positive. Everything outside the current
                    // SubTotalQueGravaIVA counts as other taxes.
                    decimal otrosImpuestos = com.SubTotalConDescuento + com.SubTotalTerceros - com.SubTotalQueGravaIVA;

                    // Comprobantes from this fixed emitter RFC are kept out of the Tasa 0/E lines
                    // and handled by the block below instead.
                    if (com.EsTasaCero == true && com.Emisor.Rfc != "IMS421231I45")
                    {

                        cumpleImpuestosSeparados = true;
                        com.DesgloseOtrosImpuestos = com.DesgloseOtrosImpuestos + "Tasa 0/E: " + otrosImpuestos.ToString("#,##0.00") + "\n";
                        com.TotalImporteTasaCeroExcento = otrosImpuestos;
                    }
                    // The TasaIVA == 0 test lets a negative rate skip this block.
                    // esEsConceptoPearDis is still false here, because it is only set when TasaIVA
                    // is positive.
                    if (com.TasaIVA == 0 && com.DesgloseOtrosImpuestos.IndexOf("Tasa 0/E") == -1 && com.Emisor.Rfc != "IMS421231I45")
                    {
                        if (!esEsConceptoPearDis && !com.EsTua && !com.TieneImpuestoLocalTrasladado && com.TotalIVARetenido == 0 && com.TotalISRRetenido == 0) 
                        {
                            // Skips the Tasa 0/E line if the fixed-RFC label is already in the
                            // breakdown text.
                            if (com.DesgloseOtrosImpuestos.IndexOf("IMSS:") == -1) {
                                cumpleImpuestosSeparados = true;
                                com.DesgloseOtrosImpuestos = com.DesgloseOtrosImpuestos + "Tasa 0/E: " + otrosImpuestos.ToString("#,##0.00") + "\n";
                                com.TotalImporteTasaCeroExcento = otrosImpuestos;
                            }
                            
                        }
                    }

                    // For this RFC the whole Total is reported and copied to CuotasImss, whatever
                    // the other amounts are.
                    if (com.Emisor.Rfc == "IMS421231I45") {
                        cumpleImpuestosSeparados = true;
                        com.DesgloseOtrosImpuestos = com.DesgloseOtrosImpuestos + "IMSS: " + com.Total.ToString("#,##0.00") + "\n";
                        com.CuotasImss = com.Total;
                    }

                    if (com.TotalImporteIEPS > 0)
                    {
                        cumpleImpuestosSeparados = true;
                        com.DesgloseOtrosImpuestos = com.DesgloseOtrosImpuestos + "IEPS Desg: " + com.TotalImporteIEPS.ToString("#,##0.00") + "\n";
                    }


                    // Retentions are listed only when the comprobante itself is not payroll. That
                    // is com.EsNomina, not the esNomina argument.
                    if (com.TotalIVARetenido > 0 && com.EsNomina == false)
                    {
                        cumpleImpuestosSeparados = true;
                        com.DesgloseOtrosImpuestos = com.DesgloseOtrosImpuestos + "IVA Retenido: -" + com.TotalIVARetenido.ToString("#,##0.00") + "\n";
                    }
                    if (com.TotalISRRetenido > 0 && com.EsNomina == false)
                    {
                        cumpleImpuestosSeparados = true;
                        com.DesgloseOtrosImpuestos = com.DesgloseOtrosImpuestos + "ISR Retenido: -" + com.TotalISRRetenido.ToString("#,##0.00") + "\n";
                    }
                    // With esNomina false, as GuardarParametrosDescargaSAT passes it, the IVA base
                    // is forced to 0 for every comprobante without a positive rate.
                    if (esNomina == false)
                    {
                        com.SubTotalQueGravaIVA = 0;
                    }



                }

                // Removes the trailing newline left by the last appended line. Lines appended
                // further down keep their own trailing newline.
                if (!string.IsNullOrEmpty(com.DesgloseOtrosImpuestos))
                {
                    com.DesgloseOtrosImpuestos = com.DesgloseOtrosImpuestos.Substring(0, com.DesgloseOtrosImpuestos.Length - 1);
                }

                decimal Gravables = 0;
                Gravables = com.SubTotalQueGravaIVA + com.TotalImporteIva;

                // Any residual under 1 unit between Total and base plus IVA is absorbed into the
                // base. For example, Total 1160.40, base 1000 and IVA 160 leave 0.40, so the base
                // becomes 1000.40.
                decimal OtrosImp = com.Total - Gravables;

                if (Math.Abs(OtrosImp) < 1)
                {
                    com.SubTotalQueGravaIVA += OtrosImp;
                }

                // Fallback used only when no specific line was written. The fixed RFC gets a "DAP"
                // line and DerechoAlumbrado; every other emitter gets a "Tasa 0/E" line for the
                // full TotalOtrosImpuestos.
                if (com.TotalOtrosImpuestos > 0 && !cumpleImpuestosSeparados)
                {
                    if (com.Emisor.Rfc.ToUpper() == "CFE370814QI0")
                    {
                        com.DesgloseOtrosImpuestos = com.DesgloseOtrosImpuestos + "DAP: " + com.TotalOtrosImpuestos.ToString("#,##0.00") + "\n";
                        com.DerechoAlumbrado = com.TotalOtrosImpuestos;
                    }
                    else
                    {
                        com.DesgloseOtrosImpuestos = com.DesgloseOtrosImpuestos + "Tasa 0/E: " + com.TotalOtrosImpuestos.ToString("#,##0.00") + "\n";
                        com.TotalImporteTasaCeroExcento = com.TotalOtrosImpuestos;
                    }


                   
                }

                // Cancelled or egreso comprobantes get a negative base. Math.Abs followed by * -1
                // keeps the result negative even when the value was already negative: 1000 and
                // -1000 both become -1000.
                if (com.FechaCancelacion != null || com.TipoDeComprobante == TipoComprobante.egreso)
                {
                    com.SubTotalQueGravaIVA = Math.Abs(com.SubTotalQueGravaIVA) * -1;
                }
            }

            return lista;
        }

        /// <summary>
        /// Unlike GuardarActualizarBusquedaComprobantesConfiguracion, this action takes plain JSON.
        /// Any exception during parsing or the update becomes {success:false}, and the exception
        /// itself is discarded. The service lookup sits outside the try, so a lookup failure
        /// propagates.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarXmlsPagados(string json)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta iobj = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            try {
                IList<ResumenPagosXML> lista = (IList<ResumenPagosXML>)JsonManager.ConvertJsonToObject(typeof(IList<ResumenPagosXML>), json);
                iobj.ActualizarXmlsPagados(lista);

            }
            catch {
                return new JsonDataResult("{success:false}");
            }
            return new JsonDataResult("{success:true}");
            
        }
        /// <summary>
        /// Fetches the comprobantes named in ids and computes their tax breakdown. It stores the
        /// report parameters in session for a later request to render, and only reports success.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosDescargaSAT(bool totales, int tipoPantalla, string tipoImprimir, string ids)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCFD iobj = (IServiciosCFD)ctx.GetObject("ServiciosCFD");
            var comprobantes = iobj.ObtenerComprobantes("-1","",null,null,TipoComprobante.Ninguno,"",0,"", "", "", "", false, EstatusDoc.Todos,0,0,0,0,0,0,TipoCFD.Ninguno,false,0, ids, "", "", false, "");
            var parametros = new ParametrosReporteDTO();
            var titulo = "";
            // Must run before the list goes into the parameters, so the report sees the computed
            // base and breakdown text.
            comprobantes = ProcesarListaImpuestos(comprobantes,false);
            if (titulo == "")
            {
                // Only the exact string "Recibido" yields RECIBIDOS. Any other value, including
                // null, yields EMITIDOS.
                titulo = string.Format("CFDI'S {0}", tipoImprimir == "Recibido" ? "RECIBIDOS" : "EMITIDOS");
            }
            parametros.Titulo = titulo;
            parametros.TipoReporte = "true";
            parametros.Entidad = "DescargaSAT";
            parametros.Hql = "";
            parametros.OcultarEncabezados = false;
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            // bool.ToString puts "True" or "False" here.
            parametros.ExtraParams = totales.ToString();
            parametros.ListObject = comprobantes;
            parametros.Rango = "";

            // The key is shared with whatever reads the print parameters. Each call replaces the
            // parameters stored earlier in the same session.
            Session["ImpresionParametros"] = parametros;
            return new JsonDataResult("{success:true}");
        }

    }
}
