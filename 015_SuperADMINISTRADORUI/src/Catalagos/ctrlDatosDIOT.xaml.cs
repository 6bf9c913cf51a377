/*
 * Runs a popup where the user captures or edits one invoice's tax breakdown: taxed, zero-rate and
 * exempt subtotals, VAT, withheld taxes, IEPS and hotel tax. The constructor copies the incoming
 * DatosDIOT and wires the field handlers, and Loaded fills the fields. Each field's "advance"
 * handler ends in SumaTotales, which rebuilds the derived totals. The CFDI button opens an
 * SQL-backed search of received CFD records for the period; AgregarXML normalises the picked
 * record and writes it into the fields. On close a new DatosDIOT is built from the field texts and
 * raised through CerroPopup as the sender, or null when the user did not accept.
 */
#region Directivas
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
using Microsoft.CSharp;


using System.Collections;
#endregion
namespace SuperADMINISTRADOR.UI.Catalagos {
    public partial class ctrlDatosDIOT : Popup {
        #region Variables Globales
        /// <summary>
        /// Supplier picked for this invoice. It stays null until AsignarProveedor runs, is copied
        /// into the result on close, and must be set before the CFDI search while MostrarProveedor
        /// is true.
        /// </summary>
        SuperADMINISTRADOR.UI.Core.ProveedorDTO prov = null;
        /// <summary>
        /// Incoming record. Besides seeding the fields, it holds the search context written later:
        /// RFCReceptor, RFCEmisor and DiasPago.
        /// </summary>
        DatosDIOT _datos;
        /// <summary>
        /// Set only by btnProceder; decides whether Closed raises filled data or null.
        /// </summary>
        bool SelAceptar;
        EventHandler _cerroPopup;
        bool _toogleFlashStatus;
        internal int _IdEmpresa = 0;
        internal int _IdSucursal = 0;
        /// <summary>
        /// Shared-catalog company and branch ids. Both are zero until VerificarComparteCatalogos
        /// fills them, and nonzero values override _IdEmpresa/_IdSucursal in the supplier search
        /// filter.
        /// </summary>
        int _idEmpresaCatalogo;
        int _idSucursalCatalogo;
        /// <summary>
        /// UUID of the linked CFDI, taken from the input or from the picked record and copied into
        /// the result.
        /// </summary>
        string _UUID;
        bool _mostrarProveedor = false;
        #endregion

        #region Eventos Publicos
        /// <summary>
        /// Subscribers get the resulting DatosDIOT as the sender, or null on cancel. Each accessor
        /// builds the new delegate list from the value it read. CompareExchange stores it only if
        /// the field still holds that value; otherwise the loop retries with the newly read list,
        /// so concurrent add/remove calls don't overwrite each other.
        /// </summary>
        public event System.EventHandler CerroPopup {
            add {
                System.EventHandler handler = this._cerroPopup;
                System.EventHandler handler2;
                do {
                    handler2 = handler;
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this._cerroPopup, value2, handler2);
                } while (handler != handler2);
            }
            remove {
                System.EventHandler handler = this._cerroPopup;
                System.EventHandler handler2;
                do {
                    handler2 = handler;
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this._cerroPopup, value2, handler2);
                } while (handler != handler2);
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// datosDIOT must be non-null because its properties are read directly. The supplier panel
        /// starts hidden at height 152; setting MostrarProveedor afterwards shows it and resizes
        /// the fieldset.
        /// </summary>
        public ctrlDatosDIOT(DatosDIOT datosDIOT) {
            InitializeComponent();

            #region Eventos de Controles
            Loaded += new RoutedEventHandler(ctrlDatosDIOT_Loaded);
            _datos = datosDIOT;
            _toogleFlashStatus = false;
            _IdEmpresa = datosDIOT.EmpresaId;
            _IdSucursal = datosDIOT.SucursalId;
            prov = _datos.Proveedor;

            btnProceder.Boton_Click += new EventHandler(btnProceder_Boton_Click);
            // Closing here leaves SelAceptar false, so Closed sends null to subscribers.
            botonCancelar.Boton_Click += (s, a) => { Close(); };
            txtSubtotal.OnControlAdelante += new EventHandler(txtSubtotal_OnControlAdelante);
            txtIva.OnControlAdelante += new EventHandler(txtIva_OnControlAdelante);
            txtIvaIsrRet.OnControlAdelante += new EventHandler(txtIvaIsrRet_OnControlAdelante);
            txtIvaRet.OnControlAdelante += new EventHandler(txtIvaRet_OnControlAdelante);
            txtSubtotalExento.OnControlAdelante += new EventHandler(txtSubtotalExento_OnControlAdelante);
            txtSubtotalTasa0.OnControlAdelante += new EventHandler(txtSubtotalTasa0_OnControlAdelante);
            txtFactura.LostFocus += new RoutedEventHandler(txtFactura_LostFocus);
            btnBuscarCFDI.Boton_Click += new EventHandler(btnBuscarCFDI_Boton_Click);
            Closed += new EventHandler(ctrlDatosDIOT_Closed);
            this.spCFDIStatus.Visibility = System.Windows.Visibility.Collapsed;
            txtProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtProveedor_CajaTexto_KeyDown);
            txtProveedor.LostFocus += new RoutedEventHandler(txtProveedor_LostFocus);
            this.fieldset1.Height = 152;
            this.spProveedor.Visibility = System.Windows.Visibility.Collapsed;
            _mostrarProveedor = false;
            #endregion
        }

        /// <summary>
        /// Fills every field from _datos. When MostrarProveedor is set, it chains three service
        /// calls: first the company RFC (stored as receptor), then the supplier by id, then
        /// AsignarProveedor, and only then focuses the supplier box. Otherwise focus goes straight
        /// to the invoice field.
        /// </summary>
        void ctrlDatosDIOT_Loaded(object sender, RoutedEventArgs e) {
            this.txtFactura.Text = _datos.Factura;
            this.txtSubtotal.Text = _datos.SubTotalGravado.ToString();
            this.txtIva.Text = _datos.IVAGravado.ToString();
            this.txtIvaRet.Text = _datos.IVARetenido.ToString();
            this.txtIvaIsrRet.Text = _datos.ISRRetenido.ToString();
            // Provisional total of taxed amount plus VAT minus withholdings, e.g. 100 + 16 − 0 −
            // 10 = 106. SumaTotales just below rewrites it in the "#,##0.00" format.
            this.txtTotal.Text = (_datos.SubTotalGravado + _datos.IVAGravado - _datos.IVARetenido - _datos.ISRRetenido).ToString();
            this.txtSubtotalExento.Text = _datos.SubTotalExento.ToString();
            this.txtTotalExento.Text = _datos.SubTotalExento.ToString();
            this.txtSubtotalTasa0.Text = _datos.SubTotalTasaCero.ToString();
            this.txtTotalTasa0.Text = _datos.SubTotalTasaCero.ToString();
            this.ctrlFechaFactura.Fecha = _datos.Fecha;

            this.txtIEPS.Text = _datos.IEPS.ToString();
            this.txtHotelero.Text = _datos.ImpHotelero.ToString();
            _UUID = _datos.UUID;
            this.lblUUID.Text = _datos.UUID;

            SumaTotales();

            // If _datos.Proveedor is null, the chain stops after setting RFCReceptor and no field
            // receives focus.
            if (MostrarProveedor)
                ServiciosEmpresa.ObtenerRFC(_IdEmpresa, (s, a) => {
                    _datos.RFCReceptor = s.ToString();
                    if (_datos.Proveedor != null)
                        ServiciosProveedor.BuscarProveedorPorId(_datos.Proveedor.Id, (ps, pa) => {
                            Proveedor p = (Proveedor)ps;
                            if (p.Id > 0) {
                                // AsignarProveedor below overwrites RFCEmisor again with the RFC
                                // returned by the service.
                                _datos.RFCEmisor = _datos.Proveedor.Rfc;
                                AsignarProveedor(p, (ss, aa) => {
                                    txtProveedor.Foco(0);
                                });
                            }
                        });
                });
            else
                txtFactura.Foco(1);
        }

        /// <summary>
        /// Does nothing when there are no subscribers. Amounts come from the field texts through
        /// obtDec, so unparsable text becomes 0. The new object carries only the properties set
        /// here plus the due date.
        /// </summary>
        void ctrlDatosDIOT_Closed(object sender, EventArgs e) {
            if (_cerroPopup != null)
                if (SelAceptar) {
                    DatosDIOT datosDIOT = new DatosDIOT() {
                        Factura = txtFactura.Text,
                        SubTotalGravado = obtDec(txtSubtotal.Text),
                        IVAGravado = obtDec(txtIva.Text),
                        IVARetenido = obtDec(txtIvaRet.Text),
                        ISRRetenido = obtDec(txtIvaIsrRet.Text),
                        SubTotalExento = obtDec(txtSubtotalExento.Text),
                        SubTotalTasaCero = obtDec(txtSubtotalTasa0.Text),
                        Fecha = ctrlFechaFactura.Fecha,
                        IEPS = obtDec(txtIEPS.Text),
                        ImpHotelero = obtDec(txtHotelero.Text),
                        Proveedor = prov,
                        UUID = _UUID
                    };
                    datosDIOT.FechaVencimiento = datosDIOT.Fecha;
                    // Due date is the invoice date plus the supplier's payment days, e.g. a 10th
                    // plus 30 days lands 30 days later. With DiasPago 0 or no date it equals
                    // Fecha, which may be null.
                    if (_datos.DiasPago > 0 && datosDIOT.FechaVencimiento.HasValue) datosDIOT.FechaVencimiento = datosDIOT.FechaVencimiento.Value.AddDays(_datos.DiasPago);
                    _cerroPopup(datosDIOT, new EventArgs());
                }
                else _cerroPopup(null, new EventArgs());
        }

        /// <summary>
        /// Parses with the current culture's number style, which accepts thousands separators, so
        /// formatted text such as "1,203.33" reads back as 1203.33. A failed parse returns 0.
        /// </summary>
        private decimal obtDec(string importe) {
            decimal dec = 0;
            decimal.TryParse(importe, out dec);
            return dec;
        }
        #endregion
        /// <summary>
        /// Requires a supplier when the supplier panel is shown, and takes the emitter RFC from it.
        /// The search covers one calendar month, derived from the record's original Fecha rather
        /// than the date picker, or from the current month when Fecha is null. For example, a date
        /// in February of a leap year gives the 1st to the 29th and mesAnio "02/yyyy".
        /// </summary>
        private void btnBuscarCFDI_Boton_Click(object sender, EventArgs e) {
            if (MostrarProveedor && prov == null) {
                CajaAlerta.Mostrar("Debe Indicar un proveedor", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtProveedor.Foco(0); });
                return;
            }
            else if (MostrarProveedor) _datos.RFCEmisor = prov.Rfc.Trim();
            AdministradorPersistencia ap = new AdministradorPersistencia() {
                TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.CFD),
                TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaCFD)
            };
            string mesAnio = "";
            DateTime fi = DateTime.Now;
            DateTime ff = DateTime.Now;
            if (_datos.Fecha != null) {
                mesAnio = _datos.Fecha.Value.ToString("MM/yyyy");
                fi = new DateTime(_datos.Fecha.Value.Year, _datos.Fecha.Value.Month, 1);
                ff = new DateTime(_datos.Fecha.Value.Year, _datos.Fecha.Value.Month, DateTime.DaysInMonth(_datos.Fecha.Value.Year, _datos.Fecha.Value.Month));
            }
            else {
                fi = new DateTime(fi.Year, fi.Month, 1);
                ff = new DateTime(ff.Year, ff.Month, DateTime.DaysInMonth(ff.Year, ff.Month));
            }
            // The emitter filter is dropped when the emitter RFC equals the fixed value below or
            // equals the receptor RFC. In that case every CFD received in the period is listed.
            string fil = " and cfd.emisorRFC='" + EscaparSQL(_datos.RFCEmisor) + "'";
            if (_datos.RFCEmisor.ToUpper() == "XAXX010101000" || _datos.RFCEmisor.ToUpper() == _datos.RFCReceptor.ToUpper()) fil = "";
            // Rows the user picks in the search are handed to AgregarXML.
            ServiciosBusquedaGenericaSQL.MostrarBusquedaGenerica(ap, "", "", null, "(cfd.receptorRFC='" + EscaparSQL(_datos.RFCReceptor) + "' " + fil + " )", (s, a) => { AgregarXML(s); }, mesAnio, fi, ff);
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside one SQL string literal, e.g. O'Neil
        /// becomes O''Neil. A null value becomes an empty string.
        /// </summary>
        private string EscaparSQL(string valor) {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        /// <summary>
        /// Only a non-empty invoice number is required; the amounts are not checked before
        /// accepting.
        /// </summary>
        private void btnProceder_Boton_Click(object sender, EventArgs e) {
            if (!string.IsNullOrEmpty(txtFactura.Text)) {
                SelAceptar = true;
                Close();
                return;
            }
            CajaAlerta.Mostrar("debe de capturar la Factura.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { txtFactura.Foco(1); });
        }

        /// <summary>
        /// When IVA is empty or written as one of the zero forms listed, it is filled as subtotal ×
        /// 0.16, e.g. 1000 → 160.00. These handlers use decimal.Parse, so non-numeric text throws
        /// here, whereas obtDec would yield 0.
        /// </summary>
        void txtSubtotal_OnControlAdelante(object sender, EventArgs e) {
            if(!string.IsNullOrEmpty(txtSubtotal.Text)){
                if(string.IsNullOrEmpty(txtIva.Text) || txtIva.Text == "0" || txtIva.Text == "0.00" || txtIva.Text == "0.0000")
                    txtIva.Text = (decimal.Parse(txtSubtotal.Text) * decimal.Parse("0.16")).ToString();
            }
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) +
                            (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0)).ToString("#,##0.00");
            SumaTotales();
        }

        /// <summary>
        /// Back-fills the subtotal only when it is empty, as IVA ÷ 0.16, e.g. 160 → "1,000.00". The
        /// total is then recomputed and SumaTotales normalises all totals.
        /// </summary>
        void txtIva_OnControlAdelante(object sender, EventArgs e) {
            if(!string.IsNullOrEmpty(txtIva.Text) && string.IsNullOrEmpty(txtSubtotal.Text))
                txtSubtotal.Text = (decimal.Parse(txtIva.Text) / decimal.Parse("0.16")).ToString("#,##0.00");
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) +
                            (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) -
                            decimal.Parse(string.IsNullOrEmpty(txtIvaIsrRet.Text) ? "0" : txtIvaIsrRet.Text) -
                            decimal.Parse(string.IsNullOrEmpty(txtIvaRet.Text) ? "0" : txtIvaRet.Text)).ToString("#,##0.00");
            SumaTotales();
        }

        /// <summary>
        /// Recomputes the total, mirrors the withholding into its general field, and lets
        /// SumaTotales reformat both.
        /// </summary>
        void txtIvaIsrRet_OnControlAdelante(object sender, EventArgs e) {
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) +
                            (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) -
                            decimal.Parse(string.IsNullOrEmpty(txtIvaIsrRet.Text) ? "0" : txtIvaIsrRet.Text) -
                            decimal.Parse(string.IsNullOrEmpty(txtIvaRet.Text) ? "0" : txtIvaRet.Text)).ToString("#,##0.00");
            txtIvaIsrRetGen.Text = txtIvaIsrRet.Text;
            SumaTotales();
        }

        void txtIvaRet_OnControlAdelante(object sender, EventArgs e) {
            txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) +
                            (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) -
                            decimal.Parse(string.IsNullOrEmpty(txtIvaIsrRet.Text) ? "0" : txtIvaIsrRet.Text) -
                            decimal.Parse(string.IsNullOrEmpty(txtIvaRet.Text) ? "0" : txtIvaRet.Text)).ToString("#,##0.00");
            txtIvaRetGen.Text = txtIvaRet.Text;
            SumaTotales();
        }

        /// <summary>
        /// Zero-rate and exempt amounts have no tax, so their totals just copy the subtotal before
        /// everything is re-summed.
        /// </summary>
        void txtSubtotalExento_OnControlAdelante(object sender, EventArgs e) {
            txtTotalExento.Text = txtSubtotalExento.Text;
            SumaTotales();
        }

        void txtSubtotalTasa0_OnControlAdelante(object sender, EventArgs e) {
            txtTotalTasa0.Text = txtSubtotalTasa0.Text;
            SumaTotales();
        }

        void txtFactura_LostFocus(object sender, RoutedEventArgs e) {
        }

        /// <summary>
        /// Each selected row is a dictionary keyed by cfd* column names. The loop ends with break
        /// after the first row, so only the first selection is used. The invoice label is
        /// serie+folio, or "SF" when there is no folio. Amounts are rounded to two decimals by
        /// formatting and reparsing before "Otro" (other taxes) is folded into the subtotals.
        /// </summary>
        void AgregarXML(object s) {
            List<object> l = (List<object>)s;
            ListaCapturaPolizaDetalleComprobanteNacional lstCompFaltantes = new ListaCapturaPolizaDetalleComprobanteNacional();
            ListaCapturaPolizaDetalleComprobanteNacional lstCpdcn = new ListaCapturaPolizaDetalleComprobanteNacional();
            string mensajeMoneda = ""; 
            foreach (IDictionary<string, object> item in l) {
                if (lstCompFaltantes.Where(f => f.UUID == item["cfdUUID"].ToString()).ToList().Count > 0) break;
                string serie = item["cfdserie"] != null ? item["cfdserie"].ToString() : "";
                string folio = item["cfdfolio"] != null ? item["cfdfolio"].ToString() : "";
                string serieFolio = string.Format("{0}{1}", serie, folio);
                if (string.IsNullOrEmpty(folio))
                    serieFolio = "SF";

                Convert.ToInt32(item["cfdtipoComprobante"]);

                CapturaPolizaDetalleComprobanteNacional cpdcn = new CapturaPolizaDetalleComprobanteNacional() {
                    idCFD = Convert.ToInt32(item["cfdid"]),
                    UUID = item["cfdUUID"] != null ? item["cfdUUID"].ToString() : "",
                    RFC = item["cfdemisorRFC"].ToString(),
                    MontoTotal = Convert.ToDecimal(item["cfdtotalImporte"]),
                    Fecha = Convert.ToDateTime(item["cfdfecha"]),
                    SubTotal = Convert.ToDecimal(item["cfdsubtotalIVA"]),
                    SubTotalTasaCero = Convert.ToDecimal(item["cfdsubtotalTasaCero"]),
                    SubTotalExento = Convert.ToDecimal(item["cfdsubtotalExento"]),
                    IVA = Convert.ToDecimal(item["cfdtotalImporteIva"]),
                    ISRRetenido = Convert.ToDecimal(item["cfdtotalImporteISRRetenido"]),
                    IVARetenido = Convert.ToDecimal(item["cfdtotalImporteIVARetenido"]),
                    Descuento = Convert.ToDecimal(item["cfddescuentoImporte"]),
                    Otro = Convert.ToDecimal(item["cfdtotalOtrosImpuestos"]),
                    SeleccionadoGrid = true,
                    SerieFolio = serieFolio
                };
                // Any currency other than XXX or MXN adds a warning line, shown before the data is
                // applied.
                if (item["cfdmoneda"] != null) {
                    string mon = item["cfdmoneda"].ToString();
                    if(mon != "XXX" && mon != "MXN"){
                        mensajeMoneda += "Comprobante: " + cpdcn.SerieFolio + " con Moneda: " + mon + "\r\n";
                    }
                }

                cpdcn.MontoTotal = Convert.ToDecimal(cpdcn.MontoTotal.ToString("0.00"));
                cpdcn.SubTotal = Convert.ToDecimal(cpdcn.SubTotal.ToString("0.00"));
                cpdcn.SubTotalTasaCero = Convert.ToDecimal(cpdcn.SubTotalTasaCero.ToString("0.00"));
                cpdcn.SubTotalExento = Convert.ToDecimal(cpdcn.SubTotalExento.ToString("0.00"));
                cpdcn.IVA = Convert.ToDecimal(cpdcn.IVA.ToString("0.00"));
                cpdcn.ISRRetenido = Convert.ToDecimal(cpdcn.ISRRetenido.ToString("0.00"));
                cpdcn.IVARetenido = Convert.ToDecimal(cpdcn.IVARetenido.ToString("0.00"));
                cpdcn.Descuento = Convert.ToDecimal(cpdcn.Descuento.ToString("0.00"));
                cpdcn.Otro = Convert.ToDecimal(cpdcn.Otro.ToString("0.00"));
                // totConcep is the document subtotal minus the three split subtotals. A nonzero
                // value means part of the amount is not covered by the taxed, zero-rate or exempt
                // figures.
                decimal totConcep = Convert.ToDecimal(item["cfdsubtotalImporte"]);

                totConcep -= (cpdcn.SubTotal + cpdcn.SubTotalTasaCero + cpdcn.SubTotalExento);

                // Runs only when totConcep ≠ 0 and |Otro| > 0.50. A negative Otro is absorbed
                // first by exempt, then by zero-rate, then by taxed, each cut by at most its own
                // value. Example: exempt 30, zero-rate 50, Otro −70 gives exempt 0, Otro −40, then
                // zero-rate 10 and Otro 0. A positive Otro goes to exempt. Otro is then zeroed,
                // dropping any remainder left after all three are exhausted.
                if(totConcep != Convert.ToDecimal("0.00") &&  Math.Abs(cpdcn.Otro) > Convert.ToDecimal("0.50")){
                    if(cpdcn.Otro < Convert.ToDecimal("0.00")){
                        if(cpdcn.SubTotalExento > Convert.ToDecimal("0.00")){
                            if(cpdcn.SubTotalExento >= Math.Abs(cpdcn.Otro)){
                                cpdcn.SubTotalExento = cpdcn.SubTotalExento + cpdcn.Otro;
                                cpdcn.Otro = 0;
                            }else{
                                cpdcn.Otro = cpdcn.Otro + cpdcn.SubTotalExento;
                                cpdcn.SubTotalExento = 0;
                            }
                        }
                        if(cpdcn.SubTotalTasaCero > Convert.ToDecimal("0.00") && Math.Abs(cpdcn.Otro) > Convert.ToDecimal("0.00")){
                            if(cpdcn.SubTotalTasaCero >= Math.Abs(cpdcn.Otro)){
                                cpdcn.SubTotalTasaCero = cpdcn.SubTotalTasaCero + cpdcn.Otro;
                                cpdcn.Otro = 0;
                            }else{
                                cpdcn.Otro = cpdcn.Otro + cpdcn.SubTotalTasaCero;
                                cpdcn.SubTotalTasaCero = 0;
                            }
                        }
                        if(cpdcn.SubTotal > Convert.ToDecimal("0.00") && Math.Abs(cpdcn.Otro) > Convert.ToDecimal("0.00")){
                            if(cpdcn.SubTotal >= Math.Abs(cpdcn.Otro)){
                                cpdcn.SubTotal = cpdcn.SubTotal + cpdcn.Otro;
                                cpdcn.Otro = 0;
                            }else{
                                cpdcn.Otro = cpdcn.Otro + cpdcn.SubTotal;
                                cpdcn.SubTotal = 0;
                            }
                        }
                    }else{
                        cpdcn.SubTotalExento = cpdcn.SubTotalExento + cpdcn.Otro;
                    }
                    cpdcn.Otro = 0;
                }

                // Rebuilds the total from the parts. A gap of up to 0.50 goes into the taxed
                // subtotal and clears Otro, e.g. 116.30 vs 116.00 adds 0.30. A larger gap goes
                // into exempt.
                decimal totCpdcn = cpdcn.SubTotal + cpdcn.SubTotalTasaCero + cpdcn.SubTotalExento + cpdcn.IVA - cpdcn.ISRRetenido - cpdcn.IVARetenido +  cpdcn.Otro;
                if(cpdcn.MontoTotal != totCpdcn){
                    decimal dif = cpdcn.MontoTotal - totCpdcn;
                    if(Math.Abs(dif) <= decimal.Parse(".5")){
                        cpdcn.SubTotal += dif;
                        cpdcn.Otro = 0;
                    }else{
                        cpdcn.SubTotalExento += dif;
                    }
                }

                // A leftover Otro of 0.50 or less is folded into the taxed subtotal.
                if(Math.Abs(cpdcn.Otro) <= decimal.Parse(".5")){
                    cpdcn.SubTotal += cpdcn.Otro;
                    cpdcn.Otro = 0;
                }

                // A record without a date takes the original Fecha, which must then be non-null.
                if(cpdcn.Fecha == DateTime.MinValue)
                    cpdcn.Fecha = this._datos.Fecha.Value;                

                // Only comprobantes that have a folio are recorded in lstCompFaltantes.
                if (cpdcn.SerieFolio != "SF") 
                    lstCompFaltantes.Add(cpdcn);

                // Same absorption order as above. Otro can still be nonzero here only when the
                // first pass was skipped because totConcep was zero while |Otro| exceeded 0.50.
                if(cpdcn.Otro != Convert.ToDecimal("0.00")){
                    if(cpdcn.Otro < Convert.ToDecimal("0.00")){
                        if(cpdcn.SubTotalExento > Convert.ToDecimal("0.00")){
                            if(cpdcn.SubTotalExento >= Math.Abs(cpdcn.Otro)){
                                cpdcn.SubTotalExento = cpdcn.SubTotalExento + cpdcn.Otro;
                                cpdcn.Otro = 0;
                            }else{
                                cpdcn.Otro = cpdcn.Otro + cpdcn.SubTotalExento;
                                cpdcn.SubTotalExento = 0;
                            }
                        }
                        if(cpdcn.SubTotalTasaCero > Convert.ToDecimal("0.00") && Math.Abs(cpdcn.Otro) > Convert.ToDecimal("0.00")){
                            if(cpdcn.SubTotalTasaCero >= Math.Abs(cpdcn.Otro)){
                                cpdcn.SubTotalTasaCero = cpdcn.SubTotalTasaCero + cpdcn.Otro;
                                cpdcn.Otro = 0;
                            }else{
                                cpdcn.Otro = cpdcn.Otro + cpdcn.SubTotalTasaCero;
                                cpdcn.SubTotalTasaCero = 0;
                            }
                        }
                        if(cpdcn.SubTotal > Convert.ToDecimal("0.00") && Math.Abs(cpdcn.Otro) > Convert.ToDecimal("0.00")){
                            if(cpdcn.SubTotal >= Math.Abs(cpdcn.Otro)){
                                cpdcn.SubTotal = cpdcn.SubTotal + cpdcn.Otro;
                                cpdcn.Otro = 0;
                            }else{
                                cpdcn.Otro = cpdcn.Otro + cpdcn.SubTotal;
                                cpdcn.SubTotal = 0;
                            }
                        }
                    }else{
                        cpdcn.SubTotalExento = cpdcn.SubTotalExento + cpdcn.Otro;
                    }
                    cpdcn.Otro = 0;
                }
                lstCpdcn.Add(cpdcn);
                break;
            }

            // After any currency warning is accepted, looks up DIOT records matching this
            // serie-folio and UUID. With none, the data is applied directly. Otherwise they are
            // listed in ctrlDatosDIOTBusqueda, and the data is applied only if the user clicks
            // Continuar.
            if (lstCpdcn.Count > 0) {
                CapturaPolizaDetalleComprobanteNacional _cpdcn = lstCpdcn[0];
                MostrarMensajeMoneda(mensajeMoneda,(mmm,sss)=>{
                    ServiciosComprobanteXML.BuscarDatosDIOT(_cpdcn.SerieFolio, _cpdcn.UUID, (ds, da) => {
                        ListaDatosDIOTBusqueda ldp = (ListaDatosDIOTBusqueda)ds;
                        if (ldp.Count == 0) {
                            AsignarDatosXML(_cpdcn);
                            return;
                        }
                        ctrlDatosDIOTBusqueda c = new ctrlDatosDIOTBusqueda(ldp, _cpdcn.SerieFolio, _cpdcn.UUID);
                        c.ClickContinuar += new EventHandler((cs, ca) => {
                            AsignarDatosXML(_cpdcn);
                        });
                        c.Show();
                    });
                });
            }
        }

        /// <summary>
        /// The callback runs exactly once: right away when there is no message, or after the alert
        /// is accepted.
        /// </summary>
        private void MostrarMensajeMoneda(string mensaje,EventHandler callback){
            if(!string.IsNullOrEmpty(mensaje)){                
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (sm,am)=>{
                    callback.Invoke(null, new EventArgs());
                });
            }else{
                callback.Invoke(null, new EventArgs());
            }
        }

        /// <summary>
        /// Otro is written into the IEPS field, hotel tax is reset to 0.00, and the UUID is
        /// replaced. SumaTotales then rebuilds the derived fields.
        /// </summary>
        private void AsignarDatosXML(CapturaPolizaDetalleComprobanteNacional cpdcn) {
            this.txtFactura.Text = cpdcn.SerieFolio;
            this.ctrlFechaFactura.Fecha = cpdcn.Fecha;
            this.txtSubtotal.Text = cpdcn.SubtotalRender;
            this.txtIva.Text = cpdcn.IVARender;
            this.txtIvaIsrRet.Text = cpdcn.ISRRetenidoRender;
            this.txtIvaRet.Text = cpdcn.IVARetenidoRender;
            this.txtSubtotalTasa0.Text = cpdcn.SubTotalTasaCeroRender;
            this.txtSubtotalExento.Text = cpdcn.SubTotalExentoRender;
            this.txtIEPS.Text = cpdcn.OtroRender;
            this.txtHotelero.Text = "0.00";
            _UUID= cpdcn.UUID;
            this.lblUUID.Text = cpdcn.UUID;
            SumaTotales();
        }

        /// <summary>
        /// Rebuilds every derived field from the editable ones. IEPS and hotel tax enter no total.
        /// Example: taxed 1000, IVA 160, ISR withheld 100, IVA withheld 106.67 gives total 953.33;
        /// adding zero-rate 200 and exempt 50 gives a general total of 1,203.33. txtTotal is
        /// re-read from its formatted text, which obtDec accepts.
        /// </summary>
        public void SumaTotales() {
            txtSubtotalGeneral.Text = (obtDec(txtSubtotal.Text) + obtDec(txtSubtotalTasa0.Text) + obtDec(txtSubtotalExento.Text)).ToString("#,##0.00");
            txtlvaGeneral.Text = (obtDec(txtIva.Text)).ToString("#,##0.00");
            txtIvaIsrRetGen.Text = (obtDec(txtIvaIsrRet.Text)).ToString("#,##0.00");
            txtIvaRetGen.Text = (obtDec(txtIvaRet.Text)).ToString("#,##0.00");
            txtTotal.Text = (obtDec(txtSubtotal.Text) + obtDec(txtIva.Text) - obtDec(txtIvaIsrRet.Text) - obtDec(txtIvaRet.Text)).ToString("#,##0.00");
            txtTotalTasa0.Text = (obtDec(txtSubtotalTasa0.Text)).ToString("#,##0.00");
            txtTotalExento.Text = (obtDec(txtSubtotalExento.Text)).ToString("#,##0.00");
            txtTotalGeneral.Text = (obtDec(txtTotal.Text) + obtDec(txtTotalTasa0.Text) + obtDec(txtTotalExento.Text)).ToString("#,##0.00");
        }

        /// <summary>
        /// Shows the CFDI status panel with the found or not-found image and label. A not-found
        /// result also sets the flash flag and starts the blinking.
        /// </summary>
        void MostrarCFDIStatus(bool Encontrado = true) {
            this.spCFDIStatus.Visibility = System.Windows.Visibility.Visible;
            this.imgFound.Visibility = Encontrado ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            this.imgNotFound.Visibility = !Encontrado ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            this.txtCFDIStatus.Text = string.Format("CFDI {0}Encontrado...", !Encontrado ? "NO " : "");
            _toogleFlashStatus = !Encontrado;
            if (!Encontrado) //Flashear Status incorrect
                toogleFlash(true);
        }

        /// <summary>
        /// While _toogleFlashStatus is true, it toggles the not-found image and re-arms a one-shot
        /// 1000 ms timer with the opposite state. A later call with Encontrado true clears the flag
        /// and stops the cycle.
        /// </summary>
        private void toogleFlash(bool show) {
            if (_toogleFlashStatus) {
                this.imgNotFound.Visibility = show ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                int espera = 1000;
                Tools.TimerUnaSolaVez(espera, (s, a) => { toogleFlash(!show); });
            }
        }

        /// <summary>
        /// Positive numeric text is treated as a supplier key and looked up within the company and
        /// branch. Zero or non-numeric text opens the generic search instead. A key that is not
        /// found clears the box and refocuses it.
        /// </summary>
        private void BuscarProveedor(string claveProveedor = "", EventHandler callback = null) {
            string clave = string.IsNullOrEmpty(claveProveedor) ? txtProveedor.Text : claveProveedor;
            int cve = 0;
            int.TryParse(clave, out cve);

            if (cve > 0)//Es la clave del Proveedor
                ServiciosProveedor.BuscarProveedorPorClave(cve, _IdEmpresa, _IdSucursal, (s, a) => {
                    Proveedor p = (Proveedor)s;
                    if (p.Id > 0)
                        AsignarProveedor(p, callback);
                    else {
                        lblNombreProveedor.Text = string.Empty;
                        CajaAlerta.Mostrar("No existe el Proveedor indicado.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar
                            , (ss, aa) => { txtProveedor.ValorAnterior = string.Empty; txtProveedor.Text = string.Empty; txtProveedor.Foco(0); });
                    }
                });
            else this.BusquedaGenerica();
        }

        /// <summary>
        /// prov, RFCEmisor and DiasPago are set before the Baja check, so they hold this supplier
        /// even when it is rejected as dado de Baja. prov keeps the name as received, since the
        /// marker replacements below affect only the label.
        /// </summary>
        private void AsignarProveedor(Proveedor p, EventHandler callback = null) {
            prov = new ProveedorDTO() { Id = p.Id, Clave = p.Clave, Nombre = p.Nombre, Rfc = p.Rfc };
            this._datos.RFCEmisor = p.Rfc;
            if(p.FormaPago != null)
                this._datos.DiasPago = p.FormaPago.NumeroDias;
            p.Nombre = p.Nombre.Replace("_ampersam_", "&").Replace("ESTEESUNMAS", "+");
            // A null Baja date means the supplier is active. The callback receives the RFC as its
            // sender.
            if (!p.InformacionGenerica.Baja.HasValue) {
                txtProveedor.Text = p.Clave.ToString();
                lblNombreProveedor.Text = string.Format("{0}{1}", p.Rfc != null ? string.Format("[{0}] ", p.Rfc) : "", p.Nombre);

                if (callback != null)
                    callback(p.Rfc, new System.EventArgs());
            }
            else {
                lblNombreProveedor.Text = string.Empty;
                CajaAlerta.Mostrar("El Proveedor indicado esta dado de Baja.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar
                    , (ss, aa) => { txtProveedor.ValorAnterior = string.Empty; txtProveedor.Text = string.Empty; txtProveedor.Foco(0); });
            }
        }

        void txtProveedor_CajaTexto_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key.Equals(Key.F2))
                this.BusquedaGenerica();
        }

        /// <summary>
        /// Resolves shared-catalog ids first, then filters suppliers by those ids, falling back to
        /// this control's own ids when they are 0. The picked supplier is assigned, and focus moves
        /// to the invoice field.
        /// </summary>
        private void BusquedaGenerica() {
            VerificarComparteCatalogos((s, a) => {
                int idEmpresa = _idEmpresaCatalogo > 0 ? _idEmpresaCatalogo : _IdEmpresa;
                int idSucursal = _idSucursalCatalogo > 0 ? _idSucursalCatalogo : _IdSucursal;
                string filtro = "obj.Empresa.Id = " + idEmpresa + " and obj.Sucursal.Id = " + idSucursal;
                var o = txtProveedor.Valor;
                ServiciosBusquedaGenerica busquedas = new ServiciosBusquedaGenerica();
                busquedas.FiltrarBusqueda(Key.F2, typeof(Proveedor), this.txtProveedor, false, (ss, aa) => {
                    if (ss != null) {
                        Proveedor p = (Proveedor)ss;
                        txtProveedor.Text = p.Clave.ToString();
                        AsignarProveedor(p, (sss, aaa) => { txtFactura.Foco(10); });
                    }
                }, "Clave", 0, filtro, false, "", "", null, o);
            });
        }

        /// <summary>
        /// Looks the supplier up only when the text changed since ValorAnterior and is non-empty.
        /// </summary>
        void txtProveedor_LostFocus(object sender, RoutedEventArgs e) {
            if (this.txtProveedor.Text != this.txtProveedor.ValorAnterior.ToString() && !string.IsNullOrEmpty(this.txtProveedor.Text))
                BuscarProveedor();
        }

        /// <summary>
        /// Caches the shared-catalog ids returned as a two-string array (company, branch). The
        /// service is called only while both are zero, so a 0,0 reply means it is queried again on
        /// the next search.
        /// </summary>
        void VerificarComparteCatalogos(EventHandler callback = null) {
            if (this._idEmpresaCatalogo == 0 && this._idSucursalCatalogo == 0) {
                ServiciosProveedor.VerificarComparteCatalogos(this._IdSucursal, (s, a) => {
                    string[] clave = (string[])s;
                    _idEmpresaCatalogo = int.Parse(clave[0]);
                    _idSucursalCatalogo = int.Parse(clave[1]);
                    if (callback != null)
                        callback(null, new System.EventArgs());
                });
            }
            else if (callback != null)
                callback(null, new System.EventArgs());
        }

        /// <summary>
        /// The setter resizes the fieldset and shows or hides the supplier panel. Loaded reads this
        /// flag, so it must be set before the popup loads to trigger the supplier lookup. It also
        /// makes a supplier mandatory for the CFDI search.
        /// </summary>
        public bool MostrarProveedor {
            get {
                return _mostrarProveedor;
            }
            set {
                _mostrarProveedor = value;
                this.fieldset1.Height = value ? 172 : 152;
                this.spProveedor.Visibility = value ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
        }
    }
}
