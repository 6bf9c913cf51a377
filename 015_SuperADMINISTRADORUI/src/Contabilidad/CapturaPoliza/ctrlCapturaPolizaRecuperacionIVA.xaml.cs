/*
 * Captures or edits one VAT-recovery detail line of a poliza in a popup: supplier, invoice,
 * invoice date, taxable, zero-rate and exempt subtotals, VAT, and ISR and VAT withholdings. The
 * detail passed to the constructor is copied into the boxes on the first Loaded event. Field
 * handlers then keep txtTotal and the general summary boxes recalculated as the user moves through
 * the fields. A supplier is found by clave over AJAX or through the F2 generic search. When the
 * invoice box loses focus, the server checks for duplicate captures, then a CFDI is looked up by
 * RFC and folio, which may overwrite the amounts and set ComprobanteNacional. On close, CerroPopup
 * receives either a new detail built from the boxes or the original one, and the VAT rate is saved
 * to isolated storage.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Contabilidad.CapturaPoliza
{
    public partial class ctrlCapturaPolizaRecuperacionIVA : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Supplier chosen for this line, filled only by AsignarProveedor and null until then.
        /// ValidarFacturaDiot and buscarCFD read it, and it is copied into the detail returned on
        /// accept.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.ProveedorDTO prov;
        /// <summary>
        /// Raised from the Closed handler when it has subscribers; the sender is the resulting
        /// detail object, not this popup.
        /// </summary>
        public event EventHandler CerroPopup;
        private int _IdEmpresa, _IdSucursal;
        /// <summary>
        /// Row position given by the caller, kept as text so it can be compared with the fourth
        /// word of the server's duplicate-check message.
        /// </summary>
        private string _posicion = "";
        /// <summary>
        /// When both are zero, VerificarComparteCatalogos fills them from the server; when
        /// positive, they replace the own company and branch in the F2 search filter.
        /// </summary>
        private int _idEmpresaCatalogo, _idSucursalCatalogo;
        /// <summary>
        /// Isolated-storage file name under which the last VAT percentage typed is kept between
        /// openings.
        /// </summary>
        private string _nombreArchivo = "CapturaPolizaDetalleRecuperacionIVA";
        /// <summary>
        /// Set to true only on the accept paths of btnProceder; the Closed handler uses it to
        /// choose between a rebuilt detail and the original one.
        /// </summary>
        bool SelAceptar = false;
        /// <summary>
        /// Detail supplied by the caller; its values fill the boxes on load, and it is handed back
        /// unchanged when the popup closes without accepting.
        /// </summary>
        SuperADMINISTRADOR.UI.Core.CapturaPolizaDetalleRecuperacionIVA _cpdri;
        /// <summary>
        /// Guards the Loaded handler so a repeated Loaded event does not overwrite what the user
        /// has typed.
        /// </summary>
        bool _loaded;
        /// <summary>
        /// Poliza the caller is editing, compared with the first word of a single duplicate-check
        /// entry to tell whether the match lies in another poliza.
        /// </summary>
        string _polizaActual;

        /// <summary>
        /// Stores the context and wires the control events; no data is shown yet, because the boxes
        /// are filled in the Loaded handler. cpdcn is an existing CFDI for this line, and when
        /// given, the found status is shown on load.
        /// </summary>
        public ctrlCapturaPolizaRecuperacionIVA(int idEmpresa, int idSucursal, SuperADMINISTRADOR.UI.Core.CapturaPolizaDetalleRecuperacionIVA ccri, int idEmpresaCatalogo, int idSucursalCatalogo, SuperADMINISTRADOR.UI.Core.CapturaPolizaDetalleComprobanteNacional cpdcn = null, string polizaActual = "", int _posicionSeleccionada = 0)
        {
            InitializeComponent();
            _IdEmpresa = idEmpresa;
            _IdSucursal = idSucursal;
            _posicion = _posicionSeleccionada.ToString();
            _idEmpresaCatalogo = idEmpresaCatalogo;
            _idSucursalCatalogo = idSucursalCatalogo;
            _polizaActual = polizaActual;
            InitializeComponent();
            _cpdri = ccri;
            _loaded = false;
            _comprobanteNacional = cpdcn;
            base.Loaded += new RoutedEventHandler(ctrlCapturaPolizaRecuperacionIVA_Loaded);
            base.Closed += new EventHandler(ctrlCapturaPolizaRecuperacionIVA_Closed);
            btnProceder.Boton_Click += new EventHandler(btnProceder_Boton_Click);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            txtProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtProveedor_CajaTexto_KeyDown);
            txtProveedor.LostFocus += new RoutedEventHandler(txtProveedor_LostFocus);
            txtFactura.LostFocus += new RoutedEventHandler(txtFactura_LostFocus);
            txtSubtotal.OnControlAdelante += new EventHandler(txtSubtotal_OnControlAdelante);
            txtSubtotal.LostFocus += new RoutedEventHandler(txtSubtotal_LostFocus);
            txtIva.OnControlAdelante += new EventHandler(txtIva_OnControlAdelante);
            txtIva.LostFocus += new RoutedEventHandler(txtIva_LostFocus);
            this.txtIvaIsrRet.OnControlAdelante += new EventHandler(txtIvaIsrRet_OnControlAdelante);
            this.txtIvaRet.OnControlAdelante += new EventHandler(txtIvaRet_OnControlAdelante);
            this.txtSubtotalExento.OnControlAdelante += new EventHandler(txtSubtotalExento_OnControlAdelante);
            this.txtSubtotalTasa0.OnControlAdelante += new EventHandler(txtSubtotalTasa0_OnControlAdelante);
            // The CFDI status panel and UUID label stay hidden until a CFDI is known, either from
            // cpdcn on load or from buscarCFD.
            this.spCFDIStatus.Visibility = System.Windows.Visibility.Collapsed;
            this.lblUUID.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Fills the boxes once from _cpdri, recomputes the summaries, sets the initial focus,
        /// restores the VAT rate and, if a CFDI was passed in, shows its status.
        /// </summary>
        void ctrlCapturaPolizaRecuperacionIVA_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                if (_cpdri.Proveedor != null)
                {
                    // Rebuilds a Core.Proveedor from the stored supplier data, so that
                    // AsignarProveedor fills prov, the clave box and the name label the same way a
                    // lookup would.
                    AsignarProveedor(new Core.Proveedor() 
                        { 
                            Id = _cpdri.Proveedor.Id, 
                            Clave = _cpdri.Proveedor.Clave, 
                            Nombre = _cpdri.Proveedor.Nombre, 
                            Rfc = _cpdri.Proveedor.Rfc 
                        });
                }
                txtFactura.Text = _cpdri.Factura;
                ctrlFechaFactura.Fecha = _cpdri.FechaFactura;
                txtSubtotal.Text = _cpdri.SubTotalGravado.ToString();
                txtIva.Text = _cpdri.IVAGravado.ToString();
                txtTotal.Text = _cpdri.Total.ToString();
                txtIvaIsrRet.Text = _cpdri.ISRRetenido.ToString();
                txtIvaRet.Text = _cpdri.IVARetenido.ToString();
                txtTotalExento.Text = _cpdri.SubTotalExcento.ToString();
                // Zero-rate and exempt amounts carry no tax, so their total boxes repeat the
                // subtotal, as the handlers for those fields also do.
                txtSubtotalTasa0.Text = _cpdri.SubTotalTasaCero.ToString();
                txtTotalTasa0.Text = _cpdri.SubTotalTasaCero.ToString();
                txtSubtotalExento.Text = _cpdri.SubTotalExcento.ToString();
                txtTotalExento.Text = _cpdri.SubTotalExcento.ToString();
                // The summaries are rebuilt from the loaded values; txtTotal keeps the stored
                // Total instead of being recomputed from its parts.
                SumaSubtotales();
                SumaIvas();
                SumaTotales();

                // With a supplier already known, the user starts at the invoice; otherwise at the
                // supplier box.
                if (_cpdri.Proveedor != null)
                {
                    txtFactura.Foco(100);
                }
                else
                {
                    txtProveedor.Foco(100);
                }
                // Restores the last VAT percentage saved on close; a stored "0" is replaced by 16
                // so that the automatic VAT calculation has a rate.
                txtPorcentajeIVA.Text = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivo);
                if (txtPorcentajeIVA.Text == "0")
                { txtPorcentajeIVA.Text = "16"; }
                // A CFDI given by the caller shows as found, with its serie, folio and UUID.
                if (_comprobanteNacional != null)
                {
                    MostrarCFDIStatus();
                }

                _loaded = true;
            }
        }



        /// <summary>
        /// Set by buscarCFD when a CFDI is found, or cleared to null when none is.
        /// MostrarCFDIStatus(true) reads SerieFolio and UUID from it, so it must be set before that
        /// call.
        /// </summary>
        public Core.CapturaPolizaDetalleComprobanteNacional ComprobanteNacional
        {
            get { return _comprobanteNacional; }
            set { _comprobanteNacional = value; }
        }

        /// <summary>
        /// On leaving the subtotal, an empty VAT box, or one holding exactly "0", "0.00" or
        /// "0.0000", is filled with subtotal times the rate fraction. Example: subtotal 1000 at 16
        /// gives 160.00, and total = 1000 + 160 − (0 + 0) = 1,160.00. The summaries are refreshed
        /// afterwards.
        /// </summary>
        void txtSubtotal_OnControlAdelante(object sender, EventArgs e)
        {
                if (!string.IsNullOrEmpty(this.txtSubtotal.Text))
                {
                    if (string.IsNullOrEmpty(this.txtIva.Text) || txtIva.Text == "0" || txtIva.Text =="0.00" || txtIva.Text == "0.0000" )
                        {
                            this.txtIva.Text = (decimal.Parse(this.txtSubtotal.Text) * ObtenerPorcentajeIVA()).ToString();
                        }
                }
                this.txtTotal.Text = (((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0)) - ((txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) + (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0))).ToString("#,##0.00"); 
                SumaSubtotales();
                SumaIvas();
                SumaTotales();
        }

        /// <summary>
        /// Reverse of the subtotal handler: an empty or zero subtotal is derived as VAT divided by
        /// the rate fraction. Example: VAT 160 at 16 gives 160 / 0.16 = 1,000.00. This needs a
        /// nonzero parsable rate in txtPorcentajeIVA, since it divides by it.
        /// </summary>
        void txtIva_OnControlAdelante(object sender, EventArgs e)
        {
                if (!string.IsNullOrEmpty(this.txtIva.Text))
                {
                    if (string.IsNullOrEmpty(this.txtSubtotal.Text) || this.txtSubtotal.Text == "0.00" || this.txtSubtotal.Text == "0" ||  this.txtSubtotal.Text =="0.0000" )
                    {
                        this.txtSubtotal.Text = (decimal.Parse(this.txtIva.Text) / ObtenerPorcentajeIVA()).ToString("#,##0.00");
                    }
                }
                this.txtTotal.Text = (((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0)) - ((txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) + (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0))).ToString("#,##0.00"); 
                SumaSubtotales();
                SumaIvas();
                SumaTotales();
        }

        /// <summary>
        /// Recomputes the total with the withheld ISR subtracted and copies the value to the
        /// general withholding box. The VAT summary is not refreshed because the VAT box does not
        /// change here.
        /// </summary>
        void txtIvaIsrRet_OnControlAdelante(object sender, EventArgs e)
        {
            this.txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - (decimal.Parse(string.IsNullOrEmpty(txtIvaIsrRet.Text) ? "0" : txtIvaIsrRet.Text)) - (decimal.Parse(string.IsNullOrEmpty(txtIvaRet.Text) ? "0" : txtIvaRet.Text))).ToString("#,##0.00"); 
            this.txtIvaIsrRetGen.Text = txtIvaIsrRet.Text;
            SumaSubtotales();
            SumaTotales();
        }

        /// <summary>
        /// Same as the ISR handler, but for withheld VAT, which is copied into its own general box.
        /// </summary>
        void txtIvaRet_OnControlAdelante(object sender, EventArgs e)
        {
            this.txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - (decimal.Parse(string.IsNullOrEmpty(txtIvaIsrRet.Text) ? "0" : txtIvaIsrRet.Text)) - (decimal.Parse(string.IsNullOrEmpty(txtIvaRet.Text) ? "0" : txtIvaRet.Text))).ToString("#,##0.00");
            this.txtIvaRetGen.Text = txtIvaRet.Text;
            SumaSubtotales();
            SumaTotales();
        }

        /// <summary>
        /// Exempt amounts have no tax, so the exempt total simply repeats the subtotal before the
        /// summaries are refreshed.
        /// </summary>
        private void txtSubtotalExento_OnControlAdelante(object sender, EventArgs e)
        {
            this.txtTotalExento.Text = this.txtSubtotalExento.Text;
            SumaSubtotales();
            SumaTotales();
        }

        /// <summary>
        /// Zero-rate amounts likewise carry no VAT, so their total equals their subtotal.
        /// </summary>
        private void txtSubtotalTasa0_OnControlAdelante(object sender, EventArgs e)
        {
            this.txtTotalTasa0.Text = this.txtSubtotalTasa0.Text;
            SumaSubtotales();
            SumaTotales();
        }

        #region Metodos de Busqueda
        void txtProveedor_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 in the supplier box opens the generic search instead of a lookup by clave.
            if (e.Key.Equals(Key.F2)) { BusquedaGenerica(); }
        }

        /// <summary>
        /// Makes sure the shared-catalog ids are known first, which may take a server round trip,
        /// and then searches suppliers of the catalog company and branch. It falls back to the
        /// popup's own ids when a catalog id is not positive.
        /// </summary>
        void BusquedaGenerica()
        {

            VerificarComparteCatalogos(new EventHandler((ss, aa) =>
            {
                int idEmpresaBuscadorCatalogo = _idEmpresaCatalogo > 0 ? _idEmpresaCatalogo : _IdEmpresa;
                int idSucursalBuscadorCatalogo = _idSucursalCatalogo > 0 ? _idSucursalCatalogo : _IdSucursal;
                string filtro = string.Format("obj.Empresa.Id = {0} and obj.Sucursal.Id = {1}", idEmpresaBuscadorCatalogo, idSucursalBuscadorCatalogo);
                ServiciosBusquedaGenerica servBuscador = new ServiciosBusquedaGenerica();

                servBuscador.FiltrarBusqueda(Key.F2, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtProveedor, false, new EventHandler((s, a) =>
                {
                    // A null sender means the search closed without a pick, so nothing changes.
                    if (s != null)
                    {
                        SuperADMINISTRADOR.UI.Core.Proveedor prv = (SuperADMINISTRADOR.UI.Core.Proveedor)s;
                        txtProveedor.Text = prv.Clave.ToString();

                        // After the picked supplier is assigned, focus moves on to the invoice;
                        // the callback runs only if the supplier is not marked as Baja.
                        AsignarProveedor(prv, new EventHandler((sss, aaa) =>
                        {
                            txtFactura.Foco(10);
                        }));
                    }
                }), "Clave", 0, filtro, false, "", "");
            }));
        }

        private void txtProveedor_LostFocus(object sender, RoutedEventArgs e)
        {
            // A lookup is made only when the text is not empty and differs from ValorAnterior, so
            // merely tabbing through an unchanged clave sends no request.
            if (txtProveedor.Text != ((txtProveedor.ValorAnterior)).ToString() && !String.IsNullOrEmpty(txtProveedor.Text))
            {
                BuscarProveedor();
            }
        }

        private void txtFactura_LostFocus(object sender, RoutedEventArgs e)
        {
            // Starts the duplicate check, whose response in turn moves focus to the date and
            // triggers the CFDI lookup.
            ValidarFacturaDiot();
        }

        /// <summary>
        /// Only txtTotal is recomputed here; the general summaries wait for the OnControlAdelante
        /// handlers.
        /// </summary>
        void txtIva_LostFocus(object sender, RoutedEventArgs e)
        {
            this.txtTotal.Text = ((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0) - ((txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) + (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0))).ToString("#,##0.00");
        }

        /// <summary>
        /// Same total formula as the IVA handler: subtotal plus VAT minus both withholdings, with
        /// blank boxes read as zero.
        /// </summary>
        void txtSubtotal_LostFocus(object sender, RoutedEventArgs e)
        {
            this.txtTotal.Text = (((txtSubtotal.Text != "" ? decimal.Parse(txtSubtotal.Text) : 0) + (txtIva.Text != "" ? decimal.Parse(txtIva.Text) : 0)) - ((txtIvaRet.Text != "" ? decimal.Parse(txtIvaRet.Text) : 0) + (txtIvaIsrRet.Text != "" ? decimal.Parse(txtIvaIsrRet.Text) : 0))).ToString("#,##0.00"); 
        }
        #endregion

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            // Closing with SelAceptar still false makes the Closed handler hand back the original
            // detail.
            this.Close();
        }

        /// <summary>
        /// Requires a supplier and an invoice. When both subtotal and VAT are nonzero, it also
        /// requires a rate and compares the VAT with subtotal × rate / 100 rounded to two decimals.
        /// Example: 1000 at 16 gives 160.00; a VAT of 160.01 passes, while 160.02 or 159.98 raises
        /// the confirmation.
        /// </summary>
        void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtProveedor.Text))
            {
                CajaAlerta.Mostrar("debe de Seleccionar un proveedor.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, aa) =>
                { txtProveedor.Foco(100); }));
                return;
            }
            if (string.IsNullOrEmpty(txtFactura.Text))
            {
                CajaAlerta.Mostrar("debe de capturar la Factura.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, aa) =>
                { txtFactura.Foco(100); }));
                return;
            }

            decimal subTotal = 0;
            decimal iva = 0;
            decimal porcentajeIva = 0;
            decimal calculoIva = 0;

            // Unparsable amounts count as zero, so a blank subtotal or VAT skips the rate check
            // entirely.
            if (!decimal.TryParse(txtSubtotal.Text, out subTotal))
                subTotal = 0;
            if (!decimal.TryParse(txtIva.Text, out iva))
                iva = 0;
            if (subTotal != 0 && iva != 0)
            {
                if (!decimal.TryParse(txtPorcentajeIVA.Text, out porcentajeIva))
                    porcentajeIva = 0;
                if (porcentajeIva == 0)
                {
                    CajaAlerta.Mostrar("debe de Indicar la Tasa del Porcentaje del IVA.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, aa) =>
                    { txtPorcentajeIVA.Foco(100); }));
                    return;
                }
                calculoIva = subTotal * (porcentajeIva / 100);
                // Rounds the expected VAT to two decimals by formatting it and parsing the text
                // back.
                calculoIva = Convert.ToDecimal(calculoIva.ToString("###0.00"));
                if ((iva <= (calculoIva - Convert.ToDecimal("0.02"))) || (iva >= (calculoIva + Convert.ToDecimal("0.02"))))
                {
                    // The sender carries the button pressed. Si accepts and closes, No returns
                    // focus to the subtotal, and Cancelar matches no case, so the popup stays
                    // open.
                    CajaAlerta.Mostrar("El IVA no coincide con el Subtotal\r\n" + subTotal.ToString("#,##0.00") + " x " + txtPorcentajeIVA.Text + " % = " + calculoIva.ToString("#,##0.00") + " \r\n¿Desea Continuar?", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarNoCancelar, new EventHandler((ss, aa) =>
                    {
                        enumTipoBotonAlerta _botonAlerta = (enumTipoBotonAlerta)ss;
                        switch (_botonAlerta)
                        {
                            case enumTipoBotonAlerta.Si:
                                {
                                    SelAceptar = true;
                                    this.Close();
                                    break;
                                }
                            case enumTipoBotonAlerta.No:
                                {
                                    txtSubtotal.Foco(100);
                                    break;
                                }
                        }
                    }), "", "_Aceptar", "_Si", "Verificar", "_Cancelar");
                    return;
                }
            }
            // Reached when no rate check applied or the VAT was within tolerance.
            SelAceptar = true;
            this.Close();
        }

        /// <summary>
        /// On accept, builds a new detail from the boxes, where unparsable text becomes 0 through
        /// TryParse; the exempt and zero-rate amounts are read from their total boxes. Otherwise it
        /// returns _cpdri. The VAT rate is saved in either case.
        /// </summary>
        void ctrlCapturaPolizaRecuperacionIVA_Closed(object sender, EventArgs e)
        {
            if (SelAceptar)
            {
                if (CerroPopup != null)
                {
                    decimal subTotal = 0, iva = 0, ivaIsrRet = 0, ivaRet = 0, excento = 0, tasa0 = 0;
                    decimal.TryParse(txtSubtotal.Text, out subTotal);
                    decimal.TryParse(txtIva.Text, out iva);
                    decimal.TryParse(txtIvaIsrRet.Text, out ivaIsrRet);
                    decimal.TryParse(txtIvaRet.Text, out ivaRet);
                    decimal.TryParse(txtTotalExento.Text, out excento);
                    decimal.TryParse(txtTotalTasa0.Text, out tasa0);
                    SuperADMINISTRADOR.UI.Core.CapturaPolizaDetalleRecuperacionIVA cpdriModificado = new Core.CapturaPolizaDetalleRecuperacionIVA()
                    {
                        Proveedor = prov,
                        Factura = txtFactura.Text,
                        FechaFactura = ctrlFechaFactura.Fecha,
                        SubTotalGravado = subTotal,
                        IVAGravado = iva,
                        ISRRetenido = ivaIsrRet,
                        IVARetenido = ivaRet,
                        SubTotalExcento = excento,
                        SubTotalTasaCero = tasa0
                    };
                    CerroPopup(cpdriModificado, new EventArgs());
                }
            }
            else
            {
                if (CerroPopup != null)
                {
                    CerroPopup(_cpdri, new EventArgs());
                }
            }
            // Saving the rate on every close lets the next opening of the popup start from the
            // same percentage.
            VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(this.txtPorcentajeIVA.Text, _nombreArchivo);
        }

        #region Metodos Generales
        /// <summary>
        /// Taxable plus zero-rate plus exempt subtotal, with blanks read as 0 and no number
        /// formatting applied. Example: 1000 + 200 + 50 gives "1250".
        /// </summary>
        public void SumaSubtotales()
        {
            this.txtSubtotalGeneral.Text = (decimal.Parse(string.IsNullOrEmpty(this.txtSubtotal.Text) ? "0" : this.txtSubtotal.Text) + decimal.Parse(string.IsNullOrEmpty(txtSubtotalTasa0.Text) ? "0" : txtSubtotalTasa0.Text) + decimal.Parse(string.IsNullOrEmpty(txtSubtotalExento.Text) ? "0" : txtSubtotalExento.Text)).ToString();
        }

        /// <summary>
        /// VAT is charged only on the taxable part, so the general VAT equals the VAT box, with a
        /// blank read as 0.
        /// </summary>
        public void SumaIvas()
        {
            this.txtlvaGeneral.Text = (decimal.Parse(string.IsNullOrEmpty(this.txtIva.Text) ? "0" : this.txtIva.Text)).ToString();
        }

        /// <summary>
        /// Adds the taxable total (already net of withholdings) to the zero-rate and exempt totals,
        /// with blanks read as 0.
        /// </summary>
        public void SumaTotales()
        {
            this.txtTotalGeneral.Text = (decimal.Parse(string.IsNullOrEmpty(this.txtTotal.Text) ? "0" : this.txtTotal.Text) + decimal.Parse(string.IsNullOrEmpty(txtTotalTasa0.Text) ? "0" : txtTotalTasa0.Text) + decimal.Parse(string.IsNullOrEmpty(txtTotalExento.Text) ? "0" : txtTotalExento.Text)).ToString();
        }

        /// <summary>
        /// Converts the percentage text into a fraction, for example 16 into 0.16; text that does
        /// not parse yields 0.
        /// </summary>
        private decimal ObtenerPorcentajeIVA()
        {
            decimal retorno = 0;
            if (decimal.TryParse(txtPorcentajeIVA.Text, out retorno))
            {
                retorno = retorno / 100m;
            }
            return retorno;
        }

        #endregion

        #region Metodos AJAX
        /// <summary>
        /// Parses the clave, taken from the argument or from the supplier box, as an integer. A
        /// positive value is looked up in the popup's own company and branch rather than the
        /// catalog ones; zero, negative or non-numeric text opens the generic search instead.
        /// </summary>
        void BuscarProveedor(string claveProveedor = "", EventHandler callback = null)
        {
            string cveProveedor = string.IsNullOrEmpty(claveProveedor) ? txtProveedor.Text : claveProveedor;
            int clave = 0;
            int.TryParse(cveProveedor, out clave);
            if (clave > 0)
            {
                VelleLio.Silverlight.Base.AjaxRequest obtenerProveedor = new VelleLio.Silverlight.Base.AjaxRequest();
                obtenerProveedor.Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL";
                obtenerProveedor.Params = new Dictionary<string, object>()
                {
                    { "claveProveedor", string.IsNullOrEmpty(claveProveedor) ? txtProveedor.Text : claveProveedor },
                    { "empresa", _IdEmpresa },
                    { "sucursal", _IdSucursal }
                };
                obtenerProveedor.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    SuperADMINISTRADOR.UI.Core.Proveedor e;
                    // An empty response means no supplier has that clave; otherwise the JSON is
                    // turned into a supplier and the callback is passed along to AsignarProveedor.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        e = (SuperADMINISTRADOR.UI.Core.Proveedor)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.Proveedor), a.Result);
                        AsignarProveedor(e, callback);
                    }
                    else
                    {
                        lblNombreProveedor.Text = string.Empty;
                        CajaAlerta.Mostrar("No existe el Proveedor indicado.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, aa) =>
                        {
                            // Clearing ValorAnterior as well makes retyping the same clave count
                            // as a change in the LostFocus check.
                            txtProveedor.ValorAnterior = string.Empty;
                            txtProveedor.Text = string.Empty;
                            txtProveedor.Foco();
                        }));
                    }
                });

                obtenerProveedor.Request();
            }
            else 
            {
                BusquedaGenerica();
            }
        }

        /// <summary>
        /// Stores the supplier data in prov, restores the markers in the name, then checks Baja. An
        /// active supplier fills the clave box and a label shaped "[RFC] Name", or just the name
        /// when the RFC is null, and passes the RFC to the callback as sender. A supplier marked as
        /// Baja clears the label and the box after an alert.
        /// </summary>
        private void AsignarProveedor(SuperADMINISTRADOR.UI.Core.Proveedor p, EventHandler callback = null)
        {
            prov = new SuperADMINISTRADOR.UI.Core.ProveedorDTO()
            {
                Id = p.Id,
                Clave = p.Clave,
                Nombre = p.Nombre,
                Rfc = p.Rfc
            };

            // Turns the markers "_ampersam_" and "ESTEESUNMAS" back into "&" and "+"; prov was
            // copied before this, so prov.Nombre keeps the text as received.
            p.Nombre = p.Nombre.Replace("_ampersam_", "&").Replace("ESTEESUNMAS", "+");

            if (!p.InformacionGenerica.Baja.HasValue)
            {
                txtProveedor.Text = p.Clave.ToString();
                lblNombreProveedor.Text =  string.Format("{0}{1}", p.Rfc != null ? string.Format("[{0}] ", p.Rfc) : "", p.Nombre);
                if (callback != null)
                {
                    callback(p.Rfc, new EventArgs());
                }
            }
            else
            {
                lblNombreProveedor.Text = string.Empty;
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("El Proveedor indicado esta dado de Baja.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, aa) =>
                {
                    txtProveedor.ValorAnterior = string.Empty;
                    txtProveedor.Text = string.Empty;
                    txtProveedor.Foco();
                }));
            }
        }

        /// <summary>
        /// Runs only with a supplier and an invoice. The server's message lists existing captures
        /// of this invoice and supplier. Several '|'-separated entries are all shown. A single
        /// entry of exactly four space-separated words is compared by its first word with
        /// _polizaActual and by its fourth word with _posicion: another poliza warns, the same
        /// poliza at another position warns that it is already captured, and a full match raises no
        /// alert, since it is this same row.
        /// </summary>
        void ValidarFacturaDiot(EventHandler callback = null)
        {
            if (prov != null && !string.IsNullOrEmpty(txtFactura.Text))
            {
                VelleLio.Silverlight.Base.AjaxRequest verificarFactura = new VelleLio.Silverlight.Base.AjaxRequest();
                verificarFactura.Uri = "Contabilidad/VerificarCapturaDiot";
                verificarFactura.Params = new Dictionary<string, object>()
                {
                    { "factura", txtFactura.Text },
                    { "idProveedor", prov.Id }
                };
                verificarFactura.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    Core.ServerResult serverResult = (Core.ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(Core.ServerResult), a.Result);
                    if (serverResult.success)
                    {
                        string[] informacion = serverResult.message.Split('|');
                        string cadena = "";
                        if (informacion.Length > 1)
                        {
                            // Each '|' becomes a line break so that every poliza found appears on
                            // its own line in the alert.
                            cadena = serverResult.message.Replace("|", "\r\n");
                            CajaAlerta.Mostrar(string.Format("Existen Registros de esa Factura y Provedor en la Póliza(s): \r\n" + cadena), enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarNoCancelar, new EventHandler((ss, aa) =>
                            {
                                // Choosing No sends the user back to the invoice to correct it;
                                // the other buttons leave the flow as it is.
                                if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.No)
                                {
                                    txtFactura.Foco(10);
                                }
                            }));
                        }
                        else
                        {
                            cadena = informacion[0];
                            if (!string.IsNullOrEmpty(cadena))
                            {
                                if (cadena.Split(' ').Length == 4)
                                {
                                    if (cadena.Split(' ')[0].ToString() != _polizaActual)
                                    {
                                        CajaAlerta.Mostrar(string.Format("Existen Registros de esa Factura y Provedor en la Póliza(s): " + cadena), enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarNoCancelar, new EventHandler((ss, aa) =>
                                        {
                                            if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.No)
                                            {
                                                txtFactura.Foco(10);
                                            }
                                        }));
                                    }
                                    else
                                    {
                                        if (cadena.Split(' ')[3].ToString() != _posicion)
                                        {
                                            CajaAlerta.Mostrar(string.Format("Ya esta capturada esta Factura y Provedor: " + cadena), enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarNoCancelar, new EventHandler((ss, aa) =>
                                            {
                                                if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.No)
                                                {
                                                    txtFactura.Foco(10);
                                                }
                                            }));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // These run whatever the check returned, so the CFDI lookup follows every
                    // duplicate check.
                    ctrlFechaFactura.Foco(10);
                    buscarCFD();
                });

                verificarFactura.Request();
            }
        }

        /// <summary>
        /// Looks up CFDIs by trimmed RFC, folio and company, and uses only the first one. Its
        /// amounts are written into the boxes, the date is set, ComprobanteNacional is built, and
        /// the summaries and found status are refreshed. An empty result clears the UUID and
        /// ComprobanteNacional and shows the flashing not-found status.
        /// </summary>
        void buscarCFD(EventHandler callback = null)
        {
            string rfc = "";
            if (!string.IsNullOrEmpty(prov.Rfc))
            {
                rfc = prov.Rfc.Trim();
            }
            if (prov != null && !string.IsNullOrEmpty(txtFactura.Text) && !string.IsNullOrEmpty(rfc))
            {
                VelleLio.Silverlight.Base.AjaxRequest recuperarCFD = new VelleLio.Silverlight.Base.AjaxRequest();
                recuperarCFD.Uri = "Contabilidad/ObtenerCFDIPorProveedorFolio";
                recuperarCFD.Params = new Dictionary<string, object>()
                {
                    { "rfc", rfc },
                    { "folio", txtFactura.Text },
                    { "idEmpresa", _IdEmpresa }
                };

                recuperarCFD.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    Core.ListaComprobante comprobantes = (Core.ListaComprobante)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(Core.ListaComprobante), a.Result);
                    if (comprobantes.Count > 0)
                    {
                        AsignarValorCaja(txtIva, comprobantes[0].TotalImporteIva);
                        AsignarValorCaja(txtIvaIsrRet, comprobantes[0].TotalImporteISRRetenido);
                        AsignarValorCaja(txtIvaRet, comprobantes[0].TotalImporteIVARetenido);
                        // txtTotal takes the CFDI total as it is rather than being recomputed from
                        // subtotal, VAT and withholdings.
                        AsignarValorCaja(txtTotal, comprobantes[0].Total);
                        AsignarValorCaja(txtSubtotal, comprobantes[0].SubTotalQueGravaIVA);
                        AsignarValorCaja(txtSubtotalTasa0, comprobantes[0].SubtotalTasaCero);
                        AsignarValorCaja(txtSubtotalExento, comprobantes[0].SubtotalExento);
                        // When the CFDI does not split its subtotal into taxable, zero-rate and
                        // exempt parts, the whole SubTotal goes into the taxable box.
                        if (comprobantes[0].SubTotalQueGravaIVA + comprobantes[0].SubtotalTasaCero + comprobantes[0].SubtotalExento == 0)
                        {
                            AsignarValorCaja(txtSubtotal, comprobantes[0].SubTotal);
                        }
                        ctrlFechaFactura.Fecha = comprobantes[0].Fecha;
                        ComprobanteNacional = new Core.CapturaPolizaDetalleComprobanteNacional()
                        {
                            Fecha = comprobantes[0].Fecha,
                            MontoTotal = comprobantes[0].Total,
                            RFC = prov.Rfc,
                            SeleccionadoGrid = true,
                            SerieFolio = comprobantes[0].SerieFolio,
                            UUID = comprobantes[0].UUID
                        };

                        SumaSubtotales();
                        SumaIvas();
                        SumaTotales();

                        MostrarCFDIStatus();
                    }
                    else
                    {
                        lblUUID.Text = "";
                        ComprobanteNacional = null;
                        MostrarCFDIStatus(false);
                    }
                });
                recuperarCFD.Request();
            }
        }


        /// <summary>
        /// Asks the server for the shared-catalog company and branch only while both ids are zero;
        /// the reply, for example "5|7", is stored, so later calls skip the request. In every path,
        /// the callback runs once the ids are settled.
        /// </summary>
        void VerificarComparteCatalogos(EventHandler callback = null)
        {
            if (_idEmpresaCatalogo == 0 && _idSucursalCatalogo == 0)
            {
                VelleLio.Silverlight.Base.AjaxRequest verificarEmpresaSucursalCatalogo = new VelleLio.Silverlight.Base.AjaxRequest();
                verificarEmpresaSucursalCatalogo.Uri = "Configuracion/VerificarComparteCatalogos";
                verificarEmpresaSucursalCatalogo.Params = new Dictionary<string, object>()
                {
                    { "idSucursal", _IdSucursal }
                };
                verificarEmpresaSucursalCatalogo.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    string[] rsp = a.Result.Split('|');
                    _idEmpresaCatalogo = int.Parse(rsp[0]);
                    _idSucursalCatalogo = int.Parse(rsp[1]);
                    if (callback != null)
                    {
                        callback(null, new EventArgs());
                    }
                });
                verificarEmpresaSucursalCatalogo.Request();
            }
            else
            {
                if (callback != null)
                {
                    callback(null, new EventArgs());
                }
            }
        }

        void AsignarValorCaja(VelleLio.Silverlight.Controls.CajaTexto txt, decimal importe)
        {
            // The visible text uses grouping and two decimals, while Valor keeps the unformatted
            // number. Example: 1234.5 shows as "1,234.50" with the current culture's separators,
            // and Valor becomes "1234.5".
            txt.Text = importe.ToString("#,##0.00");
            txt.Valor = importe.ToString();
        }

        /// <summary>
        /// While true, toogleFlash keeps rescheduling itself; MostrarCFDIStatus(true) sets it to
        /// false, which ends the loop at the next tick.
        /// </summary>
        bool _toogleFlashStatus;
        Core.CapturaPolizaDetalleComprobanteNacional _comprobanteNacional;
        /// <summary>
        /// Found shows the UUID label and the found image with the supplier name in black. Not
        /// found hides both, starts the flashing not-found image and turns the name red.
        /// </summary>
        void MostrarCFDIStatus(bool Encontrado = true)
        {
            this.spCFDIStatus.Visibility = System.Windows.Visibility.Visible;
            this.lblUUID.Visibility = Encontrado ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            this.imgFound.Visibility = Encontrado ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            this.imgNotFound.Visibility = !Encontrado ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            this.txtCFDIStatus.Text = string.Format("CFDI {0}Encontrado...", !Encontrado ? "NO " : "");

            _toogleFlashStatus = !Encontrado;
            if (!Encontrado)
            {
                toogleFlash();
                this.lblNombreProveedor.Foreground = new SolidColorBrush(Colors.Red);
            }
            else
            {
                lblUUID.Text = string.Format("Serie y Folio: {0}, UUID: {1}", ComprobanteNacional.SerieFolio, ComprobanteNacional.UUID);
                this.lblNombreProveedor.Foreground = new SolidColorBrush(Colors.Black);
            }
        }

        /// <summary>
        /// Alternates the not-found image between visible and collapsed once every 1000 ms through
        /// a one-shot timer that reschedules itself, and stops as soon as _toogleFlashStatus is
        /// false.
        /// </summary>
        private void toogleFlash(bool show = true)
        {
            if (_toogleFlashStatus)
            {
                this.imgNotFound.Visibility = show ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                int ms = 1000;
                Tools.TimerUnaSolaVez(ms, (s, a) =>
                {
                    toogleFlash(!show);
                });
            }
        }
        #endregion
    }
}
