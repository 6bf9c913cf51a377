/*
 * Lets the user record which earlier sales documents a credit note applies to, by branch,
 * receivables account, document type, series, folio and amount, plus an optional policy and CFDI
 * relation type. The constructor takes a deep snapshot of the sale, wires control events and sets
 * the busy indicator. When RequestManager raises FormComplete, loading continues: branches reload,
 * a note type is inferred, series reload, the grid fills, and busy is cleared. Accept validates
 * and closes. The Closed handler then either writes the control values into the sale or hands back
 * the snapshot, raising CerroVentana with an object array as the sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Servicios;
using System.Linq;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupFacturasNotaCredito : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Sale being edited. On accept, the control values are copied into it and it is passed
        /// back to subscribers.
        /// </summary>
        Venta _venta;
        /// <summary>
        /// Deep copy taken in the constructor. It supplies the first row's amount and the default
        /// branch, and it is returned unchanged on cancel.
        /// </summary>
        Venta _ventaOriginal;
        /// <summary>
        /// _esAceptar is set to true only once the earlier checks in the accept handler pass. The
        /// Closed handler reads it to decide between applying changes and reporting a cancel.
        /// </summary>
        bool _esAceptar,
            _notasDeCreditoDesdeElInicio,
            _solicitarPolizaAlGenerarNotaCredito,
            _capturaFacturaCXC,
            _esCyvano,
            _esVersion33;
        /// <summary>
        /// Policy type id and number from the constructor. They are pushed into the policy controls
        /// only after the branch list finishes loading.
        /// </summary>
        int _tipoPolizaGenerarNotaCredito,_numeroPolizaGenerada;
        public event EventHandler CerroVentana;

        /// <summary>
        /// When esConsulta is true, the editing controls and accept button are disabled. The policy
        /// fields appear, read-only, only if solicitarPolizaAlGenerarNotaCredito is also set.
        /// </summary>
        public PopupFacturasNotaCredito(Venta v, bool notasDeCreditoDesdeElInicio, 
                                        bool esConsulta = false, 
                                        bool solicitarPolizaAlGenerarNotaCredito = false,
            int idPoliza=0,int numeroPolizaGenerada=0,
            bool capturarFacturaObligatorio=false,bool esfylmsa=false,bool esVersion33=false)
        {
            InitializeComponent();

            _esVersion33 = esVersion33;
            // For CFDI version 3.3 the relation type combo is enabled and preset to its first id.
            // Accept later rejects a relation id of 0 in this mode.
            if (esVersion33)
            {
                cboTipoRelacion.IsEnabled = true;
                cboTipoRelacion.SelectedId = (int)cboTipoRelacion.ObtenerPrimerId();
            }
            

            _venta = v;

            chkPagaCheque.IsChecked = _venta.SePagaConCheque;

            cboTipoNotaDeCredito.ElementoSeleccionado += new EventHandler(cboTipoNotaDeCredito_ElementoSeleccionado);
            // Serializing to JSON and back produces new objects, so edits made through _venta do
            // not reach this snapshot.
            _ventaOriginal = (Venta)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(Venta), VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_venta));
            _esCyvano = esfylmsa;
            _notasDeCreditoDesdeElInicio = notasDeCreditoDesdeElInicio;
            // The rest of the loading happens in RequestManager_FormComplete, which also clears
            // the busy flag set at the end of this constructor.
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            _capturaFacturaCXC = capturarFacturaObligatorio;

            gridDetalle.TipoEntidadCaptura = typeof(VentaAfecta);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaVentaAfecta);
            gridDetalle.DespuesEliminarRegistro += new EventHandler(gridDetalle_DespuesEliminarRegistro);
            cboTipoNotaDeCredito.Hipervinculo_onClick += new EventHandler(cboTipoNotaDeCredito_Hipervinculo_onClick);
            txtFolio.OnControlAdelante += new EventHandler(txtFolio_OnControlAdelante);
            // Changing the document type reloads the series for the new type, then moves focus to
            // the series combo once the list arrives.
            cboComprobante.ElementoSeleccionado += (s, a) =>
                                                       {
                                                           lblTotal.Focus();
                                                           RecargarSeries((ss, aa) => cboSerie.Foco(0));
                                                       };

            gridDetalle.InicioEdicion += (s, a) => { ActualizarImporte(); };
            // Cancel closes without setting _esAceptar, so the Closed handler returns the original
            // snapshot.
            btnCancelar.Boton_Click += (s,a) => { Close(); };
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

            Closed += new EventHandler(PopupFacturasNotaCredito_Closed);

            _tipoPolizaGenerarNotaCredito = idPoliza;
            _numeroPolizaGenerada = numeroPolizaGenerada;
            _solicitarPolizaAlGenerarNotaCredito = solicitarPolizaAlGenerarNotaCredito;
            // Checking the UUID box disables and clears the document combos; unchecking re-enables
            // them and clears the UUID.
            chkUUID.Click += (s, a) => { HabilitarCombos(!chkUUID.IsChecked); };


            // A single chained assignment: every listed control gets the same value, false in
            // consultation mode and true otherwise.
            cboSucursal.IsEnabled 
                = cboTipoNotaDeCredito.IsEnabled= cboCuentaCXC.IsEnabled 
                = cboComprobante.IsEnabled = cboSerie.IsEnabled = txtFolio.IsEnabled 
                = gridDetalle.Habilitar=  btnAceptar.IsEnabled = !esConsulta;

            // A sale already marked as linked by UUID starts with the document combos disabled and
            // cleared.
            HabilitarCombos(!v.SeleccionoUuidNotaCredito);

            if (esConsulta)
            {
                if (solicitarPolizaAlGenerarNotaCredito)
                {
                    txtNumeroPoliza.Visibility= cboTipoPoliza.Visibility= System.Windows.Visibility.Visible;
                    cboTipoPoliza.IsEnabled = txtNumeroPoliza.IsEnabled = false;
                }

                if (_venta.VentaAfecta != null)
                {
                    foreach (var item in _venta.VentaAfecta)
                    {
                        // In consultation each affected row is pointed back at this sale by a
                        // VentaDTO carrying only its Id.
                        item.Venta = new VentaDTO(){Id =v.Id};
                    }
                }
                else 
                {
                    // When no affected documents exist in consultation, this alert is shown and
                    // the constructor returns before busy.IsBusy is set.
                    CajaAlerta.Mostrar("No existen Comprobantes afectados, para aplicar corecciones ve al menú: Cuentas por Cobrar - Captura de Pagos a Comprobantes - Modifcar Nota de Crédito.", enumTipoAlerta.Informacion);
                    return;
                }
            }else{
                if (solicitarPolizaAlGenerarNotaCredito)
                {
                    txtNumeroPoliza.Visibility = cboTipoPoliza.Visibility = System.Windows.Visibility.Visible;
                    txtNumeroPoliza.IsEnabled = true;
                    cboTipoPoliza.SelectedId = idPoliza;
                }
            }

            busy.IsBusy = true;
        }

        #region Eventos Botones
        /// <summary>
        /// Maps note type 1 to relation id 3 and note type 2 to relation id 1. Any other selection
        /// leaves the relation combo as it is.
        /// </summary>
        void cboTipoNotaDeCredito_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboTipoNotaDeCredito.SelectedId == 1)
            {
                cboTipoRelacion.SelectedId = 3;
            }
            else if (cboTipoNotaDeCredito.SelectedId == 2)
            {
                cboTipoRelacion.SelectedId = 1;
            }
            
        }
        bool _abrio;
        /// <summary>
        /// _abrio blocks a second catalog window until the catalog's close callback resets the
        /// flag.
        /// </summary>
        void cboTipoNotaDeCredito_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_abrio)
                return;

            _abrio = true;
            ServiciosCatalogoGenerico.MostrarCatalogo(typeof(TipoNotaCredito), cboTipoNotaDeCredito, (ss, aa) => { _abrio = false; });
        }

        void gridDetalle_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            ActualizarImporte();
        }
        /// <summary>
        /// When the folio is positive and the grid is still empty, one row is seeded with the
        /// uppercased series, the folio and the full original total. For example, folio 125 with a
        /// total of 1,500.00 yields one row for 1,500.00. If rows already exist, nothing changes.
        /// </summary>
        void txtFolio_OnControlAdelante(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFolio.Text))
            {
                if (long.Parse(txtFolio.Text) > 0 && gridDetalle.ObtenerListaDatos().Count == 0)
                {
                    gridDetalle.FuenteDatos = new ListaVentaAfecta()
                    {
                        new VentaAfecta()
                        {
                            Serie = cboSerie.Text.ToUpper(),
                            Folio = long.Parse(txtFolio.Text),
                            Importe = _ventaOriginal.Total

                        }
                    };
                    ActualizarImporte();
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe de indicar un Folio.", enumTipoAlerta.Error, JustCall: (s, a) => txtFolio.Foco(0));
            }
        }
        /// <summary>
        /// Checks run in order, and the first failure stops the rest: policy number (empty or "0"),
        /// note type, captured amount over the note total, zero amount when capture is mandatory,
        /// then relation type under version 3.3. For example, with a total of 1,000 and rows of 600
        /// and 500 (1,100), accept is rejected. An empty CXC account is silently replaced by the
        /// first item.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (_solicitarPolizaAlGenerarNotaCredito)
            {
                if (string.IsNullOrEmpty(txtNumeroPoliza.Text) || txtNumeroPoliza.Text == "0")
                {
                    CajaAlerta.Mostrar("Debe de indicar el Número de Póliza", enumTipoAlerta.Error, JustCall: (s, a) => txtNumeroPoliza.Foco(1));
                    return;
                }
            }

            if (cboTipoNotaDeCredito.SelectedId == 0)
            {
                _esAceptar = false;
                CajaAlerta.Mostrar("Debe de indicar el Tipo de Nota de Crédito", enumTipoAlerta.Error, JustCall: (s, a) => cboTipoNotaDeCredito.Foco(50));
                return;
            }

            _esAceptar = true;
            if (cboCuentaCXC.SelectedId == 0)
            {
                cboCuentaCXC.SeleccionarPrimerItem();
            }

            var importe = ActualizarImporte();

            if (importe > _venta.Total)
            {
                _esAceptar = false;
                CajaAlerta.Mostrar("El importe capturado es mayor al de la Nota de Crédito (" + _venta.Total.ToString("#,##0.00") + "). verifique", enumTipoAlerta.Error);
                return;
            }
            else if (importe == 0 && _capturaFacturaCXC)
            {
                _esAceptar = false;
                CajaAlerta.Mostrar("Debe de indicar los Comprobantes que afecta a CXC.", enumTipoAlerta.Error);
                return;
            }
            else if (_esVersion33 && cboTipoRelacion.SelectedId==0)
            {
                _esAceptar = false;
                CajaAlerta.Mostrar("Debe de indicar el Tipo de Relación de CFDI.", enumTipoAlerta.Error, JustCall: (ssm, aa) => cboTipoRelacion.Foco(100));
            }
            else
                Close();
        }
        /// <summary>
        /// Subscribers receive an object array as the sender: {true, edited sale} after a valid
        /// accept, or {false, snapshot} otherwise. TipoRelacionSAT is overwritten only when a
        /// relation id above 0 is chosen.
        /// </summary>
        void PopupFacturasNotaCredito_Closed(object sender, EventArgs e)
        {
            if (_esAceptar)
            {
                if (_solicitarPolizaAlGenerarNotaCredito)
                {
                    _venta.IdTipoPolizaGenerada = cboTipoPoliza.SelectedId;
                    // The policy number text is converted with int.Parse here.
                    _venta.NumeroPolizaGenerada = int.Parse(txtNumeroPoliza.Text);
                }
                _venta.SucursalAfecta = new SucursalDTO() { Id = cboSucursal.SelectedId };
                _venta.CuentaCXCAfecta = new CuentaDeCuentaPorCobrar() { Id = cboCuentaCXC.SelectedId };
                _venta.TipoComprobanteAfecta = new TipoComprobanteVentaDTO() { Id = cboComprobante.SelectedId };
                _venta.AfectaSerie = cboSerie.Text.ToUpper();
                _venta.VentaAfecta = gridDetalle.ObtenerListaDatos();

                _venta.SePagaConCheque = chkPagaCheque.IsChecked;
                if (cboTipoRelacion.SelectedId > 0)
                    _venta.TipoRelacionSAT = new c_TipoRelacion() { Id = cboTipoRelacion.SelectedId };;

                if (CerroVentana != null)
                {
                    CerroVentana(new object[] { true, _venta }, new EventArgs());
                }
            }
            else
            {
                if (CerroVentana != null)
                {
                    CerroVentana(new object[] { false, _ventaOriginal }, new EventArgs());
                }
            }
        }

        /// <summary>
        /// The note type is inferred from the first detail line: article class key 2 gives 1, and
        /// any other key gives 2. An empty detail list, or an exception while reading it, gives 0.
        /// </summary>
        int ObtenerTipoNotaCredito()
        {
            try
            {
                if (_venta.Detalle.Count > 0)
                {
                    if (_venta.Detalle[0].Articulo.ClaseArticulo.Clave == 2)/* Si fuera servicio */
                        return 1;/* Nota de Credito*/
                    else return 2;

                }
            }
            catch 
            {
                return 0;
            }
            return 0;
        }
        #endregion

        #region RequestManager
        /// <summary>
        /// Reloads branches for the sale's company, then runs the remaining setup in the callback.
        /// The setup covers policy defaults, the data context, a branch fallback to the original
        /// sale's branch, the note type default (skipped when _esCyvano), and the grid load. Focus
        /// goes to the CXC account or to accept, depending on _notasDeCreditoDesdeElInicio.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboSucursal.Recargar(string.Format("entidad.Empresa.Id = {0}", _venta.Empresa.Id), (sss, aaa) =>
                                                                                                   {
                                                                        if (txtNumeroPoliza.Visibility==System.Windows.Visibility.Visible)
                                                                        {

                                                                            txtNumeroPoliza.ControlSiguiente = btnAceptar;
                                                                            cboTipoPoliza.SelectedId = _tipoPolizaGenerarNotaCredito;
                                                                            txtNumeroPoliza.Text = _numeroPolizaGenerada > 0 ? _numeroPolizaGenerada.ToString() : "";
                                                                        }


                                                                        LayoutRoot_Fuente.DataContext = _venta;
                                                                        if (cboSucursal.SelectedId == 0)
                                                                            cboSucursal.SelectedId = _ventaOriginal.Sucursal.Id;
                                                                        if (!_esCyvano)
                                                                        {
                                                                            // A selected type with Id 0 is treated the same as
                                                                            // no type and is replaced by the inferred one; this
                                                                            // is skipped when _esCyvano is set.
                                                                            if (_venta.TipoNotaCreditoSeleccionada != null)
                                                                            {
                                                                                if (_venta.TipoNotaCreditoSeleccionada.Id == 0)
                                                                                {
                                                                                    _venta.TipoNotaCreditoSeleccionada = new TipoNotaCredito()
                                                                                    {
                                                                                        Id = ObtenerTipoNotaCredito()
                                                                                    };
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                _venta.TipoNotaCreditoSeleccionada = new TipoNotaCredito()
                                                                                        {
                                                                                            Id = ObtenerTipoNotaCredito()
                                                                                        };
                                                                            }
                                                                        }
                                                                        // If the sale already has a document type, the
                                                                        // series list is reloaded first. The grid load and
                                                                        // focus then run inside that callback, and the
                                                                        // return stops the same steps from running a second
                                                                        // time below.
                                                                        if (_venta.TipoComprobanteAfecta != null)
                                                                        {
                                                                            RecargarSeries((s,a)=>
                                                                            {
                                                                                 CargarPrimeraVez();
                                                                          if (!_notasDeCreditoDesdeElInicio)
                                                                              cboCuentaCXC.Foco(0);
                                                                          else
                                                                              btnAceptar.Foco(1);
                                                                          busy.IsBusy = false;
                                                                            });
                                                                            return;
                                                                        }
                                                                        CargarPrimeraVez();
                                                                        if (!_notasDeCreditoDesdeElInicio)
                                                                            cboCuentaCXC.Foco(0);
                                                                        else
                                                                            btnAceptar.Foco(1);
                                                                        busy.IsBusy = false;
                                                                    });
        }
        #endregion

        #region Metodos
        /// <summary>
        /// When disabled (UUID mode), the account, branch, document, series and folio selections
        /// are zeroed, their text is cleared, and the UUID box is enabled. When enabled, the UUID
        /// text is cleared and its box disabled.
        /// </summary>
        protected void HabilitarCombos(bool habilita)
        {
            cboCuentaCXC.IsEnabled = cboSucursal.IsEnabled = cboComprobante.IsEnabled = cboSerie.IsEnabled = txtFolio.IsEnabled = habilita;
            if (!habilita)
            {
                txtUUID.IsEnabled = true;
                cboCuentaCXC.SelectedId = cboSucursal.SelectedId = cboComprobante.SelectedId = cboSerie.SelectedId = 0;
                cboSerie.Text = txtFolio.Text = "";
            }
            else
            {
                txtUUID.Text = "";
                txtUUID.IsEnabled = false;
            }
        }
        /// <summary>
        /// Sums Importe over the grid rows, refreshes both total labels and returns the sum. When
        /// IndiceSeleccionado equals the row count plus one, column 2 is prefilled with what
        /// remains. For example, a total of 1,000 with 400 captured writes "600.00". If nothing
        /// remains, editing ends and focus moves to accept.
        /// </summary>
        protected decimal ActualizarImporte()
        {
            decimal ultimoimporte = 0;

            foreach (VentaAfecta cotiza in gridDetalle.ObtenerListaDatos())
            {
                ultimoimporte += cotiza.Importe;
            }
            lblTotalFactura.Text = "Total Nota de Crédito: " + _venta.Total.ToString("#,##0.00");
            lblTotal.Text = "Total capturado: " + ultimoimporte.ToString("#,##0.00");
            if (gridDetalle.IndiceSeleccionado - 1 == gridDetalle.ObtenerListaDatos().Count)
            {
                var pendiente = _venta.Total - ultimoimporte;
                if (pendiente > 0)
                {
                    gridDetalle.ObtenerControlColumna(2).Text = pendiente.ToString("0.00");
                }
                else
                {
                    gridDetalle.TerminarEdicion(false);
                    btnAceptar.Foco(0);
                }
            }

            return ultimoimporte;
        }

        #endregion

        #region Metodos Busqueda
        /// <summary>
        /// Series are filtered by company, selected branch and selected document type. The callback
        /// is invoked after the reload completes.
        /// </summary>
        void RecargarSeries(EventHandler callback = null)
        {
            // CancelarNavegacion is set on the document combo before the series reload starts.
            cboComprobante.CancelarNavegacion = true;
            cboSerie.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}", _venta.Empresa.Id, cboSucursal.SelectedId, cboComprobante.SelectedId), (sende, args) =>
            {
                callback(null, new EventArgs());
            });
        }

        /// <summary>
        /// Restores the saved series text, then creates the affected-document list if it is null.
        /// Only rows with a nonzero amount are bound to the grid. For example, rows of 500, 0 and
        /// 300 show two rows and a total of 800. The new list holds the same row objects as the
        /// sale.
        /// </summary>
        void CargarPrimeraVez()
        {
            if (!string.IsNullOrEmpty(_venta.AfectaSerie))
            {
                cboSerie.Text = _venta.AfectaSerie;
            }
            if (_venta.VentaAfecta == null)
            {
                _venta.VentaAfecta = new ListaVentaAfecta();
            }
            var copia = new ListaVentaAfecta();
            foreach (VentaAfecta item in _venta.VentaAfecta)
            {
                if (item.Importe != 0)
                {
                    copia.Add(item);
                }
            }

            gridDetalle.FuenteDatos = copia;
            ActualizarImporte();
        }
        #endregion
    }
}
