/*
 * Drives a Silverlight page that records payments against a supplier's pending purchase invoices
 * and sends each payment to the server. After the page's form completes, the account, company and
 * branch combos load in a chain that ends in fetching a payment configuration; that configuration
 * decides whether the invoice grid is edited by hand and which treasury and movement-number
 * controls appear. Choosing a supplier starts a second chain: supplier lookup, balance, pending
 * invoices, past payment movements and totals, then an offer to apply open advances. The running
 * figures live only as formatted text in the abonar, abonado and disponible boxes, which helpers
 * parse back on every use, and saving builds one movement with a detail per paid invoice while the
 * _grabando flag blocks a second save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Catalogos;


using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Tesoreria.Cheques;
using SuperADMINISTRADOR.UI.Tesoreria;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class CapturaPagosCXP : PaginaBase
    {
        #region Variables generales

        /// <summary>
        /// Zeroed credit summary shown in the balance labels when no supplier is loaded;
        /// AsignarDatosProveedor puts it in lblEtiqueta and a successful save puts it back in
        /// lblSaldos.
        /// </summary>
        const string textoCredito = "Límite de Crédito: 0.00    Saldo: 0.00    Disponible:0.00";
        /// <summary>
        /// True until the first branch reload finishes. While it is true, RecargarSucursal skips
        /// the treasury-driven branch selection and picks the connection's branch instead.
        /// </summary>
        private bool cargandoPantalla = true;
        /// <summary>
        /// Filled from the sixth element of the replenishment popup's result.
        /// </summary>
        private int _tipoViatico = 0;
        /// <summary>
        /// Supplier currently on screen, or null when none is chosen. The balance, invoice,
        /// movement and advance requests read its Id directly, so they must only run after a
        /// supplier is set.
        /// </summary>
        private Proveedor _proveedor;
        /// <summary>
        /// Company and branch whose supplier catalog the selected branch uses, as answered by
        /// VerificarComparteCatalogos. When both are 0, the supplier search filters by the selected
        /// company and branch instead.
        /// </summary>
        private int _idEmpresaObtieneCatalogo;
        private int _idSucursalObtieneCatalogo;
        /// <summary>
        /// Set on the first Loaded event so the handlers attached there are not attached again if
        /// the page is loaded a second time.
        /// </summary>
        private bool _cargo;
        /// <summary>
        /// Raised while a save is being validated or posted, so GuardarMovimiento ignores further
        /// clicks. Every validation exit, a declined confirmation and the server response lower it
        /// again.
        /// </summary>
        private bool _grabando;
        /// <summary>
        /// Whether the small difference between an invoice's amount and its payment is sent as an
        /// adjustment, and the largest difference, positive or negative, that counts as adjustable.
        /// Both are copied from the configuration.
        /// </summary>
        private bool _ajustarDiferencia;
        private decimal _importeMaximoAjusteDiferencia;

        /// <summary>
        /// Payment configuration from the server; null until ObtenerConfiguracionPagos gets a
        /// non-empty answer. The save path reads its Concepto and Cuenta members.
        /// </summary>
        private ConfiguracionPagoCXP _config;
        private bool _soloAnticipoSinPagoFactura;
        /// <summary>
        /// Petty-cash detail ids and period returned by the replenishment popup. A non-empty id
        /// string lets a save go through without any invoice being paid, and aplicarMovimiento
        /// sends the ids and dates with the movement.
        /// </summary>
        private string _idsDetalleCajaChica = "";
        private DateTime? _fechaInicioCajaChica = null;
        private DateTime? _fechaFinCajaChica = null;

        /// <summary>
        /// Advances chosen in the advances popup. A non-empty list lifts the concept, method and
        /// bank requirements on save and is posted alongside the movement as strJsonAnt.
        /// </summary>
        private ListaProgramacionChequeDetalle AnticiposSel = new ListaProgramacionChequeDetalle();

        /// <summary>
        /// Chooses which account-type keys filter the account combo, both in the constructor and
        /// when the form completes.
        /// </summary>
        private bool _esComisiones;
        /// <summary>
        /// True while the treasury level tree is being rebuilt; ReiniciarNivel ignores new requests
        /// until the rebuild's callback clears it.
        /// </summary>
        private bool cargandoNiveles;
        #endregion

        #region Propiedades

        /// <summary>
        /// Finds the enclosing PaginaBase by walking up from this control each time the property is
        /// read; the help page, print button, request manager and toolbar are reached through it.
        /// </summary>
        private PaginaBase Pbase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Finds the enclosing Principal window, which opens other screens by title and holds the
        /// connection data and user permissions.
        /// </summary>
        private Principal Principal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "");
            }
        }

        public BarraBotones Barra
        {
            get
            {
                return Pbase.ObtenerBarraBotones();
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Sets the entity types the two grids build their rows from and wires the control events;
        /// handlers that depend on the host page wait for the Loaded event. The busy indicator
        /// stays on until the configuration arrives or the branch reload finishes.
        /// </summary>
        public CapturaPagosCXP(bool esComisiones = false)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(CapturaPagosCXP_Loaded);
            this._esComisiones = esComisiones;
            busy_captura_pagos.IsBusy = true;

            gridComprobantes.TipoEntidadCaptura = typeof(FacturaPorPagarCXP);
            gridComprobantes.TipoEntidadCapturaLista = typeof(ListaFacturaPorPagarCXP);
            gridComprobantes.ImagenCeldaClic += new System.EventHandler(gridComprobantes_ImagenCeldaClic);

            gridMovimientos.TipoEntidadCaptura = typeof(MovimientoPagoCXP);
            gridMovimientos.TipoEntidadCapturaLista = typeof(ListaMovimientoPagoCXP);
            gridMovimientos.RenglonClic += new System.EventHandler(gridMovimientos_RenglonClic);
            gridMovimientos.ImagenCeldaClic += new System.EventHandler(gridMovimientos_ImagenCeldaClic);
            gridMovimientos.GridKeydown += new EventHandler(gridMovimientos_GridKeydown);
            // Saving runs when the mouse button is released; the press is marked handled so it
            // does not travel on to parent elements.
            btnGuardar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnGuardar.MouseLeftButtonUp += (s, a) => { GuardarMovimiento(); };
            cboConceptoCXP.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Conceptos Cargos/Abonos CXP"); };
            cboEmpresas.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Empresas"); };
            cboSucursales.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Sucursales"); };
            // A real branch choice rebuilds the treasury level tree and checks catalog sharing for
            // that branch. The supplier lookup runs even when the branch is cleared, so the
            // balances and invoices follow the branch in use.
            cboSucursales.ElementoSeleccionado += (s, a) =>
            {
                if (cboSucursales.SelectedId != 0)
                {
                    ReiniciarNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId);
                    VerificarComparteCatalogos();
                }
                this.BuscarProveedor();
            };
            linkCuentaTesoreria.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Cuentas de Tesorería"); };
            linkReposicion.Hipervinculo_onClick += new System.EventHandler(linkReposicion_Hipervinculo_onClick);
            etqGeneracionPoliza.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Generación de Póliza"); };
            controlNivel.PerdioFocoUltimoNivel += (s, a) => { cboMoneda.Foco(0); };
            cboChequera.Hipervinculo_onClick += (s, a) => { ServiciosCatalogoGenerico.MostrarCatalogo(typeof(Chequera), cboChequera); };
            cboMetodo.Hipervinculo_onClick += (s, a) => { ServiciosCatalogoGenerico.MostrarCatalogo(typeof(MetodoPagoIngreso), cboChequera); };
            this.chkConsolidado.Click += (s, a) => { this.BuscarProveedor(); };
            this.chkTodos.Click += (s, a) => { this.SeleccionarDetalle(chkTodos.IsChecked); };
            gridComprobantes.GridKeydown += new System.EventHandler(gridComprobantes_GridKeydown);
            cboBanco.Hipervinculo_onClick += (s, a) => { ServiciosBanco.AbrirCatalogoBancos((x, y) => { cboBanco.Recargar("entidad.Tipo = 1", null, null, "0"); }); };
            txtAbonar.LostFocus += new RoutedEventHandler(txtAbonar_LostFocus);
            this.txtFiltroProveedor.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Proveedores/Acreedores"); };
            // Builds the supplier search filter from the shared-catalog company and branch when
            // one is known, otherwise from the combos. For example, with the catalog values 1 and
            // 2 the filter reads obj.Empresa.Id=1 and obj.Sucursal.Id=2 whatever branch is
            // selected.
            this.txtFiltroProveedor.CajaTexto_KeyDown += (s, a) =>
            {
                string filtro = "";
                if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0)
                {
                    filtro = string.Format("obj.Empresa.Id={0} and obj.Sucursal.Id={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId);
                }
                else
                {
                    filtro = string.Format("obj.Empresa.Id={0} and obj.Sucursal.Id={1}", _idEmpresaObtieneCatalogo, _idSucursalObtieneCatalogo);
                }

                // A supplier picked from the search list clears the previous payment figures
                // before its own data is loaded, so amounts from the last supplier do not carry
                // over.
                new ServiciosBusquedaGenerica().FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor, false, (ss, aa) =>
                    {
                        this._proveedor = (Proveedor)ss;
                        this.LimpiarDatosAbono();
                        this.AsignarDatosProveedor();
                    }, "Clave", 0, filtro, false);
            };
            this.txtFiltroProveedor.CajaTexto_SeleccionListaCatalogo += (s, a) => { this.BuscarProveedor(); };
            this.cboCuenta.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Cuentas de Cuentas por Pagar"); };
            // The filter is fixed at construction from _esComisiones; RequestManager_FormComplete
            // reloads the combo with the same expression.
            this.cboCuenta.FiltroHQL = _esComisiones ? "entidad.TipoCuentaDeCuentaPorPagar.Clave=2150" : "(entidad.TipoCuentaDeCuentaPorPagar.Clave=2230 or entidad.TipoCuentaDeCuentaPorPagar.Clave=2130)";
        }

        /// <summary>
        /// Runs its body only once. The FormComplete handler attached here starts the chain that
        /// loads accounts, company, branches and finally the payment configuration.
        /// </summary>
        void CapturaPagosCXP_Loaded(object sender, RoutedEventArgs e)
        {
            if (!this._cargo)
            {
                Pbase.AyudaPagina = "Ayuda06-06CuentasPorPagar-Captura-Pagos_a_Comprobantes-CXP.htm";

                Pbase.RequestManager.FormComplete += new System.EventHandler(RequestManager_FormComplete);
                gridComprobantes.CeldaCheckClic += new System.EventHandler(gridComprobantes_CeldaCheckClic);

                cboEmpresas.ElementoSeleccionado += (s, a) => { RecargarSucursal(); };
                this.txtFiltroProveedor.OnControlAdelante += (sender1, e1) => { this.BuscarProveedor(); };
                this.lblVerAnticipos.Hipervinculo_onClick += new System.EventHandler(lblVerAnticipos_Hipervinculo_onClick);
                this.lblCancAplicAnticipo.Hipervinculo_onClick += new EventHandler(lblCancAplicAnticipo_Hipervinculo_onClick);

                txtFiltroProveedor.CargarCatalogo();
                _cargo = true;
                // The configuration button opens the capture-mode popup. Users without the
                // VerConfiguracion permission get the whole toolbar collapsed instead of the
                // navigation buttons.
                Pbase.ObtenerBarraBotones().btnConfiguracion_onClick += new System.EventHandler(CapturaPagosCXC_btnConfiguracion_onClick);
                if (Principal.PermisosUsuario.VerConfiguracion)
                {
                    Barra.MostrarBoton(enumTipoBoton.Anterior, false);
                    Barra.MostrarBoton(enumTipoBoton.Siguiente, true);
                }
                else
                {
                    Barra.Visibility = Visibility.Collapsed;
                }
                Pbase.btnImprimir_onClick += new System.EventHandler(Pbase_btnImprimir_onClick);
                Pbase.CajaTotalRegistros.Text = "";
                // Builds the treasury level tree for the connection's company and branch before
                // any combo has loaded.
                this.ReiniciarNivel(Principal.DatosConexion.idEmpresa, Principal.DatosConexion.idSucursal);
            }
        }

        /// <summary>
        /// Leaves advance mode: hides the advance summary, unlocks the amount box, restores the
        /// button caption and brings back the bank, method, concept, destination account and
        /// replenishment controls. AnticiposSel keeps its contents.
        /// </summary>
        void lblCancAplicAnticipo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            lblCancAplicAnticipo.Visibility = Visibility.Collapsed;
            this.lblAnticiposSel.Text = "";
            this.lblAnticiposSel.Visibility = Visibility.Collapsed;
            txtAbonar.Text = "";
            txtAbonar.Habilitar = true;
            this.CambiarTextoAplicarMov("Aplicar Movimientos");
            cboBanco.Visibility = Visibility.Visible;
            cboMetodo.Visibility = Visibility.Visible;
            cboConceptoCXP.Visibility = Visibility.Visible;
            this.txtCuentaDestino.Visibility = Visibility.Visible;
            this.linkReposicion.Visibility = Visibility.Visible;
            txtFormaPago.Text = "";
        }

        /// <summary>
        /// Needs a supplier typed in; with a supplier but no company or branch selected, the click
        /// does nothing and shows no message.
        /// </summary>
        void linkReposicion_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtFiltroProveedor.Text))
            {
                if (this.cboEmpresas.SelectedId != 0 && this.cboSucursales.SelectedId != 0)
                {
                    var popup = new PopupChequeReposicion(this.cboEmpresas.SelectedId, this.cboSucursales.SelectedId, DateTime.Now, DateTime.Now);
                    popup.CerroVentana += (ss, aa) =>
                        {
                            // The popup hands back an object array: the amount at index 0, the
                            // petty-cash ids at 1, the start and end dates as text at 2 and 3
                            // (empty when absent) and the type at 5. The amount becomes both the
                            // payment and the available figure, and the invoice grid and
                            // select-all box are disabled.
                            if (!string.IsNullOrEmpty(ss.ToString()))
                            {
                                this._tipoViatico = int.Parse(((object[])ss)[5].ToString());
                                this.txtAbonar.Text = ((object[])ss)[0].ToString();
                                this.txtDisponible.Text = ((object[])ss)[0].ToString();
                                this._idsDetalleCajaChica = ((object[])ss)[1].ToString();
                                this.gridComprobantes.IsEnabled = this.chkTodos.IsEnabled = false;
                                if (((object[])ss)[2].ToString() != "")
                                {
                                    _fechaInicioCajaChica = DateTime.Parse(((object[])ss)[2].ToString());
                                }
                                if (((object[])ss)[3].ToString() != "")
                                {
                                    _fechaFinCajaChica = DateTime.Parse(((object[])ss)[3].ToString());
                                }
                            }
                        };
                    popup.Show();
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar un Proveedor.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                       (ss, aa) => { txtFiltroProveedor.Foco(); });
            }
        }

        /// <summary>
        /// The grid passes the pressed key as the sender; Enter opens the detail of the selected
        /// payment movement.
        /// </summary>
        void gridMovimientos_GridKeydown(object sender, EventArgs e)
        {
            if (((Key)sender).Equals(Key.Enter))
            {
                this.MostrarPagoDetalle();
            }
        }

        void Pbase_btnImprimir_onClick(object sender, EventArgs e)
        {
            var popup = new PopupImpresionPagoCXP();
            popup.Show();
        }

        /// <summary>
        /// The grid passes the kind of click as the sender; only a row-selection click opens the
        /// payment detail.
        /// </summary>
        void gridMovimientos_RenglonClic(object sender, EventArgs e)
        {
            if (((enumTipoEventoGrid)sender) == enumTipoEventoGrid.ClicParaSeleccionarRenglon)
            {
                this.MostrarPagoDetalle();
            }
        }

        /// <summary>
        /// Opens the detail popup for the selected movement's Id. It expects a row to be selected
        /// when it is called.
        /// </summary>
        private void MostrarPagoDetalle()
        {
            MovimientoPagoCXP mp = (MovimientoPagoCXP)gridMovimientos.ItemSeleccionado;

            var popup = new PopupVerPagoDetalle(mp.Id);
            popup.Show();
        }

        /// <summary>
        /// The sender carries a 1-based row and a column. Column 7 prints the receipt and any other
        /// image column deletes the movement; for example, row 3 in column 7 prints the movement at
        /// list index 2.
        /// </summary>
        void gridMovimientos_ImagenCeldaClic(object sender, EventArgs e)
        {
            int renglon = int.Parse(((object[])sender)[0].ToString()) - 1;
            int columna = int.Parse(((object[])sender)[1].ToString());
            if (columna == 7)
            {
                this.ImprimirFolio(renglon);
            }
            else
            {
                this.EliminarMovimiento(renglon);
            }
        }

        /// <summary>
        /// The row from the sender is passed on unchanged; ImprimirComprobante selects that row
        /// before reading it.
        /// </summary>
        void gridComprobantes_ImagenCeldaClic(object sender, EventArgs e)
        {
            int renglon = int.Parse(((object[])sender)[0].ToString());
            this.ImprimirComprobante(renglon);
        }

        /// <summary>
        /// Space toggles the checkbox of the selected row. Checkboxes are named chk_{row}_0 with
        /// the grid's 1-based index, so the data row is one less; for example, index 2 toggles
        /// chk_2_0 and updates item 1, then AsignarAbonoRenglon recomputes that row's payment.
        /// </summary>
        private void gridComprobantes_GridKeydown(object sender, System.EventArgs e)
        {
            if (((Key)sender).Equals(Key.Space))
            {
                var chk = (CajaCheck)gridComprobantes.FindName(string.Format("chk_{0}_0", gridComprobantes.IndiceSeleccionado.ToString()));
                if (chk != null)
                {
                    chk.IsChecked = !chk.IsChecked;
                    ((ListaFacturaPorPagarCXP)gridComprobantes.FuenteDatos)[this.gridComprobantes.IndiceSeleccionado - 1].Seleccionado = chk.IsChecked;
                    this.AsignarAbonoRenglon(this.gridComprobantes.IndiceSeleccionado - 1);
                }
            }
        }

        /// <summary>
        /// Opens the advances popup only for a saved supplier; a supplier object with Id 0 gets a
        /// prompt instead, and with no supplier object nothing happens.
        /// </summary>
        void lblVerAnticipos_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (this._proveedor != null)
            {
                if (this._proveedor.Id != 0)
                {
                    this.AbrirAnticiposProveedor();
                }
                else
                {
                    CajaAlerta.Mostrar("Debe Seleccionar un proveedor", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                           (ss, aa) => { txtFiltroProveedor.Foco(); });
                }
            }
        }

        /// <summary>
        /// The save button's content is a StackPanel holding an Etiqueta named txtApliMov. Its text
        /// switches between the normal-payment and advance captions; any other element under that
        /// name is left untouched.
        /// </summary>
        void CambiarTextoAplicarMov(string texto)
        {
            var txt = (UIElement)((StackPanel)btnGuardar.Content).FindName("txtApliMov");
            if (txt != null && txt.GetType().Equals(typeof(Etiqueta)))
            {
                ((Etiqueta)txt).Text = texto;
            }
        }

        /// <summary>
        /// Requests the payment configuration, copies its adjustment and advance settings into
        /// fields and reshapes the screen. An empty answer leaves _config unchanged, the busy
        /// indicator on and focus where it was.
        /// </summary>
        private void ObtenerConfiguracionPagos(bool mandarFoco = true)
        {
            AjaxRequest _ajaxConfiguracion = new AjaxRequest();
            _ajaxConfiguracion.Uri = "CuentasPorPagar/ObtenerConfiguracionPagos";
            _ajaxConfiguracion.AjaxResponse = (s, a) =>
            {
                if (!string.IsNullOrEmpty(a.Result))
                {
                    this._config = (ConfiguracionPagoCXP)JsonManager.ConvertJsonToObject(typeof(ConfiguracionPagoCXP), a.Result);
                    this._ajustarDiferencia = this._config.AjustarFaltante;
                    this._importeMaximoAjusteDiferencia = this._config.ImporteFaltanteMaximo;
                    this._soloAnticipoSinPagoFactura = this._config.SoloAnticipoSinPagoFactura;
                    if (this._config.AfectaTesoreria)
                    {
                        controlNivel.Visibility = Visibility.Visible;
                        linkCuentaTesoreria.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        controlNivel.Visibility = Visibility.Collapsed;
                        linkCuentaTesoreria.Visibility = Visibility.Collapsed;
                    }
                    // With HabilitarImporte the invoice grid becomes an editor: the checkbox
                    // column is hidden and turned to text, column 12 becomes a right-aligned
                    // 15-character decimal box for the payment, and select-all disappears.
                    // Starting an edit proposes an amount after a 60 ms timer, and finishing a row
                    // recomputes the totals after 10 ms. These handlers are attached again each
                    // time this method runs.
                    if (this._config.HabilitarImporte)
                    {
                        txtFechaEmision.OnControlAdelante += (_SS, _AA) => { gridComprobantes.IniciarEdicion(1); };
                        gridComprobantes.EsEditor = true;
                        chkTodos.Visibility = Visibility.Collapsed;
                        gridComprobantes.Columnas[0].Width = 0;
                        gridComprobantes.Columnas[0].TipoColumna = enumTipoColumna.Texto;
                        gridComprobantes.Columnas[12].TipoEditor = enumTipoEditor.CajaTexto;
                        gridComprobantes.Columnas[12].TipoDato = enumTipoDato.Decimal;
                        gridComprobantes.Columnas[12].Alineacion = TextAlignment.Right;
                        gridComprobantes.Columnas[12].Longitud = 15;
                        gridComprobantes.ProponerUltimoRenglon = false;
                        gridComprobantes.AgregaRenglonAutomatico = false;
                        gridComprobantes.InicioEdicion += (_s, _a) => { Tools.TimerUnaSolaVez(60, this.ProponerAbonoRenglon); };
                        gridComprobantes.FinEdicionCelda += new System.EventHandler(gridComprobantes_FinEdicionCelda);
                        gridComprobantes.FinEdicionRenglon += (_aa, ss) => { Tools.TimerUnaSolaVez(10, (x, y) => { this.AsignarDatosAbono(); }); };
                        gridComprobantes.IniciarGrid(false, false);
                    }
                    else
                    {
                        // Without hand-editing, the grid stays read-only and column 13 is hidden
                        // by giving it zero width.
                        gridComprobantes.EsEditor = false;
                        gridComprobantes.Columnas[13].Width = 0;
                    }
                    if (this._config.NumMovCXPManual)
                    {
                        txtNumeroMovimiento.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        txtNumeroMovimiento.Visibility = Visibility.Collapsed;
                    }
                    // The busy indicator is cleared here only when a configuration actually
                    // arrived.
                    busy_captura_pagos.IsBusy = false;
                    if (mandarFoco)
                    {
                        txtFiltroProveedor.Foco();
                    }
                }
            };
            _ajaxConfiguracion.Request();
        }

        /// <summary>
        /// Proposes a payment for the row being edited when its amount cell is empty or 0: the
        /// smaller of the row's balance and the available amount. With no amount to pay typed,
        /// available is unbounded; for example, balance 500 and available 300 propose 300, and
        /// balance 500 with nothing typed proposes 500.
        /// </summary>
        private void ProponerAbonoRenglon(object sender, EventArgs e)
        {
            FacturaPorPagarCXP fpPagar = ((ListaFacturaPorPagarCXP)gridComprobantes.FuenteDatos)[gridComprobantes.IndiceSeleccionado - 1];
            decimal disponible = this.ObtenerDisponible();
            if (this.ObtenerAbonar() == 0)
            {
                disponible = decimal.MaxValue;
            }
            decimal importe = decimal.Parse(!string.IsNullOrEmpty(gridComprobantes.ObtenerControlColumna(12).Text) ? gridComprobantes.ObtenerControlColumna(12).Text : "0");
            if (importe == 0)
            {
                gridComprobantes.ObtenerControlColumna(12).Text = fpPagar.Saldo > disponible ? disponible.ToString() : fpPagar.Saldo.ToString();
            }
            gridComprobantes.ObtenerControlColumna(12).Foco(1);
        }

        /// <summary>
        /// Asks the server for the supplier's advances that still have a balance, within the
        /// selected company and branch. Advance balances come back negative, so the total is shown
        /// with its sign flipped; for example, balances -100 and -250 show 350.00. Nothing is shown
        /// when the list is empty.
        /// </summary>
        public void ObtenerAnticiposConSaldo()
        {
            Dictionary<string, object> parametros = new Dictionary<string, object>();

            parametros.Add("idEmp", cboEmpresas.SelectedId);
            parametros.Add("idSuc", cboSucursales.SelectedId);
            parametros.Add("idProveedor", _proveedor.Id);

            AjaxRequest _ajaxCalcularSaldos = new AjaxRequest();
            _ajaxCalcularSaldos.Uri = "Tesoreria/ObtenerAnticiposConSaldo";
            _ajaxCalcularSaldos.Params = parametros;
            _ajaxCalcularSaldos.AjaxResponse = (s, a) =>
                {
                    ListaProgramacionChequeDetalle Anticipos = (ListaProgramacionChequeDetalle)JsonManager.ConvertJsonToObject(typeof(ListaProgramacionChequeDetalle), a.Result);
                    if (Anticipos.Count > 0)
                    {
                        decimal sum = Anticipos.Sum(p => p.Saldo);
                        string texto = "Tiene anticipos disponibles para aplicar,\n\n" +
                                        "Total de Anticipos: " + (sum * -1).ToString("#,##0.00");
                        CajaAlerta.Mostrar(texto, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SiNo,
                              (aas, ssa) =>
                              {
                                  // Only the Aceptar result opens the advances popup; any other
                                  // answer returns focus to the amount box.
                                  if ((enumTipoBotonAlerta)aas == enumTipoBotonAlerta.Aceptar)
                                  {
                                      this.AbrirAnticiposProveedor();
                                  }
                                  else
                                  {
                                      txtAbonar.Foco(0);
                                  }
                              },
                                              "", "Desea Aplicar el Anticipo");
                    }
                };
            _ajaxCalcularSaldos.Request();
        }

        /// <summary>
        /// Opens the supplier's advances popup. Its closing result is parsed as the JSON list of
        /// chosen advances: a list switches the screen to advance mode, and null restores normal
        /// payment mode.
        /// </summary>
        private void AbrirAnticiposProveedor()
        {
            PopupAnticiposProveedores pap = new PopupAnticiposProveedores(this.cboEmpresas.SelectedId,
                this.cboSucursales.SelectedId, this._proveedor.Id);
            pap.CerroPopup += new System.EventHandler((ss, aa) =>
                {
                    AnticiposSel = (ListaProgramacionChequeDetalle)JsonManager.ConvertJsonToObject(typeof(ListaProgramacionChequeDetalle), ss.ToString());

                    if (AnticiposSel != null)
                    {
                        this.lblAnticiposSel.Visibility = Visibility.Visible;
                        this.txtAbonar.Habilitar = false;
                        // In advance mode the amount to pay is the sum of the chosen advances'
                        // Importe and cannot be edited. For example, advances of 1,000 and 500 set
                        // both the amount and available boxes to 1,500.00.
                        decimal sum = AnticiposSel.Sum(p => p.Importe);
                        this.lblAnticiposSel.Text = "No. de  anticipos Seleccionados: " + AnticiposSel.Count +
                            "      Total Importe: " + sum.ToString("#,##0.00");
                        this.txtDisponible.Text = this.txtAbonar.Text = sum.ToString("#,##0.00");
                        this.lblCancAplicAnticipo.Visibility = Visibility.Visible;
                        this.CambiarTextoAplicarMov("Aplicar Anticipos");
                        this.txtCuentaDestino.Visibility = Visibility.Collapsed;
                        this.linkReposicion.Visibility = Visibility.Collapsed;
                        this.txtFormaPago.Text = "Anticipo";
                        this.cboMoneda.SeleccionarPrimerItem();
                    }
                    else
                    {
                        this.lblAnticiposSel.Text = "";
                        this.lblAnticiposSel.Visibility = Visibility.Collapsed;
                        this.lblCancAplicAnticipo.Visibility = Visibility.Collapsed;
                        txtAbonar.Habilitar = true;
                        this.CambiarTextoAplicarMov("Aplicar Movimientos");
                        cboBanco.Visibility = Visibility.Visible;
                        cboMetodo.Visibility = Visibility.Visible;
                        cboConceptoCXP.Visibility = Visibility.Visible;
                        this.txtCuentaDestino.Visibility = Visibility.Visible;
                        this.linkReposicion.Visibility = Visibility.Visible;
                        txtFormaPago.Text = "";
                    }
                });
            pap.Show();
        }

        /// <summary>
        /// Checks a hand-typed payment when its cell is left. The amount is read from column 11 and
        /// the balance from column 10 with thousands commas removed; for example, balance
        /// "1,200.00" becomes 1200, and 1500 is rejected. A valid amount marks the row selected.
        /// </summary>
        private void gridComprobantes_FinEdicionCelda(object sender, EventArgs e)
        {
            decimal importeAbonado = decimal.Parse(gridComprobantes.ObtenerControlColumna(11).Text);
            decimal saldo = decimal.Parse(gridComprobantes.ObtenerControlColumna(10).Text.Replace(",", ""));
            if (importeAbonado > saldo)
            {
                string texto = "El importe capturado es mayor al saldo, verifique.";
                CajaAlerta.Mostrar(texto, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                       (_, __) =>
                       {
                           gridComprobantes.ObtenerControlColumna(11).Foco(1);
                           gridComprobantes.CancelarEdicion = false;
                       });
                // CancelarEdicion keeps the grid in edit mode while the alert is open; the alert
                // callback refocuses the cell and clears the flag.
                gridComprobantes.CancelarEdicion = true;
            }
            else
            {
                decimal disponible = this.ObtenerDisponible();
                if (this.ObtenerAbonar() == 0)
                {
                    // With no amount to pay typed, any amount up to the balance is allowed.
                    disponible = decimal.MaxValue;
                }
                if (disponible - importeAbonado < 0)
                {
                    string texto = "El importe capturado es mayor que el importe disponible.";
                    CajaAlerta.Mostrar(texto, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                           (_, __) =>
                           {
                               gridComprobantes.ObtenerControlColumna(11).Foco(1);
                               gridComprobantes.CancelarEdicion = false;
                           });
                    gridComprobantes.CancelarEdicion = true;
                }
                else
                {
                    ((ListaFacturaPorPagarCXP)gridComprobantes.FuenteDatos)[this.gridComprobantes.IndiceSeleccionado - 1].Seleccionado = true;
                }
            }
        }

        /// <summary>
        /// When the amount box loses focus, an amount of 0 clears every row's payment and selection
        /// and redraws the grid. A nonzero amount with nothing yet paid only resets available to
        /// the new amount and paid to 0.00; for example, typing 1,000 shows 1,000.00 available.
        /// </summary>
        private void txtAbonar_LostFocus(object sender, RoutedEventArgs e)
        {
            decimal abonar = string.IsNullOrEmpty(txtAbonar.Text) ? 0M : decimal.Parse(txtAbonar.Text.Replace(",", ""));
            ListaFacturaPorPagarCXP comps = gridComprobantes.ObtenerListaDatos();
            if (abonar == 0M)
            {
                foreach (var item in comps)
                {
                    item.Abono = 0M;
                    item.Seleccionado = false;
                }
                this.gridComprobantes.IniciarGrid(false, false);
                this.AsignarDatosAbono();
            }
            else if (comps.Sum(P => P.Abono) == 0M)
            {
                this.txtDisponible.Text = abonar.ToString("#,##0.00");
                this.txtAbonado.Text = "0.00";
            }
        }

        /// <summary>
        /// Evento que permite configurar el modo de captura de pagos.
        /// </summary>
        /// <param name="sender">Objeto emisor.</param>
        /// <param name="e">Variables del evento</param>
        void CapturaPagosCXC_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            var popup = new PopupConfiguracionCapturaPagos();
            popup.Show();
        }

        void gridComprobantes_CeldaCheckClic(object sender, EventArgs e)
        {
            // The sender carries the clicked row as a 0-based data index, which is passed straight
            // to AsignarAbonoRenglon.
            int renglon = (int)((object[])sender)[0];
            this.AsignarAbonoRenglon(renglon);
        }

        /// <summary>
        /// Starts the page's data load once the form has completed: the accounts reload first, then
        /// the connection's company is selected and its branches reloaded, which continues into the
        /// configuration request.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboCuenta.Recargar(_esComisiones ? "entidad.TipoCuentaDeCuentaPorPagar.Clave=2150" : "(entidad.TipoCuentaDeCuentaPorPagar.Clave=2230 or entidad.TipoCuentaDeCuentaPorPagar.Clave=2130)", (ss, aa) =>
            {
                cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;
                RecargarSucursal();
            });
        }

        /// <summary>
        /// Stores the receipt parameters for the movement on the server, then opens the report
        /// viewer, which prints from those stored parameters.
        /// </summary>
        void ImprimirFolio(int renglon)
        {
            MovimientoPagoCXP mp = gridMovimientos.ObtenerListaDatos()[renglon];
            busy_captura_pagos.IsBusy = true;
            AjaxRequest invokeImprimirParametros = new AjaxRequest();
            invokeImprimirParametros.Uri = "CuentasPorPagar/GuardarParametrosReciboPago";
            Dictionary<string, object> parametros = new Dictionary<string, object>();
            parametros.Add("id", mp.Id);
            invokeImprimirParametros.Params = parametros;
            invokeImprimirParametros.AjaxResponse = (s, a) =>
            {
                busy_captura_pagos.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
            };
            invokeImprimirParametros.Request();
        }

        /// <summary>
        /// Asks which company and branch the selected branch takes its catalogs from; the answer is
        /// two integers separated by a pipe, such as "1|2". Nothing is requested when no branch is
        /// selected.
        /// </summary>
        private void VerificarComparteCatalogos()
        {
            if (this.cboSucursales.SelectedId > 0)
            {
                AjaxRequest _ajaxVerificaComparte = new AjaxRequest();
                _ajaxVerificaComparte.Uri = "Configuracion/VerificarComparteCatalogos";
                _ajaxVerificaComparte.Params = new Dictionary<string, object>() { { "idSucursal", this.cboSucursales.SelectedId } };
                _ajaxVerificaComparte.AjaxResponse = (s, a) =>
                {
                    string[] dat = a.Result.Split('|');
                    _idEmpresaObtieneCatalogo = int.Parse(dat[0]);
                    _idSucursalObtieneCatalogo = int.Parse(dat[1]);
                };
                _ajaxVerificaComparte.Request();
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes the movement on the server. On success the payment
        /// figures are cleared and the supplier's balance, invoices and movements are reloaded; on
        /// failure the server's message is shown.
        /// </summary>
        void EliminarMovimiento(int renglon)
        {
            CajaAlerta.Mostrar("¿Esta seguro de eliminar el registro?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo,
                                   (s, a) =>
                                   {
                                       if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                                       {
                                           this.busy_captura_pagos.IsBusy = true;
                                           long idEliminar = ((ListaMovimientoPagoCXP)gridMovimientos.ObtenerListaDatos())[renglon].Id;
                                           AjaxRequest _ajaxEliminar = new AjaxRequest();
                                           _ajaxEliminar.Uri = "CuentasPorPagar/EliminarMovimientoPago";
                                           _ajaxEliminar.Params = new Dictionary<string, object>() { { "idEliminar", idEliminar } };
                                           _ajaxEliminar.AjaxResponse = (x, y) =>
                                           {
                                               busy_captura_pagos.IsBusy = false;
                                               ServerResult _EliminarMovimiento = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), y.Result);
                                               if (_EliminarMovimiento.success)
                                               {
                                                   this.LimpiarDatosAbono();
                                                   this.AsignarDatosProveedor();
                                               }
                                               else
                                               {
                                                   CajaAlerta.Mostrar(_EliminarMovimiento.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                                               }
                                           };
                                           _ajaxEliminar.Request();
                                       }
                                   });
        }

        /// <summary>
        /// Needs the PermiteImprimirComprobantesCXC permission. It selects the row, looks up the
        /// invoice's print scheme and then fetches the printable file for that scheme.
        /// </summary>
        void ImprimirComprobante(int renglon)
        {
            if (!Principal.PermisosUsuario.PermiteImprimirComprobantesCXC)
            {
                CajaAlerta.Mostrar("No tiene permiso para la impresión de Comprobantes, consulte al administradror del sistema.",
                    enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar);
                return;
            }
            gridComprobantes.SeleccionarRenglon(renglon);
            FacturaPorPagarCXP fpPagar = (FacturaPorPagarCXP)gridComprobantes.ItemSeleccionado;
            if (fpPagar != null)
            {
                long idVenta = fpPagar.IdCompra;
                EventHandler callbackEsquemaComprobante = (x, y) =>
                {
                    this.ObtenerArchivoImpresion(int.Parse(x.ToString()), fpPagar.IdCompra, (s, a) =>
                        {
                            busy_captura_pagos.IsBusy = false;
                        });
                };
                this.ObtenerEsquemaComprobante(idVenta, callbackEsquemaComprobante);
            }
        }

        /// <summary>
        /// Sends the invoice id and passes the scheme, parsed as an integer from the response, to
        /// the callback as its sender.
        /// </summary>
        private void ObtenerEsquemaComprobante(long idVenta, EventHandler callback)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("idComprobante", idVenta);
            AjaxRequest ajaxRequest = new AjaxRequest();
            ajaxRequest.Uri = "Ventas/ObtenerEsquemaComprobante";
            ajaxRequest.Params = dictionary;
            ajaxRequest.AjaxResponse = new UploadStringCompletedEventHandler((object s, UploadStringCompletedEventArgs a) =>
            {
                int result = int.Parse(a.Result);
                callback(result, new EventArgs());
            });
            ajaxRequest.Request();
        }

        /// <summary>
        /// Only scheme 10 produces a printout; for any other scheme nothing is requested and the
        /// callback is not called.
        /// </summary>
        private void ObtenerArchivoImpresion(int esquema, long idCompra, EventHandler callback)
        {
            switch (esquema)
            {
                case 10:
                    string modelo = "";

                    AjaxRequest _ajaxImprimirCompra = new AjaxRequest();
                    _ajaxImprimirCompra.Uri = "Compras/ImprimirCompra";
                    Dictionary<string, object> parametrosImprimir = new Dictionary<string, object>();
                    parametrosImprimir.Add("idCompra", idCompra);
                    parametrosImprimir.Add("tipo", 0);
                    parametrosImprimir.Add("esEnviarCorreo", false);
                    parametrosImprimir.Add("compraCadena", modelo);
                    parametrosImprimir.Add("cargosExtrasSubtotales", false);
                    _ajaxImprimirCompra.Params = parametrosImprimir;
                    _ajaxImprimirCompra.AjaxResponse = (s, a) =>
                    {
                        busy_captura_pagos.IsBusy = false;
                        // Backslashes in the returned path are turned into forward slashes before
                        // parsing. On success the path is joined to the server address and opened
                        // as a PDF in a window the size of the available screen area.
                        ServerResult _Imprimir = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result.Replace(@"\", "/"));
                        if (_Imprimir.success)
                        {
                            var url = Tools.ServerUri() + _Imprimir.message;
                            decimal myWidth = decimal.Parse(System.Windows.Browser.HtmlPage.Window.Eval("screen.availWidth").ToString());
                            decimal myHeight = decimal.Parse(System.Windows.Browser.HtmlPage.Window.Eval("screen.availHeight").ToString());

                            System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + url + ".pdf\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + myHeight + ",width=" + myWidth + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                        }
                        else
                        {
                            CajaAlerta.Mostrar(_Imprimir.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                        }
                    };
                    _ajaxImprimirCompra.Request();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Spreads the amount to pay over the invoices in grid order, or clears them all when
        /// unchecking. With no amount typed, the budget is 99999999, so every row is paid in full.
        /// For example, with 1,000 available and balances 600, 700 and 300: the first row is paid
        /// 600 and marked Liquida, leaving 400; the second is paid 400 and marked Parcial, leaving
        /// 0; the third is left unselected.
        /// </summary>
        private void SeleccionarDetalle(bool seleccionar)
        {
            decimal abonar = string.IsNullOrEmpty(txtAbonar.Text) ? 0M : decimal.Parse(txtAbonar.Text.Replace(",", ""));
            ListaFacturaPorPagarCXP comps = gridComprobantes.ObtenerListaDatos();

            decimal acumuladorPagoSaldo = 99999999;
            if (abonar != 0M)
            {
                acumuladorPagoSaldo = decimal.Parse(txtDisponible.Text);
            }
            bool completo = false;
            foreach (var item in comps)
            {
                if (seleccionar)
                {
                    if (acumuladorPagoSaldo >= item.Saldo)
                    {
                        item.Observacion = "Liquida";
                        item.Abono = item.Saldo;
                        acumuladorPagoSaldo -= item.Saldo;
                        item.Seleccionado = seleccionar;
                        completo = seleccionar;
                    }
                    else if (acumuladorPagoSaldo < item.Saldo)
                    {
                        if (acumuladorPagoSaldo == 0)
                        {
                            item.Observacion = "";
                            item.Seleccionado = false;
                            completo = false;
                        }
                        else
                        {
                            item.Observacion = "Parcial";
                            item.Seleccionado = seleccionar;
                            item.Abono = acumuladorPagoSaldo;
                            acumuladorPagoSaldo = 0M;
                            completo = seleccionar;
                        }
                    }
                    // Only rows that received money get the payment form, checkbook and method
                    // copied from the header controls.
                    if (completo)
                    {
                        item.FormaPago = this.txtFormaPago.Text;
                        item.Chequera = seleccionar ? (new Chequera() { Id = cboChequera.SelectedId, Nombre = cboChequera.Text }) : null;
                        item.MetodoPago = seleccionar ? (new MetodoPagoIngreso() { Id = cboMetodo.SelectedId, Nombre = cboMetodo.Text }) : null;
                    }
                }
                else
                {
                    item.Seleccionado = false;
                    item.Observacion = "";
                    item.Abono = 0;
                    item.Chequera = null;
                    item.MetodoPago = null;
                }
                // Totals are refreshed after each row, and the grid is rebound once the loop ends.
                this.AsignarDatosAbono();
            }

            gridComprobantes.FuenteDatos = comps;
        }

        // Cuando das click en la columna de seleccionado
        private void AsignarAbonoRenglon(int numRenglon)
        {
            // Uses the current available amount as the budget for this row, or 999999999 when no
            // amount to pay was typed.
            decimal abonar = this.ObtenerDisponible();
            if (this.ObtenerAbonar() == 0)
            {
                abonar = 999999999;
            }
            FacturaPorPagarCXP fpPagar = ((ListaFacturaPorPagarCXP)gridComprobantes.FuenteDatos)[numRenglon];
            // A row with no currency, a row in the payment's currency, or no currency chosen is
            // handled without conversion.
            if (fpPagar.Moneda == null ? true : fpPagar.Moneda.Id == cboMoneda.SelectedId || cboMoneda.SelectedId == 0)
            {
                // 1. Igual en moneda
                decimal saldo = fpPagar.Saldo;
                if (fpPagar.Seleccionado)
                {
                    // If the budget covers the balance the row is paid in full as Liquida;
                    // otherwise it takes the whole budget as Parcial. For example, 250 available
                    // against a 400 balance pays 250.
                    if (abonar >= saldo || abonar == 0)
                    {
                        ((ListaFacturaPorPagarCXP)gridComprobantes.FuenteDatos)[numRenglon].Abono = saldo;

                        this.AsignarChequeraMetodoDetalle(numRenglon);
                        this.AsignarObservacionesDetalle(numRenglon, "Liquida");
                    }
                    else if (abonar < saldo)
                    {
                        if (abonar == 0)
                        {
                            ((ListaFacturaPorPagarCXP)gridComprobantes.FuenteDatos)[numRenglon].Seleccionado = false;
                            ((ListaFacturaPorPagarCXP)gridComprobantes.FuenteDatos)[numRenglon].Observacion = "";

                            this.AsignarChequeraMetodoDetalle(numRenglon, true);
                        }
                        else
                        {
                            this.AsignarChequeraMetodoDetalle(numRenglon);
                            this.AsignarObservacionesDetalle(numRenglon, "Parcial");
                            ((ListaFacturaPorPagarCXP)gridComprobantes.FuenteDatos)[numRenglon].Abono = abonar;
                        }
                    }
                }
                else
                {
                    // Unchecking a row removes its payment, checkbook, method and note.
                    this.AsignarChequeraMetodoDetalle(numRenglon, true);
                    ((ListaFacturaPorPagarCXP)gridComprobantes.FuenteDatos)[numRenglon].Abono = 0;
                    this.AsignarObservacionesDetalle(numRenglon, "");
                }
            }
            else
            {
                // 2. Distinta moneda a la del movimiento
                decimal saldo = fpPagar.Saldo;
                if (fpPagar.Seleccionado)
                {
                    // The budget is converted into the invoice's currency before comparison. When
                    // the payment currency has Id 1 it is divided by the exchange rate, otherwise
                    // multiplied, then rounded to four decimals through a format; for example,
                    // 2,000 at rate 20 becomes 100.0000. An empty or non-positive rate leaves it
                    // unconverted.
                    if (cboMoneda.SelectedId == 1)
                    {
                        if (!string.IsNullOrEmpty(this.txtTipoCambio.Text) && decimal.Parse(this.txtTipoCambio.Text) > 0)
                        {
                            decimal convertido = abonar / decimal.Parse(this.txtTipoCambio.Text);
                            abonar = decimal.Parse(convertido.ToString("#,##0.0000"));
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(this.txtTipoCambio.Text) && decimal.Parse(this.txtTipoCambio.Text) > 0)
                        {
                            abonar = decimal.Parse((abonar * decimal.Parse(this.txtTipoCambio.Text)).ToString("#,##0.0000"));
                        }
                    }
                    if (abonar >= saldo || abonar == 0)
                    {
                        ((ListaFacturaPorPagarCXP)gridComprobantes.FuenteDatos)[numRenglon].Abono = saldo;
                        this.AsignarChequeraMetodoDetalle(numRenglon);
                        this.AsignarObservacionesDetalle(numRenglon, "Liquida");
                    }
                    else if (abonar < saldo)
                    {
                        if (abonar == 0)
                        {
                            ((ListaFacturaPorPagarCXP)gridComprobantes.FuenteDatos)[numRenglon].Seleccionado = false;
                            ((ListaFacturaPorPagarCXP)gridComprobantes.FuenteDatos)[numRenglon].Observacion = "";

                            this.AsignarChequeraMetodoDetalle(numRenglon, true);
                        }
                        else
                        {
                            this.AsignarChequeraMetodoDetalle(numRenglon);
                            this.AsignarObservacionesDetalle(numRenglon, "Parcial");
                            ((ListaFacturaPorPagarCXP)gridComprobantes.FuenteDatos)[numRenglon].Abono = abonar;
                        }
                    }
                }
                else
                {
                    this.AsignarChequeraMetodoDetalle(numRenglon, true);
                    ((ListaFacturaPorPagarCXP)gridComprobantes.FuenteDatos)[numRenglon].Abono = 0;
                    this.AsignarObservacionesDetalle(numRenglon, "");
                }
            }
            // Redraws the grid and recomputes the paid and available totals from the updated rows.
            gridComprobantes.IniciarGrid(false, true);
            this.AsignarDatosAbono();
        }

        /// <summary>
        /// With esNulo the row's checkbook and method are cleared. Otherwise only combos with a
        /// selection are copied onto the row, so an empty combo leaves the row's existing value in
        /// place.
        /// </summary>
        private void AsignarChequeraMetodoDetalle(int numRenglon, bool esNulo = false)
        {
            if (!esNulo)
            {
                if (cboChequera.SelectedId > 0)
                {
                    //Chequera
                    ((ListaFacturaPorPagarCXP)gridComprobantes.FuenteDatos)[numRenglon].Chequera = new Chequera { Id = cboChequera.SelectedId, Nombre = cboChequera.Text };
                }
                if (cboMetodo.SelectedId > 0)
                {
                    //MetodoPago
                    ((ListaFacturaPorPagarCXP)gridComprobantes.FuenteDatos)[numRenglon].MetodoPago = new MetodoPagoIngreso { Id = cboMetodo.SelectedId, Nombre = cboMetodo.Text };
                }
            }
            else
            {
                //Chequera
                ((ListaFacturaPorPagarCXP)gridComprobantes.FuenteDatos)[numRenglon].Chequera = null;
                //MetodoPago
                ((ListaFacturaPorPagarCXP)gridComprobantes.FuenteDatos)[numRenglon].MetodoPago = null;
            }
        }

        private void AsignarObservacionesDetalle(int numRenglon, string observaciones)
        {
            ((ListaFacturaPorPagarCXP)gridComprobantes.FuenteDatos)[numRenglon].Observacion = observaciones;
        }

        /// <summary>
        /// Sets paid to the currency-adjusted total and available to the amount to pay minus that
        /// total; for example, 1,000 to pay with 600 paid shows 400.00 available. The footer totals
        /// add the rows' raw amounts without any currency conversion.
        /// </summary>
        private void AsignarDatosAbono()
        {
            ListaFacturaPorPagarCXP facturas = gridComprobantes.ObtenerListaDatos();
            decimal abonar = string.IsNullOrEmpty(txtAbonar.Text) ? 0M : decimal.Parse(txtAbonar.Text.Replace(",", ""));
            decimal totalAbonado = this.ObtenerTotalAbonadoComprobantes();
            this.txtAbonado.Text = totalAbonado.ToString("#,##0.00");
            this.txtDisponible.Text = (abonar - totalAbonado).ToString("#,##0.00");

            decimal totalImporte = facturas.Sum(P => P.Importe);
            decimal totalAbonos = facturas.Sum(P => P.Abono);
            decimal totalSaldos = facturas.Sum(P => P.Saldo);

            lblTotalesDebe.Text = string.Format("Total Facturas: {0}    Total Saldo: {1}    Total Abonado: {2}", totalImporte.ToString("#,##0.00"), totalSaldos.ToString("#,##0.00"), totalAbonos.ToString("#,##0.00"));
        }

        /// <summary>
        /// Adds up the row payments in the payment's currency. With no currency chosen, the raw sum
        /// is returned. For a row in another currency, the amount is multiplied by the rate when
        /// the payment currency has Id 1 and divided by it otherwise; for example, 100 at rate 20
        /// adds 2,000 in the first case. A rate of 0 adds nothing, and an empty rate adds the raw
        /// amount.
        /// </summary>
        private decimal ObtenerTotalAbonadoComprobantes()
        {
            decimal total = 0;
            ListaFacturaPorPagarCXP comps = gridComprobantes.ObtenerListaDatos();
            if (cboMoneda.SelectedId == 0)
            {
                total = comps.Sum(P => P.Abono);
            }
            else
            {
                for (int i = 0; i < comps.Count; i++)
                {
                    if (comps[i].Moneda != null)
                    {
                        if (comps[i].Moneda.Id != cboMoneda.SelectedId && cboMoneda.SelectedId != 0)
                        {
                            if (cboMoneda.SelectedId == 1)
                            {
                                total += string.IsNullOrEmpty(txtTipoCambio.Text) ? comps[i].Abono : (comps[i].Abono * decimal.Parse(txtTipoCambio.Text));
                            }
                            else
                            {
                                total += string.IsNullOrEmpty(txtTipoCambio.Text) ? comps[i].Abono : (decimal.Parse(txtTipoCambio.Text) == 0 ? 0 : (comps[i].Abono / decimal.Parse(txtTipoCambio.Text)));
                            }
                        }
                        else
                        {
                            total += comps[i].Abono;
                        }
                    }
                    else
                    {
                        total += comps[i].Abono;
                    }
                }
            }
            return total;
        }

        /// <summary>
        /// Reads the text box as a decimal after removing thousands commas; an empty box counts as
        /// 0.
        /// </summary>
        private decimal ObtenerDisponible()
        {
            if (!string.IsNullOrEmpty(txtDisponible.Text)) return decimal.Parse(txtDisponible.Text.Replace(",", ""));
            return 0;
        }

        private decimal ObtenerAbonar()
        {
            if (!string.IsNullOrEmpty(txtAbonar.Text)) return decimal.Parse(txtAbonar.Text.Replace(",", ""));
            return 0;
        }

        private decimal ObtenerAbonado()
        {
            if (!string.IsNullOrEmpty(txtAbonado.Text)) return decimal.Parse(txtAbonado.Text.Replace(",", ""));
            return 0;
        }

        /// <summary>
        /// Reloads the branches of the selected company, then picks one. After the first load, when
        /// the configuration affects treasury, a single branch is chosen and its level tree
        /// rebuilt; with several branches the choice is cleared and focus stays on the combo.
        /// Otherwise the connection's branch is selected.
        /// </summary>
        private void RecargarSucursal()
        {
            bool mandarFoco = true;
            cboSucursales.Recargar(string.Format("entidad.Empresa.Id ={0}", cboEmpresas.SelectedId), (s, a) =>
            {
                if (_config != null && _config.AfectaTesoreria && !cargandoPantalla)
                {
                    if (cboSucursales.ItemsSource.Count == 1)
                    {
                        cboSucursales.SelectedId = cboSucursales.ItemsSource[0].Id;
                        ReiniciarNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId, (aa, ss) =>
                            {
                                this.VerificarComparteCatalogos();
                                mandarFoco = true;
                            });
                    }
                    else
                    {
                        cboSucursales.SelectedId = 0;
                        cboSucursales.Text = "";
                        cboSucursales.Foco();
                        mandarFoco = false;
                    }
                }
                else
                {
                    cboSucursales.SelectedId = Principal.DatosConexion.idSucursal;
                    this.VerificarComparteCatalogos();
                }


                // From here on, branch reloads follow the treasury rule above.
                cargandoPantalla = false;

                // Defaults the account to the first one loaded, if any, then refreshes the
                // configuration so the grid and controls match the new company and branch.
                var cuentaDefault = cboCuenta.ItemsSource.FirstOrDefault();
                if (cuentaDefault != null)
                {
                    cboCuenta.SelectedId = cuentaDefault.Id;
                }

                this.ObtenerConfiguracionPagos(mandarFoco);
                busy_captura_pagos.IsBusy = false;
            });
        }

        /// <summary>
        /// Points the treasury level control at the company and branch and rebuilds its tree. A
        /// call made while a rebuild is still running is dropped, and its callback never runs.
        /// </summary>
        private void ReiniciarNivel(int idEmpresa, int idSucursal, EventHandler callback = null)
        {
            if (!cargandoNiveles)
            {
                cargandoNiveles = true;
                controlNivel.IdEmpresa = idEmpresa;
                controlNivel.IdSucursal = idSucursal;
                controlNivel.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);
                controlNivel.ReiniciarEstructura((ss, aa) =>
                {
                    if (callback != null)
                    {
                        callback(1, new EventArgs());
                    }
                    cargandoNiveles = false;
                });
            }
        }

        #endregion

        /// <summary>
        /// An empty supplier box clears the supplier and its grids. Otherwise the supplier is
        /// looked up by its key within the selected company and branch. When found, the figures are
        /// reset, the balance chain loads and open advances are offered; when not found, an alert
        /// is shown and the screen is cleared after it closes.
        /// </summary>
        private void BuscarProveedor()
        {
            if (string.IsNullOrEmpty(txtFiltroProveedor.Text))
            {
                this._proveedor = null;
                this.AsignarDatosProveedor();
                return;
            }

            // verificar que exista el proveedor indicado
            busy_captura_pagos.IsBusy = true;
            AjaxRequest _ajaxProveedor = new AjaxRequest();
            _ajaxProveedor.Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL";
            _ajaxProveedor.Params = new Dictionary<string, object>() { { "claveProveedor", txtFiltroProveedor.Text }, { "empresa", cboEmpresas.SelectedId }, { "sucursal", cboSucursales.SelectedId } };
            _ajaxProveedor.AjaxResponse = (s, a) =>
            {
                if (!string.IsNullOrEmpty(a.Result))
                {
                    this._proveedor = (Proveedor)JsonManager.ConvertJsonToObject(typeof(Proveedor), a.Result);
                    this.LimpiarDatosAbono();
                    this.AsignarDatosProveedor();
                    this.ObtenerAnticiposConSaldo();
                }
                else
                {
                    lblNombreProveedor.Text = string.Empty;
                    this._proveedor = null;
                    CajaAlerta.Mostrar("No existe el Proveedor indicado.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                           (ss, aa) =>
                           {
                               busy_captura_pagos.IsBusy = false;
                               lblEtiqueta.Visibility = Visibility.Visible;
                               this.AsignarDatosProveedor();
                               txtFiltroProveedor.Foco();
                           });
                }
            };
            _ajaxProveedor.Request();
        }

        /// <summary>
        /// Resets the payment figures and header controls to their empty state and re-enables the
        /// invoice grid a replenishment may have disabled. Passing false keeps the movement date,
        /// which is how the screen is cleared after a successful save.
        /// </summary>
        public void LimpiarDatosAbono(bool cambiarFecha = true)
        {
            lblTotalesDebe.Text = "";
            chkTodos.IsChecked = false;
            txtAbonado.Text = string.Empty;
            txtAbonar.Text = "0.00";
            txtDisponible.Text = "0.00";
            txtFormaPago.Text = "";
            txtTipoCambio.Text = "";
            cboBanco.SelectedId = 0;
            controlNivel.ObtenerLineaPorId(0, false);
            cboConceptoCXP.SelectedId = 0;
            cboChequera.SelectedId = 0;
            cboMetodo.SelectedId = 0;
            txtFechaEmision.Fecha = cambiarFecha ? DateTime.Today : txtFechaEmision.Fecha;
            this._idsDetalleCajaChica = "";
            this.gridComprobantes.IsEnabled = true;
            this.chkTodos.IsEnabled = true;
            this.txtCuentaDestino.Text = "";
            this.cboMoneda.SelectedId = 0;
        }

        /// <summary>
        /// With a supplier, shows its name and starts the balance, invoice and movement loads.
        /// Without one, it clears the amounts and controls and binds an empty invoice list.
        /// </summary>
        private void AsignarDatosProveedor()
        {
            if (_proveedor != null)
            {
                lblNombreProveedor.Text = _proveedor.Nombre;
                this.ObtenerSaldoProveedor();
            }
            else
            {
                chkTodos.IsChecked = false;
                cboMetodo.SelectedId = 0;
                cboChequera.SelectedId = 0;
                txtFormaPago.Text = string.Empty;
                lblNombreProveedor.Text = string.Empty;
                lblEtiqueta.Text = textoCredito;
                txtAbonar.Text = string.Empty;
                txtAbonado.Text = string.Empty;
                txtDisponible.Text = string.Empty;
                gridComprobantes.FuenteDatos = new ListaFacturaPorPagarCXP();
            }
        }

        /// <summary>
        /// The select-all box sends company and branch 0, and the consolidated box sends branch 0,
        /// widening the balance across the supplier's records. Pending invoices load only when the
        /// balance request succeeds; otherwise the chain stops and the busy indicator is cleared.
        /// </summary>
        private void ObtenerSaldoProveedor()
        {
            AjaxRequest _ajaxCalcularSaldos = new AjaxRequest();
            _ajaxCalcularSaldos.Uri = "CuentasPorPagar/ObtenerSaldoGeneralProveedor";
            _ajaxCalcularSaldos.Params = new Dictionary<string, object>() { { "idEmp", chkTodos.IsChecked ? 0 : cboEmpresas.SelectedId },
                { "idSuc", chkTodos.IsChecked ? 0 : (chkConsolidado.IsChecked ? 0 : cboSucursales.SelectedId ) },
                { "idCta", 0 }, { "idProveedor", _proveedor.Id } };
            _ajaxCalcularSaldos.AjaxResponse = (s, a) =>
            {
                ServerResult _Saldos = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                if (_Saldos.success)
                {
                    decimal saldo = decimal.Parse(_Saldos.message);
                    ColocarSaldoPantalla(saldo);
                    //Llenar grid de movimientos
                    this.ObtenerComprobantesPendientes();
                }
                else
                {
                    busy_captura_pagos.IsBusy = false;
                }
            };
            _ajaxCalcularSaldos.Request();
        }

        /// <summary>
        /// The consolidated box sends 0 for company, branch and account alike. After the invoices
        /// are bound, the payment movements load and, when they arrive, the totals are recomputed,
        /// focus moves to the amount box and the no-invoices label appears only for an empty list.
        /// </summary>
        private void ObtenerComprobantesPendientes()
        {
            AjaxRequest _ajaxComprobantes = new AjaxRequest();
            _ajaxComprobantes.Uri = "CuentasPorPagar/ObtenerComprobantesPendientes";
            _ajaxComprobantes.Params = new Dictionary<string, object>() { { "idEmp", chkConsolidado.IsChecked ? 0 : cboEmpresas.SelectedId },
                { "idSuc", chkConsolidado.IsChecked ? 0 : cboSucursales.SelectedId }, { "idCta", chkConsolidado.IsChecked ? 0 : cboCuenta.SelectedId }, { "idProveedor", _proveedor.Id } };

            _ajaxComprobantes.AjaxResponse = (s, a) =>
            {
                ListaFacturaPorPagarCXP facturas = (ListaFacturaPorPagarCXP)JsonManager.ConvertJsonToObject(typeof(ListaFacturaPorPagarCXP), a.Result);
                gridComprobantes.FuenteDatos = facturas;

                this.ObtenerMovimientosPago((aa, ss) =>
                {
                    AsignarDatosAbono();
                    txtAbonar.Foco(1);
                    lblEtiqueta.Visibility = facturas.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
                });
            };

            _ajaxComprobantes.Request();
        }

        /// <summary>
        /// Loads every payment movement of the supplier, without company or branch filters, clears
        /// the busy indicator and then runs the optional callback.
        /// </summary>
        public void ObtenerMovimientosPago(EventHandler callback = null)
        {
            AjaxRequest _ajaxMovimientos = new AjaxRequest();
            _ajaxMovimientos.Uri = "CuentasPorPagar/ObtenerMovimientosPagosProveedor";
            _ajaxMovimientos.Params = new Dictionary<string, object>() { { "idProveedor", _proveedor.Id } };

            _ajaxMovimientos.AjaxResponse = (s, a) =>
            {
                ListaMovimientoPagoCXP movimientos = (ListaMovimientoPagoCXP)JsonManager.ConvertJsonToObject(typeof(ListaMovimientoPagoCXP), a.Result);
                gridMovimientos.FuenteDatos = movimientos;
                busy_captura_pagos.IsBusy = false;
                if (callback != null) callback(null, new EventArgs());
            };
            _ajaxMovimientos.Request();
        }

        /// <summary>
        /// The stored credit limit is multiplied by 1000 before display, and available credit is
        /// that figure minus the balance. For example, a limit of 50 with a 12,000 balance shows
        /// 50,000.00, 12,000.00 and 38,000.00; with no limit set, it shows 0.00 and the available
        /// figure goes negative.
        /// </summary>
        private void ColocarSaldoPantalla(decimal saldo)
        {
            decimal disponibleProv = (_proveedor.LimiteCredito ?? 0) * 1000 - saldo;
            lblSaldos.Text = string.Format("Límite de Crédito: {0}    Saldo: {1}    Disponible: {2}   ",
                (!_proveedor.LimiteCredito.HasValue) ? "0.00" : ((decimal)_proveedor.LimiteCredito * 1000M).ToString("#,##0.00"),
                saldo.ToString("#,##0.00"), disponibleProv.ToString("#,##0.00"));
        }

        /// <summary>
        /// Method type read from the selected payment method's Extra value; a value of 1 lifts the
        /// bank requirement. It keeps its last value when the selected method has no Extra.
        /// </summary>
        private int _tipoMetodo;

        private void GuardarMovimiento()
        {


            // Refreshes the method type from the selected method before anything else is
            // validated.
            if (cboMetodo.SelectedId > 0)
            {
                string strIdentificador = ((ConsultaGenerica)cboMetodo.SelectedItem).Extra;

                if (!string.IsNullOrEmpty(strIdentificador))
                {
                    _tipoMetodo = int.Parse(strIdentificador);
                }
            }
            if (AnticiposSel == null)
            {
                AnticiposSel = new ListaProgramacionChequeDetalle();
            }
            // Adds up the row payments in the payment's currency in the same way as
            // ObtenerTotalAbonadoComprobantes.
            decimal totalmov = 0;
            for (int i = 0; i < gridComprobantes.ObtenerListaDatos().Count; i++)
            {
                if (gridComprobantes.ObtenerListaDatos()[i].Moneda == null ? cboMoneda.SelectedId == cboMoneda.SelectedId : gridComprobantes.ObtenerListaDatos()[i].Moneda.Id == cboMoneda.SelectedId)
                {
                    totalmov = totalmov + gridComprobantes.ObtenerListaDatos()[i].Abono;
                }
                else
                {
                    if (cboMoneda.SelectedId == 1)
                    {
                        totalmov = totalmov + (string.IsNullOrEmpty(this.txtTipoCambio.Text) ? gridComprobantes.ObtenerListaDatos()[i].Abono : gridComprobantes.ObtenerListaDatos()[i].Abono * decimal.Parse(this.txtTipoCambio.Text));
                    }
                    else
                    {
                        totalmov = totalmov + (string.IsNullOrEmpty(this.txtTipoCambio.Text) ? gridComprobantes.ObtenerListaDatos()[i].Abono : decimal.Parse(this.txtTipoCambio.Text) == 0 ? 0 : gridComprobantes.ObtenerListaDatos()[i].Abono / decimal.Parse(this.txtTipoCambio.Text));
                    }
                }
            }
            // The save stops when the rows add up to more than a positive amount to pay by more
            // than 0.01; for example, 1,000 to pay allows 1,000.005 but rejects 1,000.02. No
            // amount typed skips this check.
            decimal textoAbonar = decimal.Parse((string.IsNullOrEmpty(txtAbonar.Text) ? 0 : decimal.Parse(txtAbonar.Text)).ToString());
            if (decimal.Parse(totalmov.ToString()) > textoAbonar && textoAbonar > 0 && (System.Math.Abs(decimal.Parse(totalmov.ToString()) - textoAbonar) > 0.01M))
            {
                string texto = "El Importe Seleccionado no puede ser menor al abonado";
                CajaAlerta.Mostrar(texto, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                    (aa, dd) =>
                    {
                        txtAbonar.Foco(0);
                    });
                return;
            }
            // The checks below run in order. Each one that fails shows a message, lowers _grabando
            // and returns, so only one problem is reported per attempt.
            if (this._grabando == false)
            {
                // guardar MovimientoPago
                this._grabando = true;
                // Si no existen movimientos seleccionados antes de guardar
                if (gridComprobantes.ObtenerTotalRegistros() == 0)
                {
                    // With no invoice rows at all, a save needs a configured concept and account,
                    // and at least one of their ids must be nonzero.
                    if (this._config.Concepto == null || this._config.Cuenta == null)
                    {
                        string texto = "No se encontraron Comprobantes por pagar.";
                        CajaAlerta.Mostrar(texto, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                               (a, s) =>
                               {
                                   txtFiltroProveedor.Foco();
                               });
                        this._grabando = false;
                        return;
                    }
                    if (this._config.Concepto.Id == 0 && this._config.Cuenta.Id == 0)
                    {
                        string texto = "No se encontraron Comprobantes por pagar.";
                        CajaAlerta.Mostrar(texto, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                               (a, s) =>
                               {
                                   txtFiltroProveedor.Foco();
                               });
                        this._grabando = false;
                        return;
                    }
                }
                // Without a concept chosen and without advances, a save is allowed only when the
                // configuration supplies a concept and account, not both with id 0, and nothing
                // has been paid to invoices.
                if (this.cboConceptoCXP.SelectedId == 0 && AnticiposSel.Count == 0)
                {
                    if (this._config.Concepto == null || this._config.Cuenta == null)
                    {
                        string texto = "Debe de indicar un concepto de pago.";
                        CajaAlerta.Mostrar(texto, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                               (s, e) =>
                               {
                                   cboConceptoCXP.Foco();
                               });
                        cboConceptoCXP.Foco();
                        this._grabando = false;
                        return;
                    }
                    if ((this._config.Concepto.Id == 0 && this._config.Cuenta.Id == 0) ||
                       (string.IsNullOrEmpty(this.txtAbonado.Text) ? 0 : decimal.Parse(this.txtAbonado.Text)) != 0)
                    {
                        string texto = "Debe de indicar un concepto de pago.";
                        CajaAlerta.Mostrar(texto, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                               (s, e) =>
                               {
                                   cboConceptoCXP.Foco();
                               });
                        this._grabando = false;
                        return;
                    }
                }
                if (this.cboMoneda.SelectedId == 0)
                {
                    string texto = "Debe de indicar la Moneda.";
                    CajaAlerta.Mostrar(texto, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                           (s, e) =>
                           {
                               this.cboMoneda.Foco();
                           });
                    this._grabando = false;
                    return;
                }
                if (this.cboMetodo.SelectedId == 0 && AnticiposSel.Count == 0)
                {
                    string texto = "Debe de indicar el Metodo.";
                    CajaAlerta.Mostrar(texto, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                           (s, e) =>
                           {
                               this.cboMetodo.Foco();
                           });
                    this._grabando = false;
                    return;
                }
                if (this._proveedor == null)
                {
                    string texto = "Debe de indicar un Proveedor.";
                    CajaAlerta.Mostrar(texto, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                           (s, e) =>
                           {
                               txtFiltroProveedor.Foco();
                           });
                    this._grabando = false;
                    return;
                }
                // A bank is needed unless advances are being applied or the method's type is 1.
                if (this.cboBanco.SelectedId == 0 && AnticiposSel.Count == 0 && this._tipoMetodo != 1)
                {
                    string texto = "Debe de indicar el Banco que sera afectado por el pago.";
                    CajaAlerta.Mostrar(texto, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                           (s, e) =>
                           {
                               this.cboBanco.Foco();
                           });
                    this._grabando = false;
                    return;
                }
                // When payments affect treasury, a treasury account must be chosen in the level
                // control.
                if (this._config.AfectaTesoreria && controlNivel.ObtenerIdSeleccionado(true) == 0)
                {
                    string texto = "Debe de indicar el Banco en la Cuentas de Tesorería que sera afectado por el pago.";
                    CajaAlerta.Mostrar(texto, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                            (s, e) =>
                                            {
                                                controlNivel.Foco();
                                            });
                    this._grabando = false;
                    return;
                }
                // A save with nothing paid and no petty-cash replenishment needs a configured
                // concept and account, not both with id 0.
                if (this.ObtenerTotalAbonadoComprobantes() == 0 && string.IsNullOrEmpty(this._idsDetalleCajaChica))
                {
                    if (this._config.Concepto == null || this._config.Cuenta == null)
                    {
                        string texto = "Debe de abonar por lo menos a un Comprobante.";
                        CajaAlerta.Mostrar(texto, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                                (a, s) =>
                                                {
                                                    txtAbonar.Foco();
                                                });
                        this._grabando = false;
                        return;
                    }
                    if (this._config.Concepto.Id == 0 && this._config.Cuenta.Id == 0)
                    {
                        string texto = "Debe de abonar por lo menos a un Comprobante.";
                        CajaAlerta.Mostrar(texto, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                                (a, s) =>
                                                {
                                                    txtAbonar.Foco();
                                                });
                        this._grabando = false;
                        return;
                    }
                }
                if (string.IsNullOrEmpty(this.txtFechaEmision.Text))
                {
                    string texto = "Debe de indicar la fecha del Movimiento.";
                    CajaAlerta.Mostrar(texto, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                            (a, s) =>
                                            {
                                                txtFechaEmision.Foco();
                                            });
                    this._grabando = false;
                    return;
                }
                if (_grabando)
                {
                    // When the configuration supplies a concept or account, both with nonzero ids,
                    // and no petty-cash ids are set, a save with nothing paid asks whether to
                    // record it as an advance; answering no selects the first row and releases the
                    // save lock. Every other case goes straight to aplicarMovimiento.
                    if (this._config != null ? !(this._config.Concepto == null && this._config.Cuenta == null) : false)
                    {
                        // No marcaron los checks
                        if (string.IsNullOrEmpty(this._idsDetalleCajaChica))
                        {
                            if (this._config.Concepto.Id != 0 && this._config.Cuenta.Id != 0)
                            {
                                if (string.IsNullOrEmpty(txtAbonado.Text) ? true : decimal.Parse(txtAbonado.Text) == 0)
                                {
                                    string texto = "No se ha seleccionado ningún documento para pago. ¿Desea que se aplique como pago de anticipo?";
                                    CajaAlerta.Mostrar(texto, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SiNo,
                                                               (e, s) =>
                                                               {
                                                                   if (((enumTipoBotonAlerta)e).Equals(enumTipoBotonAlerta.Si))
                                                                   {
                                                                       this.aplicarMovimiento();
                                                                   }
                                                                   else
                                                                   {
                                                                       gridComprobantes.SeleccionarRenglon(0);
                                                                       this._grabando = false;
                                                                   }
                                                               });
                                    return;
                                }
                            }
                            this.aplicarMovimiento();
                            return;
                        }
                        this.aplicarMovimiento();
                        return;
                    }
                    this.aplicarMovimiento();
                }
            }
        }

        /// <summary>
        /// Builds the payment movement from the header controls, with one detail per selected
        /// invoice that has a positive payment, and posts it to the server. A success clears the
        /// screen for the next supplier and keeps the date.
        /// </summary>
        private void aplicarMovimiento()
        {
            MovimientoPagoCXP mp = new MovimientoPagoCXP();
            mp.Empresa = new EmpresaDTO { Id = this.cboEmpresas.SelectedId };
            mp.Sucursal = new SucursalDTO { Id = this.cboSucursales.SelectedId };
            mp.Cuenta = new CuentaDeCuentaPorPagar { Id = this.cboCuenta.SelectedId };
            mp.Proveedor = new ProveedorDTO { Id = this._proveedor.Id, Clave = this._proveedor.Clave, Nombre = this._proveedor.Nombre };
            mp.Abonar = this.ObtenerAbonar();
            mp.Abonado = this.ObtenerAbonado();
            mp.Moneda = new Moneda { Id = this.cboMoneda.SelectedId };
            mp.TipoCambio = string.IsNullOrEmpty(this.txtTipoCambio.Text) ? 0 : System.Convert.ToDecimal(txtTipoCambio.Text.Replace(",", ""));
            mp.Disponible = this.ObtenerDisponible();
            mp.Observaciones = txtFormaPago.Text;
            mp.CuentaDestino = this.txtCuentaDestino.Text;
            mp.NumeroMovimiento = string.IsNullOrEmpty(this.txtNumeroMovimiento.Text) ? 0 : int.Parse(this.txtNumeroMovimiento.Text);
            mp.Metodo = new MetodoPagoIngreso() { Id = this.cboMetodo.SelectedId };
            mp.UsuarioElabora = new UsuarioDTO { Id = Principal._datosConexion.idUsuario };
            mp.Concepto = new ConceptoCargoAbonoCuentaPorPagar { Id = this.cboConceptoCXP.SelectedId };
            if (this.cboBanco.SelectedId != 0)
            {
                mp.Banco = new Banco { Id = this.cboBanco.SelectedId };
            }
            if (!string.IsNullOrEmpty(_idsDetalleCajaChica))
            {
                mp.IdsDetalleCajaChica = this._idsDetalleCajaChica;
                mp.FechaInicioReposicion = this._fechaInicioCajaChica;
                mp.FechaFinReposicion = this._fechaFinCajaChica;
            }
            // The treasury account is sent only when one is chosen in the level control.
            if (controlNivel.ObtenerIdSeleccionado(true) != 0)
            {
                if (mp.CT == null)
                {
                    mp.CT = new CuentaTesoreriaNivel();
                }
                mp.CT.Id = controlNivel.ObtenerIdSeleccionado(true);
            }
            mp.Fecha = txtFechaEmision.Fecha.Value;
            mp.Detalle = new ListaMovimientoPagoDetalleCXP();
            bool diferencia = false,
                marcadosAbono = false;
            decimal sumaAbonosComp = 0;

            ListaFacturaPorPagarCXP comprobantes = gridComprobantes.ObtenerListaDatos();
            foreach (var item in comprobantes)
            {
                if (item.Seleccionado)
                {
                    marcadosAbono = true;
                    if (item.Abono > 0)
                    {
                        decimal dif = item.Importe - item.Abono;
                        sumaAbonosComp += item.Abono;
                        decimal auxDif = 0;
                        // The difference is measured against the invoice's full amount, not its
                        // balance, and kept only within plus or minus the configured maximum. For
                        // example, with a maximum of 1.00 and an amount of 100: a payment of 99.50
                        // keeps 0.50, while 50 gives 50 and is sent as 0. It is sent only when
                        // difference adjustment is enabled.
                        if (dif >= _importeMaximoAjusteDiferencia * -1 && dif <= _importeMaximoAjusteDiferencia)
                        {
                            auxDif = dif;
                        }
                        // Each detail carries the invoice's tax breakdown and currency. A seller
                        // with Id 0 is sent as null.
                        mp.Detalle.Add(new MovimientoPagoDetalleCXP
                        {
                            Empresa = new EmpresaDTO { Id = item.Empresa.Id },
                            Sucursal = new SucursalDTO { Id = item.Sucursal.Id },
                            Banco = mp.Banco,
                            Abono = item.Abono,
                            Saldo = item.Importe - item.Abono,
                            Importe = item.Importe,
                            Cuenta = item.Cuenta,
                            Diferencia = this._ajustarDiferencia ? auxDif : 0,
                            FechaEmision = item.FechaEmision,
                            FechaVence = item.FechaVence,
                            Folio = item.Folio,
                            Serie = item.Serie,
                            Vendedor = (item.Vendedor == null ? item.Vendedor : (item.Vendedor.Id == 0 ? null : item.Vendedor)),
                            IdCompra = item.IdCompra,
                            FormaPago = this.txtFormaPago.Text,
                            FacturaProveedor = item.FacturaProveedor,
                            SubtotalFactura = item.SubTotal,
                            IvaFactura = item.IvaGrabado,
                            Subtotal = item.SubTotal,
                            SubtotalGrabado = item.SubtotalGrabado,
                            IvaGrabado = item.IvaGrabado,
                            IvaRetenido = item.IvaRetenido,
                            IsrRetenido = item.IsrRetenido,
                            SubtotalTasa0 = item.SubtotalTasa0,
                            SubtotalExento = item.SubtotalExento,
                            Ieps = item.Ieps,
                            Moneda = item.Moneda,
                            TipoCambio = item.TipoCambio,
                            IdProgramacionDetalle = item.IdProgramacionDetalle
                        });
                    }
                }
            }

            // When rows are paid and a concept and account are configured with nonzero ids, the
            // amount to pay and the rows' total are compared after rounding to two decimals. A gap
            // above the adjustment maximum asks before saving; for example, 1,000 against 900 with
            // a maximum of 1 leaves 100 over.
            if (marcadosAbono && this._config.Concepto != null && this._config.Cuenta != null && this._config.Concepto.Id != 0 && this._config.Cuenta.Id != 0)
            {
                if (decimal.Parse(mp.Abonar.ToString("#,##0.00")) - decimal.Parse(sumaAbonosComp.ToString("#,##0.00")) > this._importeMaximoAjusteDiferencia)
                {
                    diferencia = true;
                }
            }

            if (diferencia)
            {
                string texto = "El importe a Abonar es mayor a las facturas Seleccionadas, el resto del importe se mandara como pago anticipado?.";
                CajaAlerta.Mostrar(texto, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SiNo,
                    (ee, ss) =>
                    {
                        if ((enumTipoBotonAlerta)ee == enumTipoBotonAlerta.Si)
                        {
                            busy_captura_pagos.IsBusy = true;
                            AjaxRequest _ajaxDiferencia = new AjaxRequest();
                            _ajaxDiferencia.Uri = "CuentasPorPagar/GuardarMovimientoPago";
                            // The movement and the advances travel as Base64-encoded JSON and the
                            // configuration as plain JSON. This request is the same one sent
                            // without confirmation below.
                            _ajaxDiferencia.Params = new Dictionary<string, object> { { "strJson", Security.Base64Encode(JsonManager.ConvertObjectToJSON(mp)) },
                                { "config", JsonManager.ConvertObjectToJSON(this._config) },
                                { "strJsonAnt", Security.Base64Encode(JsonManager.ConvertObjectToJSON(AnticiposSel)) }};
                            _ajaxDiferencia.AjaxResponse = (s, a) =>
                            {
                                busy_captura_pagos.IsBusy = false;
                                _grabando = false;
                                ServerResult _ServerResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                // A successful save empties both grids, clears the supplier and
                                // figures while keeping the date, and returns focus to the
                                // supplier box; a failure only shows an alert.
                                if (_ServerResult.success)
                                {
                                    gridComprobantes.FuenteDatos = new ListaFacturaPorPagarCXP();
                                    gridMovimientos.FuenteDatos = new ListaMovimientoPagoCXP();
                                    this.LimpiarDatosAbono(false);
                                    txtFiltroProveedor.Text = "";
                                    lblSaldos.Text = textoCredito;
                                    lblNombreProveedor.Text = "";
                                    txtFiltroProveedor.Foco(0);
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("No se guardo el pago, intente de nuevo.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                                }
                            };
                            _ajaxDiferencia.Request();
                        }
                        else
                        {
                            // Declining the remainder prompt releases the save lock without
                            // sending anything.
                            _grabando = false;
                        }
                    });
                return;
            }

            this.busy_captura_pagos.IsBusy = true;

            // An advances list is posted even when none were chosen.
            if (AnticiposSel == null)
            {
                AnticiposSel = new ListaProgramacionChequeDetalle();
            }
            AjaxRequest _ajax = new AjaxRequest();
            _ajax.Uri = "CuentasPorPagar/GuardarMovimientoPago";
            _ajax.Params = new Dictionary<string, object> { { "strJson", Security.Base64Encode(JsonManager.ConvertObjectToJSON(mp)) },
                { "config", JsonManager.ConvertObjectToJSON(this._config) },
                { "strJsonAnt", Security.Base64Encode(JsonManager.ConvertObjectToJSON(AnticiposSel)) }};
            _ajax.AjaxResponse = (s, a) =>
            {
                busy_captura_pagos.IsBusy = false;
                _grabando = false;
                ServerResult _ServerResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                if (_ServerResult.success)
                {
                    gridComprobantes.FuenteDatos = new ListaFacturaPorPagarCXP();
                    gridMovimientos.FuenteDatos = new ListaMovimientoPagoCXP();
                    this.LimpiarDatosAbono(false);
                    txtFiltroProveedor.Text = "";
                    lblSaldos.Text = textoCredito;
                    lblNombreProveedor.Text = "";
                    txtFiltroProveedor.Foco(0);
                }
                else
                {
                    CajaAlerta.Mostrar("No se guardo el pago, intente de nuevo.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                }
            };
            _ajax.Request();
        }

        private void comboText1_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Loads scheduled pending payments. The supplier is taken from the first returned row, and
        /// the amount to pay and the paid amount are both set to the sum of the rows' balances; for
        /// example, balances of 300 and 200 set both to 500.00.
        /// </summary>
        private void etiqueta1_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PopupPagosPendientesProgramados ppp = new PopupPagosPendientesProgramados(cboEmpresas.SelectedId, cboSucursales.SelectedId);
            ppp.AceptarPagosProgramados += new System.EventHandler((s, a) =>
                {
                    ProveedorDTO prov = ((ListaFacturaPorPagarCXP)s)[0].Proveedor;
                    this._proveedor = new Proveedor() { Id = prov.Id, Clave = prov.Clave, Nombre = prov.Nombre };
                    txtFiltroProveedor.Text = this._proveedor.Clave.ToString();
                    lblNombreProveedor.Text = this._proveedor.Nombre;
                    gridComprobantes.FuenteDatos = (ListaFacturaPorPagarCXP)s;
                    txtAbonar.Text = ((ListaFacturaPorPagarCXP)s).Sum(p => p.Saldo).ToString("#,##0.00");
                    txtAbonado.Text = txtAbonar.Text;
                });
            ppp.Show();
        }
    }
}
