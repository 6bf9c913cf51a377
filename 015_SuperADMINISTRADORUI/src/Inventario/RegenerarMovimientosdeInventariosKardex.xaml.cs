/*
 * Drives a Silverlight page that rebuilds kardex (inventory movement history) on the server for a
 * date range and a set of filter text boxes. On load it reads three configuration values that
 * decide which extra options and buttons appear, restores the last-entered settings from isolated
 * storage, and wires search filters and action buttons once. Each action checks the filters, asks
 * for two Yes answers, then posts an AJAX request. The main path can chain a backup, a check
 * against the last physical inventory date, and the regeneration itself, which may fan out into
 * one request per sucursal. A socket reader feeds a progress bar, while the shared _procesando
 * flag and the busy overlay are raised before requests and lowered in their response handlers.
 */
using System;

namespace SuperADMINISTRADOR.UI.Inventario
{
	public partial class RegenerarMovimientosdeInventariosKardex : VelleLio.Silverlight.Controls.PaginaBase
	{
		#region <METODOS ESTANDAR NO TOCAR>
		/// <summary>
		/// Walks up the visual tree through ObtenerPadre to the nearest ancestor of the page base
		/// type and casts it. Loaded checks the result for null before using it, so that setup is
		/// skipped when no such host exists.
		/// </summary>
		VelleLio.Silverlight.Controls.PaginaBase PaginaBase
		{
			get { return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); }
		}
        /// <summary>
        /// Same ancestor lookup for the main shell page. Its connection data (company, sucursal,
        /// session id) and user permissions are read without a null check, so those reads need the
        /// page to sit under that shell.
        /// </summary>
        SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get { return (SuperADMINISTRADOR.UI.Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); }
        }
        #endregion
        #region <DECLARACION DE ATRIBUTOS / PROPIEDADES>
        /// <summary>
        /// Start time for the elapsed-time text shown after a regeneration. It begins as the
        /// construction time and is reset when the last-inventory-date check starts and when the
        /// provider regeneration starts. The multi-sucursal loop measures every sucursal from that
        /// single reset, so its times are cumulative.
        /// </summary>
        DateTime _inicio = DateTime.Now;
		/// <summary>
		/// Button bar reference; Loaded replaces it with the host's bar when a host page is found.
		/// </summary>
		VelleLio.Silverlight.Controls.BarraBotones _br = new VelleLio.Silverlight.Controls.BarraBotones();
		/// <summary>
		/// Isolated-storage file holding the last-entered settings as JSON; CargarUltimoTeclado
		/// reads it back into the form's data context.
		/// </summary>
		string _nombreArchivoUltimosTecleados = "RegenerarMovimientosdeInventariosKardex_rptRegenerarMovimientosdeInventariosKardex.txt";
		/// <summary>
		/// Key capture mask, filled asynchronously by ObtenerMascaraCapturaClave during the first
		/// Loaded. Until that reply arrives it is empty, and the article lost-focus handler formats
		/// with an empty mask.
		/// </summary>
		string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Socket object that the cleanup code disconnects only when it is not null; progress
        /// reading itself goes through new SocketService instances created in LeerSocket.
        /// </summary>
        SuperADMINISTRADOR.UI.Sockets.SocketRegeneracionKardex _socket;
        /// <summary>
        /// Set once the first over-100 progress message has produced the completion alert in
        /// _socket_ReciveMessage, so later such messages do not repeat it. Nothing in this class
        /// resets it.
        /// </summary>
        bool mensajeEnviado = false;
        /// <summary>
        /// Guards the one-time setup in Loaded. Silverlight raises Loaded again whenever the
        /// control re-enters the visual tree, and without this flag the button handlers would be
        /// subscribed again, so each click would run more than once.
        /// </summary>
        bool _cargoForma = false;
        /// <summary>
        /// In-progress flag shared by all actions. It is raised when a request flow starts and
        /// lowered in response handlers or catch blocks. The express, zero-cost and provider paths
        /// refuse to start while it is true.
        /// </summary>
        bool _procesando = false;
        /// <summary>
        /// These three flags mirror configuration values read in Loaded: whether provider
        /// regeneration is offered, whether the user's minimum process date is enforced, and
        /// whether the express and zero-cost buttons show. An empty configuration value leaves the
        /// flag at its prior value, which is false initially.
        /// </summary>
        private bool _utilizaRegenerarKardexdeProveedor = false;
        private bool _utilizaFechaMinimaProceso = false;
        private bool _recalcularSoloExistencias = false;
		#endregion

		#region <CONSTRUCTOR>
		/// <summary>
		/// Builds the visual tree, defers the remaining setup to Loaded, and attaches key-down
		/// search handlers to each filter box. One ServiciosBusquedaGenerica instance is captured
		/// by all of these handlers, so they all call the same object.
		/// </summary>
		public RegenerarMovimientosdeInventariosKardex()
		{
			//Inicializa los componentes de la pagina
			InitializeComponent();

			//Inicia la Carga de la Pagina
			this.Loaded += new System.Windows.RoutedEventHandler(RegenerarMovimientosdeInventariosKardex_Loaded);

			//Filtros de Busqueda
			SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica _sbg = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();
			#region <Filtrado de Empresa>
			// Each filter box forwards the pressed key, the entity type to search, the box itself
			// and the field to match to FiltrarBusqueda. The remaining arguments (true, null, 0,
			// empty text) are the same for every box except the two line boxes below.
			txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(
				delegate(object s, System.Windows.Input.KeyEventArgs a)
				{
					_sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa),
						txtFiltroEmpresa, true, null,
						"Clave", 0, "");
				});
			#endregion
			#region <Filtrado de Sucursal>
			txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(
				delegate(object s, System.Windows.Input.KeyEventArgs a)
				{
					_sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal),
						txtFiltroSucursal, true, null,
						"Clave", 0, "");
				});
			#endregion
			#region <Filtrado de Cuenta Inventario>
			txtFiltroCuenta.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(
				delegate(object s, System.Windows.Input.KeyEventArgs a)
				{
					_sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CuentaInventario),
						txtFiltroCuenta, true, null,
						"Clave", 0, "");
				});
			#endregion
			#region <Filtrado de Categria>
			txtFiltroCategoria.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(
				delegate(object s, System.Windows.Input.KeyEventArgs a)
				{
					_sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CategoriaArticulo),
						txtFiltroCategoria, true, null,
						"Clave", 0, "");
				});
			#endregion
			#region <Filtrado de Articulo>
			txtFiltroArticulo.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(
				delegate(object s, System.Windows.Input.KeyEventArgs a)
				{
					_sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ArticuloServicio),
						txtFiltroArticulo, true, null,
						"Clave", 0, "");
				});
			#endregion
			#region <Filtrado de Linea>
			txtFiltroLinea.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(
				delegate(object s, System.Windows.Input.KeyEventArgs a)
				{
					// The line and sub-line boxes both search the Linea type on the LineaImpresion
					// field and differ only in the number passed: 1 here and 2 for the sub-line
					// box.
					_sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Linea),
						txtFiltroLinea, true, null,
						"LineaImpresion", 1, "");
				});
			#endregion
			#region <Filtrado de Linea>
			txtFiltroSubLinea.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(
				delegate(object s, System.Windows.Input.KeyEventArgs a)
				{
					_sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Linea),
						txtFiltroSubLinea, true, null,
						"LineaImpresion", 2, "");
				});
			#endregion
			#region <Filtrado de Proveedor>
			// Provider filter; Loaded hides this box when configuration does not enable provider
			// regeneration.
			txtFiltroProveedor.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(
				delegate(object s, System.Windows.Input.KeyEventArgs a)
				{
					_sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor),
						txtFiltroProveedor, true, null,
						"Clave", 0, "");
				});
			#endregion

			//Evento Hechos de Utilizar Proveedor
            chkRegenerarKardexdeProveedor.Click += new EventHandler(chkRegenerarKardexdeProveedor_Click);
		}

        /// <summary>
        /// Reads the checkbox state after the click and applies the matching enable or disable
        /// rules.
        /// </summary>
        private void chkRegenerarKardexdeProveedor_Click(object sender, EventArgs e)
        {
            bool _siRegenerar = chkRegenerarKardexdeProveedor.IsChecked;
            ChkIsChecked(_siRegenerar);
        }

        /// <summary>
        /// Switches the form between provider regeneration and normal regeneration. When checked,
        /// the line, category, purchase serie and folio boxes and the delete-records and
        /// period-exits checkboxes are disabled and cleared, so those values do not reach a
        /// request. When unchecked, the same controls are re-enabled, but their earlier values are
        /// not restored.
        /// </summary>
        private void ChkIsChecked(bool _siRegenerar)
        {
            if (_siRegenerar)
            {
                txtFiltroLinea.IsEnabled = false;
                txtFiltroCategoria.IsEnabled = false;
                txtFiltroFolioCompra.IsEnabled = false;
                txtFiltroSerieCompra.IsEnabled = false;
                chkEliminandoRegistros.IsEnabled = false;
                chkAfectarSalidasdelPeriodo.IsEnabled = false;
                txtFiltroLinea.Text = "";
                txtFiltroCategoria.Text = "";
                txtFiltroFolioCompra.Text = "";
                txtFiltroSerieCompra.Text = "";
                // The sub-line box is cleared here, but neither branch changes its enabled state.
                txtFiltroSubLinea.Text = "";
                chkAfectarSalidasdelPeriodo.IsChecked = false;
                chkEliminandoRegistros.IsChecked = false;
            }
            else
            {
                txtFiltroLinea.IsEnabled = true;
                txtFiltroCategoria.IsEnabled = true;
                txtFiltroFolioCompra.IsEnabled = true;
                txtFiltroSerieCompra.IsEnabled = true;
                chkEliminandoRegistros.IsEnabled = true;
                chkAfectarSalidasdelPeriodo.IsEnabled = true;
            }
        }

		#endregion

		#region <FUNCIONES PRINCIPALES INICIALIZACION , EVENTOS>
		/// <summary>
		/// Runs on every Loaded. The three configuration lookups run each time and answer
		/// asynchronously, so their visibility changes can land after the guarded block below has
		/// finished. Everything inside the _cargoForma block runs only on the first Loaded.
		/// </summary>
		private void RegenerarMovimientosdeInventariosKardex_Loaded(object sender, System.Windows.RoutedEventArgs e)
		{
			// The start and end time labels stay hidden until an action starts.
			txtHoraFinal.Visibility = System.Windows.Visibility.Collapsed;
			txtHoraInicial.Visibility = System.Windows.Visibility.Collapsed;

            #region <Consultar Acceso a Proveedores>
            // Provider regeneration switch. A non-empty value goes through Convert.ToBoolean,
            // which accepts only true or false text, ignoring case and surrounding spaces, and
            // throws on anything else. When the value is false or empty, the checkbox is
            // unchecked, ChkIsChecked(false) re-enables the normal filters, and both the checkbox
            // and the provider filter are hidden.
            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo("DiversosInventariosUtilizarRegenerarKardexdeProveedor", (send, args) =>
                {
                    if (!string.IsNullOrEmpty(send.ToString()))
                    {
                        this._utilizaRegenerarKardexdeProveedor = (send != null) ? Convert.ToBoolean(send.ToString()) : false;
                        if (this._utilizaRegenerarKardexdeProveedor)
                        {
                            this.chkRegenerarKardexdeProveedor.Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            this.chkRegenerarKardexdeProveedor.IsChecked = false;
                            ChkIsChecked(false);
                            this.chkRegenerarKardexdeProveedor.Visibility = System.Windows.Visibility.Collapsed;
                            this.txtFiltroProveedor.Visibility = System.Windows.Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        this.chkRegenerarKardexdeProveedor.IsChecked = false;
                        ChkIsChecked(false);
                        this.chkRegenerarKardexdeProveedor.Visibility = System.Windows.Visibility.Collapsed;
                        this.txtFiltroProveedor.Visibility = System.Windows.Visibility.Collapsed;
                    }
                });
            #endregion
            #region <Consultar Regeneracion Express>
            // Express-regeneration switch, read for the company and sucursal in the shell's
            // connection data. True shows both the express button and the zero-cost recalculation
            // button; false or an empty value hides both.
            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(PaginaPrincipal._datosConexion.idEmpresa, PaginaPrincipal._datosConexion.idSucursal, "DiversosInventariosRegeneracionExpress", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    this._recalcularSoloExistencias = (send != null) ? Convert.ToBoolean(send.ToString()) : false;
                    if (this._recalcularSoloExistencias)
                    {
                        this.btnRegeneracionExpress.Visibility = System.Windows.Visibility.Visible;
                        this.btnRecalcularCostosCeros.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        this.btnRegeneracionExpress.Visibility = System.Windows.Visibility.Collapsed;
                        this.btnRecalcularCostosCeros.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
                else
                {
                    this.btnRegeneracionExpress.Visibility = System.Windows.Visibility.Collapsed;
                    this.btnRecalcularCostosCeros.Visibility = System.Windows.Visibility.Collapsed;
                }
            }, false);
            #endregion
            #region <Consultar Fecha mínima para proceso>
            // Minimum-process-date switch. Only a non-empty value changes the flag, and
            // btnProceder enforces the date only when the flag is true.
            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo("DiversosInventariosUsarFechaMinimadeProceso", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    this._utilizaFechaMinimaProceso = (send != null) ? Convert.ToBoolean(send.ToString()) : false;
                }
            });
            #endregion

            // One-time setup guarded by _cargoForma, which is set further down once the data
            // loading calls have been made.
            if (!_cargoForma)
			{
                #region <Evento Configurar Regeneracion Automatica>
                if (this.PaginaBase != null)
                {
                    // Keeps the host's bar in _br, marks the page as not a catalog, and sets the
                    // title.
                    this._br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Regenerar Movimientos de Inventarios";

                    // Makes the bar visible, passes false for the configuration button and true
                    // for the inventory-close button, and attaches a click handler that opens the
                    // scheduled kardex regeneration configuration popup.
                    PaginaBase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Visible;
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Configuracion, false);

                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.CierreInventario, true);
                    PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick +=
                    delegate(object s, System.EventArgs a)
                    {
                        PopupConfiguraciondeRegeneraciondeKardexProgramada popup = new PopupConfiguraciondeRegeneraciondeKardexProgramada();
                        popup.Show();
                    };
                }
                #endregion
                #region CargarPaginaAyuda
                // Help page file name for the host's help display.
                if (this.PaginaBase != null)
                {
                    this.PaginaBase.AyudaPagina = "Ayuda04-10Inventarios-Regenerar-Kardex.htm";
                }
                #endregion
                #region <Inicia Carga Mascara de Captura>
                // Reply handler for the key mask: the reply's sender text becomes
                // _mascaraCapturaClave. The request is issued only here, so the mask is loaded
                // once per page instance.
                EventHandler _valor = null;
                if (_valor == null)
                {
                    _valor = new EventHandler((send, args) =>
                    {
                        this._mascaraCapturaClave = send.ToString();
                    });
                }
                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerMascaraCapturaClave(_valor);
                #endregion

                // CargarDatosIniciales first sets both dates to now. CargarUltimoTeclado then sets
                // the data context from stored settings, and when the file is empty it runs
                // CargarDatosIniciales once more.
                this.CargarDatosIniciales();
                this.CargarUltimoTeclado();

                // Moves focus to the start date after the delay value passed to Foco.
                this.cfFechaDesde.Foco(500);

				this._cargoForma = true;

                #region <Eventos Boton Acciones>
                // Button handlers are attached inside the guarded block, so each is subscribed
                // exactly once per page instance.
                this.btnProceder.Boton_Click += new EventHandler(btnProceder_Boton_Click);
                this.btnRegeneracionExpress.Boton_Click += new EventHandler(btnRegeneracionExpress_Boton_Click);
                this.btnRecalcularCostosCeros.Boton_Click += new EventHandler(btnRecalcularCostosCeros_Boton_Click);

                // Hides the host's print button and record display for this page.
                if (this.PaginaBase != null)
                {
                    this.PaginaBase.MostrarBotonImprimir = false;
                    this.PaginaBase.MostrarRegistros = false;
                }
                #endregion
            }
		}

        #region <METODOS BARRA BOTONES>
        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Zero-cost recalculation. It requires only a company; sucursal, account, category and
        /// article are sent as typed, and empty values are allowed. When nothing is running, it
        /// asks two Yes/No questions and then posts the recalculation. Clicks while _procesando is
        /// true are ignored without any message.
        /// </summary>
        void btnRecalcularCostosCeros_Boton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFiltroEmpresa.Text))
            {
                string _valMensaje = "Este proceso es muy delicado e importante y se debe de especificar los datos de Empresa, para que la regeneración se haga solo de esa información.";
                VelleLio.Silverlight.Controls.enumTipoAlerta _valTipoMensaje = VelleLio.Silverlight.Controls.enumTipoAlerta.SoloImagenesYMensaje;
                VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones _val = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar;

                EventHandler _alAceptar = new EventHandler((sende, argus) => {
                    txtFiltroEmpresa.Foco(100);
                });

                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_valMensaje, _valTipoMensaje, _val, _alAceptar);
            }
            else if (!_procesando)
            {
                // A past end date is moved to the current moment plus one day. If the end date
                // still holds the value set at load, it is already in the past at click time and
                // becomes tomorrow. A null date compares as false under lifted comparison and is
                // left as is.
                if (this.cfFechaHasta.Fecha < System.DateTime.Now)
                {
                    this.cfFechaHasta.Fecha = System.DateTime.Now.AddDays(1);
                }

                string _valMensaje = "Este proceso de preferencia debe hacerse cuando no haya usuarios operando el sistema en horas inhabiles, Continuar con el proceso?";
                VelleLio.Silverlight.Controls.enumTipoAlerta _valTipoMensaje = VelleLio.Silverlight.Controls.enumTipoAlerta.PreguntaSiNo;
                VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones _val = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.DerechaANIzquierdaSiNoCancelar;

                // The answer arrives as the sender. Only the exact text "Si" continues; any other
                // answer ends the flow with nothing changed.
                EventHandler _alAceptar = new EventHandler((sea, arga) =>
                {
                    if (sea.ToString() == "Si")
                    {
                        string _valMensajeConfirmacionRegeneracion = "Seguro de realizar el Recalculo de costos CEROS ? después de realizado, no se puede deshacer";
                        VelleLio.Silverlight.Controls.enumTipoAlerta _valTipoPreguntaRegeneracion = VelleLio.Silverlight.Controls.enumTipoAlerta.PreguntaSiNo;
                        VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones _val_ = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.DerechaANIzquierdaSiNoCancelar;
                        // Second confirmation. Only after another "Si" does processing start: the
                        // end time is hidden, the flag and busy overlay go on, and the start time
                        // is stamped as HH:mm:ss.
                        EventHandler _valAfirmative = new EventHandler((se, ar) =>
                        {
                            if (se.ToString() == "Si")
                            {
                                this.txtHoraFinal.Visibility = System.Windows.Visibility.Collapsed;
                                _procesando = true;
                                this.busy_RegenerarMovimientosdeInventariosKardex.IsBusy = true;
                                this.txtHoraInicial.Text = System.DateTime.Now.ToString("HH:mm:ss");
                                this.txtHoraInicial.Visibility = System.Windows.Visibility.Visible;
                                VelleLio.Silverlight.Base.AjaxRequest _conR = new VelleLio.Silverlight.Base.AjaxRequest();
                                _conR.Uri = "Inventarios/RecalculodeCostosCerosConEntradasPosteriores";
                                // Parameter names must match what the server action reads. Dates
                                // go as eight-digit yyyyMMdd text and the filters as raw box text.
                                _conR.Params = new System.Collections.Generic.Dictionary<string, object>
						            {
							            { "fechaInicial", this.cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") },
                                        { "fechaFinal", this.cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") },
							            { "idEmpresa", this.txtFiltroEmpresa.Text },
							            { "idSucursal", this.txtFiltroSucursal.Text },
							            { "idCuentaInventario", this.txtFiltroCuenta.Text },
							            { "_idCategorias", this.txtFiltroCategoria.Text },
							            { "idArticulo", this.txtFiltroArticulo.Text }
						            };
                                // Runs when the upload completes. Reading a.Result on a failed
                                // upload throws, per the WebClient event args, before any reset
                                // below runs. Otherwise it clears the flag and busy overlay,
                                // stamps the end time, and shows the completion alert.
                                _conR.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((object s, System.Net.UploadStringCompletedEventArgs a) =>
                                {
                                    string _valoryy = a.Result.ToString();
                                    this.txtHoraFinal.Visibility = System.Windows.Visibility.Visible;

                                    this._procesando = false;
                                    this.busy_RegenerarMovimientosdeInventariosKardex.IsBusy = false;
                                    this.txtHoraFinal.Text = System.DateTime.Now.ToString("HH:mm:ss");
                                    string _mensaje = "";
                                    if (_valoryy != "0")
                                    {
                                        _mensaje = "Proceso Terminado correctamente ";
                                    }
                                    else
                                    {
                                        _mensaje = "Proceso Terminado correctamente ";
                                    }

                                    //Mostrar Mmensaje para Confirmacion
                                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_mensaje, VelleLio.Silverlight.Controls.enumTipoAlerta.SoloImagenesYMensaje, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar, new EventHandler((sd, ad) =>
                                    {
                                        // The time labels stay visible until the delay given to
                                        // TimerUnaSolaVez (4600) has passed after the alert is
                                        // accepted.
                                        VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(4600, new EventHandler((send, argu) =>
                                        {
                                            this.txtHoraInicial.Visibility = System.Windows.Visibility.Collapsed;
                                            this.txtHoraFinal.Visibility = System.Windows.Visibility.Collapsed;
                                        }));
                                    }));
                                });
                                _conR.Request();
                            }
                        });
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_valMensajeConfirmacionRegeneracion, _valTipoPreguntaRegeneracion, _val_, _valAfirmative);
                    }
                });

                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_valMensaje, _valTipoMensaje, _val, _alAceptar);
            }
        }
        /// <summary>
        /// Express recalculation of stock only. Validation runs in order: company and sucursal are
        /// required, then exactly one sucursal, then purchase folio and article must not both be
        /// filled. The first failing rule shows its alert and focuses the offending box. Only then,
        /// and only when nothing is running, do the two confirmations appear.
        /// </summary>
        void btnRegeneracionExpress_Boton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFiltroEmpresa.Text) || string.IsNullOrEmpty(txtFiltroSucursal.Text))
            {
                string _valMensaje = "Este proceso es muy delicado e importante y se debe de especificar los datos de Empresa y Sucursal, para que la regeneración se haga solo de esa información.";
                VelleLio.Silverlight.Controls.enumTipoAlerta _valTipoMensaje = VelleLio.Silverlight.Controls.enumTipoAlerta.SoloImagenesYMensaje;
                VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones _val = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar;

                EventHandler _alAceptar = new EventHandler((sende, argus) => {
                    txtFiltroEmpresa.Foco(100);
                });

                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_valMensaje, _valTipoMensaje, _val, _alAceptar);
            }
            else if (txtFiltroSucursal.Text.Split(',').Length > 1)
            {
                // Splitting on commas counts sucursales. "5" gives one part and passes. "5,7"
                // gives two parts and is rejected, and so is "5," because the trailing comma
                // yields an empty second part.
                string _valMensaje = "Este proceso solo puede realizarse para una Sucursal a la vez.";
                VelleLio.Silverlight.Controls.enumTipoAlerta _valTipoMensaje = VelleLio.Silverlight.Controls.enumTipoAlerta.SoloImagenesYMensaje;
                VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones _val = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar;

                EventHandler _alAceptar = new EventHandler((sende, argus) => {
                    txtFiltroSucursal.Foco(100);
                });

                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_valMensaje, _valTipoMensaje, _val, _alAceptar);
            }
            else if (!string.IsNullOrEmpty(txtFiltroFolioCompra.Text) && !string.IsNullOrEmpty(txtFiltroArticulo.Text))
            {
                // A purchase folio and an article code are mutually exclusive here; the alert
                // focuses the article box so it can be cleared.
                string _valMensaje = "Si se indicó un Folio para regeneración por Entrada por compra no se debe capturar codigo de Artículo, favor de dejar en blanco";
                VelleLio.Silverlight.Controls.enumTipoAlerta _valTipoMensaje = VelleLio.Silverlight.Controls.enumTipoAlerta.SoloImagenesYMensaje;
                VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones _val = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar;

                EventHandler _alAceptar = new EventHandler((sende, argus) =>
                {
                    txtFiltroArticulo.Foco(100);
                });

                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_valMensaje, _valTipoMensaje, _val, _alAceptar);
            }
            else if (!_procesando)
            {
                // Same end-date adjustment as the other actions.
                if (this.cfFechaHasta.Fecha < System.DateTime.Now)
                {
                    this.cfFechaHasta.Fecha = System.DateTime.Now.AddDays(1);
                }

                string _valMensaje = "Este proceso solo debe hacerse cuando no haya usuarios operando el sistema, de preferencia en horas inhabiles, verique que no haya usuarios conectados, Continuar con el proceso?";
                VelleLio.Silverlight.Controls.enumTipoAlerta _valTipoMensaje = VelleLio.Silverlight.Controls.enumTipoAlerta.PreguntaSiNo;
                VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones _val = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.DerechaANIzquierdaSiNoCancelar;

                EventHandler _alAceptar = new EventHandler((sea, arga) =>
                {
                    if (sea.ToString() == "Si")
                    {
                        string _valMensajeConfirmacionRegeneracion = "Seguro de realizar el Recalculo de Existencias ? después de realizada, no se puede deshacer";
                        VelleLio.Silverlight.Controls.enumTipoAlerta _valTipoPreguntaRegeneracion = VelleLio.Silverlight.Controls.enumTipoAlerta.PreguntaSiNo;
                        VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones _val_ = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.DerechaANIzquierdaSiNoCancelar;
                        EventHandler _valAfirmative = new EventHandler((se, ar) =>
                        {
                            if (se.ToString() == "Si")
                            {
                                this.txtHoraFinal.Visibility = System.Windows.Visibility.Collapsed;
                                _procesando = true;
                                this.busy_RegenerarMovimientosdeInventariosKardex.IsBusy = true;
                                this.txtHoraInicial.Text = System.DateTime.Now.ToString("HH:mm:ss");
                                this.txtHoraInicial.Visibility = System.Windows.Visibility.Visible;
                                // Same request shape as the zero-cost recalculation, sent to the
                                // existence-only regeneration action.
                                VelleLio.Silverlight.Base.AjaxRequest _conR = new VelleLio.Silverlight.Base.AjaxRequest();
                                _conR.Uri = "Inventarios/ReGenerarKardexExpressSoloRecalculodeExistencias";
                                _conR.Params = new System.Collections.Generic.Dictionary<string, object>
						            {
							            { "fechaInicial", this.cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") },
                                        { "fechaFinal", this.cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") },
							            { "idEmpresa", this.txtFiltroEmpresa.Text },
							            { "idSucursal", this.txtFiltroSucursal.Text },
							            { "idCuentaInventario", this.txtFiltroCuenta.Text },
							            { "_idCategorias", this.txtFiltroCategoria.Text },
							            { "idArticulo", this.txtFiltroArticulo.Text }
						            };
                                // Same completion sequence as the zero-cost recalculation: flag
                                // and busy overlay cleared, end time stamped, alert shown, then
                                // the time labels are hidden after the timer.
                                _conR.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((object s, System.Net.UploadStringCompletedEventArgs a) =>
                                {
                                    string _valoryy = a.Result.ToString();
                                    this.txtHoraFinal.Visibility = System.Windows.Visibility.Visible;

                                    this._procesando = false;
                                    this.busy_RegenerarMovimientosdeInventariosKardex.IsBusy = false;
                                    this.txtHoraFinal.Text = System.DateTime.Now.ToString("HH:mm:ss");
                                    string _mensaje = "";
                                    if (_valoryy != "0")
                                    {
                                        _mensaje = "Total de Registros procesados : " + _valoryy + "/" + _valoryy + " Todos Correctamente";
                                    }
                                    else
                                    {
                                        _mensaje = "No se encontaron registros que recalcular, no se realizó ninguna accion o recalculo, Favor de verificar los filtros y fechas";
                                    }

                                    //Mostrar Mmensaje para Confirmacion
                                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_mensaje, VelleLio.Silverlight.Controls.enumTipoAlerta.SoloImagenesYMensaje, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar, new EventHandler((sd, ad) =>
                                    {
                                        VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(4600, new EventHandler((send, argu) =>
                                        {
                                            this.txtHoraInicial.Visibility = System.Windows.Visibility.Collapsed;
                                            this.txtHoraFinal.Visibility = System.Windows.Visibility.Collapsed;
                                        }));
                                    }));
                                });
                                _conR.Request();
                            }
                        });
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_valMensajeConfirmacionRegeneracion, _valTipoPreguntaRegeneracion, _val_, _valAfirmative);
                    }
                });

                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_valMensaje, _valTipoMensaje, _val, _alAceptar);
            }
        }
        /// <summary>
        /// Main regeneration. With the provider checkbox unchecked it runs the normal flow: minimum
        /// date, required filters, then backup or date check, then RegeneraciondeKardex. With it
        /// checked it runs the provider flow that ends in RegeneraciondeKardexPorProveedorEspecial.
        /// </summary>
        void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            #region REGENERACION POR RANGO DE FECHAS PARA TODOS LOS PROVEEDORES
            if (chkRegenerarKardexdeProveedor.IsChecked == false)
            {
                // The minimum process date applies only when configuration enables it and the user
                // has one. A start date earlier than that minimum stops here with an alert; for
                // example, a minimum on the first of a month blocks any start date in the previous
                // month.
                if (this._utilizaFechaMinimaProceso)
                {
                    if (PaginaPrincipal.PermisosUsuario.FechaMinimaProceso != null)
                    {
                        if (cfFechaDesde.Fecha.Value < PaginaPrincipal.PermisosUsuario.FechaMinimaProceso.Value)
                        {
                            string _valMensaje = "La Fecha inicial para la Regeneración es menor que la fecha mínima de proceso :[" + PaginaPrincipal.PermisosUsuario.FechaMinimaProceso.Value.ToShortDateString() + "]";
                            VelleLio.Silverlight.Controls.enumTipoAlerta _valTipoMensaje = VelleLio.Silverlight.Controls.enumTipoAlerta.SoloImagenesYMensaje;
                            VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones _val = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar;

                            EventHandler _alAceptar = new EventHandler((aa, gg) =>
                            {
                                cfFechaDesde.Foco(100);
                                // Accepting the alert refocuses the start date and re-enables the
                                // host button bar.
                                this.PaginaBase.ObtenerBarraBotones().IsEnabled = true;
                            });

                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_valMensaje, _valTipoMensaje, _val, _alAceptar);
                            return;
                        }
                    }
                }
                // Company and sucursal are required. On this path several comma-separated
                // sucursales are allowed, and RegeneraciondeKardex processes them one request
                // each.
                if (string.IsNullOrEmpty(txtFiltroEmpresa.Text) || string.IsNullOrEmpty(txtFiltroSucursal.Text))
                {
                    string _valMensaje = "Este proceso es muy delicado e importante y se debe de especificar los datos de Empresa y Sucursal, para que la regeneración se haga solo de esa información.";
                    VelleLio.Silverlight.Controls.enumTipoAlerta _valTipoMensaje = VelleLio.Silverlight.Controls.enumTipoAlerta.SoloImagenesYMensaje;
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones _val = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar;

                    EventHandler _alAceptar = new EventHandler((sende, argus) =>
                    {
                        txtFiltroEmpresa.Foco(100);
                    });

                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_valMensaje, _valTipoMensaje, _val, _alAceptar);
                }
                else if (!string.IsNullOrEmpty(txtFiltroFolioCompra.Text) && !string.IsNullOrEmpty(txtFiltroArticulo.Text))
                {
                    string _valMensaje = "Si se indicó un Folio para regeneración por Entrada por compra no se debe capturar codigo de Artículo, favor de dejar en blanco";
                    VelleLio.Silverlight.Controls.enumTipoAlerta _valTipoMensaje = VelleLio.Silverlight.Controls.enumTipoAlerta.SoloImagenesYMensaje;
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones _val = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar;

                    EventHandler _alAceptar = new EventHandler((sende, argus) =>
                    {
                        txtFiltroArticulo.Foco(100);
                    });

                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_valMensaje, _valTipoMensaje, _val, _alAceptar);
                }
                else
                {
                    if (!_procesando)
                    {
                        this._procesando = true;
                    }
                    if (this.cfFechaHasta.Fecha < System.DateTime.Now)
                    {
                        this.cfFechaHasta.Fecha = System.DateTime.Now.AddDays(1);
                    }

                    string _valMensaje = "Este proceso solo debe hacerse cuando no haya usuarios operando el sistema, de preferencia en horas inhabiles, verique que no haya usuarios conectados, Continuar con el proceso?";
                    VelleLio.Silverlight.Controls.enumTipoAlerta _valTipoMensaje = VelleLio.Silverlight.Controls.enumTipoAlerta.PreguntaSiNo;
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones _val = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.DerechaANIzquierdaSiNoCancelar;

                    EventHandler _alAceptar = new EventHandler((sea, arga) =>
                    {
                        if (sea.ToString() == "Si")
                        {
                            string _valMensajeConfirmacionRegeneracion = "Seguro de realizar la Regeneración? después de realizada, no se puede deshacer";
                            VelleLio.Silverlight.Controls.enumTipoAlerta _valTipoPreguntaRegeneracion = VelleLio.Silverlight.Controls.enumTipoAlerta.PreguntaSiNo;
                            VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones _val_ = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.DerechaANIzquierdaSiNoCancelar;
                            EventHandler _valAfirmative = new EventHandler((se, ar) =>
                            {
                                if (se.ToString() == "Si")
                                {
                                    this.txtHoraFinal.Visibility = System.Windows.Visibility.Collapsed;
                                    // Checkbox states travel as Boolean.ToString text, "True" or
                                    // "False".
                                    string _eliminarRegistros_ = chkEliminandoRegistros.IsChecked.ToString();
                                    string _ultimoInventarioTomaSalida_ = chkAfectarSalidasdelPeriodo.IsChecked.ToString();
                                    // Positional array read by the server action, so order
                                    // matters: start, end, company, sucursal, account, article,
                                    // delete flag, period-exits flag, line, sub-line, category,
                                    // purchase serie, purchase folio. RegeneraciondeKardex relies
                                    // on index 3 holding the sucursal list. These dates use
                                    // ToShortDateString, so their format follows the client
                                    // culture, unlike the yyyyMMdd text of the other requests.
                                    string[] _parametros =
							{
								this.cfFechaDesde.Fecha.Value.ToShortDateString(),
								this.cfFechaHasta.Fecha.Value.ToShortDateString(),
								this.txtFiltroEmpresa.Text,
								this.txtFiltroSucursal.Text,
								this.txtFiltroCuenta.Text,
								this.txtFiltroArticulo.Text,
                                _eliminarRegistros_,
                                _ultimoInventarioTomaSalida_,
                                this.txtFiltroLinea.Text,
                                this.txtFiltroSubLinea.Text,
                                this.txtFiltroCategoria.Text,
                                this.txtFiltroSerieCompra.Text,
                                this.txtFiltroFolioCompra.Text
							};
                                    // A backup runs first only when records will be deleted and
                                    // the no-backup box is unchecked. Both routes then pass
                                    // through the last physical inventory check before
                                    // regenerating.
                                    try
                                    {
                                        //Respalda La Base de datos solo si se eliminaran registros
                                        if (chkEliminandoRegistros.IsChecked && chkNogenerarrespaldoalRegenerarRegistros.IsChecked == false)
                                        {
                                            //Respalda la Base de Datos
                                            RespaldarBasedeDatos(_parametros);
                                        }
                                        else
                                        {
                                            ObtenerFechaUltimoInventarioFisico(_parametros);
                                        }
                                    }
                                    catch
                                    {
                                        // The catch sees only exceptions thrown while the request
                                        // is being started; exceptions inside the later response
                                        // handlers do not reach it.
                                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Ocurrio un error a iniciar el proceso.");
                                        this._procesando = false;
                                    }
                                }
                            });
                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_valMensajeConfirmacionRegeneracion, _valTipoPreguntaRegeneracion, _val_, _valAfirmative);
                        }
                    });

                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_valMensaje, _valTipoMensaje, _val, _alAceptar);
                }
            }
            #endregion
            #region REGENERACION POR RANGO DE FECHAS SOLO PARA PROVEEDORES ESPECIFICO POR PARTIDA
            else
            {
                // Provider flow: company and sucursal are required. There is no single-sucursal or
                // folio rule here, and a running process blocks a new one through _procesando.
                if (string.IsNullOrEmpty(txtFiltroEmpresa.Text) || string.IsNullOrEmpty(txtFiltroSucursal.Text))
                {
                    string _valMensaje = "Este proceso requiere se especifique los datos de Empresa y Sucursal, para que la regeneración se haga solo de esa información.";
                    VelleLio.Silverlight.Controls.enumTipoAlerta _valTipoMensaje = VelleLio.Silverlight.Controls.enumTipoAlerta.SoloImagenesYMensaje;
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones _val = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar;

                    EventHandler _alAceptar = new EventHandler((sende, argus) =>
                    {
                        txtFiltroEmpresa.Foco(100);
                    });

                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_valMensaje, _valTipoMensaje, _val, _alAceptar);
                }
                else if (!_procesando)
                {
                    this._procesando = true;
                    if (this.cfFechaHasta.Fecha < System.DateTime.Now)
                    {
                        this.cfFechaHasta.Fecha = System.DateTime.Now.AddDays(1);
                    }

                    string _valMensaje = "Este proceso solo debe hacerse cuando no haya usuarios operando el sistema, de preferencia en horas inhabiles, verique que no haya usuarios conectados, Continuar con el proceso?";
                    VelleLio.Silverlight.Controls.enumTipoAlerta _valTipoMensaje = VelleLio.Silverlight.Controls.enumTipoAlerta.PreguntaSiNo;
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones _val = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.DerechaANIzquierdaSiNoCancelar;

                    EventHandler _alAceptar = new EventHandler((sea, arga) =>
                    {
                        if (sea.ToString() == "Si")
                        {
                            string _valMensajeConfirmacionRegeneracion = "Seguro de realizar la Regeneración especial de Kardex por Proveedor? después de realizada, no se puede deshacer";
                            VelleLio.Silverlight.Controls.enumTipoAlerta _valTipoPreguntaRegeneracion = VelleLio.Silverlight.Controls.enumTipoAlerta.PreguntaSiNo;
                            VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones _val_ = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.DerechaANIzquierdaSiNoCancelar;
                            EventHandler _valAfirmative = new EventHandler((se, ar) =>
                            {
                                if (se.ToString() == "Si")
                                {
                                    //Oculta Mensaje
                                    this.txtHoraFinal.Visibility = System.Windows.Visibility.Collapsed;
                                    // Six positional parameters with dates as yyyyMMdd text. The
                                    // line, category, purchase and checkbox filters are not sent
                                    // on this path.
                                    string[] _parametros =
		                                {
			                                this.cfFechaDesde.Fecha.Value.ToString("yyyyMMdd"),
			                                this.cfFechaHasta.Fecha.Value.ToString("yyyyMMdd"),
			                                this.txtFiltroEmpresa.Text,
			                                this.txtFiltroSucursal.Text,
			                                this.txtFiltroCuenta.Text,
			                                this.txtFiltroArticulo.Text							};
                                    try
                                    {
                                        //Inicia Regeneracion Especial por MID
                                        RegeneraciondeKardexPorProveedorEspecial(_parametros);
                                    }
                                    catch
                                    {
                                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Ocurrio un error a iniciar el proceso.");
                                        this._procesando = false;
                                    }
                                }
                            });
                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_valMensajeConfirmacionRegeneracion, _valTipoPreguntaRegeneracion, _val_, _valAfirmative);
                        }
                    });

                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_valMensaje, _valTipoMensaje, _val, _alAceptar);
                }
            }
            #endregion
        }
        #endregion
        #region <METODOS SOCKET>
        /// <summary>
        /// Starts reading progress for the given session id, and turns the busy overlay off so the
        /// progress bar shows instead. Each non-empty message is JSON for SocketMessage: Message
        /// becomes the bar text and Porcentage the bar value. Text that fails to deserialize hides
        /// the bar. Every call creates a new SocketService, so the multi-sucursal loop starts one
        /// reader per sucursal.
        /// </summary>
        private void LeerSocket(string sessionId)
        {
            this.barraRegeneracion.MensajeProgreso = "Iniciando Regeneración de Kardex...";
            this.barraRegeneracion.ValorProgreso = 0;
            this.busy_RegenerarMovimientosdeInventariosKardex.IsBusy = false;
            this.barraRegeneracion.Visibility = System.Windows.Visibility.Visible;

            var Socket = new SuperADMINISTRADOR.UI.Sockets.SocketService();
            Socket.IniciarLecturaSocket(sessionId, (sender, a) =>
            {
                if (!string.IsNullOrEmpty(sender.ToString()))
                {
                    try
                    {
                        this.busy_RegenerarMovimientosdeInventariosKardex.IsBusy = false;
                        string message = sender.ToString();
                        SuperADMINISTRADOR.UI.Core.SocketMessage mensj = (SuperADMINISTRADOR.UI.Core.SocketMessage)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.SocketMessage), message);
                        this.barraRegeneracion.MensajeProgreso = mensj.Message;
                        this.barraRegeneracion.ValorProgreso = mensj.Porcentage;
                    }
                    catch
                    {
                        this.barraRegeneracion.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
            });
        }
        /// <summary>
        /// Progress handler for plain-text messages of the form "text|percent". For
        /// "Actualizando|45" the bar shows Actualizando at 45. "x|abc" fails TryParse and is
        /// ignored, as is a message without '|'. A percent above 100 marks the end: the first such
        /// message schedules the completion alert, and every such message clears _procesando.
        /// </summary>
        private void _socket_ReciveMessage(object sender, EventArgs e)
        {
            try
            {
                if (sender.ToString().Trim() != "")
                {
                    string[] _mensaje = sender.ToString().Split('|');
                    if (_mensaje.Length > 1)
                    {
                        int _porcetanje = 0;
                        if (int.TryParse(_mensaje[1], out _porcetanje))
                        {
                            this.barraRegeneracion.MensajeProgreso = _mensaje[0];
                            this.barraRegeneracion.ValorProgreso = _porcetanje;
                            if (_porcetanje > 100)
                            {
                                // mensajeEnviado lets the completion alert appear only once per
                                // page instance.
                                if (!mensajeEnviado)
                                {
                                    mensajeEnviado = true;
                                    this.txtHoraFinal.Visibility = System.Windows.Visibility.Visible;
                                    int _mili = 100;
                                    EventHandler _alAceptar = new EventHandler((send, argu) =>
                                    {
                                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Regeneración terminada correctamente", VelleLio.Silverlight.Controls.enumTipoAlerta.SoloImagenesYMensaje, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar, new EventHandler((sen, asr) =>
                                        {
                                            this.txtHoraInicial.Visibility = System.Windows.Visibility.Collapsed;
                                            this.txtHoraFinal.Visibility = System.Windows.Visibility.Collapsed;
                                            this.barraRegeneracion.Visibility = System.Windows.Visibility.Collapsed;
                                        }));
                                    });
                                    // The alert is raised from a one-shot timer with delay 100
                                    // rather than inline. Accepting it hides the time labels and
                                    // the bar.
                                    VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(_mili, _alAceptar);
                                }
                                _procesando = false;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception while handling a message disconnects _socket when it is set and
                // hides the bar.
                if (_socket != null)
                {
                    _socket.Desconectar();
                }
                this.barraRegeneracion.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
        #endregion

        #region <METODODS DEL SISTEMA>
        /// <summary>
        /// Posts the regeneration with the positional parameters. Index 3 holds the sucursal text.
        /// With one sucursal a single request is sent. With several, the list is sorted and
        /// reversed and one request per sucursal is issued, each reusing the same parametros array
        /// with index 3 overwritten.
        /// </summary>
        private void RegeneraciondeKardex(string[] parametros)
        {
            #region <Regeneracion Normal>
            //Variables principales
            string _srMensaje = "";
            string _sucsProcesadas = "";
            string[] _sucus = null;
            bool _demasiadasSucursales = false;
            this.bpSucursalesProcesadas.Visibility = System.Windows.Visibility.Collapsed;
            this.bpSucursalesProcesadas.ValorProgreso = 0;
            this.bpSucursalesProcesadas.TituloProgreso = "Procesadas:";

            // Example: "2,10,3" splits into three parts, so the multiple path is taken; "4" gives
            // one part and takes the single path.
            _sucus = parametros.GetValue(3).ToString().Split(','); ;

            if (_sucus.Length > 1)
            {
                _demasiadasSucursales = true;
            }

            if (!_demasiadasSucursales)
            {
                this.busy_RegenerarMovimientosdeInventariosKardex.IsBusy = true;

                #region < Leer Socket de Avance>
                // The progress reader starts before the request, so messages sent while the server
                // works reach the bar.
                LeerSocket(PaginaPrincipal._datosConexion.SessionId);
                #endregion
                this.barraRegeneracion.ValorProgreso = 0;
                this.barraRegeneracion.Visibility = System.Windows.Visibility.Visible;
                this.txtHoraInicial.Visibility = System.Windows.Visibility.Visible;
                this.txtHoraInicial.Text = System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToString("HH:mm:ss");
                VelleLio.Silverlight.Base.AjaxRequest _con = new VelleLio.Silverlight.Base.AjaxRequest();
                _con.Uri = "Inventarios/RegenerarMovimientosdeInventariosKardex";
                _con.Params = new System.Collections.Generic.Dictionary<string, object>
						{
							{ "parametrosSL", parametros }
						};
                _con.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((object s, System.Net.UploadStringCompletedEventArgs a) =>
                {
                    this.barraRegeneracion.Visibility = System.Windows.Visibility.Collapsed;
                    this.busy_RegenerarMovimientosdeInventariosKardex.IsBusy = false;
                    this.txtHoraFinal.Visibility = System.Windows.Visibility.Visible;
                    this.txtHoraFinal.Text = System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToString("HH:mm:ss");

                    // The reply is ServerResult JSON carrying success and message.
                    SuperADMINISTRADOR.UI.Core.ServerResult _info = (SuperADMINISTRADOR.UI.Core.ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);
                    if (!_info.success)
                    {
                        this.barraRegeneracion.Visibility = System.Windows.Visibility.Collapsed;
                        string _mensaje = "";

                        // A message containing REGENERACION DE KARDEX en VOLUMEN gets the
                        // cannot-run prefix; any other failure gets the no-response prefix. The
                        // server message is appended in both cases.
                        if (_info.message.IndexOf("REGENERACION DE KARDEX en VOLUMEN") > -1)
                        {
                            _mensaje = " No se puede realizar la Regeneración de Kardex : ";
                        }
                        else
                        {
                            _mensaje = "Proceso Terminado sin Respuesta del Servidor : ";
                        }
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_mensaje + _info.message, VelleLio.Silverlight.Controls.enumTipoAlerta.SoloImagenesYMensaje, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar, new EventHandler((sen, asr) =>
                         {
                             VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(600, new EventHandler((send, argu) =>
                             {
                                 this.txtHoraInicial.Visibility = System.Windows.Visibility.Collapsed;
                                 this.txtHoraFinal.Visibility = System.Windows.Visibility.Collapsed;

                                 //Detener Socket Si existe
                                 var Socket2 = new SuperADMINISTRADOR.UI.Sockets.SocketService();
                                 // Cleanup after the alert: a fresh SocketService is asked to stop
                                 // the socket, _socket is disconnected when set, and the bar is
                                 // hidden.
                                 Socket2.DetenerSocket();
                                 if (_socket != null)
                                 {
                                     _socket.Desconectar();
                                 }
                                 this.barraRegeneracion.Visibility = System.Windows.Visibility.Collapsed;
                             }));
                         }));
                    }
                    else
                    {
                        DateTime _fin_ = DateTime.Now;
                        TimeSpan _tiempo = _fin_ - _inicio;
                        string _mensaje = "Regeneración de Kardex Realizada para la Empresa [" + this.txtFiltroEmpresa.Text.Trim() + "], Sucursal [" + this.txtFiltroSucursal.Text.Trim() + "], Cuenta Inventario [" + this.txtFiltroCuenta.Text.Trim() + "], Articulo [" + this.txtFiltroArticulo.Text.Trim() + "], Verificar en Kardex.   ";
                        // Elapsed time since _inicio, each part padded to two digits. For 1 h 2
                        // min 5 s 30 ms it prints Horas:01 Minutos:02 Segundos:05 Milesimas:30
                        // Total Segundos:3,725, with the thousands separator following the
                        // culture. Milliseconds above 99 print three digits, for example 123.
                        _mensaje += "Tiempo Trascurrido : Horas:" + _tiempo.Hours.ToString().PadLeft(2, '0') + "  Minutos:" + _tiempo.Minutes.ToString().PadLeft(2, '0') + "  Segundos:" + _tiempo.Seconds.ToString().PadLeft(2, '0') + "  Milesimas:" + _tiempo.Milliseconds.ToString().PadLeft(2, '0') + "  Total Segundos:" + _tiempo.TotalSeconds.ToString("#,##0");
                        // Two alerts in sequence: first the server's message, then the summary.
                        // The cleanup timer starts only after the second alert is accepted.
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_info.message, VelleLio.Silverlight.Controls.enumTipoAlerta.SoloImagenesYMensaje, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar, new EventHandler((sen, asr) =>
                         {
                             VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_mensaje, VelleLio.Silverlight.Controls.enumTipoAlerta.SoloImagenesYMensaje, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar, new EventHandler((sena, asra) =>
                             {
                                 VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(5600, new EventHandler((send, argu) =>
                                 {
                                     this.txtHoraInicial.Visibility = System.Windows.Visibility.Collapsed;
                                     this.txtHoraFinal.Visibility = System.Windows.Visibility.Collapsed;

                                     //Detener Socket Si existe
                                     var Socket2 = new SuperADMINISTRADOR.UI.Sockets.SocketService();
                                     Socket2.DetenerSocket();
                                     if (_socket != null)
                                     {
                                         _socket.Desconectar();
                                     }
                                     this.barraRegeneracion.Visibility = System.Windows.Visibility.Collapsed;
                                 }));
                             }));
                         }));
                    }

                    // The flag is cleared for success and failure alike, before any alert is
                    // accepted.
                    this._procesando = false;
                });
                _con.Request();
            }
            #endregion
            #region <Regeneracion Multiple>
            else
            {
                // posicion counts replies, not requests. All requests are sent inside the loop
                // without waiting, and each reply handler increments the counter.
                int posicion = 0;
                // Sort followed by Reverse gives descending string order. "2,10,3" becomes
                // "3","2","10", because strings compare character by character and "10" sorts
                // before "2".
                System.Array.Sort(_sucus);
                System.Array.Reverse(_sucus);
                foreach (string sucu in _sucus)
                {
                    LeerSocket(PaginaPrincipal._datosConexion.SessionId);

                    this.barraRegeneracion.ValorProgreso = 0;
                    this.barraRegeneracion.Visibility = System.Windows.Visibility.Visible;
                    this.txtHoraInicial.Visibility = System.Windows.Visibility.Visible;
                    this.txtHoraInicial.Text = System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToString("HH:mm:ss");
                    // The same array object serves every request; index 3 is overwritten with the
                    // current sucursal right before that request is built.
                    parametros.SetValue(sucu, 3);
                    this.busy_RegenerarMovimientosdeInventariosKardex.IsBusy = true;
                    string _sucursalActual = "";
                    VelleLio.Silverlight.Base.AjaxRequest _con = new VelleLio.Silverlight.Base.AjaxRequest();
                    _con.Uri = "Inventarios/RegenerarMovimientosdeInventariosKardex";
                    _con.Params = new System.Collections.Generic.Dictionary<string, object>
						{
							{ "parametrosSL", parametros }
						};
                    _con.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((object s, System.Net.UploadStringCompletedEventArgs a) =>
                    {
                        SuperADMINISTRADOR.UI.Core.ServerResult _info = (SuperADMINISTRADOR.UI.Core.ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);
                        _srMensaje = _info.message;
                        // The sucursal reported in the reply is the text after the first '|' of
                        // the server message; for example, "OK|3" gives 3. A message without '|'
                        // makes this indexer throw inside the handler.
                        _sucursalActual = _srMensaje.Split('|')[1].ToString();

                        this.txtHoraInicial.Visibility = System.Windows.Visibility.Visible;
                        this.txtHoraFinal.Visibility = System.Windows.Visibility.Visible;
                        this.txtHoraFinal.Text = System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToString("HH:mm:ss");

                        if (!_info.success)
                        {
                            string _mensaje = "";
                            if (_info.message.IndexOf("REGENERACION DE KARDEX en VOLUMEN") > -1)
                            {
                                _mensaje = " No se puede realizar la Regeneración de Kardex : ";
                            }
                            else
                            {
                                _mensaje = "Proceso Terminado sin Respuesta del Servidor : ";
                            }

                            // Failed sucursales are also appended to the processed list and
                            // advance the counter, but only a successful reply can trigger the
                            // final summary below.
                            _sucsProcesadas += _sucursalActual + ",";
                            this.lblMensajeServidor.Text = _mensaje;
                            this.lblMensajeServidor.Visibility = System.Windows.Visibility.Visible;

                            double _valoa = double.Parse(posicion.ToString());
                            double _totalp = double.Parse(_sucus.Length.ToString());
                            // Progress uses the count before incrementing. With 3 sucursales, the
                            // first reply shows 0% and (1/3), the second 33.3% and (2/3), and the
                            // third 66.7% and (3/3).
                            this.bpSucursalesProcesadas.ValorProgreso = ((_valoa) / (_totalp) * 100);
                            this.bpSucursalesProcesadas.Visibility = System.Windows.Visibility.Visible;
                            this.bpSucursalesProcesadas.TituloProgreso = "Sucursales Procesadas: (" + (_valoa + 1) + "/" + _totalp + ")";
                            posicion += 1;
                            this.bpSucursalesProcesadas.MensajeProgreso = _sucsProcesadas;
                            this.lblMensajedelServidor.Text = "** PROCESADA LA SUCURSAL " + _sucursalActual + " **";
                            this.lblMensajedelServidor.IniciarAnimacion();

                            // Per-sucursal messages are cleared by a one-shot timer with delay
                            // 9600.
                            int _mili = 9600;
                            EventHandler _alAceptar = new EventHandler((send, argu) =>
                            {
                                this.txtHoraInicial.Visibility = System.Windows.Visibility.Collapsed;
                                this.txtHoraFinal.Visibility = System.Windows.Visibility.Collapsed;
                                this.lblMensajeServidor.Visibility = System.Windows.Visibility.Collapsed;
                                this.lblMensajedelServidor.FinalizarAnimacion();
                            });
                            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(_mili, _alAceptar);
                        }
                        else
                        {
                            DateTime _fin_ = System.DateTime.Now;
                            _sucursalActual = _srMensaje.Split('|')[1].ToString();
                            _sucsProcesadas += _sucursalActual + ",";
                            TimeSpan _tiempo = _fin_ - _inicio;
                            string _mensaje = "Regeneración de Kardex Realizada para la Empresa [" + this.txtFiltroEmpresa.Text.Trim() + "], Sucursal [" + _sucursalActual + "], Cuenta Inventario [" + this.txtFiltroCuenta.Text.Trim() + "], Articulo [" + this.txtFiltroArticulo.Text.Trim() + "], Verificar en Kardex.   ";
                            _mensaje += "Tiempo Trascurrido : Horas:" + _tiempo.Hours.ToString().PadLeft(2, '0') + "  Minutos:" + _tiempo.Minutes.ToString().PadLeft(2, '0') + "  Segundos:" + _tiempo.Seconds.ToString().PadLeft(2, '0') + "  Milesimas:" + _tiempo.Milliseconds.ToString().PadLeft(2, '0') + "  Total Segundos:" + _tiempo.TotalSeconds.ToString("#,##0");

                            this.bpSucursalesProcesadas.Visibility = System.Windows.Visibility.Visible;
                            this.bpSucursalesProcesadas.MensajeProgreso = _sucsProcesadas;
                            double _valoa = double.Parse(posicion.ToString());
                            double _totalp = double.Parse(_sucus.Length.ToString());
                            this.bpSucursalesProcesadas.TituloProgreso = "Sucursales Procesadas: (" + (_valoa + 1) + "/" + _totalp + ")";
                            posicion += 1;
                            this.bpSucursalesProcesadas.ValorProgreso = ((_valoa) / (_totalp) * 100);

                            this.lblMensajedelServidor.Text = "** PROCESADA LA SUCURSAL " + _sucursalActual + " **";
                            this.lblMensajedelServidor.IniciarAnimacion();

                            this.lblMensajeServidor.Text = _mensaje;
                            this.lblMensajeServidor.Visibility = System.Windows.Visibility.Visible;

                            int _mili = 9600;
                            EventHandler _alAceptar = new EventHandler((send, argu) =>
                            {
                                this.txtHoraInicial.Visibility = System.Windows.Visibility.Collapsed;
                                this.txtHoraFinal.Visibility = System.Windows.Visibility.Collapsed;
                                this.lblMensajeServidor.Visibility = System.Windows.Visibility.Collapsed;
                                this.lblMensajedelServidor.FinalizarAnimacion();
                            });
                            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(_mili, _alAceptar);

                            // The reply that brings posicion up to the total, such as the third of
                            // three, replaces the per-sucursal text with the final summary, sets
                            // the bar to 100, and shows the completion alert.
                            if (posicion >= _sucus.Length)
                            {
                                _mensaje = "Regeneración de Kardex TERMINADA CORRECTAMENTE, se procesaron para la Empresa [" + this.txtFiltroEmpresa.Text.Trim() + "], Sucursal [" + this.txtFiltroSucursal.Text.Trim() + "], Cuenta Inventario [" + this.txtFiltroCuenta.Text.Trim() + "], Articulo [" + this.txtFiltroArticulo.Text.Trim() + "], Verificar en Kardex.   ";
                                _mensaje += "Tiempo Trascurrido : Horas:" + _tiempo.Hours.ToString().PadLeft(2, '0') + "  Minutos:" + _tiempo.Minutes.ToString().PadLeft(2, '0') + "  Segundos:" + _tiempo.Seconds.ToString().PadLeft(2, '0') + "  Milesimas:" + _tiempo.Milliseconds.ToString().PadLeft(2, '0') + "  Total Segundos:" + _tiempo.TotalSeconds.ToString("#,##0");
                                this.lblMensajedelServidor.IniciarAnimacion();
                                this.lblMensajeServidor.Text = _mensaje;
                                this.lblMensajeServidor.Visibility = System.Windows.Visibility.Visible;
                                this.barraRegeneracion.Visibility = System.Windows.Visibility.Collapsed;
                                this.bpSucursalesProcesadas.ValorProgreso = 100;
                                this.bpSucursalesProcesadas.TituloProgreso = "Sucursales Procesadas: (" + _totalp + "/" + _totalp + ")";

                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Proceso de Regeneracion Terminado completamente ... Verifique el Kardex para confirmar resultados", VelleLio.Silverlight.Controls.enumTipoAlerta.SoloImagenesYMensaje, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar, new EventHandler((ss, aa) =>
                                {
                                    // Only this final timer callback clears the busy overlay and
                                    // stops the socket; none of the earlier reply handlers clear
                                    // it.
                                    VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(12600, new EventHandler((send, argu) =>
                                    {
                                        this.txtHoraInicial.Visibility = System.Windows.Visibility.Collapsed;
                                        this.txtHoraFinal.Visibility = System.Windows.Visibility.Collapsed;
                                        this.lblMensajedelServidor.FinalizarAnimacion();
                                        this.lblMensajeServidor.Visibility = System.Windows.Visibility.Collapsed;
                                        posicion += 1;
                                        this.busy_RegenerarMovimientosdeInventariosKardex.IsBusy = false;
                                        this.lblMensajeServidor.Visibility = System.Windows.Visibility.Collapsed;
                                        this.lblMensajedelServidor.FinalizarAnimacion();

                                        //Detener Socket Si existe
                                        var Socket2 = new SuperADMINISTRADOR.UI.Sockets.SocketService();
                                        Socket2.DetenerSocket();
                                        if (_socket != null)
                                        {
                                            _socket.Desconectar();
                                        }
                                        this.barraRegeneracion.Visibility = System.Windows.Visibility.Collapsed;
                                    }));
                                }));
                            }
                        }
                        // Cleared after every reply, so _procesando can be false while later
                        // sucursales are still pending.
                        this._procesando = false;
                    });
                    // Each iteration sends its request immediately; with three sucursales, three
                    // requests can be in flight at once.
                    _con.Request();
                }
            }
            #endregion
        }
        /// <summary>
        /// Provider regeneration. It starts the progress reader, resets _inicio, and posts the six
        /// parameters. On failure the server message is shown and the time labels hide after the
        /// timer. On success only the end time is shown and no alert follows.
        /// </summary>
        private void RegeneraciondeKardexPorProveedorEspecial(string[] parametros)
        {
            #region < Leer Socket de Avance>
            LeerSocket(PaginaPrincipal._datosConexion.SessionId);
            #endregion

            this.barraRegeneracion.ValorProgreso = 0;
            this.barraRegeneracion.Visibility = System.Windows.Visibility.Visible;
            this.barraRegeneracion.TituloProgreso = "Regenerando Kardex Especial Proveedor...";
            this.txtHoraInicial.Visibility = System.Windows.Visibility.Visible;
            this._inicio = System.DateTime.Now;
            this.txtHoraInicial.Text = System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToString("HH:mm:ss");
            VelleLio.Silverlight.Base.AjaxRequest _con = new VelleLio.Silverlight.Base.AjaxRequest();
            _con.Uri = "Inventarios/RegenerarKardexdeProveedorDesdeMID";
            _con.Params = new System.Collections.Generic.Dictionary<string, object>
						{
							{ "parametrosSL", parametros }
						};
            _con.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((object s, System.Net.UploadStringCompletedEventArgs a) =>
            {
                this.barraRegeneracion.Visibility = System.Windows.Visibility.Collapsed;
                this.busy_RegenerarMovimientosdeInventariosKardex.IsBusy = false;
                this.txtHoraFinal.Visibility = System.Windows.Visibility.Visible;
                this.txtHoraFinal.Text = System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToString("HH:mm:ss");

                SuperADMINISTRADOR.UI.Core.ServerResult _info = (SuperADMINISTRADOR.UI.Core.ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);
                if (!_info.success)
                {
                    string _mensaje = _info.message;
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_mensaje, VelleLio.Silverlight.Controls.enumTipoAlerta.SoloImagenesYMensaje, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SoloAceptar, new EventHandler((sen, asr) =>
                    {
                        VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(600, new EventHandler((send, argu) =>
                        {
                            this.txtHoraInicial.Visibility = System.Windows.Visibility.Collapsed;
                            this.txtHoraFinal.Visibility = System.Windows.Visibility.Collapsed;
                        }));
                    }));
                }
                // Cleared whatever the result.
                this._procesando = false;
            });
            _con.Request();
        }
        /// <summary>
        /// Asks the server for the last physical inventory date for the given parameters and resets
        /// _inicio, so the elapsed time includes this check. A non-empty reply is parsed with
        /// Convert.ToDateTime in the client culture, and then RegeneraciondeKardex runs with the
        /// same parametros array. An empty reply stops the flow after the busy overlay is cleared.
        /// </summary>
        private void ObtenerFechaUltimoInventarioFisico(string[] parametros)
        {
            this.busy_RegenerarMovimientosdeInventariosKardex.IsBusy = true;
            VelleLio.Silverlight.Base.AjaxRequest _con = new VelleLio.Silverlight.Base.AjaxRequest();
            this.txtHoraInicial.Text = "Verificando Fecha inicial . . .";
            this._inicio = DateTime.Now;
            this.txtHoraInicial.Visibility = System.Windows.Visibility.Visible;
            _con.Uri = "Inventarios/ObtenerFechaUltimoInventarioFisico";
            _con.Params = new System.Collections.Generic.Dictionary<string, object>
						{
							{ "parametrosSL", parametros }
						};
            _con.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((object s, System.Net.UploadStringCompletedEventArgs a) =>
            {
                this.busy_RegenerarMovimientosdeInventariosKardex.IsBusy = false;
                SuperADMINISTRADOR.UI.Core.ServerResult _info = (SuperADMINISTRADOR.UI.Core.ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);
                if (!string.IsNullOrEmpty(_info.message))
                {
                    DateTime _Valores = Convert.ToDateTime(_info.message);

                    // Example: a start box earlier than the returned date is replaced by that
                    // date, while a later start box is kept. Equal dates also assign, which
                    // changes nothing.
                    if (this.cfFechaDesde.Fecha <= _Valores)
                    {
                        this.cfFechaDesde.Fecha = _Valores;
                    }

                    this.txtHoraInicial.Visibility = System.Windows.Visibility.Collapsed;
                    RegeneraciondeKardex(parametros);
                }
            });
            _con.Request();
        }
        /// <summary>
        /// Asks the server to back up the database before a regeneration that deletes records; the
        /// request carries no parameters. Success continues with the last physical inventory check,
        /// and failure shows the server message and stops. Both outcomes clear the busy overlay and
        /// _procesando.
        /// </summary>
        private void RespaldarBasedeDatos(string[] parametros)
        {
            this.busy_RegenerarMovimientosdeInventariosKardex.IsBusy = true;
            this.txtHoraInicial.Text = "Creando Respaldo . . .";
            this.txtHoraInicial.Visibility = System.Windows.Visibility.Visible;
            VelleLio.Silverlight.Base.AjaxRequest _conj = new VelleLio.Silverlight.Base.AjaxRequest();
            _conj.Uri = "Inventarios/RespaldarPorRegeneracion";
            _conj.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((object s, System.Net.UploadStringCompletedEventArgs a) =>
            {
                SuperADMINISTRADOR.UI.Core.ServerResult _info = (SuperADMINISTRADOR.UI.Core.ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);
                if (_info.success)
                {
                    this.busy_RegenerarMovimientosdeInventariosKardex.IsBusy = false;
                    this.txtHoraInicial.Visibility = System.Windows.Visibility.Collapsed;
                    // _procesando is cleared right after the chained request is sent, while the
                    // date check and the regeneration are still ahead.
                    ObtenerFechaUltimoInventarioFisico(parametros);
                    _procesando = false;
                }
                else
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_info.message);
                    this.busy_RegenerarMovimientosdeInventariosKardex.IsBusy = false;
                    this.txtHoraInicial.Visibility = System.Windows.Visibility.Collapsed;
                    _procesando = false;
                }
            });
            _conj.Request();
        }
        /// <summary>
        /// Runs cargarCombos, then sets both date boxes to the current date and time.
        /// </summary>
        private void CargarDatosIniciales()
        {
            this.cargarCombos();

            this.cfFechaDesde.Fecha = new System.DateTime?(System.DateTime.Now);
            this.cfFechaHasta.Fecha = new System.DateTime?(System.DateTime.Now);
        }
        private void cargarCombos()
        {
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica _lc = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
        }
        /// <summary>
        /// Restores the last-entered settings from isolated storage as the data context of
        /// LayoutRoot_Fuente. A non-empty file is deserialized as
        /// rptHistoricoMovimientosCostosExistencias, reading the file a second time for this. An
        /// empty result builds defaults instead.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string _resultado = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            SuperADMINISTRADOR.UI.Core.rptHistoricoMovimientosCostosExistencias _so = new SuperADMINISTRADOR.UI.Core.rptHistoricoMovimientosCostosExistencias();
            if (_resultado != "")
            {
                _so = (SuperADMINISTRADOR.UI.Core.rptHistoricoMovimientosCostosExistencias)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.rptHistoricoMovimientosCostosExistencias), VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                // The defaults cover the current month, from the 1st through the last day given by
                // DiasXMes: 28 or 29 for February, 30 for April, 31 for May.
                _so.FechaInicio = new System.DateTime?(new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, 1));
                _so.FechaFin = new System.DateTime?(new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, VelleLio.Silverlight.Base.Tools.DiasXMes(System.DateTime.Now.Year, System.DateTime.Now.Month)));
                // Content, sort and order options default to 1, and both page breaks are off.
                _so.Contenido = 1;
                _so.OrdenadoPor1 = 1;
                _so.OrdenadoPor2 = 1;
                _so.Orden = 1;
                _so.SaltoEmpresa = false;
                _so.SaltoSucursal = false;
                // Re-runs CargarDatosIniciales, which sets the date boxes to now again after the
                // month defaults were built.
                CargarDatosIniciales();
            }
            // Controls under LayoutRoot_Fuente bind to this object, whether it was stored or built
            // from defaults.
            this.LayoutRoot_Fuente.DataContext = (object)_so;
        }
        #endregion

		/// <summary>
		/// On leaving the article box, its Valor text is rebuilt through the key capture mask
		/// loaded during Loaded.
		/// </summary>
		private void txtFiltroArticulo_LostFocus(object sender, System.Windows.RoutedEventArgs e)
		{
			txtFiltroArticulo.Text = SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
		}
        #endregion
    }
}
