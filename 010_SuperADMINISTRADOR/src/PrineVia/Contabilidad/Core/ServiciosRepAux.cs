/*
 * Builds a monthly auxiliary folio report. GenerarXMLReporteAuxiliarFolios turns captured policies
 * into a Core.RepAuxFol object with one DetAuxFol entry per policy that carries receipts. In the
 * same pass it collects, in a fixed order, the strings that ServiciosCSD.SellarXML seals.
 * ResultadoSellado carries the seal, certificate number and certificate back from that call, and
 * they are copied onto the report before it is converted to an XmlDocument. The XML object and the
 * sealing list are filled side by side, so changing which values are written, or the order entries
 * are visited in, means editing both.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SuperADMINISTRADOR.Contabilidad.Core;
using c_Moneda = SuperADMINISTRADOR.Contabilidad.Core.c_Moneda;
using SuperADMINISTRADOR.Contabilidad.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Contabilidad.Services;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Contabilidad.Core
{
    /// <summary>
    /// Holds the three strings returned by ServiciosCSD.SellarXML. The generator below copies
    /// Sello, NumeroCertificado and Certificado onto the report's Sello, noCertificado and
    /// Certificado.
    /// </summary>
    public class ResultadoSellado {
        private string _sello;

        public string Sello
        {
            get { return _sello; }
            set { _sello = value; }
        }

        private string _numeroCertificado;

        public string NumeroCertificado
        {
            get { return _numeroCertificado; }
            set { _numeroCertificado = value; }
        }

        private string _certificado;

        public string Certificado
        {
            get { return _certificado; }
            set { _certificado = value; }
        }

    }
}

namespace SuperADMINISTRADOR.Contabilidad.Services
{

    /// <summary>
    /// Keeps no fields, so each call builds its report only from its arguments.
    /// </summary>
    public class ServiciosRepAuxFol : IServiciosRepAuxFol
    {
        /// <summary>
        /// Builds the header, walks the policies to fill both DetAuxFol and the sealing list,
        /// seals, and serializes. _csd is passed unchanged to SellarXML, even when left as null.
        /// </summary>
        public XmlDocument GenerarXMLReporteAuxiliarFolios(List<CapturaPoliza> ListaPolizas, GenerarXMLReporteAuxiliarFolios _parametros, CSDContabilidad _csd = null)
        {
            // The month becomes an enum member name by two-digit formatting and a prefix: 3 gives
            // "03" and Item03, and 12 gives Item12. A month with no matching ItemNN member makes
            // Enum.Parse throw.
            Core.RepAuxFol XmlObject = new Core.RepAuxFol
            {
                Anio = _parametros.Anio,
                Mes = (RepAuxFolMes)System.Enum.Parse(typeof(RepAuxFolMes), "Item" + _parametros.Mes.ToString("0#")),
                RFC = ServiciosXML.StringToXML(_parametros.EmpresaRFC),
                Version = "1.3",
                NumOrden = ServiciosXML.StringToXML(_parametros.NumeroOrden),
                NumTramite = ServiciosXML.StringToXML(_parametros.NumeroTramite),
                TipoSolicitud = ServiciosXML.StringToXML(_parametros.TipoSolicitud)
            };

            // Header values in sealing order: version, RFC, the month as its member name (for
            // example Item03), year and request type. Order number and procedure number are
            // appended only when non-empty.
            List<string> listaString = new List<string>
            {
                XmlObject.Version, XmlObject.RFC, XmlObject.Mes.ToString(), XmlObject.Anio.ToString(), XmlObject.TipoSolicitud
            };
            if (!string.IsNullOrEmpty(XmlObject.NumOrden)) {
                listaString.Add(XmlObject.NumOrden);
            }
            if (!string.IsNullOrEmpty(XmlObject.NumTramite))
            {
                listaString.Add(XmlObject.NumTramite);
            }

            // Policies without details, or whose details hold no receipts, are left out of both
            // the report and the sealing list.
            List<RepAuxFolDetAuxFol> ListaDetAuxFol = new List<RepAuxFolDetAuxFol>();
            
            // Sorting by policy type Id and then Clave fixes the order of the DetAuxFol entries.
            // The sealing list is appended in the same loop, so it follows the same order.
            ListaPolizas = ListaPolizas.OrderBy(f => f.TipoPoliza.Id).ThenBy(f => f.Clave).ToList();
            foreach (CapturaPoliza obj in ListaPolizas)
            {

                // A null or empty detail list skips the policy entirely.
                if (obj.CapturaPolizaDetalle != null && obj.CapturaPolizaDetalle.Count > 0)
                {
                    // NumUnIdenPol joins the type's Clave and the policy's Clave before
                    // StringToXML is applied, for example type "D" and policy "15" give "D15".
                    RepAuxFolDetAuxFol objDetAux = new RepAuxFolDetAuxFol
                    {
                        Fecha = obj.Fecha,
                        NumUnIdenPol = ServiciosXML.StringToXML(string.Format("{0}{1}", obj.TipoPoliza.Clave, obj.Clave))
                    };

                    List<RepAuxFolDetAuxFolComprNal> ListaRepAuxFolDetAuxFolComprNal = new List<Core.RepAuxFolDetAuxFolComprNal>();
                    List<RepAuxFolDetAuxFolComprNalOtr> ListaRepAuxFolDetAuxFolComprNalOtr = new List<Core.RepAuxFolDetAuxFolComprNalOtr>();
                    List<RepAuxFolDetAuxFolComprExt> ListaRepAuxFolDetAuxFolComprExt = new List<Core.RepAuxFolDetAuxFolComprExt>();
                    // Receipt values for this policy are gathered apart, so they reach listaString
                    // only if the policy ends up with at least one receipt.
                    List<string> ListaPIF = new List<string>();
                    // Sealing values follow this order: for each detail, its national CFDI
                    // receipts, then its other national receipts, then its foreign ones.
                    foreach (CapturaPolizaDetalle det in obj.CapturaPolizaDetalle)
                    {
                        // det.CapturasSAT and its three lists are dereferenced without null
                        // checks, so every detail must have them present, though they may be
                        // empty.
                        if (det.CapturasSAT.ComprobantesNacionales.Count > 0)
                        {
                            foreach (CapturaPolizaDetalleComprobanteNacional x in det.CapturasSAT.ComprobantesNacionales)
                            {
                                // Currency and payment method default to Ninguno. A catalog entry
                                // with Id above 0 is looked up by its Clave as an enum member
                                // name, and Enum.Parse throws if no member has that name.
                                Core.c_Moneda _moneda = Core.c_Moneda.Ninguno;
                                if (x.Moneda != null && x.Moneda.Id > 0)
                                {
                                    _moneda = (Core.c_Moneda)System.Enum.Parse(typeof(Core.c_Moneda), x.Moneda.Clave);
                                }
                                Core.c_MetPagos _MetPagoAux = Core.c_MetPagos.Ninguno;
                                if (x.MetodoPago != null && x.MetodoPago.Id > 0)
                                {
                                    _MetPagoAux = (Core.c_MetPagos)System.Enum.Parse(typeof(Core.c_MetPagos), x.MetodoPago.Clave);
                                }

                                // Amounts are rounded to two decimals by a format round trip:
                                // 1234.567 becomes "1234.57" and then 1234.57. A decimal parsed
                                // from "100.00" keeps both places, so the later ToString for
                                // sealing gives "100.00". TipCambSpecified follows the currency,
                                // not the rate, so the exchange rate is serialized whenever a
                                // currency is set.
                                RepAuxFolDetAuxFolComprNal nal = new RepAuxFolDetAuxFolComprNal
                                {
                                    RFC = ServiciosXML.StringToXML(x.RFC),
                                    UUID_CFDI = ServiciosXML.StringToXML(x.UUID),
                                    MontoTotal = System.Convert.ToDecimal(x.MontoTotal.ToString("0.00")),
                                    Moneda = _moneda,
                                    MonedaSpecified = (_moneda != c_Moneda.Ninguno),
                                    TipCamb = System.Convert.ToDecimal(x.TipoCambio.ToString("0.00")),
                                    TipCambSpecified = (_moneda != c_Moneda.Ninguno),
                                    MetPagoAux = _MetPagoAux,
                                    MetPagoAuxSpecified = (_MetPagoAux != c_MetPagos.Ninguno)
                                };
                                ListaRepAuxFolDetAuxFolComprNal.Add(nal);
                                // Sealing values for this receipt are UUID and RFC, then payment
                                // method if set, amount, currency if set and exchange rate if set.
                                // Unset optional values are skipped rather than added as empty
                                // strings.
                                ListaPIF.Add(nal.UUID_CFDI);
                                ListaPIF.Add(nal.RFC);
                                if (nal.MetPagoAuxSpecified)
                                {
                                    ListaPIF.Add(nal.MetPagoAux.ToString());
                                }
                                ListaPIF.Add(nal.MontoTotal.ToString());
                                if (nal.MonedaSpecified)
                                {
                                    ListaPIF.Add(nal.Moneda.ToString());
                                }
                                if (nal.TipCambSpecified)
                                {
                                    ListaPIF.Add(nal.TipCamb.ToString());
                                }
                            }
                        }

                        if (det.CapturasSAT.ComprobantesNacionalesOtros.Count > 0)
                        {
                            foreach (CapturaPolizaDetalleComprobanteNacionalOtro x in det.CapturasSAT.ComprobantesNacionalesOtros)
                            {
                                Core.c_Moneda _moneda = Core.c_Moneda.Ninguno;
                                if (x.Moneda != null && x.Moneda.Id > 0)
                                {
                                    _moneda = (Core.c_Moneda)System.Enum.Parse(typeof(Core.c_Moneda), x.Moneda.Clave);
                                }
                                Core.c_MetPagos _MetPagoAux = Core.c_MetPagos.Ninguno;
                                if (x.MetodoPago != null && x.MetodoPago.Id > 0)
                                {
                                    _MetPagoAux = (Core.c_MetPagos)System.Enum.Parse(typeof(Core.c_MetPagos), x.MetodoPago.Clave);
                                }

                                // Other national receipts are identified by series and folio
                                // instead of a UUID. Currency, payment method and rounding follow
                                // the same rules as above.
                                RepAuxFolDetAuxFolComprNalOtr nalOtr = new RepAuxFolDetAuxFolComprNalOtr
                                {
                                    CFD_CBB_Serie = ServiciosXML.StringToXML(x.Serie),
                                    CFD_CBB_NumFol = ServiciosXML.StringToXML(x.Folio),
                                    RFC = ServiciosXML.StringToXML(x.RFC),
                                    MontoTotal = System.Convert.ToDecimal(x.Monto.ToString("0.00")),
                                    Moneda = _moneda,
                                    MonedaSpecified = (_moneda != c_Moneda.Ninguno),
                                    TipCamb = System.Convert.ToDecimal(x.TipoCambio.ToString("0.00")),
                                    TipCambSpecified = (_moneda != c_Moneda.Ninguno),
                                    MetPagoAux = _MetPagoAux,
                                    MetPagoAuxSpecified = (_MetPagoAux != c_MetPagos.Ninguno)
                                };
                                ListaRepAuxFolDetAuxFolComprNalOtr.Add(nalOtr);
                                // Series and folio enter the sealing list only when non-empty. RFC
                                // and amount are always added.
                                if (!string.IsNullOrEmpty(nalOtr.CFD_CBB_Serie))
                                {
                                    ListaPIF.Add(nalOtr.CFD_CBB_Serie);
                                }
                                if (!string.IsNullOrEmpty(nalOtr.CFD_CBB_NumFol))
                                {
                                    ListaPIF.Add(nalOtr.CFD_CBB_NumFol);
                                }
                                ListaPIF.Add(nalOtr.RFC);
                                if (nalOtr.MetPagoAuxSpecified)
                                {
                                    ListaPIF.Add(nalOtr.MetPagoAux.ToString());
                                }
                                ListaPIF.Add(nalOtr.MontoTotal.ToString());
                                if (nalOtr.MonedaSpecified)
                                {
                                    ListaPIF.Add(nalOtr.Moneda.ToString());
                                }
                                if (nalOtr.TipCambSpecified)
                                {
                                    ListaPIF.Add(nalOtr.TipCamb.ToString());
                                }
                            }
                        }

                        if (det.CapturasSAT.ComprobantesExtranjeros.Count > 0)
                        {
                            foreach (CapturaPolizaDetalleComprobanteExtranjero x in det.CapturasSAT.ComprobantesExtranjeros)
                            {
                                Core.c_Moneda _moneda = Core.c_Moneda.Ninguno;
                                if (x.Moneda != null && x.Moneda.Id > 0)
                                {
                                    _moneda = (Core.c_Moneda)System.Enum.Parse(typeof(Core.c_Moneda), x.Moneda.Clave);
                                }
                                Core.c_MetPagos _MetPagoAux = Core.c_MetPagos.Ninguno;
                                if (x.MetodoPago != null && x.MetodoPago.Id > 0)
                                {
                                    _MetPagoAux = (Core.c_MetPagos)System.Enum.Parse(typeof(Core.c_MetPagos), x.MetodoPago.Clave);
                                }

                                // Foreign receipts are identified by invoice number and tax id.
                                // Rounding and the Specified flags work as for national receipts.
                                RepAuxFolDetAuxFolComprExt ext = new RepAuxFolDetAuxFolComprExt
                                {
                                    NumFactExt = ServiciosXML.StringToXML(x.Numero),
                                    TaxID = ServiciosXML.StringToXML(x.IdTax),
                                    MontoTotal = System.Convert.ToDecimal(x.Monto.ToString("0.00")),
                                    Moneda = _moneda,
                                    MonedaSpecified = (_moneda != c_Moneda.Ninguno),
                                    TipCamb = System.Convert.ToDecimal(x.TipoCambio.ToString("0.00")),
                                    TipCambSpecified = (_moneda != c_Moneda.Ninguno),
                                    MetPagoAux = _MetPagoAux,
                                    MetPagoAuxSpecified = (_MetPagoAux != c_MetPagos.Ninguno)
                                };
                                ListaRepAuxFolDetAuxFolComprExt.Add(ext);
                                // The sealing values here start with the invoice number, added
                                // only when non-empty. Payment method, amount, currency and
                                // exchange rate follow under the same conditions as above.
                                if (!string.IsNullOrEmpty(ext.NumFactExt))
                                {
                                    ListaPIF.Add(ext.NumFactExt);
                                }
                                if (ext.MetPagoAuxSpecified)
                                {
                                    ListaPIF.Add(ext.MetPagoAux.ToString());
                                }
                                ListaPIF.Add(ext.MontoTotal.ToString());
                                if (ext.MonedaSpecified)
                                {
                                    ListaPIF.Add(ext.Moneda.ToString());
                                }
                                if (ext.TipCambSpecified)
                                {
                                    ListaPIF.Add(ext.TipCamb.ToString());
                                }
                            }
                        }
                    }

                    // Only a policy with at least one receipt of any kind becomes a DetAuxFol
                    // entry. Each array is set only when its list is non-empty, so kinds without
                    // receipts stay null and are not emitted as empty groups.
                    if (ListaRepAuxFolDetAuxFolComprNal.Count > 0 || ListaRepAuxFolDetAuxFolComprNalOtr.Count > 0 || ListaRepAuxFolDetAuxFolComprExt.Count > 0)
                    {
                        if (ListaRepAuxFolDetAuxFolComprNal.Count > 0) {
                            objDetAux.ComprNal = ListaRepAuxFolDetAuxFolComprNal.ToArray();
                        }
                        if (ListaRepAuxFolDetAuxFolComprNalOtr.Count > 0)
                        {
                            objDetAux.ComprNalOtr = ListaRepAuxFolDetAuxFolComprNalOtr.ToArray();
                        }
                        if (ListaRepAuxFolDetAuxFolComprExt.Count > 0)
                        {
                            objDetAux.ComprExt = ListaRepAuxFolDetAuxFolComprExt.ToArray();
                        }

                        ListaDetAuxFol.Add(objDetAux);
                        // Per-policy sealing values are the identifier and date, followed by this
                        // policy's receipt values in the order collected.
                        listaString.Add(objDetAux.NumUnIdenPol);
                        listaString.Add(objDetAux.Fecha.ToString("yyyy-MM-ddThh:mm:ss"));
                        listaString.AddRange(ListaPIF);
                    }                

                }             
            }

            // Assigned after the loop, so the array holds every qualifying policy in sorted order.
            XmlObject.DetAuxFol = ListaDetAuxFol.ToArray();

            // Seals the ordered list of strings with the given certificate data. listaString must
            // be complete before this call, since anything added afterwards would not be covered
            // by the seal.
            ResultadoSellado dataSellado = ServiciosCSD.SellarXML(listaString, _csd);

            // When sealing returns null, the report is still serialized, only without Sello,
            // noCertificado and Certificado.
            if (dataSellado != null)
            {
                XmlObject.Certificado = dataSellado.Certificado;
                XmlObject.noCertificado = dataSellado.NumeroCertificado;
                XmlObject.Sello = dataSellado.Sello;
            }

            XmlSerializerNamespaces xmlNamespaces = new XmlSerializerNamespaces();
            xmlNamespaces.Add("RepAux", "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/AuxiliarFolios");
            // Converts the filled object into the returned XmlDocument.
            return ServiciosXML.ConvertObjectToXML(XmlObject, null);
        }
    }
}
