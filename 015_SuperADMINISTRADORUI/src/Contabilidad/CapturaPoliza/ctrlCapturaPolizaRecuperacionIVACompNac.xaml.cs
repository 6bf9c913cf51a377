/*
 * Captures one VAT-recovery detail of a policy in a popup: a supplier, an invoice folio and date,
 * and the amounts (taxed, zero-rate and exempt subtotals, IVA, withholdings, other) with a running
 * total. Amounts are typed, taken from a CFDI looked up by supplier RFC and folio, or taken from
 * CFDIs picked in a generic search; those rows fill a grid that SumarGrid totals back into the
 * boxes. Folios are checked against the supplier's earlier recovery invoices and a server DIOT
 * check. On Proceder the grid rows are kept in Comprobantes, and Closed raises CerroPopup with
 * either a detail rebuilt from the boxes or the untouched input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using System.Text.RegularExpressions;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Contabilidad.CapturaPoliza
{
    public partial class ctrlCapturaPolizaRecuperacionIVACompNac : VelleLio.Silverlight.Controls.Popup
    {
        #region Variables
        /// <summary>
        /// Isolated-storage key for the IVA percentage in txtPorcentajeIVA; it is read on first
        /// load and written back on every close, so the last rate carries over between openings.
        /// </summary>
        String _nombreArchivo = "CapturaPolizaDetalleRecuperacionIVACompNac";
        //Core
        ProveedorDTO prov;
        //Parámetros
        int _IdEmpresa;
        int _IdSucursal;
        //Variables
        int _idEmpresaCatalogo;
        int _idSucursalCatalogo;
        /// <summary>
        /// Selected position kept as text so it can be compared with the fourth space-separated
        /// field of the DIOT check reply; with _polizaActual it tells a hit on this same line apart
        /// from one elsewhere.
        /// </summary>
        string _posicion;
        string _polizaActual;
        /// <summary>
        /// Set only when Proceder accepts the capture; Closed uses it to choose between raising a
        /// detail rebuilt from the boxes and raising the original _cpdri.
        /// </summary>
        bool SelAceptar;
        /// <summary>
        /// Detail handed in by the caller; its values seed the boxes on first load and it is raised
        /// unchanged when the popup closes without Proceder.
        /// </summary>
        CapturaPolizaDetalleRecuperacionIVA _cpdri;
        /// <summary>
        /// Guards the Loaded handler so catalog loading and field seeding happen once even if
        /// Loaded fires again.
        /// </summary>
        bool _loaded;
        /// <summary>
        /// While true, toogleFlash keeps rescheduling itself and blinks the not-found image;
        /// MostrarCFDIStatus sets it from each lookup result, so a later hit ends a running blink.
        /// </summary>
        bool _toogleFlashStatus;
        string _rfcEmpresa;
        /// <summary>
        /// Policy date. It bounds the CFDI search to its month and stands in for an invoice date
        /// that is null or DateTime.MinValue in SumarGrid and DeterminarOtros.
        /// </summary>
        DateTime? _fechaPoliza;
        /// <summary>
        /// Configuration accepted in the popup opened by btnConfiguracion; null until the user
        /// accepts one.
        /// </summary>
        CapturaPolizaRecuperacionIVACompNacConfiguracion _conf;
        /// <summary>
        /// Raised from Closed with the resulting CapturaPolizaDetalleRecuperacionIVA as the sender.
        /// </summary>
        public event EventHandler CerroPopup;
        ListaCapturaPolizaDetalleComprobanteNacional _lcpdcn;
        /// <summary>
        /// Selected CFDI rows. The grid is loaded from a JSON round trip of this list, and Proceder
        /// replaces it with the grid's current data just before closing, so the caller reads the
        /// accepted rows here.
        /// </summary>
        public ListaCapturaPolizaDetalleComprobanteNacional Comprobantes
        {
            get { return _lcpdcn; }
            set { _lcpdcn = value; }
        }
        #endregion

        #region Constructor y Eventos
        /// <summary>
        /// Stores the parameters and wires every handler; nothing is fetched here, since catalog
        /// loading and field seeding wait for Loaded. polizaActual and _posicionSeleccionada feed
        /// the duplicate check in ValidarFacturaDiot, rfcEmpresa and fechaPoliza feed the CFDI
        /// search, and puedeVerConfiguracion only decides whether the configuration button is
        /// shown.
        /// </summary>
        public ctrlCapturaPolizaRecuperacionIVACompNac(int idEmpresa, int idSucursal,
            CapturaPolizaDetalleRecuperacionIVA cpdri,
            int idEmpresaCatalogo, int idSucursalCatalogo,
            ListaCapturaPolizaDetalleComprobanteNacional lcpdcn = null, string polizaActual = "",
            int _posicionSeleccionada = 0, string rfcEmpresa = "", DateTime? fechaPoliza = null,
            bool puedeVerConfiguracion = false)
        {
            InitializeComponent();

            _IdEmpresa = idEmpresa;
            _IdSucursal = idSucursal;
            _idEmpresaCatalogo = idEmpresaCatalogo;
            _idSucursalCatalogo = idSucursalCatalogo;
            _cpdri = cpdri;
            _lcpdcn = lcpdcn;
            _loaded = false;
            _posicion = _posicionSeleccionada.ToString();
            _polizaActual = polizaActual;
            _toogleFlashStatus = false;
            _rfcEmpresa = rfcEmpresa;
            _fechaPoliza = fechaPoliza;
            _conf = null;

            Loaded += ctrlCapturaPolizaRecuperacionIVACompNac_Loaded;
            Closed += ctrlCapturaPolizaRecuperacionIVACompNac_Closed;
            txtProveedor.CajaTexto_KeyDown += txtProveedor_CajaTexto_KeyDown;
            txtProveedor.LostFocus += txtProveedor_LostFocus;
            btnSeleccionar.Boton_Click += btnSeleccionar_Boton_Click;
            btnProceder.Boton_Click += btnProceder_Boton_Click;
            // Cancel only closes; SelAceptar stays false, so Closed hands _cpdri back.
            btnCancelar.Boton_Click += delegate (object s, EventArgs a) { Close(); };

            // A missing list becomes an empty one, so the JSON copy taken in Loaded and the
            // Comprobantes property never start from null.
            if (_lcpdcn == null)
            {
                _lcpdcn = new ListaCapturaPolizaDetalleComprobanteNacional();
            }

            // The grid needs both the row type and the list type to build and hand back its data
            // as ListaCapturaPolizaDetalleComprobanteNacional; deleting a row re-totals the boxes
            // through SumarGrid.
            gridCFDIsSeleccionados.TipoEntidadCaptura = typeof(CapturaPolizaDetalleComprobanteNacional);
            gridCFDIsSeleccionados.TipoEntidadCapturaLista = typeof(ListaCapturaPolizaDetalleComprobanteNacional);
            gridCFDIsSeleccionados.DespuesEliminarRegistro += delegate (object s, EventArgs a) { SumarGrid(); };
            gridCFDIsSeleccionados.HipervinculoCeldaClic += gridCFDIsSeleccionados_HipervinculoCeldaClic;

            // Moving forward from the taxed subtotal fills IVA only when the subtotal is positive
            // and IVA is still zero, at the rate from ObtenerPorcentajeIVA. For example a subtotal
            // of 1,000 at rate 16 gives IVA 160.00; an IVA already typed is left as it is.
            txtSubtotal.OnControlAdelante += delegate (object s, EventArgs a)
            {
                Decimal _subTotal = 0;
                Decimal _iva = 0;
                string _formato = "#,##0.00";
                Decimal.TryParse(txtSubtotal.Text, out _subTotal);
                Decimal.TryParse(txtIva.Text, out _iva);

                if (_subTotal > 0 && _iva == 0)
                {
                    _iva = _subTotal * ObtenerPorcentajeIVA();
                    txtIva.Text = _iva.ToString(_formato);
                }
                SumaTotales();
            };

            txtSubtotal.LostFocus += delegate { SumaTotales(); };

            // The reverse case: a positive IVA with no subtotal derives the subtotal by dividing
            // by the rate, so IVA 160 at rate 16 gives a subtotal of 1,000.00.
            txtIva.OnControlAdelante += delegate (object s, EventArgs a)
            {
                Decimal _subTotal = 0;
                Decimal _iva = 0;
                string _formato = "#,##0.00";
                Decimal.TryParse(txtSubtotal.Text, out _subTotal);
                Decimal.TryParse(txtIva.Text, out _iva);

                if (_iva > 0 && _subTotal == 0)
                {
                    _subTotal = _iva / ObtenerPorcentajeIVA();
                    txtSubtotal.Text = _subTotal.ToString(_formato);
                }
                SumaTotales();
            };

            txtIva.LostFocus += delegate { SumaTotales(); };

            // The other amount boxes only recompute the total when the user moves forward from
            // them or leaves them.
            List<VelleLio.Silverlight.Controls.CajaTexto> _cajas = new List<VelleLio.Silverlight.Controls.CajaTexto>() { txtSubtotalExento, txtSubtotalTasa0, txtIva, txtIvaIsrRet, txtIvaRet, txtOtro };
            foreach (var _caja in _cajas)
            {
                _caja.OnControlAdelante += delegate (object s, EventArgs a) { SumaTotales(); };
                _caja.LostFocus += delegate { SumaTotales(); };
            }

            // Leaving the invoice box with an empty grid first looks the folio up as a CFDI; the
            // DIOT check and the move to the date field run in buscarCFD's callback, which fires
            // only when a CFDI is found. With rows already in the grid the folio goes straight to
            // ValidarFacturaDiot.
            txtFactura.LostFocus += delegate
            {
                ListaCapturaPolizaDetalleComprobanteNacional _listDetalle = gridCFDIsSeleccionados.ObtenerListaDatos();

                if (_listDetalle.Count == 0)
                {
                    buscarCFD(delegate(object ss, EventArgs aa)
                    {
                        ValidarFacturaDiot(delegate(object sss, EventArgs aaa)
                        {
                            ctrlFechaFactura.Foco(100);
                        });
                    });
                }
                else
                {
                    ValidarFacturaDiot();
                }
            };

            // Picking from the supplier list passes an object array whose second item is the key;
            // parsing it to int and back drops leading zeros before BuscarProveedor queries the
            // server.
            txtProveedor.CajaTexto_SeleccionListaCatalogo += delegate(object s, EventArgs a)
            {
                BuscarProveedor(int.Parse(((object[])s)[1].ToString()).ToString());
            };

            // Each box here also has a LostFocus hook attached above, so leaving one runs
            // SumaTotales more than once; every run reads the same boxes and writes the same
            // total.
            List<VelleLio.Silverlight.Controls.CajaTexto> _cajasTotales = new List<VelleLio.Silverlight.Controls.CajaTexto>()
                { txtSubtotalExento, txtSubtotalTasa0, txtSubtotal, txtIva, txtIvaIsrRet, txtIvaRet, txtOtro };
            foreach (var _caja in _cajasTotales)
            {
                _caja.LostFocus += delegate { SumaTotales(); };
            }

            // The configuration popup is created on each click with the company id, and the
            // configuration it reports on accept is stored in _conf.
            btnConfiguracion.Visibility = puedeVerConfiguracion ? Visibility.Visible : Visibility.Collapsed;
            btnConfiguracion.Boton_Click += delegate (object s, EventArgs a)
            {
                var _ctrl = new ctrlCapturaPolizaRecuperacionIVACompNacConfiguracion(idEmpresa);
                _ctrl.ClickAceptar += delegate (object ss, EventArgs aa)
                {
                    _conf = (CapturaPolizaRecuperacionIVACompNacConfiguracion)ss;
                };
                _ctrl.Show();
            };

            // History opens only for a supplier with a non-blank trimmed RFC, and is keyed by
            // company and supplier id rather than by the RFC.
            lnkVerHistorial.Hipervinculo_onClick += delegate (object s, EventArgs a)
            {
                string rfc = "";
                if (prov != null && !string.IsNullOrEmpty(prov.Rfc))
                    rfc = prov.Rfc.Trim();
                if (prov != null && !string.IsNullOrEmpty(rfc))
                {
                    ctrlCapturaPolizaRecuperacionIVACompNacHistorial _ctrl = new ctrlCapturaPolizaRecuperacionIVACompNacHistorial(_IdEmpresa, prov.Id);
                    _ctrl.Show();
                }
            };

            // The found/not-found banner stays hidden until buscarCFD reports a lookup result.
            spCFDIStatus.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region Metodos y funciones
        /// <summary>
        /// Runs once because of _loaded. Sets the supplier box's company, branch and zero count and
        /// loads its catalog; the busy indicator is raised after the load call and cleared in its
        /// callback. When the catalog is ready the boxes are seeded from _cpdri, focus goes to the
        /// first thing still missing (supplier, then folio, else Proceder), the IVA rate is
        /// restored from storage and SumaTotales recomputes the total.
        /// </summary>
        void ctrlCapturaPolizaRecuperacionIVACompNac_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                txtProveedor.IdEmpresa = _IdEmpresa;
                txtProveedor.IdSucursal = _IdSucursal;
                txtProveedor.NumeroCeros = 7;
                txtProveedor.CargarCatalogo(delegate
                {
                    busy_recuperacion_iva.IsBusy = false;

                    // An existing supplier is rebuilt as a Proveedor because AsignarProveedor
                    // takes that type.
                    if (_cpdri.Proveedor != null)
                        AsignarProveedor(new Proveedor() { Id = _cpdri.Proveedor.Id, Clave = _cpdri.Proveedor.Clave, Nombre = _cpdri.Proveedor.Nombre, Rfc = _cpdri.Proveedor.Rfc });
                    txtFactura.Text = _cpdri.Factura;
                    ctrlFechaFactura.Fecha = _cpdri.FechaFactura;
                    txtSubtotal.Text = _cpdri.SubTotalGravado.ToString();
                    txtIva.Text = _cpdri.IVAGravado.ToString();
                    txtTotal.Text = _cpdri.Total.ToString();
                    txtIvaIsrRet.Text = _cpdri.ISRRetenido.ToString();
                    txtIvaRet.Text = _cpdri.IVARetenido.ToString();
                    txtSubtotalTasa0.Text = _cpdri.SubTotalTasaCero.ToString();
                    txtSubtotalExento.Text = _cpdri.SubTotalExcento.ToString();
                    if (_cpdri.Proveedor != null)
                    {
                        if (string.IsNullOrEmpty(txtFactura.Text))
                            txtFactura.Foco(100);
                        else
                            btnProceder.Foco(100);
                    }
                    else
                        txtProveedor.Foco(100);

                    // A stored rate of "0" or nothing falls back to 16, so ObtenerPorcentajeIVA
                    // starts from a nonzero rate on first use.
                    txtPorcentajeIVA.Text = IsolatedStorage.LeerArchivo(_nombreArchivo);
                    if (txtPorcentajeIVA.Text == "0" || string.IsNullOrEmpty(txtPorcentajeIVA.Text))
                        txtPorcentajeIVA.Text = "16";

                    // Otro is filled before SumaTotales runs, so the seeded total includes it.
                    txtOtro.Text = _cpdri.Otro.ToString();

                    SumaTotales();
                });
                busy_recuperacion_iva.IsBusy = true;
                // The grid is given _lcpdcn serialized to JSON and read back rather than _lcpdcn
                // itself; grid edits reach the caller only when Proceder stores the grid data in
                // _lcpdcn.
                gridCFDIsSeleccionados.FuenteDatos = (ListaCapturaPolizaDetalleComprobanteNacional)JsonManager.ConvertJsonToObject(typeof(ListaCapturaPolizaDetalleComprobanteNacional), JsonManager.ConvertObjectToJSON(_lcpdcn));

                _loaded = true;
            }
        }

        /// <summary>
        /// Opens the generic CFDI search and passes the chosen rows to
        /// FinSeleccionBusquedaGenerica. A supplier must already be assigned, since prov.Rfc is
        /// read directly. With a policy date the search covers that month, so a 30-day month gives
        /// day 1 through day 30; without one both bounds are the current moment and no month text
        /// is passed.
        /// </summary>
        void btnSeleccionar_Boton_Click(object sender, EventArgs e)
        {
            // The search returns CFD rows, so the persistence helper is typed for CFD and
            // ListaCFD.
            VelleLio.Silverlight.Controls.AdministradorPersistencia _ap = new VelleLio.Silverlight.Controls.AdministradorPersistencia();
            _ap.TipoEntidad = typeof(CFD);
            _ap.TipoEntidadLista = typeof(ListaCFD);

            string _currentDate = "";
            DateTime dateStart = DateTime.Now, dateEnd = DateTime.Now;
            if (_fechaPoliza.HasValue)
            {
                _currentDate = _fechaPoliza.Value.ToString("MM/yyyy");
                dateStart = new DateTime(_fechaPoliza.Value.Year, _fechaPoliza.Value.Month, 1);
                dateEnd = new DateTime(_fechaPoliza.Value.Year, _fechaPoliza.Value.Month, DateTime.DaysInMonth(_fechaPoliza.Value.Year, _fechaPoliza.Value.Month));
            }

            // Issuer filter on the supplier RFC, with single quotes doubled so the RFC stays
            // inside the SQL string literal.
            string _RFCWhere = " and cfd.emisorRFC='" + prov.Rfc.Trim().Replace("'", "''") + "'";

            // The issuer filter is dropped for the fixed RFC literal and for a supplier whose RFC
            // equals the company's own, so in those cases CFDIs from any issuer addressed to the
            // company are listed.
            if (prov.Rfc.Trim().ToUpper() == "XAXX010101000" || _rfcEmpresa.ToUpper() == prov.Rfc.Trim().ToUpper())
            {
                _RFCWhere = "";
            }

            // Only CFDIs whose receptor is the company and whose estatus is not 2 are offered; the
            // selection callback receives a List<object> of dictionary rows.
            ServiciosBusquedaGenericaSQL.MostrarBusquedaGenerica(_ap, "", "", null, " cfd.estatus <>2 and (cfd.receptorRFC='" + _rfcEmpresa.Replace("'", "''") + "' " + _RFCWhere + " )",
                delegate(object s, EventArgs a)
                {
                    FinSeleccionBusquedaGenerica((List<object>)s);
                }, _currentDate, dateStart, dateEnd);
        }

        /// <summary>
        /// Turns search rows into grid rows. Each row is read as an IDictionary with cfd-prefixed
        /// keys, skipped when its UUID is already in the grid, converted, rounded, balanced by
        /// DeterminarOtros and appended to the grid's list. Rows with a folio are also queued for
        /// the duplicate-invoice check, and the grid is reassigned only after that check, either at
        /// once or from ValidarDetalle's callback.
        /// </summary>
        void FinSeleccionBusquedaGenerica(List<object> _list)
        {
            ListaCapturaPolizaDetalleComprobanteNacional _listDetalle = gridCFDIsSeleccionados.ObtenerListaDatos();
            ListaCapturaPolizaDetalleComprobanteNacional _listValidar = new ListaCapturaPolizaDetalleComprobanteNacional();

            string _mensajeMonedaExtranjera = "";
            foreach (var _item in _list)
            {
                // Duplicate test by UUID against rows already in the grid, so choosing the same
                // CFDI twice adds it once.
                if (_listDetalle.Where(f => f.UUID == ((IDictionary<string, object>)_item)["cfdUUID"].ToString()).ToList().Count == 0)
                {
                    string _serie = ((IDictionary<string, object>)_item)["cfdserie"] != null ? ((IDictionary<string, object>)_item)["cfdserie"].ToString() : "";
                    string _folio = ((IDictionary<string, object>)_item)["cfdfolio"] != null ? ((IDictionary<string, object>)_item)["cfdfolio"].ToString() : "";
                    // Serie and folio are joined with no separator; an empty folio gives "SF" even
                    // when there is a serie, and "SF" rows are left out of the duplicate check.
                    string _serieFolio = string.Format("{0}{1}", _serie, _folio);
                    if (string.IsNullOrEmpty(_folio))
                        _serieFolio = "SF";

                    int _tipoComprobante = Convert.ToInt32(((IDictionary<string, object>)_item)["cfdtipoComprobante"]);
                    // The complement flag arrives as text compared with "Si"; any other value
                    // means no complement.
                    bool _tieneComplementoEstadoCuentaCombustible = ((IDictionary<string, object>)_item)["cfdtieneComplementoEstadoDeCuentaCombustible"].ToString() == "Si";

                    CapturaPolizaDetalleComprobanteNacional _com = new CapturaPolizaDetalleComprobanteNacional()
                    {
                        idCFD = Convert.ToInt32(((IDictionary<string, object>)_item)["cfdid"]),
                        UUID = ((IDictionary<string, object>)_item)["cfdUUID"] != null ? ((IDictionary<string, object>)_item)["cfdUUID"].ToString() : "",
                        RFC = ((IDictionary<string, object>)_item)["cfdemisorRFC"].ToString(),
                        MontoTotal = Convert.ToDecimal(((IDictionary<string, object>)_item)["cfdtotalImporte"]),
                        Fecha = Convert.ToDateTime(((IDictionary<string, object>)_item)["cfdfecha"]),
                        SubTotal = Convert.ToDecimal(((IDictionary<string, object>)_item)["cfdsubtotalIVA"]),
                        SubTotalTasaCero = Convert.ToDecimal(((IDictionary<string, object>)_item)["cfdsubtotalTasaCero"]),
                        SubTotalExento = Convert.ToDecimal(((IDictionary<string, object>)_item)["cfdsubtotalExento"]),
                        IVA = Convert.ToDecimal(((IDictionary<string, object>)_item)["cfdtotalImporteIva"]),
                        ISRRetenido = Convert.ToDecimal(((IDictionary<string, object>)_item)["cfdtotalImporteISRRetenido"]),
                        IVARetenido = Convert.ToDecimal(((IDictionary<string, object>)_item)["cfdtotalImporteIVARetenido"]),
                        Descuento = Convert.ToDecimal(((IDictionary<string, object>)_item)["cfddescuentoImporte"]),
                        Otro = Convert.ToDecimal(((IDictionary<string, object>)_item)["cfdtotalOtrosImpuestos"]),
                        TipoCambio = Convert.ToDecimal(((IDictionary<string, object>)_item)["cfdtipoCambio"]),
                        SeleccionadoGrid = true,
                        SerieFolio = _serieFolio,
                        TieneComplementoCombustible = _tieneComplementoEstadoCuentaCombustible
                    };
                    // Currencies other than XXX and MXN are gathered into one message shown after
                    // the grid is updated; the row keeps its amounts as read, and its exchange
                    // rate is applied to the totals in SumarGrid.
                    if (((IDictionary<string, object>)_item)["cfdmoneda"] != null)
                    {
                        string _moneda = ((IDictionary<string, object>)_item)["cfdmoneda"].ToString();
                        if (_moneda != "XXX" && _moneda != "MXN")
                        {
                            _mensajeMonedaExtranjera += "Comprobante: " + _com.SerieFolio + " con Moneda: " + _moneda + ", Tipo Cambio: " + (_com.TipoCambio).ToString("#,##0.0000##");
                        }
                    }

                    // Amounts are cut to two decimals before the row is queued, so 12.3456 becomes
                    // 12.35; the row in _listValidar is the same object later balanced by
                    // DeterminarOtros.
                    ToDecimalsImports(_com);
                    if (_com.SerieFolio != "SF")
                    {
                        _listValidar.Add(_com);
                    }

                    // DeterminarOtros balances against cfdsubtotalImporte, the CFDI's full
                    // subtotal, while SubTotal holds only the part read from cfdsubtotalIVA.
                    Decimal _SubTotal = Convert.ToDecimal(((IDictionary<string, object>)_item)["cfdsubtotalImporte"]);
                    _com = DeterminarOtros(_com, _SubTotal);
                    _listDetalle.Add(_com);

                    // A fuel-statement complement asks whether to take DIOT data from the CFDI or
                    // from one RFC of the complement. Only the answer reported as _Terc opens the
                    // complement picker; the chosen concept overwrites the boxes with its
                    // subtotal, IVA and total, zeroes the other amounts and assigns the concept's
                    // supplier. The break ends the loop here, so rows selected after this one are
                    // not processed.
                    if (_com.TieneComplementoCombustible)
                    {
                        string Primero = "DIOT del CFDI";
                        string Tercero = "DIOT de un RFC del Complemento";
                        string _msgComp = "Este CFDI contiene un complemento de Estado de Cuenta de Combustibles para Monederos Electrónicos. ¿desea capturar datos para DIOT del CFDI o un RFC del Complemento?";
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_msgComp, VelleLio.Silverlight.Controls.enumTipoAlerta.Pregunta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Sol_Cue_Cer, delegate (object bs, EventArgs ba)
                        {
                            if ((VelleLio.Silverlight.Controls.enumTipoBotonAlerta)bs == VelleLio.Silverlight.Controls.enumTipoBotonAlerta._Terc)
                            {
                                var _ctrlCFCombustible = new ctrlCapturaPolizaRecuperacionIVACompNacComplementoCombustible(_com.UUID);
                                _ctrlCFCombustible.Selecciono += delegate (object cs, EventArgs ca)
                                {
                                    ConceptoEstadoCuentaCombustible conceptoEstadoCuenta = (ConceptoEstadoCuentaCombustible)cs;

                                    string formato = "#,##0.00";

                                    txtSubtotal.Text = conceptoEstadoCuenta.SubTotal.ToString(formato);
                                    txtSubtotalTasa0.Text = "0.00";
                                    txtSubtotalExento.Text = "0.00";
                                    txtIva.Text = conceptoEstadoCuenta.IVA.ToString(formato);
                                    txtIvaIsrRet.Text = "0.00";
                                    txtIvaRet.Text = "0.00";
                                    txtOtro.Text = "0.00";
                                    txtTotal.Text = conceptoEstadoCuenta.Total.ToString(formato);
                                    SumaTotales();

                                    Core.Proveedor proveedor = new Core.Proveedor() { Id = conceptoEstadoCuenta.ProveedorId, Clave = conceptoEstadoCuenta.ProveedorClave, Nombre = conceptoEstadoCuenta.ProveedorNombre, Rfc = conceptoEstadoCuenta.ProveedorRFC };
                                    AsignarProveedor(proveedor);
                                };
                                _ctrlCFCombustible.Show();
                            }
                        }, "", Primero, "_Si", "_No", Tercero);
                        break;
                    }
                }
            }

            // An empty invoice box takes the first grid row's folio, which may be a row that was
            // already in the grid before this selection.
            if (_listDetalle.Count > 0)
            {
                if (string.IsNullOrEmpty(txtFactura.Text))
                    txtFactura.Text = _listDetalle[0].SerieFolio;
            }
            // With folios to check, the supplier's earlier recovery invoices are fetched first and
            // the grid is assigned only when ValidarDetalle has cleared every queued row; if the
            // user stops at a duplicate prompt, the grid is not updated.
            if (_listValidar.Count > 0)
            {
                ServiciosCapturaPoliza.ObtenerFacturasRecuperacionIVA(_IdEmpresa, prov.Id, delegate (object sf, EventArgs af)
                {
                        busy_recuperacion_iva.IsBusy = false;
                        ListaFacturaRecuperacionIVA _listFacturas = (ListaFacturaRecuperacionIVA)sf;
                        ValidarDetalle(_listValidar, _listFacturas, delegate (object va, EventArgs sa)
                        {
                            AsignarGrid(_listDetalle);
                            if (!string.IsNullOrEmpty(_mensajeMonedaExtranjera))
                            {
                                String _msg = _mensajeMonedaExtranjera;
                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_msg, VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar, delegate (object sm, EventArgs am)
                                {
                                    this.txtFactura.Foco(100);
                                }, "");
                            }
                            else
                            {
                                txtFactura.Foco(100);
                            }
                        });
                    });
            }
            else
            {
                // Nothing to check: the rows go to the grid at once and any currency note is shown
                // before focus returns to the invoice box.
                AsignarGrid(_listDetalle);
                if (!string.IsNullOrEmpty(_mensajeMonedaExtranjera))
                {
                    String _msg = _mensajeMonedaExtranjera;
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_msg, VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar, delegate (object sm, EventArgs am)
                    {
                        this.txtFactura.Foco(100);
                    }, "");
                }
                else
                {
                    txtFactura.Foco(100);
                }
            }
        }

        /// <summary>
        /// Multiplies every amount of a row by its exchange rate, leaving amounts as they are when
        /// the rate is 0, then rounds to two decimals; for example 100.00 at a rate of 17.5 becomes
        /// 1,750.00.
        /// </summary>
        void ToTipoCambio(CapturaPolizaDetalleComprobanteNacional _com)
        {
            if (_com.TipoCambio != 0)
            {
                _com.MontoTotal = _com.MontoTotal * _com.TipoCambio;
                _com.SubTotal = _com.SubTotal * _com.TipoCambio;
                _com.SubTotalTasaCero = _com.SubTotalTasaCero * _com.TipoCambio;
                _com.SubTotalExento = _com.SubTotalExento * _com.TipoCambio;
                _com.IVA = _com.IVA * _com.TipoCambio;
                _com.ISRRetenido = _com.ISRRetenido * _com.TipoCambio;
                _com.IVARetenido = _com.IVARetenido * _com.TipoCambio;
                _com.Descuento = _com.Descuento * _com.TipoCambio;
                _com.Otro = _com.Otro * _com.TipoCambio;
            }
            ToDecimalsImports(_com);
        }

        /// <summary>
        /// Rounds each amount to two decimals by formatting with "0.00" and parsing the text back.
        /// The row is changed in place and the same object is returned, so callers may ignore the
        /// result.
        /// </summary>
        CapturaPolizaDetalleComprobanteNacional ToDecimalsImports(CapturaPolizaDetalleComprobanteNacional _com)
        {
            _com.MontoTotal = Convert.ToDecimal(_com.MontoTotal.ToString("0.00"));
            _com.SubTotal = Convert.ToDecimal(_com.SubTotal.ToString("0.00"));
            _com.SubTotalTasaCero = Convert.ToDecimal(_com.SubTotalTasaCero.ToString("0.00"));
            _com.SubTotalExento = Convert.ToDecimal(_com.SubTotalExento.ToString("0.00"));
            _com.IVA = Convert.ToDecimal(_com.IVA.ToString("0.00"));
            _com.ISRRetenido = Convert.ToDecimal(_com.ISRRetenido.ToString("0.00"));
            _com.IVARetenido = Convert.ToDecimal(_com.IVARetenido.ToString("0.00"));
            _com.Descuento = Convert.ToDecimal(_com.Descuento.ToString("0.00"));
            _com.Otro = Convert.ToDecimal(_com.Otro.ToString("0.00"));
            return _com;
        }

        /// <summary>
        /// Checks queued rows one at a time, always listValidar[0], against each earlier recovery
        /// invoice of the supplier. A match shows a prompt and stops; the answer reported as _Cue
        /// focuses the invoice box and ends the chain without calling back, any other answer
        /// removes the row and recurses. A row with no match is removed and the next is checked,
        /// and the callback runs once the list is empty.
        /// </summary>
        void ValidarDetalle(ListaCapturaPolizaDetalleComprobanteNacional listValidar, ListaFacturaRecuperacionIVA listFacturas, EventHandler callback = null)
        {
            if (listValidar.Count > 0)
            {
                foreach (FacturaRecuperacionIVA _facturaRec in listFacturas)
                {
                    var _itemV = listValidar[0];
                    // Folios are compared as numbers: non-digits are stripped and the text is
                    // parsed as Int64, so "A-00123" and "FAC123" both become 123 and match.
                    Regex re = new Regex(@"[^\d]");
                    String _facturaRecuperacion = _facturaRec.Factura;
                    String _facturaRecuperacionNum = re.Replace(_facturaRecuperacion, "");
                    // An earlier invoice with no digits counts as 0.
                    if (String.IsNullOrEmpty(_facturaRecuperacionNum))
                        _facturaRecuperacionNum = "0";
                    Int64 _facturaRecuperacionInt = System.Convert.ToInt64(_facturaRecuperacionNum);
                    _facturaRecuperacion = _facturaRecuperacionInt.ToString();

                    // Queued folios come only from rows whose SerieFolio is not "SF".
                    String _comprobanteFolio = _itemV.SerieFolio;
                    _comprobanteFolio = re.Replace(_comprobanteFolio, "");
                    _comprobanteFolio = System.Convert.ToInt64(_comprobanteFolio).ToString();
                    if (_facturaRecuperacion == _comprobanteFolio)
                    {
                        // The prompt names the earlier policy and its rendered date.
                        string _msg = string.Format("Existen Registros de esa Factura y Provedor en la Póliza(s): " + _facturaRec.Poliza + " " + _facturaRec.FechaRender + ", ¿Desea continuar?", _itemV.SerieFolio);
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_msg, VelleLio.Silverlight.Controls.enumTipoAlerta.Restriccion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Sol_Cue, delegate(object ss, EventArgs aa)
                        {
                            if((VelleLio.Silverlight.Controls.enumTipoBotonAlerta)ss == VelleLio.Silverlight.Controls.enumTipoBotonAlerta._Cue)
                            {
                                txtFactura.Foco(10);
                            }else
                            {
                                listValidar.Remove(_itemV);
                                ValidarDetalle(listValidar, listFacturas, callback);
                            }
                        });
                        // Returning here leaves the rest of the chain to the prompt's callback, so
                        // no further invoices are compared until the user answers.
                        return;
                    }
                }
                // No earlier invoice matched this row, so it is dropped and the next queued row is
                // checked.
                listValidar.Remove(listValidar[0]);
                ValidarDetalle(listValidar, listFacturas, callback);
            }else
                callback(null, new EventArgs());
        }

        /// <summary>
        /// Hooks each row's selection change to SumarGrid so ticking or unticking a row re-totals
        /// the boxes, then makes the list the grid's data and totals it at once.
        /// </summary>
        void AsignarGrid(ListaCapturaPolizaDetalleComprobanteNacional list)
        {
            foreach (CapturaPolizaDetalleComprobanteNacional _item in list)
            {
                _item.CambioSeleccion += delegate (object ss, EventArgs aa) { SumarGrid(); };
            }

            gridCFDIsSeleccionados.FuenteDatos = list;
            SumarGrid();
        }

        /// <summary>
        /// Looks a CFDI up by the supplier's trimmed RFC, the typed folio and the company; nothing
        /// happens without a supplier, an RFC or a folio. On a hit only the first comprobante is
        /// used: it becomes the grid's only row after DeterminarOtros, the found banner shows, a
        /// foreign currency is warned about and the callback gets the new list. On a miss the UUID
        /// label is cleared, the not-found banner blinks and the callback is not called.
        /// </summary>
        void buscarCFD(EventHandler callback = null)
        {
            string _rfc = "";
            if (prov == null)
                return;

            if (!string.IsNullOrEmpty(prov.Rfc))
                _rfc = prov.Rfc.Trim();
            if (prov != null && !string.IsNullOrEmpty(txtFactura.Text) && !string.IsNullOrEmpty(_rfc))
            {
                string RFCCFD = _rfc;
                string folioCFD = txtFactura.Text;
                int idEmpresa = _IdEmpresa;

                ServiciosComprobanteXML.BuscarCFD(RFCCFD, folioCFD, idEmpresa, delegate(object s, EventArgs a)
                {
                    ListaComprobante comprobantes = (ListaComprobante)s;
                    String _msg = "";
                    if (comprobantes.Count > 0)
                    {
                        var _c = new CapturaPolizaDetalleComprobanteNacional()
                        {
                            Fecha = comprobantes[0].Fecha,
                            MontoTotal = comprobantes[0].Total,
                            RFC = prov.Rfc,
                            SeleccionadoGrid = true,
                            SerieFolio = comprobantes[0].SerieFolio,
                            UUID = comprobantes[0].UUID,
                            SubTotal = comprobantes[0].SubTotalQueGravaIVA ,
                            SubTotalTasaCero = comprobantes[0].SubtotalTasaCero,
                            SubTotalExento = comprobantes[0].SubtotalExento,
                            IVA = comprobantes[0].TotalImporteIva,
                            ISRRetenido = comprobantes[0].TotalImporteISRRetenido,
                            IVARetenido = comprobantes[0].TotalImporteIVARetenido,
                            Otro = comprobantes[0].TotalOtrosImpuestos
                        };
                        ListaCapturaPolizaDetalleComprobanteNacional list = new ListaCapturaPolizaDetalleComprobanteNacional();
                        // Balancing uses the comprobante's full SubTotal, while the row's SubTotal
                        // was taken from SubTotalQueGravaIVA.
                        _c = DeterminarOtros(_c, comprobantes[0].SubTotal);
                        list.Add(_c);
                        AsignarGrid(list);
                        MostrarCFDIStatus();
                        // Only currencies other than XXX and MXN are reported, as a warning; the
                        // amounts stay as returned.
                        if (!string.IsNullOrEmpty(comprobantes[0].Moneda))
                        {
                            if (comprobantes[0].Moneda != "XXX" && comprobantes[0].Moneda != "MXN")
                            {
                                _msg = _msg + "Comprobante: " + _c.SerieFolio + " con Moneda: " + comprobantes[0].Moneda + "\r\n";
                            }
                        }
                        if (!string.IsNullOrEmpty(_msg))
                        {
                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_msg, VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar);
                        }
                        if(callback != null){
                            callback(list, new EventArgs());
                        }
                    }else
                    {
                        lblUUID.Text = "";
                        MostrarCFDIStatus(false);
                    }
                });
            }
        }

        /// <summary>
        /// Shows the banner with the matching image and the text "CFDI Encontrado..." or "CFDI NO
        /// Encontrado...", and colors the supplier name red on a miss and black on a hit.
        /// _toogleFlashStatus is set before toogleFlash is called because the blink only starts
        /// while it is true.
        /// </summary>
        void MostrarCFDIStatus(bool Encontrado = true)
        {
            spCFDIStatus.Visibility = Visibility.Visible;
            imgFound.Visibility = Encontrado ? Visibility.Visible : Visibility.Collapsed;
            imgNotFound.Visibility = !Encontrado ? Visibility.Visible : Visibility.Collapsed;
            txtCFDIStatus.Text = string.Format("CFDI {0}Encontrado...", (!Encontrado ? "NO " : ""));

            _toogleFlashStatus = !Encontrado;
            if (!Encontrado)
            {
                toogleFlash(true);
                var _brushRed = new System.Windows.Media.SolidColorBrush(Colors.Red);
                lblNombreProveedor.Foreground = _brushRed;
            }else
            {
                var _brushBlack = new System.Windows.Media.SolidColorBrush(Colors.Black);
                lblNombreProveedor.Foreground = _brushBlack;
            }
        }

        /// <summary>
        /// Shows or hides the not-found image and schedules the opposite call after 1000 ms, giving
        /// a one-second blink. Each call checks _toogleFlashStatus first, so the loop ends at the
        /// first tick after the flag turns false, leaving the image as it last was.
        /// </summary>
        void toogleFlash(bool show)
        {
            if(_toogleFlashStatus)
            {
                imgNotFound.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1000, delegate(object s, EventArgs a)
                {
                    toogleFlash(!show);
                });
            }
        }

        /// <summary>
        /// Asks the server whether the folio is already captured for DIOT with this supplier.
        /// Skipped without a supplier, with an empty folio, or with "SF" in any letter case. The
        /// reply is read one of three ways depending on its shape, each able to warn the user, and
        /// then the method either looks the CFDI up (empty grid) or moves focus to the date.
        /// </summary>
        void ValidarFacturaDiot(EventHandler callback = null)
        {
            if (prov != null && !string.IsNullOrEmpty(txtFactura.Text) && txtFactura.Text.ToLower() != "sf")
            {
                String _uuids = "";
                ListaCapturaPolizaDetalleComprobanteNacional _listDetalle = gridCFDIsSeleccionados.ObtenerListaDatos();
                if (_listDetalle.Count > 0)
                {
                    List<String> uuids;
                    uuids = _listDetalle.Select(f => f.UUID).ToList();
                    // Grid UUIDs are sent comma-joined; an empty grid sends an empty string.
                    _uuids = String.Join(",", uuids.ToArray());
                }
                new AjaxRequest()
                {
                    Uri = "Contabilidad/VerificarCapturaDiot",
                    Params = new Dictionary<string, object>()
                    {
                        { "factura", txtFactura.Text },
                        { "idProveedor", prov.Id },
                        { "uuids", _uuids }
                    },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (result.success)
                        {
                            string[] _msgArr = result.message.Split('|');
                            busy_recuperacion_iva.IsBusy = false;
                            // Several '|' separated entries mean hits in more than one policy;
                            // they are listed one per line and the user either returns to the
                            // folio or continues to the date.
                            if (_msgArr.Length > 1)
                            {
                                string _msg2 = result.message.Replace("|", "\r\n");
                                string _msg = string.Format("Existen Registros de esa Factura y Provedor en la Póliza(s): \r\n" + _msg2, txtFactura.Text);
                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_msg, VelleLio.Silverlight.Controls.enumTipoAlerta.Restriccion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Sol_Cue, delegate(object ss, EventArgs aa)
                                {
                                    if((VelleLio.Silverlight.Controls.enumTipoBotonAlerta)ss == VelleLio.Silverlight.Controls.enumTipoBotonAlerta._Cue)
                                    {
                                        txtFactura.Foco(10);
                                    }else
                                        ctrlFechaFactura.Foco(0);
                                    });
                            }else
                            {
                                string _msg2 = _msgArr[0];
                                // A single entry with more than three space-separated fields
                                // carries a policy and a position: its first field is compared
                                // with _polizaActual and its fourth with _posicion. An entry
                                // matching both is the line being edited and raises no warning.
                                if (!string.IsNullOrEmpty(_msg2) && _msg2.Split(' ').Length > 3)//tiene mas de 3 campos, tiene posición
                                {
                                    if (_msg2.Split(' ')[0].ToString() != _polizaActual)
                                    {
                                        // Another policy already holds this folio; the user may
                                        // continue or go back to the folio box.
                                        string _msg = string.Format("Existen Registros de esa Factura y Provedor en la Póliza(s): " + _msg2 + ", ¿Desea continuar?", txtFactura.Text);
                                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_msg, VelleLio.Silverlight.Controls.enumTipoAlerta.Restriccion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Sol_Cue, delegate (object ss, EventArgs aa)
                                        {
                                            if ((VelleLio.Silverlight.Controls.enumTipoBotonAlerta)ss == VelleLio.Silverlight.Controls.enumTipoBotonAlerta._Cue)
                                            {
                                                this.txtFactura.Foco(10);
                                            }
                                        });
                                    }
                                    else//es la misma póliza
                                    {
                                        // Same policy but another position means the folio is
                                        // already captured on a different line of this policy.
                                        if (_msg2.Split(' ')[3].ToString() != _posicion)//pero no la misma posicion
                                        {
                                            string _msg = string.Format("Ya esta capturada esta Factura y Provedor: " + _msg2, txtFactura.Text);
                                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_msg, VelleLio.Silverlight.Controls.enumTipoAlerta.Restriccion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Sol_Cue, delegate (object ss, EventArgs aa)
                                            {
                                                if ((VelleLio.Silverlight.Controls.enumTipoBotonAlerta)ss == VelleLio.Silverlight.Controls.enumTipoBotonAlerta._Cue)
                                                {
                                                    this.txtFactura.Foco(10);
                                                }
                                            });
                                        }
                                    }
                                }
                                else
                                {
                                    // Without a usable server entry the folio is compared locally
                                    // with the supplier's recovery invoices, as ValidarDetalle
                                    // does, and the first match raises a prompt and stops the
                                    // scan.
                                    ServiciosCapturaPoliza.ObtenerFacturasRecuperacionIVA(_IdEmpresa, prov.Id, delegate (object sf, EventArgs af)
                                    {
                                        busy_recuperacion_iva.IsBusy = false;
                                        ListaFacturaRecuperacionIVA _listFacturas = (ListaFacturaRecuperacionIVA)sf;
                                        foreach (FacturaRecuperacionIVA _facturaRec in _listFacturas)
                                        {
                                            Regex re = new Regex(@"[^\d]");
                                            String _facturaRecuperacion = _facturaRec.Factura;
                                            // Non-digits are stripped and leading zeros trimmed,
                                            // which yields the same text Convert.ToInt64 yields
                                            // for the typed folio, so "000123" equals "123".
                                            _facturaRecuperacion = re.Replace(_facturaRecuperacion, "").TrimStart('0');
                                            if (String.IsNullOrEmpty(_facturaRecuperacion))
                                                _facturaRecuperacion = "0";

                                            String _txtfactura = txtFactura.Text;
                                            _txtfactura = re.Replace(_txtfactura, "");
                                            if (String.IsNullOrEmpty(_txtfactura))
                                                _txtfactura = "0";
                                            _txtfactura = System.Convert.ToInt64(_txtfactura).ToString();
                                            // When neither side has a digit both read "0"; that
                                            // pair is skipped rather than reported as a match.
                                            if(_facturaRecuperacion == "0" && _txtfactura == "0")
                                            {
                                                continue;
                                            }
                                            if (_facturaRecuperacion == _txtfactura)
                                            {
                                                string _msg = string.Format("Existen Registros de esa Factura y Provedor en la Póliza(s): " + _facturaRec.Poliza + " " + _facturaRec.FechaRender + ", ¿Desea continuar?", txtFactura.Text);
                                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_msg, VelleLio.Silverlight.Controls.enumTipoAlerta.Restriccion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Sol_Cue, delegate (object ss, EventArgs aa)
                                                {
                                                    if ((VelleLio.Silverlight.Controls.enumTipoBotonAlerta)ss == VelleLio.Silverlight.Controls.enumTipoBotonAlerta._Cue)
                                                    {
                                                        txtFactura.Foco(10);
                                                    }
                                                });
                                                return;
                                            }
                                        }
                                    });
                                    // Raised after the request starts, so the indicator stays on
                                    // until the reply handler clears it.
                                    busy_recuperacion_iva.IsBusy = true;
                                }
                            }
                        }
                        // This runs after whichever branch was taken, without waiting for any
                        // prompt's answer, so an empty grid starts the CFDI lookup while a prompt
                        // may still be open.
                        if (_listDetalle.Count == 0)
                        {
                            buscarCFD(delegate(object ss, EventArgs aa)
                            {
                                ctrlFechaFactura.Foco(100);
                            });
                        }
                        else
                        {
                            ctrlFechaFactura.Foco(100);
                        }
                    }
                }.Request(null);
                // Raised once the request is sent; a successful reply clears it near the top of
                // the handler.
                busy_recuperacion_iva.IsBusy = true;
            }
        }

        /// <summary>
        /// Reads the rate box as a percentage and returns a fraction, so "16" gives 0.16; text that
        /// does not parse gives 0.
        /// </summary>
        decimal ObtenerPorcentajeIVA()
        {
            decimal _porcentajeIVA = 0;
            if (Decimal.TryParse(txtPorcentajeIVA.Text, out _porcentajeIVA))
            {
                _porcentajeIVA = _porcentajeIVA / 100;
            }
            return _porcentajeIVA;
        }

        /// <summary>
        /// Recomputes txtTotal from the boxes: the three subtotals, IVA and Otro are added and both
        /// withholdings subtracted, and a box that fails to parse counts as 0. For example 1,000
        /// taxed, 160 IVA, 100 ISR withheld and 106.67 IVA withheld give 953.33.
        /// </summary>
        public void SumaTotales()
        {
            String _formato = "#,##0.00";
            Decimal _SubTotal = 0;
            Decimal _SubTotalTasaCero = 0;
            Decimal _SubTotalExento = 0;
            Decimal _IVA = 0;
            Decimal _ISRetenido = 0;
            Decimal _IVARetenido = 0;
            Decimal _imports = 0;
            Decimal _Otro = 0;

            Decimal.TryParse(txtSubtotal.Text, out _SubTotal);
            Decimal.TryParse(txtSubtotalTasa0.Text, out _SubTotalTasaCero);
            Decimal.TryParse(txtSubtotalExento.Text, out _SubTotalExento);
            Decimal.TryParse(txtIva.Text, out _IVA);
            Decimal.TryParse(txtIvaIsrRet.Text, out _ISRetenido);
            Decimal.TryParse(txtIvaRet.Text, out _IVARetenido);
            Decimal.TryParse(txtOtro.Text, out _Otro);

            _imports = _SubTotal + _SubTotalTasaCero + _SubTotalExento + _IVA - _ISRetenido - _IVARetenido + _Otro;

            txtTotal.Text = _imports.ToString(_formato);
        }

        /// <summary>
        /// Rebuilds the boxes from the grid rows. Each amount is multiplied by its row's exchange
        /// rate, with 0 treated as 1, so SubTotal 100 at rate 20 adds 2,000. The first row supplies
        /// the folio, used only when the invoice box is empty, and the date; an empty grid gives
        /// "SF" and the policy date. The value written to txtTotal is replaced by SumaTotales at
        /// the end, which sums the boxes just written.
        /// </summary>
        void SumarGrid()
        {
            ListaCapturaPolizaDetalleComprobanteNacional _listDetalle = gridCFDIsSeleccionados.ObtenerListaDatos();

            String _serie = "";
            String _formato = "#,##0.00";
            DateTime? _fecha = null;
            Decimal _SubTotal = 0;
            Decimal _SubTotalTasaCero = 0;
            Decimal _SubTotalExento= 0;
            Decimal _IVA = 0;
            Decimal _ISRetenido = 0;
            Decimal _IVARetenido = 0;
            Decimal _imports = 0;
            Decimal _Otro = 0;
            Decimal _Descuento = 0;
            Decimal _Total = 0;

            if (_listDetalle.Count > 0)
            {
                _serie = _listDetalle[0].SerieFolio;
                _fecha = _listDetalle[0].Fecha;

                foreach (var _item in _listDetalle)
                {
                    Decimal _tipoCambio = _item.TipoCambio != 0 ? _item.TipoCambio : 1;

                    _SubTotal += _item.SubTotal * _tipoCambio;
                    _SubTotalTasaCero += _item.SubTotalTasaCero * _tipoCambio;
                    _SubTotalExento += _item.SubTotalExento * _tipoCambio;
                    _IVA += _item.IVA * _tipoCambio;
                    _ISRetenido += _item.ISRRetenido * _tipoCambio;
                    _IVARetenido += _item.IVARetenido * _tipoCambio;
                    _Otro += _item.Otro * _tipoCambio;
                    _Descuento += _item.Descuento * _tipoCambio;

                    _Total += (_SubTotal + _SubTotalTasaCero + _SubTotalExento + _IVA - _ISRetenido - _IVARetenido - _Otro - _Descuento);
                }                
            }

            if (string.IsNullOrEmpty(_serie))
                _serie = "SF";
            if (string.IsNullOrEmpty(txtFactura.Text))
                txtFactura.Text = _serie;
            if (!_fecha.HasValue)
                _fecha = _fechaPoliza;
            // DateTime.MinValue is handled like a missing date and also falls back to the policy
            // date.
            if (_fecha == DateTime.MinValue)
                _fecha = _fechaPoliza;

            ctrlFechaFactura.Fecha = _fecha;
            txtSubtotal.Text = _SubTotal.ToString(_formato);
            txtSubtotalTasa0.Text = _SubTotalTasaCero.ToString(_formato);
            txtSubtotalExento.Text = _SubTotalExento.ToString(_formato);
            txtIva.Text = _IVA.ToString(_formato);
            txtIvaIsrRet.Text = _ISRetenido.ToString(_formato);
            txtIvaRet.Text = _IVARetenido.ToString(_formato);
            txtOtro.Text = _Otro.ToString(_formato);
            txtTotal.Text = _Total.ToString(_formato);
            SumaTotales();
        }

        /// <summary>
        /// Resolves the catalog company and branch before a supplier search. Only when both are 0
        /// is the server asked; its reply "company|branch" is parsed into the two fields and the
        /// callback runs. Otherwise the callback runs at once.
        /// </summary>
        void VerificarComparteCatalogos(EventHandler callback = null)
        {
            if (_idEmpresaCatalogo == 0 && _idSucursalCatalogo == 0)
            {
                new AjaxRequest()
                {
                    Uri = "Configuracion/VerificarComparteCatalogos",
                    Params = new Dictionary<string, object>()
                    {
                        { "idSucursal", _IdSucursal }
                    },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        var _ar = a.Result.Split('|');
                        _idEmpresaCatalogo = int.Parse(_ar[0]);
                        _idSucursalCatalogo = int.Parse(_ar[1]);
                        if (callback != null)
                            callback(null, new EventArgs());
                    }
                }.Request(null);
            }
            else
            {
                if (callback != null)
                    callback(null, new EventArgs());
            }
        }

        /// <summary>
        /// Opens the F2 supplier search once the catalog ids are known. Suppliers are limited to
        /// the catalog company and branch, using the popup's own ids where the catalog ones are 0,
        /// and the box's current value prefilters the list. A chosen supplier is written to the box
        /// and assigned, and focus then moves to the invoice.
        /// </summary>
        void BusquedaGenerica()
        {
            VerificarComparteCatalogos(delegate(object vs, EventArgs va)
            {
                int empCat = _idEmpresaCatalogo > 0 ? _idEmpresaCatalogo : _IdEmpresa;
                int sucCat = _idSucursalCatalogo > 0 ? _idSucursalCatalogo : _IdSucursal;
                string _compartir = "obj.Empresa.Id = " + empCat + " and obj.Sucursal.Id = " + sucCat;

                ServiciosBusquedaGenerica servicioBP = new ServiciosBusquedaGenerica();
                String _preFilter = txtProveedor.Valor;
                servicioBP.FiltrarBusqueda(Key.F2, typeof(Proveedor), txtProveedor, false, delegate(object ss, EventArgs aa)
                {
                    if (ss != null)
                    {
                        Proveedor _ins = (Proveedor)ss;
                        txtProveedor.Text = _ins.Clave.ToString();
                        AsignarProveedor(_ins, delegate(object sss, EventArgs aaa)
                        {
                            txtFactura.Foco(10);
                        });
                    }
                }, "Clave", compartir: _compartir, preFilter: _preFilter);
            });
        }

        void txtProveedor_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2))
            {
                BusquedaGenerica();
            }
        }

        /// <summary>
        /// A lookup runs only when the text differs from the box's previous value and is not empty,
        /// so leaving an unchanged supplier does not query again.
        /// </summary>
        void txtProveedor_LostFocus(object sender, RoutedEventArgs e)
        {
            if (txtProveedor.Text != txtProveedor.ValorAnterior.ToString() && !string.IsNullOrEmpty(txtProveedor.Text))
            {
                BuscarProveedor();
            }
        }

        /// <summary>
        /// Fetches a supplier by key for the company and branch. The key is the argument when
        /// given, otherwise the box text; one that does not parse as an int above 0 opens the
        /// search popup instead. An empty reply means no such supplier: after the user
        /// acknowledges, the box and its previous value are cleared and focused. Otherwise the JSON
        /// becomes a Proveedor passed to AsignarProveedor with the callback.
        /// </summary>
        void BuscarProveedor(string claveProveedor = "", EventHandler callback = null)
        {
            string _claveProveedor = string.IsNullOrEmpty(claveProveedor) ? txtProveedor.Text : claveProveedor;
            int _claveProveedorInt = 0;
            int.TryParse(_claveProveedor, out _claveProveedorInt);
            if (_claveProveedorInt > 0)
            {
                new AjaxRequest()
                {
                    Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL",
                    Params = new Dictionary<string, object>()
                    {
                        { "claveProveedor", string.IsNullOrEmpty(claveProveedor) ? txtProveedor.Text : claveProveedor },
                        {"empresa", _IdEmpresa },
                        {"sucursal", _IdSucursal }
                    },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        if(!string.IsNullOrEmpty(a.Result))
                        {
                            Core.Proveedor _prov = (Core.Proveedor)JsonManager.ConvertJsonToObject(typeof(Core.Proveedor), a.Result);
                            AsignarProveedor(_prov, callback);
                        }
                        else
                        {
                            lblNombreProveedor.Text = string.Empty;
                            string _msg = "No existe el Proveedor indicado.";
                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_msg, VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar, delegate (object ss, EventArgs aa)
                            {
                                this.txtProveedor.ValorAnterior = string.Empty;
                                this.txtProveedor.Text = string.Empty;
                                this.txtProveedor.Foco(0);
                            }, "");
                        }
                    }
                }.Request(null);
            }
            else
            {
                BusquedaGenerica();
            }
        }

        /// <summary>
        /// Makes p the current supplier. prov is set before the name is decoded and before the
        /// status check, so it keeps the raw name and stays set even for a supplier with a Baja
        /// date. An active supplier fills the key box and the label "[RFC] Name", without the
        /// bracket part when Rfc is null, and the callback gets the RFC as sender; a supplier with
        /// a Baja date clears the label, warns and empties the box.
        /// </summary>
        void AsignarProveedor(Core.Proveedor p, EventHandler callback = null)
        {
            prov = new ProveedorDTO() { Id = p.Id, Clave = p.Clave, Nombre = p.Nombre, Rfc = p.Rfc };
            // Placeholders in the name are turned back into & and + for display.
            p.Nombre = p.Nombre.Replace("_ampersam_", "&").Replace("ESTEESUNMAS", "+");
            if (!p.InformacionGenerica.Baja.HasValue)
            {
                txtProveedor.Text = p.Clave.ToString();
                lblNombreProveedor.Text = string.Format("{0}{1}", p.Rfc != null ? string.Format("[{0}] ", p.Rfc) : "", p.Nombre);
                if(callback != null)
                    callback(p.Rfc, new EventArgs());
            }
            else
            {
                lblNombreProveedor.Text = string.Empty;
                string _msg = "El Proveedor indicado esta dado de Baja.";
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_msg, VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar, delegate (object ss, EventArgs aa)
                {
                    this.txtProveedor.ValorAnterior = string.Empty;
                    this.txtProveedor.Text = string.Empty;
                    this.txtProveedor.Foco(0);
                }, "");
            }
        }

        /// <summary>
        /// Moves the Otro amount of a row into its subtotals so the row balances. _SubTotal is the
        /// CFDI's full subtotal, reduced first to what the three subtotals fail to cover. Otro is
        /// redistributed here only when that gap is nonzero and Otro exceeds 0.50 in size: a
        /// negative Otro is absorbed by exempt, then zero-rate, then taxed subtotal, each only
        /// while positive, and a positive Otro is added to exempt.
        /// </summary>
        CapturaPolizaDetalleComprobanteNacional DeterminarOtros(CapturaPolizaDetalleComprobanteNacional _com, decimal _SubTotal)
        {
            _SubTotal = _SubTotal - (_com.SubTotal + _com.SubTotalTasaCero + _com.SubTotalExento);
            if (_SubTotal != Convert.ToDecimal("0.00") && Math.Abs(_com.Otro) > Convert.ToDecimal("0.50"))//solo lo usamos cuando no cuadra
            {
                // For example Otro -200 with exempt 150 and taxed 800: exempt drops to 0 leaving
                // Otro -50, zero-rate is skipped, taxed becomes 750 and Otro 0. Anything left
                // after the three steps is discarded by the zeroing below.
                if (_com.Otro < Convert.ToDecimal("0.00"))//El otro es negativo
                {
                    if (_com.SubTotalExento > Convert.ToDecimal("0.00"))
                    {
                        if (_com.SubTotalExento >= Math.Abs(_com.Otro))//el otro no excede la cantidad a sumar del exento
                        {
                            _com.SubTotalExento = _com.SubTotalExento + _com.Otro;
                            _com.Otro = 0;
                        }
                        else
                        {
                            _com.Otro = _com.Otro + _com.SubTotalExento;
                            _com.SubTotalExento = 0;
                        }
                    }

                    if (_com.SubTotalTasaCero > Convert.ToDecimal("0.00") && Math.Abs(_com.Otro) > Convert.ToDecimal("0.00"))
                    {
                        if (_com.SubTotalTasaCero >= Math.Abs(_com.Otro))//el otro no excede la cantidad a sumar
                        {
                            _com.SubTotalTasaCero = _com.SubTotalTasaCero + _com.Otro;
                            _com.Otro = 0;
                        }
                        else
                        {
                            _com.Otro = _com.Otro + _com.SubTotalTasaCero;
                            _com.SubTotalTasaCero = 0;
                        }
                    }

                    if (_com.SubTotal > Convert.ToDecimal("0.00") && Math.Abs(_com.Otro) > Convert.ToDecimal("0.00"))
                    {
                        if (_com.SubTotal >= Math.Abs(_com.Otro))//el otro no excede la cantidad a sumar
                        {
                            _com.SubTotal = _com.SubTotal + _com.Otro;
                            _com.Otro = 0;
                        }
                        else
                        {
                            _com.Otro = _com.Otro + _com.SubTotal;
                            _com.SubTotal = 0;
                        }
                    }
                }
                else//El otro es positivo
                {
                    // A positive Otro goes to the exempt subtotal in full, so Otro 50 raises
                    // exempt from 0 to 50.
                    _com.SubTotalExento = _com.SubTotalExento + _com.Otro;
                }
                _com.Otro = 0;
            }
            // The row total is recomputed with the SumaTotales formula and compared with the CFDI
            // total. A gap of at most 0.5 goes into the taxed subtotal and clears Otro, so
            // 1,160.30 against 1,160.00 adds 0.30; a larger gap goes to exempt, so a gap of 5.00
            // raises exempt by 5.00.
            Decimal totalgrid = _com.SubTotal + _com.SubTotalTasaCero + _com.SubTotalExento + _com.IVA - _com.ISRRetenido - _com.IVARetenido + _com.Otro;
            if (_com.MontoTotal != totalgrid)
            {
                Decimal _diferencia = _com.MontoTotal - totalgrid;
                if (Math.Abs(_diferencia) <= decimal.Parse(".5"))
                {
                    _com.SubTotal += _diferencia;
                    _com.Otro = 0;
                }
                else
                    _com.SubTotalExento += _diferencia;
            }

            // A leftover Otro of 0.5 or less in size is folded into the taxed subtotal.
            if (Math.Abs(_com.Otro) <= decimal.Parse(".5"))
            {
                _com.SubTotal += _com.Otro;
                _com.Otro = 0;
            }

            // A row with no date takes the policy date, which requires _fechaPoliza to have a
            // value at this point.
            if (_com.Fecha == DateTime.MinValue)
                _com.Fecha = _fechaPoliza.Value;

            // Second pass of the same redistribution without the gap and 0.50 conditions; it
            // covers an Otro that stayed because the subtotals already matched the CFDI subtotal,
            // so Otro is always 0 when the method returns.
            if (_com.Otro != Convert.ToDecimal("0.00"))//solo lo usamos cuando no cuadra
            {
                if (_com.Otro < Convert.ToDecimal("0.00"))//El otro es negativo
                {
                    if (_com.SubTotalExento > Convert.ToDecimal("0.00"))
                    {
                        if (_com.SubTotalExento >= Math.Abs(_com.Otro))//el otro no excede la cantidad a sumar del exento
                        {
                            _com.SubTotalExento = _com.SubTotalExento + _com.Otro;
                            _com.Otro = 0;
                        }
                        else
                        {
                            _com.Otro = _com.Otro + _com.SubTotalExento;
                            _com.SubTotalExento = 0;
                        }
                    }

                    if (_com.SubTotalTasaCero > Convert.ToDecimal("0.00") && Math.Abs(_com.Otro) > Convert.ToDecimal("0.00"))
                    {
                        if (_com.SubTotalTasaCero >= Math.Abs(_com.Otro))//el otro no excede la cantidad a sumar
                        {
                            _com.SubTotalTasaCero = _com.SubTotalTasaCero + _com.Otro;
                            _com.Otro = 0;
                        }
                        else
                        {
                            _com.Otro = _com.Otro + _com.SubTotalTasaCero;
                            _com.SubTotalTasaCero = 0;
                        }
                    }

                    if (_com.SubTotal > Convert.ToDecimal("0.00") && Math.Abs(_com.Otro) > Convert.ToDecimal("0.00"))
                    {
                        if (_com.SubTotal >= Math.Abs(_com.Otro))//el otro no excede la cantidad a sumar
                        {
                            _com.SubTotal = _com.SubTotal + _com.Otro;
                            _com.Otro = 0;
                        }
                        else
                        {
                            _com.Otro = _com.Otro + _com.SubTotal;
                            _com.SubTotal = 0;
                        }
                    }
                }
                else//El otro es positivo
                {
                    _com.SubTotalExento = _com.SubTotalExento + _com.Otro;
                }
                _com.Otro = 0;
            }

            return _com;
        }

        /// <summary>
        /// Asks the server to print the given comprobante ids and opens the result in a new browser
        /// window. A reply with success false shows its message and a transport error shows a fixed
        /// one. On success the first '|' segment of the message is a path appended to the server
        /// URI.
        /// </summary>
        private void ImprimirCFDCFDI(string id)
        {
            busy_recuperacion_iva.IsBusy = true;
            AjaxRequest _ar = new AjaxRequest();
            _ar.Uri = "Fiscal/ImprimirComprobantesSL";
            _ar.Params = new Dictionary<string, object>();
            _ar.Params.Add("ids", id);
            _ar.Params.Add("tipoBusqueda", 2);
            _ar.Params.Add("pantalla", "Contabilidad - Captura Póliza - Captura DIOT");
            _ar.Params.Add("empresa", 0);
            _ar.Params.Add("sucursal", 0);
            _ar.Params.Add("esNomina", false);
            _ar.AjaxResponse += delegate (object s, UploadStringCompletedEventArgs a)
            {
                if (a.Error == null)
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (!result.success)
                    {
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(result.message, VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar, delegate (object sss, EventArgs aaa)
                        {

                        });
                        return;
                    }

                    String _uri = VelleLio.Silverlight.Base.Tools.ServerUri() + result.message.Split('|')[0];
                    HtmlPage.Window.Eval("window.open('" + _uri + "')");
                }
                else
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Ocurrio un error al imprimir.", VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar, delegate (object sss, EventArgs aaa)
                    {

                    });
                }
            };
            _ar.Request(busy_recuperacion_iva);
        }

        /// <summary>
        /// Requests the XML of a non-payroll comprobante by id with emitido set to false, clears
        /// the busy indicator when the reply arrives, and opens the returned path under the server
        /// URI in a new window.
        /// </summary>
        private void funcionVerXml(long id)
        {
            busy_recuperacion_iva.IsBusy = true;
            AjaxRequest _ar = new AjaxRequest();
            _ar.Uri = "Fiscal/ConsultarXMLPorId";
            _ar.Params = new Dictionary<string, object>()
            {
                { "id", id },
                { "emitido", false },
                { "esNomina", false }
            };
            _ar.AjaxResponse += delegate (object s, UploadStringCompletedEventArgs a)
            {
                busy_recuperacion_iva.IsBusy = false;
                HtmlPage.Window.Eval("window.open('" + VelleLio.Silverlight.Base.Tools.ServerUri() + a.Result + "')");
            };
            _ar.Request(null);
        }

        /// <summary>
        /// Validates, in order, supplier, folio, and a date that is neither null nor
        /// DateTime.MinValue, stopping at the first gap with a message that returns focus there.
        /// When subtotal and IVA are both nonzero, the rate must be nonzero and IVA must lie within
        /// 0.02 of subtotal times rate, or the user is asked whether to accept anyway.
        /// </summary>
        void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtProveedor.Text))
            {
                string _msg = "debe de Seleccionar un proveedor.";
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_msg, VelleLio.Silverlight.Controls.enumTipoAlerta.Restriccion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar, delegate (object ss, EventArgs aa)
                {
                    txtProveedor.Foco(100);
                });
                return;
            }

            if (string.IsNullOrEmpty(txtFactura.Text))
            {
                string _msg = string.Format("debe de capturar la Factura.");
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_msg, VelleLio.Silverlight.Controls.enumTipoAlerta.Restriccion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar, delegate (object ss, EventArgs aa)
                {
                    txtFactura.Foco(100);
                });
                return;
            }

            if (ctrlFechaFactura.Fecha == null)
            {
                string _msg = string.Format("debe de capturar la Fecha.");
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_msg, VelleLio.Silverlight.Controls.enumTipoAlerta.Restriccion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar, delegate (object ss, EventArgs aa)
                {
                    ctrlFechaFactura.Foco(100);
                });
                return;
            }

            if (ctrlFechaFactura.Fecha == DateTime.MinValue)
            {
                string _msg = string.Format("debe de capturar la Fecha.");
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_msg, VelleLio.Silverlight.Controls.enumTipoAlerta.Restriccion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar, delegate (object ss, EventArgs aa)
                {
                    ctrlFechaFactura.Foco(100);
                });
                return;
            }

            Decimal _subtotal;
            Decimal _iva;
            Decimal _porcentajeIVA;
            Decimal _ivaCalculado;

            _subtotal = 0;
            _iva = 0;
            _porcentajeIVA = 0;
            _ivaCalculado = 0;

            Decimal.TryParse(txtSubtotal.Text, out _subtotal);
            Decimal.TryParse(txtIva.Text, out _iva);
            if (_subtotal != 0 && _iva != 0)
            {
                Decimal.TryParse(txtPorcentajeIVA.Text, out _porcentajeIVA);
                if (_porcentajeIVA == 0)
                {
                    string _msg = "debe de Indicar la Tasa del Porcentaje del IVA.";
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_msg, VelleLio.Silverlight.Controls.enumTipoAlerta.Restriccion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar, delegate (object ss, EventArgs aa)
                    {
                        txtPorcentajeIVA.Foco(100);
                    });
                    return;
                }

                // The expected IVA is rounded to two decimals and the typed IVA passes only when
                // strictly inside 0.02 of it: at 1,000 and rate 16 the expected 160.00 accepts
                // 159.99 through 160.01 and questions 159.98 or 160.02.
                _ivaCalculado = _subtotal * (_porcentajeIVA / 100);
                _ivaCalculado = Convert.ToDecimal(_ivaCalculado.ToString("###0.00"));
                if (_iva <= (_ivaCalculado - Convert.ToDecimal("0.02")) || _iva >= (_ivaCalculado + Convert.ToDecimal("0.02")))
                {
                    string _msgTit = "Verificar";
                    string _msg = "El IVA no coincide con el Subtotal\r\n"
                        + _subtotal.ToString("#,##0.00") + " x " + txtPorcentajeIVA.Text + " % = " + _ivaCalculado.ToString("#,##0.00")
                        + " \r\n¿Desea Continuar?";
                    // The button reported as _Sol accepts exactly as a passing check would and
                    // _Cue returns to the subtotal; any other button leaves the popup open with
                    // nothing changed.
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_msg, VelleLio.Silverlight.Controls.enumTipoAlerta.Restriccion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Sol_Cue, delegate (object ss, EventArgs aa)
                    {
                        VelleLio.Silverlight.Controls.enumTipoBotonAlerta _b = (VelleLio.Silverlight.Controls.enumTipoBotonAlerta)ss;
                        switch (_b)
                        {
                            case VelleLio.Silverlight.Controls.enumTipoBotonAlerta._Sol:
                                SelAceptar = true;
                                _lcpdcn = gridCFDIsSeleccionados.ObtenerListaDatos();
                                Close();
                                break;
                            case VelleLio.Silverlight.Controls.enumTipoBotonAlerta._Cue:
                                txtSubtotal.Foco(100);
                                break;
                        }
                    }, "", "_Aceptar", "_Si", _msgTit);
                    return;
                }
            }

            // SelAceptar and _lcpdcn are set before Close because Closed reads the flag and the
            // caller reads Comprobantes once the event is raised.
            SelAceptar = true;
            _lcpdcn = gridCFDIsSeleccionados.ObtenerListaDatos();
            Close();
        }

        /// <summary>
        /// After an accepted capture, and only when CerroPopup has a listener, a new detail is
        /// built from the boxes and raised; its Descuento is always 0 because no box feeds
        /// _Descuento. Without acceptance the caller's _cpdri is raised unchanged. In both cases
        /// the rate text is saved for the next opening.
        /// </summary>
        void ctrlCapturaPolizaRecuperacionIVACompNac_Closed(object sender, EventArgs e)
        {
            if (SelAceptar)
            {
                if (CerroPopup != null)
                {
                    Decimal _SubTotal = 0, _Iva = 0, _IvaIsrRet = 0, _IvaRet = 0, _Exento = 0, _TasaCero = 0, _Otro = 0, _Descuento = 0;

                    Decimal.TryParse(txtSubtotal.Text, out _SubTotal);
                    Decimal.TryParse(txtIva.Text, out _Iva);
                    Decimal.TryParse(txtIvaIsrRet.Text, out _IvaIsrRet);
                    Decimal.TryParse(txtIvaRet.Text, out _IvaRet);
                    Decimal.TryParse(txtSubtotalExento.Text, out _Exento);
                    Decimal.TryParse(txtSubtotalTasa0.Text, out _TasaCero);
                    Decimal.TryParse(txtOtro.Text, out _Otro);

                    CapturaPolizaDetalleRecuperacionIVA _CapturaPolizaDetalleRecuperacionIVA = new CapturaPolizaDetalleRecuperacionIVA()
                    {
                        Proveedor = prov,
                        Factura = txtFactura.Text,
                        FechaFactura = ctrlFechaFactura.Fecha,
                        SubTotalGravado = _SubTotal,
                        IVAGravado = _Iva,
                        ISRRetenido = _IvaIsrRet,
                        IVARetenido = _IvaRet,
                        SubTotalExcento = _Exento,
                        SubTotalTasaCero = _TasaCero,
                        Otro = _Otro,
                        Descuento = _Descuento
                    };

                    CerroPopup(_CapturaPolizaDetalleRecuperacionIVA, new EventArgs());
                }
            }
            else
            {
                CerroPopup(_cpdri, new EventArgs());
            }
            IsolatedStorage.GrabarArchivo(txtPorcentajeIVA.Text, _nombreArchivo);
        }

        /// <summary>
        /// The sender is an object array holding row and column. The clicked row is selected and
        /// read, and a row with neither UUID nor idCFD is ignored. Column 11 prints and column 12
        /// opens the XML; other columns do nothing.
        /// </summary>
        void gridCFDIsSeleccionados_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            int _renglon = (int)((object[])sender)[0];
            int _col = (int)((object[])sender)[1];

            gridCFDIsSeleccionados.SeleccionarRenglon(_renglon);

            CapturaPolizaDetalleComprobanteNacional _item = (CapturaPolizaDetalleComprobanteNacional)gridCFDIsSeleccionados.ItemSeleccionado;

            if (string.IsNullOrEmpty(_item.UUID) && _item.idCFD == 0)
                return;

            // With only the UUID known, the id is fetched by UUID first and the chosen action runs
            // in that callback; the return keeps the direct switch below from running with idCFD
            // 0.
            if (_item.idCFD == 0)
            {
                String _listIDs = _item.UUID;
                //Tenemos UUID pero no tenemos id
                ServiciosComprobanteXML.ObtenerComprobantesIdPorUUID(_listIDs, (_s, _a) =>
                {
                    long _id = Convert.ToInt64(_s);

                    switch (_col)
                    {
                        case 11://impresión
                            ImprimirCFDCFDI(_id.ToString());
                            break;
                        case 12://XML
                            funcionVerXml(_id);
                            break;
                    }
                });

                return;
            }

            switch (_col)
            {
                case 11://impresión
                    ImprimirCFDCFDI(_item.idCFD.ToString());
                    break;
                case 12://XML
                    funcionVerXml(_item.idCFD);
                    break;
            }
        }
        #endregion
    }
}
