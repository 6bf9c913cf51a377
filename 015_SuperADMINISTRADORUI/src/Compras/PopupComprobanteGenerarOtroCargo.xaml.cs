/*
 * Lets the user add one extra charge to a purchase (Compra) or edit one it already has. The user
 * picks a charge from a catalogue filtered by company and branch, then a currency, an account, a
 * category and optional DIOT invoice data, and types an amount or a percentage. Selecting a charge
 * fetches its definition from the server. Its flags switch the form between percentage mode and
 * amount mode, with or without IVA, and the LostFocus handlers recompute IVA, total or the
 * percentage preview. Selections gather in the CargoExtraCompra field; Accept validates and
 * closes, and the Closed handler fills a freshly fetched definition by reflection and raises
 * CerrarCargos with it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupComprobanteGenerarOtroCargo
    {
        #region Campos Privados

        /// <summary>
        /// Set to true only by an Accept that passes every check. The Closed handler reads it to
        /// decide whether to build and publish the charge, so Cancel or any other close publishes
        /// nothing.
        /// </summary>
        bool _esAceptar;
        int _idEmpresa;
        int _idSucursal;
        /// <summary>
        /// Zero means a new charge. A positive value is a one-based row in _compra.CargosExtras
        /// whose charge is edited, e.g. 2 loads CargosExtras[1].
        /// </summary>
        int _ren=0;
        /// <summary>
        /// Currency type of the purchase. On close it is compared with the second space-separated
        /// token of the chosen currency's Extra text to decide whether the amount is converted.
        /// </summary>
        string _tipoMonmeda = "";
        Compra _compra;
        /// <summary>
        /// Working record that the selection handlers and the DIOT dialog fill in. On close its
        /// currency, account, category, dates and fiscal amounts are copied onto the published
        /// charge. In edit mode it is replaced by the existing row.
        /// </summary>
        CargoExtraCompra CargoExtraCompra = new CargoExtraCompra();

        /// <summary>
        /// Si tiene seleccionado un porcentaje
        /// </summary>
        bool porPorcentaje;

        /// <summary>
        /// Indica que el el cargo tomara el total del comprobanta para realizar las operaciónes
        /// </summary>
        bool tomarTotal;

        /// <summary>
        /// Copied from the selected charge definition. It decides whether the IVA and total boxes
        /// are shown and whether the rate starts at tasaSerie or at 0.00.
        /// </summary>
        bool manejaIva;

        decimal tasa;
        /// <summary>
        /// Rate passed in by the caller, written into the rate box when the selected charge handles
        /// IVA.
        /// </summary>
        decimal tasaSerie;
        /// <summary>
        /// Charge amount computed in percentage mode by txtImporte_LostFocus. It is published as
        /// ImporteCargo on close, so it holds whatever the last focus loss computed.
        /// </summary>
        decimal importeCargoPorc;
        /// <summary>
        /// Percentage typed in percentage mode, e.g. 5 for 5%.
        /// </summary>
        decimal tasaCaja;
        bool utilizaCargoPorImporte;
        /// <summary>
        /// When true, Accept requires an account to be selected in cboCxp.
        /// </summary>
        bool _generaCarteraCargoExtra;
        /// <summary>
        /// When true, Accept requires a provider on CargoExtraCompra, which only the DIOT dialog
        /// assigns here.
        /// </summary>
        bool _provCargoExtraObligatorio;
        /// <summary>
        /// Exchange rate from the caller. It is written into txtTipoCambio when the form completes
        /// and again on each charge selection, replacing whatever the user typed there.
        /// </summary>
        decimal _tipoCambio;
        int _idMonedacompra;

        #endregion
        #region Inicializar
        /// <summary>
        /// Stores the context, binds the existing row when editing and wires the handlers. No
        /// catalogue is loaded here; loading waits for the request manager's FormComplete,
        /// subscribed on Loaded. Enter moves from importe, tasa and tipo de cambio to Accept, and
        /// from moneda to tipo de cambio.
        /// </summary>
        public PopupComprobanteGenerarOtroCargo(int idEmpresa, int idSucursal, object comprobante, decimal tasaS, bool utilizaCargosPorImporte, string tipoMoneda, decimal tipoCambio = 0, int idMonedaCompra = 0, bool generaCarteraCargoExtra = false, bool provCargoExtraObligatorio = false, int ren = 0)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _compra = (Compra)comprobante;
            _generaCarteraCargoExtra = generaCarteraCargoExtra;
            _ren = ren;

            // The existing row is loaded only when the purchase already has extra charges and a
            // row number was given; otherwise the fresh empty record is kept.
            if (_compra.CargosExtras != null && _compra.CargosExtras.Count > 0 && ren > 0)
                CargoExtraCompra = _compra.CargosExtras[ren - 1];
            _tipoMonmeda = tipoMoneda;
            _tipoCambio = tipoCambio;
            _idMonedacompra = idMonedaCompra;
            _provCargoExtraObligatorio = provCargoExtraObligatorio;
            utilizaCargoPorImporte = utilizaCargosPorImporte;
            cboOtrosCargos.NombreEntidad = "OtroCargoCompra";
            tasaSerie = tasaS;
            this.Loaded += new RoutedEventHandler(PopupComprobanteGenerarOtroCargo_Loaded);
            // Cancel clears the accept flag before closing, so the Closed handler publishes
            // nothing.
            btnCancelar.Boton_Click += (s, a) => { _esAceptar = false; Close(); };
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            cboCategoriaCargo.Hipervinculo_onClick += new EventHandler(cboCategoriaCargo_Hipervinculo_onClick);
            Closed += new EventHandler(PopupComprobanteGenerarOtroCargo_Closed);
            txtImporte.LostFocus += new RoutedEventHandler(txtImporte_LostFocus);
            txtTasa.LostFocus += new RoutedEventHandler(txtTasa_LostFocus);
            this.lblDatosDiot.Hipervinculo_onClick += new EventHandler(lblDatosDiot_Hipervinculo_onClick);
            txtTasa.ControlSiguiente = btnAceptar;
           
            cboOtrosCargos.ElementoSeleccionado += new EventHandler(cboOtrosCargos_ElementoSeleccionado);

            txtImporte.ControlSiguiente = btnAceptar;
            cboMoneda.ControlSiguiente = txtTipoCambio;
            txtTipoCambio.ControlAnterior = cboMoneda;
            txtTipoCambio.ControlSiguiente = btnAceptar;

            cboCxp.ElementoSeleccionado += new EventHandler(cboCxp_ElementoSeleccionado);
            cboMoneda.ElementoSeleccionado += new EventHandler(cboMoneda_ElementoSeleccionado);

            cboCategoriaCargo.ElementoSeleccionado += new EventHandler(cboCategoriaCargo_ElementoSeleccionado);
        }
        #endregion

        /// <summary>
        /// Records the chosen category as a new object holding only its Id. A cleared selection (Id
        /// 0) leaves the previous category in place.
        /// </summary>
        void cboCategoriaCargo_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboCategoriaCargo.SelectedId != 0)
                CargoExtraCompra.CargoExtraCompraCategoria = new CargoExtraCompraCategoria { Id = cboCategoriaCargo.SelectedId };
        }

        void cboCategoriaCargo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens a generic catalogue editor bound to the category combo, so categories can be
            // added, changed or listed. The three columns map to Clave, Nombre and CodigoContable
            // of CargoExtraCompraCategoria.
            ctrlCatalogoGenerico ctrl = new ctrlCatalogoGenerico(cboCategoriaCargo)
            {
                Icono = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuCategoria.png", UriKind.RelativeOrAbsolute)) },
                Titulo = "Categoría Cargo (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                Width=574,
                EtiquetaClave = "Categoría Cargo",
                EtiquetaTotales = "Categoría Cargo",
                TituloReporte = "Categoría Cargo",
                TipoEntidad = typeof(CargoExtraCompraCategoria),
                TipoEntidadLista = typeof(ListaCargoExtraCompraCategoria),
                Columnas = new VelleLio.Silverlight.Controls.Core.ListaColumnaGrid()
                {
                    new VelleLio.Silverlight.Controls.Core.ColumnaGrid() {Unico=true,TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Text,Encabezado = "Clave", EsObligatorio = false, Longitud = 2, TipoDato = enumTipoDato.TEXTO, PropiedadMapeo = "Clave"},
                    new VelleLio.Silverlight.Controls.Core.ColumnaGrid() {Unico=true,TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Text,Encabezado = "Nombre", EsObligatorio = false, Longitud = 100, TipoDato = enumTipoDato.TEXTOALFANUMERICO, Width = 330, PropiedadMapeo = "Nombre"},
                    new VelleLio.Silverlight.Controls.Core.ColumnaGrid() {TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Text,Encabezado = "CodigoContable", EsObligatorio = false, Longitud = 100, TipoDato = enumTipoDato.TEXTOALFANUMERICO, Width = 150, PropiedadMapeo = "CodigoContable"}
                }
            };

            ctrl.Show();
        }

        /// <summary>
        /// Stores the chosen currency with its Id and a standard key taken from the third
        /// space-separated token of the item's Extra text. A null Extra leaves the key empty, and
        /// Id 0 keeps the previous currency.
        /// </summary>
        void cboMoneda_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboMoneda.SelectedId != 0)
            {
                string clavEst = "";
                if (((ConsultaGenerica)cboMoneda.SelectedItem).Extra != null)
                {
                    if (!string.IsNullOrEmpty(((ConsultaGenerica)cboMoneda.SelectedItem).Extra.Split(' ')[2]))
                    {
                        clavEst = ((ConsultaGenerica)cboMoneda.SelectedItem).Extra.Split(' ')[2];
                    }
                }
                CargoExtraCompra.Moneda = new Moneda { Id = cboMoneda.SelectedId, ClaveEstandarMoneda = clavEst };
            }
        }

        /// <summary>
        /// Stores only the Id of the chosen payable account. An Id of 0 leaves the previous one.
        /// </summary>
        void cboCxp_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboCxp.SelectedId != 0)
                CargoExtraCompra.Cxp = new CuentaDeCuentaPorPagar { Id = cboCxp.SelectedId };
        }

        /// <summary>
        /// Raised from the Closed handler after an accepted close, with the filled OtroCargoCompra
        /// definition as sender; never raised on cancel.
        /// </summary>
        public event EventHandler CerrarCargos;

        /// <summary>
        /// Recomputes derived values when the amount box loses focus. The box's meaning depends on
        /// porPorcentaje, which the last charge selection set.
        /// </summary>
        void txtImporte_LostFocus(object sender, RoutedEventArgs e)
        {
            if (porPorcentaje)
            {
                if (txtImporte.Text != "")
                {
                    // In percentage mode the box holds a percentage. The base is the purchase
                    // Total when tomarTotal is set, otherwise TotalSubtotal, so 5 on a
                    // TotalSubtotal of 1,000 gives 50. That value is shown in the preview and kept
                    // for the close.
                    tasaCaja = decimal.Parse(txtImporte.Text);
                    if (tomarTotal)
                        importeCargoPorc = _compra.Total * (tasaCaja / 100);
                    else
                        importeCargoPorc = _compra.TotalSubtotal * (tasaCaja / 100);

                    lblVistaPrevia.Text = string.Format("Se agregara el {0}% de Cargo = {1}", tasaCaja.ToString("#,##0.00"), importeCargoPorc.ToString("#,##0.00"));
                }
            }
            else
                if (txtImporte.Text != "")
                {
                    // IVA is importe times tasa/100, so 1,000 at 16 gives 160.00. A non-positive
                    // or unparsable rate clears the IVA box, and an empty rate box leaves IVA
                    // untouched. The total then adds IVA, treating an empty box as zero, giving
                    // 1,160.00.
                    if (!string.IsNullOrEmpty(txtTasa.Text))
                    {
                        decimal tasaCargo = 0;
                        decimal.TryParse(txtTasa.Text, out tasaCargo);
                        if (tasaCargo > 0)
                        {
                            txtIva.Text = (decimal.Parse(txtImporte.Text) * (decimal.Parse(txtTasa.Text) == 0 ? 16 : decimal.Parse(txtTasa.Text) / 100)).ToString("#,##0.00");
                        }
                        else
                        {
                            txtIva.Text = "";
                        }
                    }
                    txtTotal.Text = (decimal.Parse(txtImporte.Text) + (string.IsNullOrEmpty(txtIva.Text) ? decimal.Parse("0.00") : decimal.Parse(txtIva.Text))).ToString("#,##0.00");
                }
        }

        /// <summary>
        /// Uses the same IVA and total rule as the amount box, except a non-positive rate writes
        /// 0.00 instead of clearing IVA, and focus then moves to Accept. Nothing happens while the
        /// amount is empty.
        /// </summary>
        void txtTasa_LostFocus(object sender, RoutedEventArgs e)
        {
            if (txtImporte.Text != "")
            {
                if (!string.IsNullOrEmpty(txtTasa.Text))
                {
                    decimal tasaCargo = 0;
                    decimal.TryParse(txtTasa.Text, out tasaCargo);
                    if (tasaCargo > 0)
                    {
                        txtIva.Text = (decimal.Parse(txtImporte.Text) * (decimal.Parse(txtTasa.Text) == 0 ? 16 : decimal.Parse(txtTasa.Text) / 100)).ToString("#,##0.00");
                    }
                    else
                    {
                        txtIva.Text = "0.00";
                    }
                }
                txtTotal.Text = (decimal.Parse(txtImporte.Text) + decimal.Parse(txtIva.Text)).ToString("#,##0.00");
                btnAceptar.Foco(1);
            }
        }

        /// <summary>
        /// Fetches the selected charge's definition and reshapes the form from its flags; the
        /// fields it sets drive both LostFocus handlers. The callback runs when the server answers;
        /// with no selection (Id 0) it runs at once with an empty definition.
        /// </summary>
        void cboOtrosCargos_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboOtrosCargos.CancelarNavegacion = true;
            
                ObtenerCargoPorId(cboOtrosCargos.SelectedId, (s, a) =>
                {
                    // Read by reflection from the object that ObtenerCargoPorId passes, which it
                    // creates as an OtroCargoCompra on every path.
                    porPorcentaje = (bool)s.GetType().GetProperty("PorPorcentaje").GetValue(s, null);
                    tomarTotal = (bool)s.GetType().GetProperty("TomarTotal").GetValue(s, null);
                    tasa = (decimal)s.GetType().GetProperty("Tasa").GetValue(s, null);
                    manejaIva = (bool)s.GetType().GetProperty("ManejaIva").GetValue(s, null);

                    txtTipoCambio.Text = _tipoCambio.ToString();

                    // Percentage mode shows only the amount box, relabelled as a percentage, plus
                    // the preview. The early return skips the amount-mode layout below.
                    if (porPorcentaje)
                    {
                        txtImporte.Etiqueta = "Porcentaje";
                        txtImporte.Visibility = Visibility.Visible;
                        txtIva.Visibility = Visibility.Collapsed;
                        txtTotal.Visibility = Visibility.Collapsed;
                        txtTasa.Visibility = Visibility.Collapsed;
                        lblVistaPrevia.Visibility = Visibility.Visible;
                        lblVistaPrevia.Margin = new System.Windows.Thickness(0, 17, 0, 2);
                        txtImporte.Foco(0);
                        return;
                    }

                    txtImporte.Visibility = Visibility.Visible;
                    // With IVA, the rate starts at the caller's series rate with two decimals.
                    // Without IVA the rate is 0.00 and the IVA and total boxes are hidden, while
                    // the rate box stays visible.
                    if (manejaIva)
                    {
                        txtIva.Visibility = Visibility.Visible;
                        txtTotal.Visibility = Visibility.Visible;
                        txtTasa.Text = tasaSerie.ToString("0.00");
                    }
                    else
                    {
                        txtIva.Visibility = Visibility.Collapsed;
                        txtTotal.Visibility = Visibility.Collapsed;
                        txtTasa.Text = "0.00";
                    }
                    txtTasa.Visibility = Visibility.Visible;
                    txtImporte.Foco(0);
                    lblVistaPrevia.Visibility = System.Windows.Visibility.Collapsed;
                });
            
        }

        #region Metodos
        /// <summary>
        /// Defers catalogue loading until the shared request manager raises FormComplete.
        /// </summary>
        void PopupComprobanteGenerarOtroCargo_Loaded(object sender, RoutedEventArgs e)
        {
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Reloads the charge catalogue filtered to this company and branch. The callback
            // focuses it and, in edit mode, pushes the row's charge, currency, account, category,
            // flags and amounts back into the controls. The exchange-rate text is set at once,
            // before the reload answers.
            cboOtrosCargos.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", _idEmpresa, _idSucursal), (s, a) =>
                {
                    cboOtrosCargos.Foco(0);

                    if (_ren > 0)
                    {
                        cboOtrosCargos.SelectedId = CargoExtraCompra.IdOtroCargo;
                        if (CargoExtraCompra.Moneda != null)
                            cboMoneda.SelectedId = CargoExtraCompra.Moneda.Id;
                        if (CargoExtraCompra.Cxp != null)
                            cboCxp.SelectedId = CargoExtraCompra.Cxp.Id;
                        if (CargoExtraCompra.CargoExtraCompraCategoria != null)
                            cboCategoriaCargo.SelectedId = CargoExtraCompra.CargoExtraCompraCategoria.Id;
                        chkNoGeneraCartera.IsChecked = CargoExtraCompra.NoGeneraCartera;
                        chkNoAfectaCosto.IsChecked = CargoExtraCompra.NoAfectaCosto;
                        txtImporte.Text = CargoExtraCompra.Subtotal.ToString();
                        txtIva.Text = CargoExtraCompra.Iva.ToString();
                        txtTotal.Text = CargoExtraCompra.Total.ToString();
                        txtImporteTonelada.Text = CargoExtraCompra.ImporteToneladaValor.ToString("#,##0.00##");
                    }
                }, (BusyIndicator)null, cboOtrosCargos.PropiedadesExtras);

            txtTipoCambio.Text = _tipoCambio.ToString();
        }

        /// <summary>
        /// Checks run in a fixed order: provider, account, currency, then charge. The first failure
        /// shows an alert and focuses a control; the provider alert also focuses the account combo.
        /// Only when all pass is the accept flag set before closing, which lets the Closed handler
        /// publish the charge.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (_provCargoExtraObligatorio && CargoExtraCompra.Proveedor == null)
            {
                CajaAlerta.Mostrar("Debe de capturar el proveedor del cargo extra.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    cboCxp.Foco(0);

                }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
            }
            else if (_generaCarteraCargoExtra && cboCxp.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de seleccionar la Cuenta.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    cboCxp.Foco(0);

                }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
            }
            else if (cboMoneda.SelectedId > 0)
            {
                if (cboOtrosCargos.SelectedId > 0)
                {
                    _esAceptar = true;
                    Close();
                }
                else
                {
                    CajaAlerta.Mostrar("Debe de seleccionar un cargo.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        cboOtrosCargos.Foco(0);

                    }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                }

            }
            else
            {
                CajaAlerta.Mostrar("Debe de seleccionar la Moneda.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    cboMoneda.Foco(0);

                }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
            }

        }

        /// <summary>
        /// Opens the DIOT dialog prefilled from CargoExtraCompra with the provider shown. When it
        /// closes with data, the invoice fields are copied back and the amounts are recomputed.
        /// </summary>
        void lblDatosDiot_Hipervinculo_onClick(object sender, EventArgs e)
        {
            DatosDIOT obj = new DatosDIOT
            {
                Factura = CargoExtraCompra.Factura,
                SubTotalGravado = CargoExtraCompra.SubtotalGrabado,
                IVAGravado = CargoExtraCompra.IvaGrabado,
                ISRRetenido = CargoExtraCompra.IsrRetenido,
                IVARetenido = CargoExtraCompra.IvaRetenido,
                SubTotalTasaCero = CargoExtraCompra.SubtotalTasa0,
                SubTotalExento = CargoExtraCompra.SubtotalExento,
                Fecha = CargoExtraCompra.FechaFactura,
                EmpresaId = _idEmpresa,
                SucursalId = _idSucursal,
                Proveedor = CargoExtraCompra.Proveedor
            };
            SuperADMINISTRADOR.UI.Catalagos.ctrlDatosDIOT _ctrlDatosDIOT = new SuperADMINISTRADOR.UI.Catalagos.ctrlDatosDIOT(obj);
            _ctrlDatosDIOT.MostrarProveedor = true;
            _ctrlDatosDIOT.CerroPopup += new EventHandler((s, a) =>
                {
                    DatosDIOT _datosDIOT = (DatosDIOT)s;
                    if (_datosDIOT != null)
                    {
                        CargoExtraCompra.Factura = _datosDIOT.Factura;
                        CargoExtraCompra.SubtotalGrabado = _datosDIOT.SubTotalGravado;
                        CargoExtraCompra.IvaGrabado = _datosDIOT.IVAGravado;
                        CargoExtraCompra.IsrRetenido = _datosDIOT.ISRRetenido;
                        CargoExtraCompra.IvaRetenido = _datosDIOT.IVARetenido;
                        CargoExtraCompra.SubtotalTasa0 = _datosDIOT.SubTotalTasaCero;
                        CargoExtraCompra.SubtotalExento = _datosDIOT.SubTotalExento;
                        CargoExtraCompra.Total = _datosDIOT.Total;
                        CargoExtraCompra.Proveedor = _datosDIOT.Proveedor;
                        CargoExtraCompra.FechaFactura = _datosDIOT.Fecha;
                        CargoExtraCompra.FechaFacturaVence = _datosDIOT.FechaVencimiento;
                        // Importe sums the taxed, zero-rate and exempt subtotals, IVA is the taxed
                        // IVA, and Total subtracts both withholdings. For example, 1,000 with IVA
                        // 160 and withholdings of 10 and 10 gives 1,140. This overwrites the Total
                        // copied from the dialog just above, and the three boxes show the result.
                        CargoExtraCompra.Importe = CargoExtraCompra.SubtotalGrabado + CargoExtraCompra.SubtotalTasa0 + CargoExtraCompra.SubtotalExento;
                        CargoExtraCompra.Iva = CargoExtraCompra.IvaGrabado;
                        CargoExtraCompra.Total = CargoExtraCompra.Importe + CargoExtraCompra.Iva - CargoExtraCompra.IvaRetenido - CargoExtraCompra.IsrRetenido;
                        txtImporte.Text = CargoExtraCompra.Importe.ToString("#,##0.00");
                        txtIva.Text = CargoExtraCompra.Iva.ToString("#,##0.00");
                        txtTotal.Text = CargoExtraCompra.Total.ToString("#,##0.00");
                    }
                    // Focus returns to Accept whether or not the dialog returned data.
                    btnAceptar.Foco(0);
                });
            _ctrlDatosDIOT.Show();
        }

        /// <summary>
        /// Runs on every close but acts only after an accepted one. It fetches the selected charge
        /// definition again and fills it as the record to publish, so the definition keeps its own
        /// values wherever nothing below overwrites them.
        /// </summary>
        void PopupComprobanteGenerarOtroCargo_Closed(object sender, EventArgs e)
        {
            if (_esAceptar)
                ObtenerCargoPorId(cboOtrosCargos.SelectedId, (s, a) =>
                {
                    // Local flag read from the freshly fetched definition; it shadows the field of
                    // the same name.
                    bool porPorcentaje = (bool)s.GetType().GetProperty("PorPorcentaje").GetValue(s, null);
                    
                        if (!porPorcentaje)
                        {
                            // With an empty amount nothing is copied, yet CerrarCargos is still
                            // raised below.
                            if (!string.IsNullOrEmpty(txtImporte.Text))
                            {
                                decimal _importe = decimal.Parse(txtImporte.Text);
                                // _subtotalcompra keeps the typed amount before any currency
                                // conversion and is published as Subtotal.
                                decimal _subtotalcompra = _importe;
                                decimal _importeton = string.IsNullOrEmpty(txtImporteTonelada.Text) ? 0 : decimal.Parse(txtImporteTonelada.Text);
                                decimal _iva = string.IsNullOrEmpty(txtIva.Text) ? decimal.Parse("0.00") : decimal.Parse(txtIva.Text);
                                decimal _total = decimal.Parse(txtTotal.Text);
                                decimal _tasa = string.IsNullOrEmpty(txtTasa.Text) ? 0 : decimal.Parse(txtTasa.Text);                          
                                decimal _tipoCambioVar = 0;
                                if (txtTipoCambio.Text != "")
                                {
                                    _tipoCambioVar = decimal.Parse(txtTipoCambio.Text);
                                }
                                bool _noGeneraCartera = chkNoGeneraCartera.IsChecked;
                                bool _noAfectaCosto = chkNoAfectaCosto.IsChecked;

                                // Converts only when a currency is chosen, the rate is non-zero
                                // and the currency's second Extra token differs from _tipoMonmeda.
                                // When _tipoMonmeda is "E" the amount is divided by the rate,
                                // otherwise multiplied, so 100 at 20 becomes 5 or 2,000.
                                // Formatting with #,##0.00## and parsing back rounds to at most
                                // four decimals.
                                if (cboMoneda.SelectedId != 0 && txtTipoCambio.Text != "" && _tipoCambioVar != 0)
                                {
                                    string tipoMonedaCargoExtra = ((ConsultaGenerica)cboMoneda.SelectedItem).Extra.Split(' ')[1];
                                    if (_tipoMonmeda != tipoMonedaCargoExtra)
                                    {
                                        if (_tipoMonmeda == "E")
                                        {
                                            decimal res = _importe / _tipoCambioVar;
                                            _importe = decimal.Parse(res.ToString("#,##0.00##"));
                                        }
                                        else
                                        {
                                            _importe = decimal.Parse((_importe * _tipoCambioVar).ToString("#,##0.00##")); 
                                        }
                                    }
                                }

                                // Copies the base values onto the definition by reflection. Each
                                // property name must exist on its type, since GetProperty returns
                                // null for an unknown name and the SetValue call then throws.
                                s.GetType().GetProperty("FechaFactura").SetValue(s, CargoExtraCompra.FechaFactura, null);
                                s.GetType().GetProperty("FechaFacturaVence").SetValue(s, CargoExtraCompra.FechaFacturaVence, null);
                                s.GetType().GetProperty("TipoCambio").SetValue(s, _tipoCambioVar, null);
                                s.GetType().GetProperty("Cxp").SetValue(s, CargoExtraCompra.Cxp, null);
                                s.GetType().GetProperty("Moneda").SetValue(s, CargoExtraCompra.Moneda, null);
                                s.GetType().GetProperty("NoGeneraCartera").SetValue(s, _noGeneraCartera, null);
                                s.GetType().GetProperty("CargoExtraCompraCategoria").SetValue(s, CargoExtraCompra.CargoExtraCompraCategoria, null);
                                s.GetType().GetProperty("NoAfectaCosto").SetValue(s, _noAfectaCosto, null);
                                s.GetType().GetProperty("ImporteCargo").SetValue(s, _importe, null);
                                s.GetType().GetProperty("Iva").SetValue(s, _iva, null);
                                s.GetType().GetProperty("Total").SetValue(s, _total, null);
                                s.GetType().GetProperty("Tasa").SetValue(s, _tasa, null);
                                s.GetType().GetProperty("IdOtroCargo").SetValue(s, cboOtrosCargos.SelectedId, null);
                                s.GetType().GetProperty("ImporteToneladaValor").SetValue(s, _importeton, null);

                                // The values below replace the base values only when they are set
                                // or positive, so a zero fiscal amount never clears what was set
                                // above. A positive Iva or Total in the record takes precedence
                                // over the boxes, and the provider is copied only when the
                                // record's Importe is positive.
                                if (CargoExtraCompra != null)
                                {
                                    if (CargoExtraCompra.FechaFactura != null)
                                        s.GetType().GetProperty("FechaFactura").SetValue(s, CargoExtraCompra.FechaFactura, null);
                                    if (CargoExtraCompra.FechaFacturaVence != null)
                                        s.GetType().GetProperty("FechaFacturaVence").SetValue(s, CargoExtraCompra.FechaFacturaVence, null);
                                    if (!string.IsNullOrEmpty(CargoExtraCompra.Factura))
                                        s.GetType().GetProperty("Factura").SetValue(s, CargoExtraCompra.Factura, null);
                                    if (!string.IsNullOrEmpty(CargoExtraCompra.UUID))
                                        s.GetType().GetProperty("UUID").SetValue(s, CargoExtraCompra.UUID, null);
                                    if (CargoExtraCompra.SubtotalGrabado > 0)
                                        s.GetType().GetProperty("SubtotalGrabado").SetValue(s, CargoExtraCompra.SubtotalGrabado, null);
                                    if (CargoExtraCompra.IvaGrabado > 0)
                                        s.GetType().GetProperty("IvaGrabado").SetValue(s, CargoExtraCompra.IvaGrabado, null);
                                    if (CargoExtraCompra.IsrRetenido > 0)
                                        s.GetType().GetProperty("IsrRetenido").SetValue(s, CargoExtraCompra.IsrRetenido, null);
                                    if (CargoExtraCompra.IvaRetenido > 0)
                                        s.GetType().GetProperty("IvaRetenido").SetValue(s, CargoExtraCompra.IvaRetenido, null);
                                    if (CargoExtraCompra.SubtotalTasa0 > 0)
                                        s.GetType().GetProperty("SubtotalTasa0").SetValue(s, CargoExtraCompra.SubtotalTasa0, null);
                                    if (CargoExtraCompra.SubtotalExento > 0)
                                        s.GetType().GetProperty("SubtotalExento").SetValue(s, CargoExtraCompra.SubtotalExento, null);
                                    if (_importe > 0)
                                        s.GetType().GetProperty("ImporteCargo").SetValue(s, _importe, null);
                                    if (_importeton > 0)
                                        s.GetType().GetProperty("ImporteToneladaValor").SetValue(s, _importeton, null);
                                    if (_subtotalcompra > 0)
                                        s.GetType().GetProperty("Subtotal").SetValue(s, _subtotalcompra, null);
                                    if (CargoExtraCompra.Iva > 0)
                                        s.GetType().GetProperty("Iva").SetValue(s, CargoExtraCompra.Iva, null);
                                    if (CargoExtraCompra.Total > 0)
                                        s.GetType().GetProperty("Total").SetValue(s, CargoExtraCompra.Total, null);
                                    if (CargoExtraCompra.Importe > 0)
                                        s.GetType().GetProperty("Proveedor").SetValue(s, CargoExtraCompra.Proveedor, null);
                                    // A record rate strictly between 0 and 100 wins. Otherwise the
                                    // typed rate is used and written back to the record, so a
                                    // record rate of 0 with 16 typed publishes 16.
                                    if (CargoExtraCompra.Tasa > 0 && CargoExtraCompra.Tasa < 100)
                                        s.GetType().GetProperty("Tasa").SetValue(s, CargoExtraCompra.Tasa, null);
                                    else
                                    {
                                        s.GetType().GetProperty("Tasa").SetValue(s, _tasa, null);
                                        CargoExtraCompra.Tasa = _tasa;
                                    }

                                }
                                else
                                {
                                    s.GetType().GetProperty("Tasa").SetValue(s, _tasa, null);
                                    CargoExtraCompra.Tasa = _tasa;
                                }
                                    
                            
                            }
                        }
                        else
                        {
                            // Percentage mode publishes the amount computed at the last focus loss
                            // of the amount box.
                            s.GetType().GetProperty("ImporteCargo").SetValue(s, importeCargoPorc, null);
                        }
                    
                    // Raised once the callback has filled the definition, which becomes the
                    // sender; with no subscriber nothing happens.
                    if (CerrarCargos != null)
                        CerrarCargos(s, new EventArgs());
                });
            
        }

        /// <summary>
        /// Fetches a charge definition by Id from Compras/ObtenerOtroCargoPorId and passes the
        /// callback a deserialized OtroCargoCompra, or a new empty one when the answer is empty. A
        /// non-positive Id skips the request and invokes the callback synchronously with an empty
        /// definition.
        /// </summary>
        void ObtenerCargoPorId(int id, EventHandler callback)
        {
            if (id > 0)
            {
                new AjaxRequest()
                {
                    Uri = "Compras/ObtenerOtroCargoPorId",
                    Params = new System.Collections.Generic.Dictionary<string, object>() { { "id", id } },
                    AjaxResponse = (s, a) =>
                    {
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            callback((OtroCargoCompra)JsonManager.ConvertJsonToObject(typeof(OtroCargoCompra), a.Result), new EventArgs());                           
                        }
                        else
                            callback(new OtroCargoCompra(), new EventArgs());

                    }
                }.Request();
                
            }
            else
                callback(new OtroCargoCompra(), new EventArgs());
        }
        #endregion
    }
}
