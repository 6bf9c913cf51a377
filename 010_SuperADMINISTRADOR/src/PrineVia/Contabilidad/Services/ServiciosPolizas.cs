/*
 * Builds the accounting-entries object (Polizas) from captured entries and returns it serialized
 * as an XmlDocument. While it fills in the header, each entry, each transaction line and each
 * attached proof, GenerarXMLPolizas also appends selected values to one ordered list of strings.
 * That list goes whole to ServiciosCSD.SellarXML, so which values are added, and in what order, is
 * part of what gets sealed. When sealing returns a result, its certificate, certificate number and
 * seal are copied onto the object before serialization. Every value that enters both the XML and
 * the list is read back from the object after it is set. This keeps both outputs holding the same
 * StringToXML-processed text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Contabilidad.Core;
using c_Moneda = SuperADMINISTRADOR.Contabilidad.Core.c_Moneda;
using SuperADMINISTRADOR.Contabilidad.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Contabilidad.Data;
using SuperADMINISTRADOR.Contabilidad;
using System.Xml;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Contabilidad.Services
{
    /// <summary>
    /// Holds no fields, so each call to GenerarXMLPolizas builds its own object and its own seal
    /// list, and calls do not affect one another.
    /// </summary>
    public class ServiciosPolizas:IServiciosPolizas
    {
        #region Implementation of IServiciosPolizas

        /// <summary>
        /// ListaPolizas and _parametros must be non-null, and every entry needs a non-null
        /// TipoPoliza because of the sort below. _csd defaults to null and is passed unchanged to
        /// SellarXML. Enum.Parse calls and casts inside the loops throw on unknown keys, so a
        /// single bad line aborts the whole document.
        /// </summary>
        public XmlDocument GenerarXMLPolizas(List<CapturaPoliza> ListaPolizas, GenerarXMLPolizas _parametros,CSDContabilidad _csd =null)
        {
            Polizas _poliza = new Polizas();
            _poliza.Anio = _parametros.Anio;
            // Turns the numeric month into an enum member name: "0#" pads to at least two digits,
            // so Mes 3 gives "03" and the name "Item03". A month with no matching member, such as
            // 13 giving "Item13", makes Enum.Parse throw ArgumentException.
            _poliza.Mes = (PolizasMes)Enum.Parse(typeof(PolizasMes), "Item" + _parametros.Mes.ToString("0#"));
            // Free-text values pass through StringToXML before they are stored. The stored
            // property is what later goes into the seal list, so the seal and the XML carry the
            // same text.
            _poliza.RFC = ServiciosXML.StringToXML(_parametros.EmpresaRFC);
            // Version is set explicitly here, and it is the first string added to the seal list
            // below.
            _poliza.Version = "1.3";
            _poliza.TipoSolicitud = ServiciosXML.StringToXML(_parametros.TipoSolicitud);
            _poliza.NumOrden = ServiciosXML.StringToXML(_parametros.NumeroOrden);
            _poliza.NumTramite = ServiciosXML.StringToXML(_parametros.NumeroTramite);
            //Lista de cadenas a sellar
            List<string> _ListaCadenasSellar = new List<string>();
            // The header opens the seal list in a fixed order: Version, RFC, Mes, Anio,
            // TipoSolicitud. Mes.ToString() gives the enum member name, for example "Item03", not
            // the number. TipoSolicitud is added even when it is null or empty.
            _ListaCadenasSellar.Add(_poliza.Version);
            _ListaCadenasSellar.Add(_poliza.RFC);
            _ListaCadenasSellar.Add(_poliza.Mes.ToString());
            _ListaCadenasSellar.Add(_poliza.Anio.ToString());
            _ListaCadenasSellar.Add(_poliza.TipoSolicitud);
            // NumOrden and NumTramite enter the seal list only when they are non-empty. They are
            // added in this order, after TipoSolicitud.
            if (!string.IsNullOrEmpty(_poliza.NumOrden))
            {
                _ListaCadenasSellar.Add(_poliza.NumOrden);
            }
            if (!string.IsNullOrEmpty(_poliza.NumTramite))
            {
                _ListaCadenasSellar.Add(_poliza.NumTramite);
            }

            // Collects one PolizasPoliza per entry that has detail lines; it becomes the Poliza
            // array after the loop.
            List<PolizasPoliza> _listaxml = new List<PolizasPoliza>();
            // Sorts by poliza type Id, then by Clave. This fixes the order of the Poliza elements
            // and of their seal strings, whatever order the caller supplied. ToList builds a new
            // list, so only the local reference changes and the caller's list keeps its order.
            ListaPolizas = ListaPolizas.OrderBy(f => f.TipoPoliza.Id).ThenBy(f=> f.Clave).ToList();
            foreach (CapturaPoliza item in ListaPolizas)
            {
                // Entries with a null or empty detail collection are skipped entirely: they
                // produce no Poliza element and add nothing to the seal list.
                if (item.CapturaPolizaDetalle != null && item.CapturaPolizaDetalle.Count > 0)
                {
                    PolizasPoliza _polizapartes = new PolizasPoliza();
                    _polizapartes.Concepto = (ServiciosXML.StringToXML(item.Concepto));
                    _polizapartes.Fecha = (item.Fecha);
                    // The identifier is the type's Clave followed directly by the entry's Clave,
                    // with no separator. For example, a type clave "D" and an entry clave "15"
                    // give "D15".
                    _polizapartes.NumUnIdenPol = (ServiciosXML.StringToXML(string.Format("{0}{1}", item.TipoPoliza.Clave, item.Clave)));

                    // An empty concepto becomes a single space, so the attribute and its seal
                    // string are never empty.
                    if (string.IsNullOrEmpty(_polizapartes.Concepto))
                    {
                        _polizapartes.Concepto = " ";
                    }
                    //Lista de cadenas a sellar
                    _ListaCadenasSellar.Add(_polizapartes.NumUnIdenPol);
                    // For each entry the seal list gets NumUnIdenPol, then Fecha as text in this
                    // pattern, then Concepto. The pattern is applied only to the seal string; the
                    // serializer writes the Fecha attribute on its own.
                    _ListaCadenasSellar.Add(_polizapartes.Fecha.ToString("yyyy-MM-ddThh:mm:ss"));
                    _ListaCadenasSellar.Add(_polizapartes.Concepto);

                    // Holds the transactions of the current entry, in the order of
                    // CapturaPolizaDetalle.
                    List<PolizasPolizaTransaccion> _listatransacxml = new List<PolizasPolizaTransaccion>();
                    foreach (CapturaPolizaDetalle itemtransac in item.CapturaPolizaDetalle)
                    {
                        PolizasPolizaTransaccion _transaccionpartes = new PolizasPolizaTransaccion();
                        _transaccionpartes.Concepto = ServiciosXML.StringToXML(itemtransac.Concepto);
                        // Rounds each amount to two decimals with a string round trip: 12.3456
                        // gives "12.35" and then 12.35m. The decimal keeps scale 2, so 12 becomes
                        // 12.00m, and the later Debe.ToString() gives "12.00". Both steps use the
                        // current culture, so the round trip stays consistent.
                        _transaccionpartes.Debe = Convert.ToDecimal(itemtransac.ImporteCargo.ToString("0.00"));
                        _transaccionpartes.Haber = Convert.ToDecimal(itemtransac.ImporteAbono.ToString("0.00"));
                        // CuentaContable must be a Nivel or the cast throws InvalidCastException.
                        // Its LineaImpresion becomes NumCta and its Nombre becomes DesCta.
                        _transaccionpartes.NumCta = ServiciosXML.StringToXML(((Nivel)itemtransac.CuentaContable).LineaImpresion);
                        _transaccionpartes.DesCta = ServiciosXML.StringToXML(((Nivel)itemtransac.CuentaContable).Nombre);

                        // Same blank-to-space rule as the entry concepto, so the attribute and its
                        // seal string are never empty.
                        if (string.IsNullOrEmpty(_transaccionpartes.Concepto))
                        {
                            _transaccionpartes.Concepto = " ";
                        }

                        //Lista de cadenas a sellar
                        _ListaCadenasSellar.Add(_transaccionpartes.NumCta);
                        // For each transaction the seal list gets NumCta, Concepto, Debe and
                        // Haber, in that order. DesCta appears only in the XML, not in the seal
                        // list.
                        _ListaCadenasSellar.Add(_transaccionpartes.Concepto);
                        _ListaCadenasSellar.Add(_transaccionpartes.Debe.ToString());
                        _ListaCadenasSellar.Add(_transaccionpartes.Haber.ToString());

                        // A null CapturasSAT means the transaction carries no proofs. When it is
                        // non-null, all six collections below are read through .Count, so each one
                        // must be non-null.
                        if (itemtransac.CapturasSAT != null)
                        {
                            #region Comprobantes nacionales
                            // The same shape repeats for every proof kind: build a list, add one
                            // element per item, then assign the array. An empty collection leaves
                            // the array property null, and XmlSerializer omits null arrays, so no
                            // element of that kind is written.
                            if (itemtransac.CapturasSAT.ComprobantesNacionales.Count>0)
                            {
                                List<PolizasPolizaTransaccionCompNal> _listacomprobantesnacionales = new List<PolizasPolizaTransaccionCompNal>();
                                foreach (CapturaPolizaDetalleComprobanteNacional item2 in itemtransac.CapturasSAT.ComprobantesNacionales)
                                {
                                    // The currency stays Ninguno unless a Moneda object with Id >
                                    // 0 exists; then its Clave is parsed as a c_Moneda member
                                    // name. An unknown clave throws. MonedaSpecified and
                                    // TipCambSpecified both follow the currency, so with no
                                    // currency neither attribute is serialized, even when
                                    // TipoCambio is nonzero.
                                    c_Moneda _monedanacional = c_Moneda.Ninguno;
                                    if (item2.Moneda != null && item2.Moneda.Id > 0)
                                    {
                                        _monedanacional = (c_Moneda)Enum.Parse(typeof(c_Moneda), item2.Moneda.Clave);
                                    }
                                    _listacomprobantesnacionales.Add(new PolizasPolizaTransaccionCompNal()
                                    {
                                        RFC = ServiciosXML.StringToXML(item2.RFC),
                                        UUID_CFDI = ServiciosXML.StringToXML(item2.UUID),
                                        MontoTotal = Convert.ToDecimal(item2.MontoTotal.ToString("0.00")),
                                        Moneda = _monedanacional,
                                        TipCamb = item2.TipoCambio,
                                        MonedaSpecified = (_monedanacional != c_Moneda.Ninguno),
                                        TipCambSpecified = (_monedanacional != c_Moneda.Ninguno)

                                    });
                                    //Lista de cadenas a sellar
                                    _ListaCadenasSellar.Add(item2.UUID);
                                }
                                // Only each national proof's UUID is added to the seal list. Its
                                // RFC, total and currency appear only in the XML.
                                _transaccionpartes.CompNal = _listacomprobantesnacionales.ToArray();
                            }
                            #endregion
                            // For other national proofs, Serie and then Folio are added to the
                            // seal list, each only when it is non-empty.
                            if (itemtransac.CapturasSAT.ComprobantesNacionalesOtros.Count>0)
                            {
                                List<PolizasPolizaTransaccionCompNalOtr> _listacomprobantesnacionalesotros = new List<PolizasPolizaTransaccionCompNalOtr>();
                                foreach (CapturaPolizaDetalleComprobanteNacionalOtro item2 in itemtransac.CapturasSAT.ComprobantesNacionalesOtros)
                                {
                                    c_Moneda _monedanacionalotros = c_Moneda.Ninguno;
                                    if (item2.Moneda != null && item2.Moneda.Id > 0)
                                    {
                                        _monedanacionalotros = (c_Moneda)Enum.Parse(typeof(c_Moneda), item2.Moneda.Clave);
                                    }

                                    _listacomprobantesnacionalesotros.Add(new PolizasPolizaTransaccionCompNalOtr()
                                    {
                                        CFD_CBB_Serie = ServiciosXML.StringToXML(item2.Serie),
                                        CFD_CBB_NumFol = ServiciosXML.StringToXML(item2.Folio),
                                        RFC = ServiciosXML.StringToXML(item2.RFC),
                                        MontoTotal = Convert.ToDecimal(item2.Monto.ToString("0.00")),
                                        Moneda = _monedanacionalotros,
                                        TipCamb = item2.TipoCambio,
                                        MonedaSpecified = (_monedanacionalotros != c_Moneda.Ninguno),
                                        TipCambSpecified = (_monedanacionalotros != c_Moneda.Ninguno)
                                    });
                                    //Lista de cadenas a sellar
                                    if (!string.IsNullOrEmpty(item2.Serie))
                                    {
                                        _ListaCadenasSellar.Add(item2.Serie);
                                    }
                                    if (!string.IsNullOrEmpty(item2.Folio))
                                    {
                                        _ListaCadenasSellar.Add(item2.Folio);
                                    }
                                }
                                _transaccionpartes.CompNalOtr = _listacomprobantesnacionalesotros.ToArray();
                            }
                            // For foreign proofs, only the invoice number is added to the seal
                            // list, and only when it is non-empty.
                            if (itemtransac.CapturasSAT.ComprobantesExtranjeros.Count>0)
                            {
                                List<PolizasPolizaTransaccionCompExt> _listacomprobanteextranjeros = new List<PolizasPolizaTransaccionCompExt>();
                                foreach (CapturaPolizaDetalleComprobanteExtranjero item2 in itemtransac.CapturasSAT.ComprobantesExtranjeros)
                                {
                                    c_Moneda _monedaextranjeros = c_Moneda.Ninguno;
                                    if (item2.Moneda != null && item2.Moneda.Id > 0)
                                    {
                                        _monedaextranjeros = (c_Moneda)Enum.Parse(typeof(c_Moneda), item2.Moneda.Clave);
                                    }
                                    _listacomprobanteextranjeros.Add(new PolizasPolizaTransaccionCompExt()
                                    {
                                        NumFactExt = ServiciosXML.StringToXML(item2.Numero),
                                        TaxID = ServiciosXML.StringToXML(item2.IdTax),
                                        MontoTotal = Convert.ToDecimal(item2.Monto.ToString("0.00")),
                                        Moneda = _monedaextranjeros,
                                        TipCamb = item2.TipoCambio,
                                        MonedaSpecified = (_monedaextranjeros != c_Moneda.Ninguno),
                                        TipCambSpecified = (_monedaextranjeros != c_Moneda.Ninguno)
                                    });

                                    //Lista de cadenas a sellar
                                    if (!string.IsNullOrEmpty(item2.Numero))
                                    {
                                        _ListaCadenasSellar.Add(item2.Numero);
                                    }
                                }
                                _transaccionpartes.CompExt = _listacomprobanteextranjeros.ToArray();
                            }
                            if (itemtransac.CapturasSAT.Cheques.Count>0)
                            {
                                List<PolizasPolizaTransaccionCheque> _listacheques = new List<PolizasPolizaTransaccionCheque>();
                                foreach (CapturaPolizaDetalleCheque item2 in itemtransac.CapturasSAT.Cheques)
                                {
                                    c_Moneda _monedacheque = c_Moneda.Ninguno;
                                    if (item2.Moneda != null && item2.Moneda.Id > 0)
                                    {
                                        _monedacheque = (c_Moneda)Enum.Parse(typeof(c_Moneda), item2.Moneda.Clave);
                                    }
                                    // The bank Clave is formatted "00#" to at least three digits
                                    // with an "Item" prefix: 2 gives "Item002" and 12 gives
                                    // "Item012". The result must name a c_Banco member, and
                                    // item2.Banco must be non-null.
                                    PolizasPolizaTransaccionCheque _cheque = new PolizasPolizaTransaccionCheque()
                                    {
                                        BanEmisNal = (c_Banco)Enum.Parse(typeof(c_Banco), "Item" + item2.Banco.Clave.ToString("00#")),
                                        BanEmisExt = ServiciosXML.StringToXML(item2.BancoEmisorExtranjero),
                                        Benef = ServiciosXML.StringToXML(item2.Beneficiario),
                                        CtaOri = ServiciosXML.StringToXML(item2.CuentaOrigen),
                                        Fecha = item2.Fecha,
                                        Monto = Convert.ToDecimal(item2.Monto.ToString("0.00")),
                                        Num = ServiciosXML.StringToXML(item2.Numero.ToString()),
                                        RFC = ServiciosXML.StringToXML(item2.RFC),
                                        Moneda = _monedacheque,
                                        TipCamb = item2.TipoCambio,
                                        MonedaSpecified = (_monedacheque != c_Moneda.Ninguno),
                                        TipCambSpecified = (_monedacheque != c_Moneda.Ninguno)
                                    };

                                    // Each cheque adds, in order: Num, the national bank member
                                    // name, the foreign bank if non-empty, CtaOri, Fecha, Benef,
                                    // RFC and Monto. Moneda and TipCamb follow only when the
                                    // currency was resolved.
                                    _listacheques.Add(_cheque);
                                    //Lista de cadenas a sellar
                                    _ListaCadenasSellar.Add(_cheque.Num);
                                    // BanEmisNal.ToString() gives the enum member name, such as
                                    // "Item002", not the numeric clave.
                                    _ListaCadenasSellar.Add(_cheque.BanEmisNal.ToString());
                                    if (!string.IsNullOrEmpty(_cheque.BanEmisExt))
                                    {
                                        _ListaCadenasSellar.Add(_cheque.BanEmisExt);
                                    }
                                    _ListaCadenasSellar.Add(_cheque.CtaOri);
                                    _ListaCadenasSellar.Add(_cheque.Fecha.ToString("yyyy-MM-ddThh:mm:ss"));
                                    _ListaCadenasSellar.Add(_cheque.Benef);
                                    _ListaCadenasSellar.Add(_cheque.RFC);
                                    // Monto comes from the two-decimal round trip above, so its
                                    // text always has two decimals, for example "250.00".
                                    _ListaCadenasSellar.Add(_cheque.Monto.ToString());
                                    if (_cheque.MonedaSpecified)
                                    {
                                        _ListaCadenasSellar.Add(_cheque.Moneda.ToString());
                                    }
                                    if (_cheque.TipCambSpecified)
                                    {
                                        _ListaCadenasSellar.Add(_cheque.TipCamb.ToString());
                                    }
                                }
                                _transaccionpartes.Cheque = _listacheques.ToArray();
                            }
                            if (itemtransac.CapturasSAT.Transferencias.Count > 0)
                            {
                                List<PolizasPolizaTransaccionTransferencia> _listatransferencias = new List<PolizasPolizaTransaccionTransferencia>();
                                foreach (CapturaPolizaDetalleTransferencia item2 in itemtransac.CapturasSAT.Transferencias)
                                {
                                    c_Moneda _monedatransferencia = c_Moneda.Ninguno;
                                    if (item2.Moneda != null && item2.Moneda.Id > 0)
                                    {
                                        _monedatransferencia = (c_Moneda)Enum.Parse(typeof(c_Moneda), item2.Moneda.Clave);
                                    }
                                    // Both banks are resolved the same way as the cheque bank, so
                                    // BancoOrigen and BancoDestino must both be non-null with
                                    // numeric claves that map to c_Banco members.
                                    PolizasPolizaTransaccionTransferencia _tran = new PolizasPolizaTransaccionTransferencia()
                                    {
                                        BancoOriNal = (c_Banco)Enum.Parse(typeof(c_Banco), "Item" + item2.BancoOrigen.Clave.ToString("00#")),
                                        BancoOriExt = ServiciosXML.StringToXML(item2.BancoOrigenExtranjero),
                                        BancoDestNal = (c_Banco)Enum.Parse(typeof(c_Banco), "Item" + item2.BancoDestino.Clave.ToString("00#")),
                                        BancoDestExt = ServiciosXML.StringToXML(item2.BancoDestinoExtranjero),
                                        Benef = ServiciosXML.StringToXML(item2.Beneficiario),
                                        CtaDest = ServiciosXML.StringToXML(item2.CuentaDestino),
                                        CtaOri = ServiciosXML.StringToXML(item2.CuentaOrigen),
                                        Fecha = item2.Fecha,
                                        Monto = Convert.ToDecimal(item2.Monto.ToString("0.00")),
                                        RFC = ServiciosXML.StringToXML(item2.RFC),
                                        Moneda = _monedatransferencia,
                                        TipCamb = item2.TipoCambio,
                                        MonedaSpecified = (_monedatransferencia != c_Moneda.Ninguno),
                                        TipCambSpecified = (_monedatransferencia != c_Moneda.Ninguno)

                                    };

                                    _listatransferencias.Add(_tran);
                                    //Lista de cadenas a sellar
                                    _ListaCadenasSellar.Add(_tran.CtaOri);
                                    // Each transfer adds, in order: origin account, origin bank
                                    // name, foreign origin bank if non-empty, destination account,
                                    // destination bank name, and foreign destination bank if
                                    // non-empty.
                                    _ListaCadenasSellar.Add(_tran.BancoOriNal.ToString());
                                    if (!string.IsNullOrEmpty(_tran.BancoOriExt))
                                    {
                                        _ListaCadenasSellar.Add(_tran.BancoOriExt);
                                    }
                                    _ListaCadenasSellar.Add(_tran.CtaDest);
                                    _ListaCadenasSellar.Add(_tran.BancoDestNal.ToString());
                                    if (!string.IsNullOrEmpty(_tran.BancoDestExt))
                                    {
                                        _ListaCadenasSellar.Add(_tran.BancoDestExt);
                                    }

                                    // Then come the date, beneficiary, RFC and amount, followed by
                                    // currency and exchange rate only when the currency was
                                    // resolved.
                                    _ListaCadenasSellar.Add(_tran.Fecha.ToString("yyyy-MM-ddThh:mm:ss"));
                                    _ListaCadenasSellar.Add(_tran.Benef);
                                    _ListaCadenasSellar.Add(_tran.RFC);
                                    _ListaCadenasSellar.Add(_tran.Monto.ToString());
                                    if (_tran.MonedaSpecified)
                                    {
                                        _ListaCadenasSellar.Add(_tran.Moneda.ToString());
                                    }
                                    if (_tran.TipCambSpecified)
                                    {
                                        _ListaCadenasSellar.Add(_tran.TipCamb.ToString());
                                    }
                                }
                                _transaccionpartes.Transferencia = _listatransferencias.ToArray();
                            }
                            if(itemtransac.CapturasSAT.ComprobantesOtrosMetodosPago.Count>0)
                            {
                                List<PolizasPolizaTransaccionOtrMetodoPago> _listaotrosmetodospago = new List<PolizasPolizaTransaccionOtrMetodoPago>();
                                foreach (CapturaPolizaDetalleOtroMetodoPago item2 in itemtransac.CapturasSAT.ComprobantesOtrosMetodosPago)
                                {
                                    c_Moneda _monedaotromedio = c_Moneda.Ninguno;
                                    if (item2.Moneda != null && item2.Moneda.Id > 0)
                                    {
                                        _monedaotromedio = (c_Moneda)Enum.Parse(typeof(c_Moneda), item2.Moneda.Clave);
                                    }
                                    // MetodoPago must be non-null, and its Clave must be a
                                    // c_MetPagos member name, or Enum.Parse throws.
                                    PolizasPolizaTransaccionOtrMetodoPago _tran = new PolizasPolizaTransaccionOtrMetodoPago()
                                    {
                                        Benef = ServiciosXML.StringToXML(item2.Beneficiario),
                                        Fecha = item2.Fecha,
                                        MetPagoPol = (c_MetPagos)Enum.Parse(typeof(c_MetPagos), item2.MetodoPago.Clave),
                                        RFC = ServiciosXML.StringToXML(item2.RFC),
                                        Monto = Convert.ToDecimal(item2.Monto.ToString("0.00")),
                                        Moneda = _monedaotromedio,
                                        TipCamb = item2.TipoCambio,
                                        MonedaSpecified = (_monedaotromedio != c_Moneda.Ninguno),
                                        TipCambSpecified = (_monedaotromedio != c_Moneda.Ninguno)
                                    };

                                    _listaotrosmetodospago.Add(_tran);


                                    //Lista de cadenas a sellar
                                    if (_tran.MonedaSpecified)
                                    {
                                        _ListaCadenasSellar.Add(_tran.Moneda.ToString());
                                    }
                                    _ListaCadenasSellar.Add(_tran.Fecha.ToString("yyyy-MM-ddThh:mm:ss"));
                                    _ListaCadenasSellar.Add(_tran.Benef);
                                    _ListaCadenasSellar.Add(_tran.RFC);
                                    _ListaCadenasSellar.Add(_tran.Monto.ToString());
                                    if (_tran.MonedaSpecified)
                                    {
                                        _ListaCadenasSellar.Add(_tran.Moneda.ToString());
                                    }
                                    if (_tran.TipCambSpecified)
                                    {
                                        _ListaCadenasSellar.Add(_tran.TipCamb.ToString());
                                    }

                                }
                                _transaccionpartes.OtrMetodoPago = _listaotrosmetodospago.ToArray();
                            }
                        }


                        // The transaction is added whether or not it carried any proofs.
                        _listatransacxml.Add(_transaccionpartes);
                    }
                    // Transactions keep the order of CapturaPolizaDetalle, which matches the order
                    // in which their strings entered the seal list.
                    _polizapartes.Transaccion = _listatransacxml.ToArray();
                    _listaxml.Add(_polizapartes);
                }
            }
            // The Poliza array can be empty when no entry had details. The header is still sealed
            // and serialized in that case.
            _poliza.Poliza = _listaxml.ToArray();

            // Sealing runs only after every element has been visited, because it needs the
            // complete list. A null result leaves Certificado, noCertificado and Sello null, and
            // XmlSerializer omits null string attributes.
            ResultadoSellado resultadosellado = ServiciosCSD.SellarXML(_ListaCadenasSellar, _csd);
            if (resultadosellado != null)
            {
                _poliza.Certificado = resultadosellado.Certificado;
                _poliza.noCertificado = resultadosellado.NumeroCertificado;
                _poliza.Sello = resultadosellado.Sello;
            }
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("PLZ", "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/PolizasPeriodo");

            // Serialization comes after the seal fields are set, so those values are part of the
            // returned document.
            return ServiciosXML.ConvertObjectToXML(_poliza, null);
        }


        /// <summary>
        /// Maps a type number to a class number: 1 gives 3, 2 gives 2, 3 gives 1, and any other
        /// value, such as 7, gives 0.
        /// </summary>
        private int ObtenerClaseTipoPoliza(int TipoPoliza)
        {
            int ClaseTipoPoliza = 0;
            switch (TipoPoliza)
            {
                case 1://Tipos poliza
                    ClaseTipoPoliza = 3;
                    break;
                case 2:
                    ClaseTipoPoliza = 2;
                    break;
                case 3:
                    ClaseTipoPoliza = 1;
                    break;
                default:
                    break;
            }
            return ClaseTipoPoliza;
        }
        #endregion
    }
}
