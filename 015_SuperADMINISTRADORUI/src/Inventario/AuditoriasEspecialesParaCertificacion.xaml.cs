/*
 * Code-behind for an inventory audit capture page. InitializeComponent loads the XAML and binds
 * each named element to a field. The constructor then switches on the busy indicator, and the
 * first Loaded event wires the button bar, keyboard navigation and grid, conversion and hyperlink
 * handlers. Settings and user permissions arrive later through service callbacks, which set
 * private flags and then hide grid columns or text boxes. Every full column hide goes through
 * OcultarColumna, which zeroes the column's size and makes it a hidden column with no editor.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;


namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class AuditoriasEspecialesParaCertificacion : VelleLio.Silverlight.Controls.PaginaBase
    {
        #region Controles
        /// <summary>
        /// These fields are assigned only by InitializeComponent, so they are null until it runs. A
        /// field also stays null if its name is absent from the loaded XAML.
        /// </summary>
        internal System.Windows.Controls.BusyIndicator busy_AuditoriasEspecialesParaCertificacion;
        internal System.Windows.Controls.Grid LayoutRoot_Fuente;
        internal VelleLio.Silverlight.Controls.Fieldset fieldset3;
        internal VelleLio.Silverlight.Controls.AdministradorPersistencia ctrlAP;
        internal VelleLio.Silverlight.Controls.ctrlGrid gridDetalleMID;
        internal SuperADMINISTRADOR.UI.Catalagos.ctrlConversiones panelConversiones;
        internal VelleLio.Silverlight.Controls.Etiqueta etiqueta4;
        internal VelleLio.Silverlight.Controls.CajaTexto txtNumRegistros;
        internal VelleLio.Silverlight.Controls.Etiqueta lblImportarDesdeArchivo;
        internal VelleLio.Silverlight.Controls.CajaTexto txtExistenciaSistema;
        internal VelleLio.Silverlight.Controls.CajaTexto txtConteoFisico;
        internal VelleLio.Silverlight.Controls.CajaTexto txtPendientePorSurtir;
        internal VelleLio.Silverlight.Controls.CajaTexto txtDiferencia;
        internal VelleLio.Silverlight.Controls.Etiqueta lblObservaciones;
        internal VelleLio.Silverlight.Controls.CajaTexto txtObservaciones;
        internal VelleLio.Silverlight.Controls.Boton btnImprimirListado;
        internal System.Windows.Controls.StackPanel btnImprimirListadoSP;
        internal VelleLio.Silverlight.Controls.Boton btnAplicarAjustes;
        internal System.Windows.Controls.StackPanel btnAplicarAjustesSP;
        internal VelleLio.Silverlight.Controls.Boton btnImprimirVerificadordeAuditoria;
        internal System.Windows.Controls.StackPanel btnImprimirVerificadordeAuditoriaSP;
        internal VelleLio.Silverlight.Controls.CajaTexto txtCapturoMovimiento;
        internal VelleLio.Silverlight.Controls.Fieldset fieldset2;
        internal VelleLio.Silverlight.Controls.CajaTexto txtNumero;
        internal VelleLio.Silverlight.Controls.ComboText cboEmpresa;
        internal VelleLio.Silverlight.Controls.ComboText cboSucursal;
        internal VelleLio.Silverlight.Controls.ComboText cboCuentaInventario;
        internal VelleLio.Silverlight.Controls.Etiqueta lblEmpresa;
        internal VelleLio.Silverlight.Controls.Etiqueta etiqueta5;
        internal VelleLio.Silverlight.Controls.Etiqueta etiqueta6;
        internal VelleLio.Silverlight.Controls.ctrlFecha dfFecha;
        internal VelleLio.Silverlight.Controls.Etiqueta etiqueta7;
        internal VelleLio.Silverlight.Controls.Etiqueta etiqueta8;
        internal VelleLio.Silverlight.Controls.Etiqueta etiqueta9;
        internal VelleLio.Silverlight.Controls.ctrlFecha dfFechaAplicado;
        internal VelleLio.Silverlight.Controls.CajaTexto txtHoraAplicado;
        internal VelleLio.Silverlight.Controls.Etiqueta lblAplicado;
        internal VelleLio.Silverlight.Controls.NotificacionNuevo txtAplicada;
        internal VelleLio.Silverlight.Controls.NotificacionNuevo txtCancelado;
        internal VelleLio.Silverlight.Controls.NotificacionNuevo txtNoEditableAutomatico;
        internal VelleLio.Silverlight.Controls.NotificacionNuevo txtNohayRegistros;
        #endregion

        #region Variables
        /// <summary>
        /// When true, the verification-print click handler does nothing, so a click during printing
        /// cannot start a second print.
        /// </summary>
        private bool imprimiendo;
        private bool _mostrandoMensaje;
        private int _contadorGuardadas = 0;
        private bool _huboDiferencias = false;
        private bool _clave;
        private bool _esFecha = false;
        private bool _capturoConversion = false;
        private decimal _cantidadConvertida = 0m;
        private bool _abrioVentanaLotes = false;        
        private bool _aplicandoAjustes = false;
        private bool _buscando = false;        
        private bool _recalculandoDiferencias = false;
        private bool _capturaCantidadPendientedeSurtir = false;
        private bool _ocultarColumnasExiCostoDiferencia = false;
        private bool _seHizoCaptura = false;        
        private bool _noValidarSemejantes = false;
        /// <summary>
        /// Set on the first Loaded event so the setup in that handler runs only once.
        /// </summary>
        private bool _cargoForma = false;
        private bool _existenciasFechaCaptura = false;
        private int _pidEmpresa;
        private int _pidSucursal;
        private int _pidCuentaInventario;
        private long _folioAGrabar;
        private int idUsuario = 0;
        DateTime _pfechas;
        bool _buscandoArticulos = false;
        private int _idEmpresaObtieneCatalogo = 0;
        private int _idSucursalObtieneCatalogo = 0;
        private decimal _existeciaSistema = 0;
        private string _correoParaNotificacionesdeAuditoria = "notificaciones@correo.example";
        private bool _manejaInfoAduanera = false;
        private bool _manejaSerie = false;
        private DateTime? _ultimoRecalculoDiferencias = null;
        private SuperADMINISTRADOR.UI.Core.ArticuloDTO _articuloConversion;
        private bool _validarCostoRepetido = true;
        private bool _manejaConversiones = false;
		private bool _otrasOpciones = false;
		private bool _noPuedeAplicarAjustes = false;
		private bool _noPuedeModificarCapturasdeFechasAnteriores = false;
        private bool _noMostrarCostosEnCaptura = false;
        private bool _permitirFolioManual = false;
        private int idUsuarioAutorizaElimina = 0;
        private string _correosparaRecibirAuditoria = "notificaciones@correo.example";
        /// <summary>
        /// Starts empty and is replaced only when the service callback returns non-empty text. The
        /// value is stored as received, without parsing.
        /// </summary>
        private string _sucursalesParaCapturaCantidadPendientedeSurtir = "";
        private bool _esDesdeCuentaInventario = false;

        private string _pNumero = "";

        private bool _saving = false;
        private bool _seEstaGuardando;
        #endregion

        private bool _esLostFocus;
        private SuperADMINISTRADOR.UI.Core.ListaArticuloServicio _listaArticulo = new SuperADMINISTRADOR.UI.Core.ListaArticuloServicio();

        /// <summary>
        /// Each read repeats the ObtenerPadre lookup and casts the result; nothing is cached
        /// between reads.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Performs the same lookup as Principal, so both properties return the same page.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "");
            }
        }

        private SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "");
            }
        }

        /// <summary>
        /// The constructor calls this first, because every later step reads the fields assigned
        /// here. The space in the component path is written as %20 inside the relative URI.
        /// </summary>
        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new Uri("/SuperADMINISTRADOR.UI;component/Inventario/Especiales%20Auditoria/AuditoriasEspecialesParaCertificacion.xaml", UriKind.Relative));

            busy_AuditoriasEspecialesParaCertificacion = BuscarControl<System.Windows.Controls.BusyIndicator>("busy_AuditoriasEspecialesParaCertificacion");
            LayoutRoot_Fuente = BuscarControl<System.Windows.Controls.Grid>("LayoutRoot_Fuente");
            fieldset3 = BuscarControl<VelleLio.Silverlight.Controls.Fieldset>("fieldset3");
            ctrlAP = BuscarControl<VelleLio.Silverlight.Controls.AdministradorPersistencia>("ctrlAP");
            gridDetalleMID = BuscarControl<VelleLio.Silverlight.Controls.ctrlGrid>("gridDetalleMID");
            panelConversiones = BuscarControl<SuperADMINISTRADOR.UI.Catalagos.ctrlConversiones>("panelConversiones");
            etiqueta4 = BuscarControl<VelleLio.Silverlight.Controls.Etiqueta>("etiqueta4");
            txtNumRegistros = BuscarControl<VelleLio.Silverlight.Controls.CajaTexto>("txtNumRegistros");
            lblImportarDesdeArchivo = BuscarControl<VelleLio.Silverlight.Controls.Etiqueta>("lblImportarDesdeArchivo");
            txtExistenciaSistema = BuscarControl<VelleLio.Silverlight.Controls.CajaTexto>("txtExistenciaSistema");
            txtConteoFisico = BuscarControl<VelleLio.Silverlight.Controls.CajaTexto>("txtConteoFisico");
            txtPendientePorSurtir = BuscarControl<VelleLio.Silverlight.Controls.CajaTexto>("txtPendientePorSurtir");
            txtDiferencia = BuscarControl<VelleLio.Silverlight.Controls.CajaTexto>("txtDiferencia");
            lblObservaciones = BuscarControl<VelleLio.Silverlight.Controls.Etiqueta>("lblObservaciones");
            txtObservaciones = BuscarControl<VelleLio.Silverlight.Controls.CajaTexto>("txtObservaciones");
            btnImprimirListado = BuscarControl<VelleLio.Silverlight.Controls.Boton>("btnImprimirListado");
            btnImprimirListadoSP = BuscarControl<System.Windows.Controls.StackPanel>("btnImprimirListadoSP");
            btnAplicarAjustes = BuscarControl<VelleLio.Silverlight.Controls.Boton>("btnAplicarAjustes");
            btnAplicarAjustesSP = BuscarControl<System.Windows.Controls.StackPanel>("btnAplicarAjustesSP");
            btnImprimirVerificadordeAuditoria = BuscarControl<VelleLio.Silverlight.Controls.Boton>("btnImprimirVerificadordeAuditoria");
            btnImprimirVerificadordeAuditoriaSP = BuscarControl<System.Windows.Controls.StackPanel>("btnImprimirVerificadordeAuditoriaSP");
            txtCapturoMovimiento = BuscarControl<VelleLio.Silverlight.Controls.CajaTexto>("txtCapturoMovimiento");
            fieldset2 = BuscarControl<VelleLio.Silverlight.Controls.Fieldset>("fieldset2");
            txtNumero = BuscarControl<VelleLio.Silverlight.Controls.CajaTexto>("txtNumero");
            cboEmpresa = BuscarControl<VelleLio.Silverlight.Controls.ComboText>("cboEmpresa");
            cboSucursal = BuscarControl<VelleLio.Silverlight.Controls.ComboText>("cboSucursal");
            cboCuentaInventario = BuscarControl<VelleLio.Silverlight.Controls.ComboText>("cboCuentaInventario");
            lblEmpresa = BuscarControl<VelleLio.Silverlight.Controls.Etiqueta>("lblEmpresa");
            etiqueta5 = BuscarControl<VelleLio.Silverlight.Controls.Etiqueta>("etiqueta5");
            etiqueta6 = BuscarControl<VelleLio.Silverlight.Controls.Etiqueta>("etiqueta6");
            dfFecha = BuscarControl<VelleLio.Silverlight.Controls.ctrlFecha>("dfFecha");
            etiqueta7 = BuscarControl<VelleLio.Silverlight.Controls.Etiqueta>("etiqueta7");
            etiqueta8 = BuscarControl<VelleLio.Silverlight.Controls.Etiqueta>("etiqueta8");
            etiqueta9 = BuscarControl<VelleLio.Silverlight.Controls.Etiqueta>("etiqueta9");
            dfFechaAplicado = BuscarControl<VelleLio.Silverlight.Controls.ctrlFecha>("dfFechaAplicado");
            txtHoraAplicado = BuscarControl<VelleLio.Silverlight.Controls.CajaTexto>("txtHoraAplicado");
            lblAplicado = BuscarControl<VelleLio.Silverlight.Controls.Etiqueta>("lblAplicado");
            txtAplicada = BuscarControl<VelleLio.Silverlight.Controls.NotificacionNuevo>("txtAplicada");
            txtCancelado = BuscarControl<VelleLio.Silverlight.Controls.NotificacionNuevo>("txtCancelado");
            txtNoEditableAutomatico = BuscarControl<VelleLio.Silverlight.Controls.NotificacionNuevo>("txtNoEditableAutomatico");
            txtNohayRegistros = BuscarControl<VelleLio.Silverlight.Controls.NotificacionNuevo>("txtNohayRegistros");
        }

        /// <summary>
        /// A direct cast: a name that exists with another type throws InvalidCastException, and a
        /// name that is not found gives null.
        /// </summary>
        private T BuscarControl<T>(string nombre) where T : class
        {
            return (T)FindName(nombre);
        }

        /// <summary>
        /// Skipped while imprimiendo is true.
        /// </summary>
        private void btnImprimirVerificadordeAuditoria_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!imprimiendo)
                ImprimirVerificadordeAuditoria();
        }

        private string _nombreArchivoUltimaCaptura = "02CapMovtosInvFis_is.txt";

        private bool _modificaRegistros = true;

        private string _mascaraCapturaClave = string.Empty;
       
        /// <summary>
        /// InitializeComponent must come before the next line, which dereferences the busy
        /// indicator field it assigns.
        /// </summary>
        public AuditoriasEspecialesParaCertificacion()
        {
            InitializeComponent();

            busy_AuditoriasEspecialesParaCertificacion.IsBusy = true;            
            // Setup that reads the enclosing pages is left to the Loaded handler. The constructor
            // only attaches handlers to its own controls and calls InicializarAP.
            this.Loaded += new RoutedEventHandler(AuditoriasEspecialesParaCertificacions_Loaded);
            btnImprimirVerificadordeAuditoria.MouseLeftButtonDown += new MouseButtonEventHandler(btnImprimirVerificadordeAuditoria_MouseLeftButtonDown);
            InicializarAP();            
        }

        private string _contrasenaUsuarioAutoriza = string.Empty;
        private string _contrasenaUsuarioElabora = string.Empty;

        /// <summary>
        /// Runs the adjustment routine directly on every click.
        /// </summary>
        private void btnAplicarAjustes_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {            
                AplicarAjustesMovimientodeInventarioFisicoAuditoria();
        }

        /// <summary>
        /// Opens the inventory accounts screen through the Principal shell, identified by its title
        /// text.
        /// </summary>
        private void etiqueta6_Hipervinculo_onClick_1(object sender, System.EventArgs e)
        {
            Principal.AbrirPantalla("Cuentas de Inventarios");
        }
        
        /// <summary>
        /// Loaded can fire again when the page is re-added to the visual tree. Without the
        /// _cargoForma guard, every handler below would be subscribed again and fire once per
        /// subscription.
        /// </summary>
        private void AuditoriasEspecialesParaCertificacions_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                _cargoForma = true;

                // The enclosing PaginaBase is looked up starting from txtNumero rather than from
                // this page. It supplies the button bar used below.
                VelleLio.Silverlight.Controls.PaginaBase paginaBase =
                    (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this.txtNumero, "");

                VelleLio.Silverlight.Controls.BarraBotones barra = paginaBase.ObtenerBarraBotones();

                // The adjustments button starts disabled. The permission callback further below
                // also passes _noPuedeAplicarAjustes to NoPuedeAplicarAjustes.
                btnAplicarAjustes.IsEnabled = false;
                                
                // Links focus movement into a chain: txtNumero, then the detail grid, then
                // txtObservaciones. Going back from txtObservaciones returns to the grid.
                gridDetalleMID.ControlAnterior = this.txtNumero;
                gridDetalleMID.ControlSiguiente = txtObservaciones;
                txtObservaciones.ControlAnterior = gridDetalleMID;

                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Actualizar, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Diagnosticar, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Imprimir, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Revisar, false);

                // Print is switched off both on this page and on the enclosing PaginaBase. The
                // enclosing page's print click is still routed to PaginaBase_btnImprimir_onClick.
                MostrarBotonImprimir = false;
                PaginaBase.RequestManager.FormComplete += new System.EventHandler(RequestManager_FormComplete);
                PaginaBase.MostrarBotonImprimir = false;
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                
                txtHoraAplicado.OnControlAdelante += new System.EventHandler(txtHoraAplicado_OnControlAdelante);
                txtHoraAplicado.GotFocus += new System.Windows.RoutedEventHandler(txtHoraAplicado_GotFocus);
                
                gridDetalleMID.HipervinculoColumnaClic += new System.EventHandler(gridDetalleMID_HipervinculoColumnaClic);

                gridDetalleMID.DespuesEliminarRegistro += new EventHandler(gridDetalleMID_DespuesEliminarRegistro);

                btnAplicarAjustes.Boton_Click += new EventHandler(btnAplicarAjustes_Boton_Click);

                ctrlAP.ResultadoNuevoRegistro += new System.EventHandler(ctrlAP_ResultadoNuevoRegistro);
                barra.btnConfiguracion_onClick += new EventHandler(barra_btnConfiguracion_onClick);
                lblEmpresa.Hipervinculo_onClick += new EventHandler(lblEmpresa_Hipervinculo_onClick);
                etiqueta5.Hipervinculo_onClick += new EventHandler(etiqueta5_Hipervinculo_onClick);

                // Each service callback passes its value as the sender. Empty text keeps the
                // field's default. Any other text goes through Convert.ToBoolean, which accepts
                // "True" or "False" in any case and throws FormatException for anything else.
                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerNoValidarSemejantes((send, args) =>
                {
                    if (!String.IsNullOrEmpty(send.ToString()))
                    {
                        _noValidarSemejantes = Convert.ToBoolean(send.ToString());
                    }
                });
                // Hides the pending column when capture is off. For example, "False" sets the flag
                // to false, so OcultarColumnaCantidadPendientePorSurtir(true) hides column 6;
                // "True" leaves the column as configured.
                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerCapturarCantidadPendiente((send, args) =>
                {
                    if (!String.IsNullOrEmpty(send.ToString()))
                    {
                        _capturaCantidadPendientedeSurtir = Convert.ToBoolean(send.ToString());
                        OcultarColumnaCantidadPendientePorSurtir(!_capturaCantidadPendientedeSurtir);
                    }
                });

                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerSucursalesqueAplicaExistenciaPendientePorSurtir((send, args) =>
                {
                    if (!String.IsNullOrEmpty(send.ToString()))
                        _sucursalesParaCapturaCantidadPendientedeSurtir = send.ToString();
                });

                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerUsarExistenciadeFechaCaptura((send, args) =>
                {
                    if (!String.IsNullOrEmpty(send.ToString()))
                    {
                        _existenciasFechaCaptura = Convert.ToBoolean(send.ToString());
                    }
                });

                idUsuario = Principal.DatosConexion.idUsuario;

                // The sender is a bool. Editors are re-enabled in both cases, and focus returns to
                // the column 5 editor only when the sender is true.
                panelConversiones.cancelarConversion += new EventHandler((s, a) =>
                {
                    HabilitarEditores(true);
                    if ((bool)s)
                    {
                        ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Foco();
                    }
                });
                // The sender is an object array: item 0 is the converted quantity and item 1 is
                // the conversion text. The quantity is written into the column 5 editor and parsed
                // with decimal.Parse using the current culture; empty text leaves
                // _cantidadConvertida at 0.
                panelConversiones.aceptarConversion += new EventHandler((s, a) =>
                {
                    ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Text = ((object[])s)[0].ToString();
                    _cantidadConvertida = 0;
                    _capturoConversion = true;
                    if (((object[])s)[0].ToString() != "")
                        _cantidadConvertida = decimal.Parse(((object[])s)[0].ToString());
                    // The conversion text goes to the column 7 label only when it is non-empty and
                    // not "0". Commas become 'y', so "2,3" shows as "2y3".
                    if (!String.IsNullOrEmpty(((object[])s)[1].ToString()) && ((object[])s)[1].ToString() != "0")
                    {
                        ((VelleLio.Silverlight.Controls.Etiqueta)gridDetalleMID.ObtenerControlColumna(7)).Text = ((object[])s)[1].ToString().Replace(',', 'y');
                    }
                    // Unlike the label, the selected item's Conversion is always overwritten, even
                    // with empty text.
                    ObtenerItemSeleccionado().Conversion = ((object[])s)[1].ToString().Replace(',', 'y'); 
                    ((VelleLio.Silverlight.Controls.CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Foco();
                });

                // Once permissions load, OtrasTareas is shown only when _otrasOpciones is true;
                // this callback never hides it. The cost column's width then follows
                // _noMostrarCostosEnCaptura.
                ObtenerPermisoUsuario(new EventHandler((aa, rr) =>
                    {
                        if (_otrasOpciones)                        
                            barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.OtrasTareas, this._otrasOpciones);                                                                                               		                    
						
                        NoPuedeAplicarAjustes(this._noPuedeAplicarAjustes);
                        
                        OcultarColumnasdeCostos(_noMostrarCostosEnCaptura);
                    }));
                // The setting is read by field name for the session's company and branch. "True"
                // hides columns 3, 4, 6 and 7 together with the existence, pending and difference
                // boxes.
                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal, "DiversosInventariosNoMostarCostoExistenciaDiferenciasenAuditoriasEspecialesParaCertificacion", new EventHandler((send, args) =>
                {
                    if (!String.IsNullOrEmpty(send.ToString()))
                    {
                        _ocultarColumnasExiCostoDiferencia = Convert.ToBoolean(send.ToString());
                        OcultarColumnasExistenciaCostoDiferencia(_ocultarColumnasExiCostoDiferencia);
                    }
                }), false);

                // The recipient list keeps its default unless the setting returns non-empty text.
                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal, "DiversosInventariosCorreoRecibirAuditorias",
                    new EventHandler((send, args) =>
                    {
                        if (!String.IsNullOrEmpty(send.ToString()))
                        {
                            _correosparaRecibirAuditoria = send.ToString();
                        }
                    }), (false));

                // The help page is set only when the enclosing PaginaBase is found.
                if (PaginaBase != null)
                    PaginaBase.AyudaPagina = "Ayuda04-07-7Inventarios-AuditoriaEspecialCertificacion.htm";
            }
        }

        /// <summary>
        /// This method only hides: passing false does not bring back a column that is already
        /// hidden.
        /// </summary>
        private void OcultarColumnaCantidadPendientePorSurtir(bool ocultar)
        {
            if (ocultar)
            {
                OcultarColumna(6);
            }
        }

        /// <summary>
        /// Only the width of column 4 changes here, and false restores it to 100. The column type
        /// and editor are left as they are. Because the two service callbacks can finish in either
        /// order, a column 4 already made Oculta by the next method can get its width back while
        /// keeping the Oculta type.
        /// </summary>
        private void OcultarColumnasdeCostos(bool ocultar)
        {
            if (ocultar)
                gridDetalleMID.Columnas[4].Width = 0;
            else
                gridDetalleMID.Columnas[4].Width = 100;
        }

        /// <summary>
        /// Column 6 may already be hidden by the pending-quantity callback. Hiding it again assigns
        /// the same values, so the result is unchanged.
        /// </summary>
        private void OcultarColumnasExistenciaCostoDiferencia(bool ocultar)
        {
            if (ocultar)
            {
                OcultarColumna(3);
                OcultarColumna(4);
                OcultarColumna(6);
                OcultarColumna(7);

                txtExistenciaSistema.Visibility = Visibility.Collapsed;
                txtPendientePorSurtir.Visibility = Visibility.Collapsed;
                txtDiferencia.Visibility = Visibility.Collapsed;
                // The physical count box takes the existence box's margin, so it moves into the
                // space left by the collapsed boxes.
                txtConteoFisico.Margin = txtExistenciaSistema.Margin;
            }
        }

        /// <summary>
        /// Setting Longitud and Width to 0, with column type Oculta and editor Ninguno, removes
        /// both the display and the editing of the column at that index. Nothing in this class
        /// reverses these settings.
        /// </summary>
        private void OcultarColumna(int indice)
        {
            VelleLio.Silverlight.Controls.Core.ColumnaGrid columna = gridDetalleMID.Columnas[indice];
            columna.Longitud = 0;
            columna.Width = 0;
            columna.TipoColumna = VelleLio.Silverlight.Controls.Core.enumTipoColumna.Oculta;
            columna.TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Ninguno;
        }
    }
}
