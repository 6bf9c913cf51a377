/*
 * Drives a physical-inventory capture screen: the constructor shows the busy indicator and defers
 * setup to the Loaded handler, which runs its body only once. That handler sizes the layout,
 * builds the per-company and per-branch name of the last-capture file, wires the button bar, grid
 * and conversion panel events, and starts asynchronous lookups of company settings and user
 * permissions. Each lookup callback sets a flag field and may show or hide grid columns or
 * buttons, so those flags hold their defaults until the callbacks arrive. Conversion panel
 * callbacks write the converted quantity back into the grid and record it in shared fields.
 * Clearing the detail replaces the entity's detail list after the user confirms, then rebinds the
 * grid to the new list.
 */
using System;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Sockets;

using System.IO;
using System.Net.Browser;
using VelleLio.Silverlight.Base.Proxys.wsArchivosEco;
using SuperADMINISTRADOR.UI.Catalagos;

using Divelements.SilverlightTools;
using Lite.Clases;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CapturadeInventarioFisico  : PaginaBase
    {
        private const string _lblEtiquetaEtructura = "*NOTA: Verificar que el Catálogo que esta importando cumpla con la estructura de";
        bool _validarCostoRepetido        = true;
        private bool _conLotes;
        /// <summary>
        /// Holds the raw text returned for the
        /// DiversosInventariosSucursalesAplicaPendientesPorSurtir setting; it is stored unparsed
        /// and stays empty when the setting comes back empty.
        /// </summary>
        private string _sucursalesParaCapturaCantidadPendientedeSurtir    = "";
        /// <summary>
        /// Filled by the DiversosInventariosSoloCapturarEnCuentaAsignada setting callback in the
        /// Loaded handler; it stays false until that asynchronous reply arrives.
        /// </summary>
        private bool _validarCuentaAsignada     = false;
        Stream _archivoCatalogo;
        String _archivoCatalogoNombre;
        String _directorio;

        System.IO.Stream _archivoTabla;
        String _archivoTablaNombre;

        string _pNumero                                 = "";
       
        SuperADMINISTRADOR.UI.Sockets.SocketImportacionCatalogo _socket;
        ListaArticuloServicio _listaArticulo            = new ListaArticuloServicio();
        private bool _desdeLimpiarRegistro              = false;
        private int _contadorGuardadas                  = 0;
        /// <summary>
        /// Starts as a bare file name. The Loaded handler prefixes it with the connection's file
        /// folder, company id and branch id, joined by underscores. For example, folder "Arch",
        /// company 3 and branch 7 give "Arch_3_7_02CapMovtosInvFis_is.txt". The _cargoForma guard
        /// means the prefix is added only once.
        /// </summary>
        private string _nombreArchivoUltimaCaptura      = "02CapMovtosInvFis_is.txt";
        private bool _modificaRegistros                 = true;
        private bool _clave                             = false;
        private bool _esFecha                           = false;
        /// <summary>
        /// Set to true by the conversion panel's accept callback, together with
        /// _cantidadConvertida.
        /// </summary>
        private bool _capturoConversion                 = false;
        /// <summary>
        /// Reset to 0 on each accepted conversion, then replaced by the parsed quantity when the
        /// returned text is not empty.
        /// </summary>
        private decimal _cantidadConvertida             = 0;
        private string _mascaraCapturaClave             = string.Empty;   
        private bool _abrioVentanaLotes                 = false;
        /// <summary>
        /// Cuando aplica los Ajustes, desde el grid pone deshabilitados los datos generales y cuando se termina de aplicar los Ajustes
        /// entonces vuelve a habilitar esos datos generales
        /// </summary>
        private bool _aplicandoAjustes                  = false;
        private bool _anulandoAplicacionAjustes         = false ;
        /// <summary>
        /// Cuando esta recalculando las diferencias vuelve a calcular la existencia a la fecha de este movimiento de inventario
        /// </summary>
        private bool _recalculandoDiferencias           = false;
        /// <summary>
        /// Comes from the DiversosInventariosCapturarCantidadPendienteEnInventarioFisico setting;
        /// when it is false, the pending-to-supply column is hidden.
        /// </summary>
        private bool _capturaCantidadPendientedeSurtir  = false;
        private bool _ocultarColumnasExiCostoDiferencia = false;
        private bool _mostrarColumnaObservacionesEnDetalle = false;
        /// <summary>
        /// Comes from the DiversosInventarioObservacionesObligatoriasenCapturasInventarioFisico
        /// setting; it stays false when the setting is empty.
        /// </summary>
        private bool _comentarioObligatorio             = false;
        /// <summary>
        /// Existe un parámetro que nos dice si se puede borrar el detalle de la captura y volver a capturar los renglones y sólo que no este aplicada
        /// </summary>
        private bool _poderLimpiarDetalleenCapturasNoAplicadas = false;
        /// <summary>
        /// Filled by the ObtenerNoValidarSemejantes callback during Loaded.
        /// </summary>
        bool _noValidarSemejantes                      = false;
        /// <summary>
        /// Guards the Loaded handler so that its wiring and lookups happen once, even if Loaded is
        /// raised again, which would otherwise attach every event handler twice.
        /// </summary>
        private bool _cargoForma                       = false;
        /// <summary>
        /// Filled by the ObtenerUsarExistenciadeFechaCaptura callback during Loaded.
        /// </summary>
        private bool _existenciasFechaCaptura           = false;
        private int _pidEmpresa                        = 0;
        private int _pidSucursal                       = 0;
        private bool _saving;
        private bool _seEstaGuardando;
        private int _pidCuentaInventario               = 0;
        private long _folioAGrabar                     = 0;
        int idUsuario;
        DateTime _pfechas;
        private bool _buscandoArticulos                = false;

        private int _idEmpresaObtieneCatalogo       = 0;
        private int _idSucursalObtieneCatalogo      = 0;

        decimal _existeciaSistema                   = 0;
        /// <summary>
        /// Este flag indica si el sistema esta ocupando el módulo de Información Aduanera
        /// </summary>
        private bool _manejaInfoAduanera            = false ;
        private bool _manejaSerie                   = false;

        private bool _manejaModuloInventario        = false;
        private DateTime? _ultimoRecalculoDiferencias   = null;

        ArticuloDTO _articuloConversion;
        private bool _manejaConversiones                    = false ;
        private bool _otrasOpciones                         = false;
        /// <summary>
        /// Read in the permission callback of the Loaded handler and passed to
        /// NoPuedeAplicarAjustes.
        /// </summary>
        private bool _noPuedeAplicarAjustes                 = false;
        private bool _noPuedeModificarCapturasdeFechasAnteriores = false;
        /// <summary>
        /// Passed to OcultarColumnasdeCostos in the same permission callback.
        /// </summary>
        private bool _noMostrarCostosEnCaptura              = false;
        private bool _permitirFolioManual                   = false;
        private int idUsuarioAutorizaElimina                = 0;
        private bool _esDesdeCuentaInventario               = false;
        private bool _esLostFocus;
        private bool imprimiendo;
        private bool _eliminando;
        private bool _mostrandoMensaje;
        private bool _buscando;
        
        /// <summary>
        /// Finds the enclosing page by asking AdministradorPersistencia.ObtenerPadre for the first
        /// ancestor of that type. The getter has no cache, so every access repeats the lookup.
        /// </summary>
        VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this);
            }
        }

        /// <summary>
        /// Resolves the Home.Principal ancestor in the same way as Principal below; both properties
        /// do the same lookup on every access.
        /// </summary>
        Home.Principal PaginaPrincipal
        {
            get
            {
                return (Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this);
            }
        }

        /// <summary>
        /// Used throughout Loaded to read connection data (company, branch, user, files folder) and
        /// to open other screens.
        /// </summary>
        Home.Principal Principal
        {
            get
            {
                return (Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this);
            }
        }
        
        string _contrasenaUsuarioAutoriza = string.Empty;
        string _contrasenaUsuarioElabora = string.Empty;

        /// <summary>
        /// Inicializar esta pantalla
        /// </summary>
        public CapturadeInventarioFisico()
        {
            // Named controls such as the busy indicator only exist after InitializeComponent, so
            // it must run first.
            InitializeComponent();
            busy_CapturadeInventarioFisico.IsBusy = true;
            // Ancestor-dependent setup (PaginaBase, Principal, the button bar) is done in the
            // Loaded handler, not in this constructor.
            this.Loaded                     += CapturadeInventarioFisicos_Loaded;
            this.Unloaded += CapturadeInventarioFisico_Unloaded;
            lblLayout.Hipervinculo_onClick  += new EventHandler(lblLayout_Hipervinculo_onClick);
            InicializarAP();
        }

        private void lblLayout_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Builds the relative path of the downloadable layout archive.
            string urlString = "Documentos/Layout-InventarioFisico"+ ".zip";
            // Opens the archive in a new browser window by evaluating window.open, with the path
            // appended to the server root returned by Tools.ServerUri.
            HtmlPage.Window.Eval("window.open('" + Tools.ServerUri() + urlString +
                      "');");
        }

        private void dfFechaCancelado_LostFocus(object sender, RoutedEventArgs e)
        {
            // An empty date is left alone; only a typed date is checked.
            if (!string.IsNullOrEmpty(dfFechaCancelado.Text))
            {
                // A future cancellation date is clamped to the current moment, including the time
                // of day. For example, tomorrow's date becomes now.
                if (dfFechaCancelado.Fecha > DateTime.Now)
                    dfFechaCancelado.Fecha = DateTime.Now;
            }
        }
        #region botones
        private void btnAplicarAjustes_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        { 
            // Only an explicitly unchecked global-application box lets the adjustments be applied
            // from here. Any other state shows the informational alert instead.
            if(chkEsParaAplicacionGlobal.IsChecked == false)
                AplicarAjustesMovimientodeInventarioFisico();
            else
                CajaAlerta.Mostrar("Esta Captura esta marcada, [Es para Aplicacion Global] y no puede ser aplicada selectivamente.", enumTipoAlerta.Info);
        }

        private void btnRecalculardiferencias_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            CalcularDiferenciasEnMovimientodeInventarioFisico(); 
        }

        private void btnImportarCapturaDesdeArchivo_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ImportarDesdeArchivoCSV();
        }
        #endregion

        #region Menú Desplegado desde la Etiqueta
        private void etiqueta6_Hipervinculo_onClick_1(object sender, EventArgs e)
        {
            // Opens the inventory accounts screen through the main page, passing no extra
            // arguments.
            Principal.AbrirPantalla("Cuentas de Inventarios", null, null, "");
        }

        private void CapturadeInventarioFisico_Unloaded(object sender, RoutedEventArgs e)
        {
        }
        #endregion

        #region Grid Detalle de Artículos

        #region Eventos del Grid
        private void gridDetalleMID_AntesDibujarCelda(object sender, EventArgs e)
        {
            // The grid packs its draw data in an object array: index 3 is the cell's TextBlock and
            // index 4 is the row's detail record.
            TextBlock obj           = (TextBlock)((object[])sender)[3];
            MovimientosInventarioFisicoDetalle registro = (MovimientosInventarioFisicoDetalle)((object[])sender)[4];

            // Rows flagged MarcarRojo are drawn red. Black is set explicitly in the other branch,
            // so the colour depends only on the current record's flag.
            if (registro.MarcarRojo == true)
            {
                obj.Foreground = new SolidColorBrush(Colors.Red);
            }

            else
            {
                obj.Foreground = new SolidColorBrush(Colors.Black);
            }
        }
        #endregion
        #endregion

        private void CapturadeInventarioFisicos_Loaded(object sender, RoutedEventArgs e)
        {
            // PARA QUE NO SE ESTE CARGANDO DOS VECES EL GRID
            if (_cargoForma == false)
            {
                // The flag is set before any work, so a second Loaded raised during setup skips
                // the whole block.
                _cargoForma = true;

                // Upload completion from the file control is handled by
                // ctrlFile_TerminoSubirArchivos.
                ctrlFile.TerminoSubirArchivos += new EventHandler(ctrlFile_TerminoSubirArchivos);
                
                // PARA VER LA ALTURA DEL LAYOUTROOT
                if (PaginaBase.ActualHeight - 60 > LayoutRoot_Fuente.ActualHeight)
                    LayoutRoot_Fuente.Height = PaginaBase.ActualHeight - 60;
                else
                    LayoutRoot_Fuente.Height = LayoutRoot_Fuente.ActualHeight;

                string nombreArchivoUltimaCaptura   = Principal._datosConexion.CarpetaArchivos;
                string empresa                      = Principal._datosConexion.idEmpresa.ToString();
                string sucursal                     = Principal._datosConexion.idSucursal.ToString();
                // Builds the file name described on the field, from the connection's folder,
                // company and branch.
                _nombreArchivoUltimaCaptura         = nombreArchivoUltimaCaptura + "_" + empresa + "_" + sucursal + "_" + _nombreArchivoUltimaCaptura;

                // ASIGNANDO EL EVENTO AL GRID
                gridDetalleMID.AntesDibujarCelda += new EventHandler(gridDetalleMID_AntesDibujarCelda);

                VerificarModulosEmpresa();

                // The page is looked up from txtNumero instead of this, using the same ancestor
                // search, to reach its button bar.
                VelleLio.Silverlight.Controls.PaginaBase paginaBase = (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), txtNumero);
                VelleLio.Silverlight.Controls.BarraBotones barra = paginaBase.ObtenerBarraBotones();
                // Adjustment and recalculation buttons start disabled here; this handler does not
                // enable them.
                btnAplicarAjustes.IsEnabled                     = false;
                btnRecalculardiferencias.IsEnabled              = false;
                // Tab order runs txtNumero, then the grid, then txtObservaciones, and Shift+Tab
                // from the observations box returns to the grid.
                gridDetalleMID.ControlAnterior                  = txtNumero; // TAB hacia atrás
                gridDetalleMID.ControlSiguiente                 = txtObservaciones; // TAB hacia adelante
                txtObservaciones.ControlAnterior                = gridDetalleMID;

                // Cancel and New are hidden on this screen's button bar.
                barra.MostrarBoton(enumTipoBoton.Cancelar, false);
                barra.MostrarBoton(enumTipoBoton.Nuevo, false);
                
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                chkSugerirConceptosPredefinidos.Click += new EventHandler(chkSugerirConceptosPredefinidos_Click);
                // Printing is hooked both on the page and on the bar, through two separate
                // handlers.
                this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

                barra.btnImprimir_onClick += new EventHandler(barra_btnImprimir_onClick);

                barra.btnEliminar_onClick += new EventHandler(barra_btnEliminar_onClick);
                this.dfFechaCancelado.LostFocus += new RoutedEventHandler(dfFechaCancelado_LostFocus);
                txtHoraAplicado.OnControlAdelante += new EventHandler(txtHoraAplicado_OnControlAdelante);
                txtHoraAplicado.GotFocus += new RoutedEventHandler(txtHoraAplicado_GotFocus);

                // Hyperlink cells and row deletions in the grid are routed to their own handlers.
                this.gridDetalleMID.HipervinculoColumnaClic += new EventHandler(gridDetalleMID_HipervinculoColumnaClic);
                this.gridDetalleMID.DespuesEliminarRegistro += new EventHandler(gridDetalleMID_DespuesEliminarRegistro);  
                btnAplicarAjustes.Boton_Click               += new EventHandler(btnAplicarAjustes_Boton_Click);
                btnLimpiarDetalleParaImportar.Boton_Click   += new EventHandler(btnLimpiarDetalleParaImportar_Boton_Click);             
         
                // Undo and new-record results from ctrlAP are handled by the methods named here.
                ctrlAP.ResultadoDeshacer += new EventHandler(ctrlAP_ResultadoDeshacer);
                ctrlAP.ResultadoNuevoRegistro += new EventHandler(ctrlAP_ResultadoNuevoRegistro);
                chkEsParaAplicacionGlobal.Click += new EventHandler(chkEsParaAplicacionGlobal_Click);
              
                barra.btnConfiguracion_onClick           += new EventHandler(barra_btnConfiguracion_onClick);

                this.lblEmpresa.Hipervinculo_onClick += new EventHandler(lblEmpresa_Hipervinculo_onClick);

                this.etiqueta5.Hipervinculo_onClick += new EventHandler(etiqueta5_Hipervinculo_onClick);

                #region ValidarSemejantes, ValidarCuentaAsignada, PermitirVisualizarEPermitirCapturarCantidadPendienteEnInventarioFisico                

                // Each settings lookup below is asynchronous. A callback changes its flag only
                // when the returned text is not empty; Convert.ToBoolean accepts "True" or "False"
                // in any case and throws FormatException on other text.
                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerNoValidarSemejantes((send, args) =>
                {
                    if(!string.IsNullOrEmpty(send.ToString()))
                        _noValidarSemejantes = Convert.ToBoolean(send.ToString());
                });

                // El sistema sólo debe dejar capturar existencias de los artículos que tenga asignados según su cuenta
                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal,
                        "DiversosInventariosSoloCapturarEnCuentaAsignada"
                     , (send, args) =>
                        {
                            if (!string.IsNullOrEmpty(send.ToString()))
                                _validarCuentaAsignada = Convert.ToBoolean(send.ToString());
                        }, true);

                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal,
                    "DiversosInventariosCapturarCantidadPendienteEnInventarioFisico"
                     , (send, args) =>
                     {
                         if (!string.IsNullOrEmpty(send.ToString()))
                         {
                             _capturaCantidadPendientedeSurtir = Convert.ToBoolean(send.ToString());
                             // The pending-to-supply column is hidden when the setting is false
                             // and shown when it is true.
                             OcultarColumnaCantidadPendientePorSurtir(!_capturaCantidadPendientedeSurtir);
                         }
                     }, true);

                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal,
                    "DiversosInventariosLimpiarDetalleCapturasInvFisicoNoAplicadas"
                      , (send, args) =>
                      {
                          if (!string.IsNullOrEmpty(send.ToString()))
                          {
                              _poderLimpiarDetalleenCapturasNoAplicadas = Convert.ToBoolean(send.ToString());
                              // The clear-detail button is only ever made visible here. A false
                              // setting leaves it at whatever visibility the markup gives it.
                              if(_poderLimpiarDetalleenCapturasNoAplicadas == true)
                                btnLimpiarDetalleParaImportar.Visibility = Visibility.Visible;
                          }
                      }, true);

                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal,
                    "DiversosInventariosSucursalesAplicaPendientesPorSurtir"
                     , (send, args) =>
                     {
                         if (!string.IsNullOrEmpty(send.ToString()))
                         {
                             // Stored as text; this handler does not split or validate it.
                             _sucursalesParaCapturaCantidadPendientedeSurtir = send.ToString();
                         }
                     }, true);

                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerUsarExistenciadeFechaCaptura((send, args) =>
                        {
                            if (!string.IsNullOrEmpty(send.ToString()))
                                _existenciasFechaCaptura = Convert.ToBoolean(send.ToString());
                        });
                #endregion

                // Caches the logged-in user's id from the connection data.
                idUsuario = Principal.DatosConexion.idUsuario;
              
                #region Prueba de controles movidos
                // Both conversion variables refer to the same panelConversiones control; one
                // subscribes to cancel and the other to accept.
                SuperADMINISTRADOR.UI.Catalagos.ctrlConversiones conversion = this.panelConversiones;
                // On cancel, the sender is a bool. The editors are always re-enabled, and focus
                // moves to the quantity box in grid column 5 only when the bool is true.
                conversion.cancelarConversion += new EventHandler((s, a) =>
                    {
                        // Hace que se habiliten todos los controles principales de la pantalla
                        HabilitarEditores(true);
                        if (((bool)s) == true)
                        {
                            // Hace foco en el text de cantidad
                            ((VelleLio.Silverlight.Controls.CajaTexto)this.gridDetalleMID.ObtenerControlColumna(5)).Foco(0);
                        }
                    });

                SuperADMINISTRADOR.UI.Catalagos.ctrlConversiones conversion2 = this.panelConversiones;
                conversion2.aceptarConversion += new EventHandler((s, a) =>
                {
                    // Asignar el valor obtenido a la cantidad
                    ((VelleLio.Silverlight.Controls.CajaTexto)this.gridDetalleMID.ObtenerControlColumna(5)).Text = ((object[])s)[0].ToString();

                    _cantidadConvertida = 0;
                    _capturoConversion = true;
                    // decimal.Parse uses the current culture and throws on text that is not
                    // numeric. For example, "12.5" becomes 12.5 where the period is the decimal
                    // separator.
                    if(((object[])s)[0].ToString() != "")
                        _cantidadConvertida = decimal.Parse(((object[])s)[0].ToString());

                    // The description reaches the column 7 label only when it is neither empty nor
                    // "0", with each comma turned into 'y'. For example, "1,2" shows as "1y2".
                    if (!String.IsNullOrEmpty(((object[])s)[1].ToString()) && ((object[])s)[1].ToString() != "0")
                    {
                        ((VelleLio.Silverlight.Controls.Etiqueta)this.gridDetalleMID.ObtenerControlColumna(7)).Text = ((object[])s)[1].ToString().Replace(',', 'y');
                    }

                    // Actializar en el item del Grid, el texto del la Conversión
                    ObtenerItemSeleccionado().Conversion = ((object[])s)[1].ToString().Replace(',', 'y');

                    // Hace foco en el text de cantidad
                    ((VelleLio.Silverlight.Controls.CajaTexto)this.gridDetalleMID.ObtenerControlColumna(5)).Foco(0);
                });
                #endregion

                #region Permisos de usuario

                // Si el usuario tiene permisos especiales entonces mostramos el menú de estos, sino no.
                ObtenerPermisoUsuario((aa, rr) => {
                    // The extra-options button is shown only when the permission allows it. The
                    // adjustment restriction and the cost-column hiding are applied whatever that
                    // permission is.
                    if (_otrasOpciones == true)
                    {
                        barra.MostrarBoton(enumTipoBoton.OtrasOpciones, _otrasOpciones);
                    }
                    NoPuedeAplicarAjustes(_noPuedeAplicarAjustes);
                    OcultarColumnasdeCostos(_noMostrarCostosEnCaptura);
                });
                #endregion

                #region Ocultar columnas costos, existencia y diferencias
                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal,
                       "DiversosInventariosNoMostarCostoExistenciaDiferenciasenCapturadeInventariofisico"
                      , (send, args) =>
                      {
                          if (!string.IsNullOrEmpty(send.ToString()))
                          {
                              // Hides or shows the existence, cost and difference columns
                              // according to the setting.
                              _ocultarColumnasExiCostoDiferencia = Convert.ToBoolean(send.ToString());
                              OcultarColumnasExistenciaCostoDiferencia(_ocultarColumnasExiCostoDiferencia);
                          }
                      }, true);
                #endregion
                #region Datos generales de la captura
                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal,
                       "DiversosInventariosMostrarObservacionesDetalleEnInventarioFisico"
                      , (send, args) =>
                      {
                          if (!string.IsNullOrEmpty(send.ToString()))
                          {
                              // Shows or hides the detail observations column according to the
                              // setting.
                              _mostrarColumnaObservacionesEnDetalle = Convert.ToBoolean(send.ToString());
                              MostrarColumnaObservacionesDetalle(_mostrarColumnaObservacionesEnDetalle);
                          }
                      }, true);

                #region Comentario obligatorio
                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal,
                       "DiversosInventarioObservacionesObligatoriasenCapturasInventarioFisico"
                      , (send, args) =>
                      {
                          if (!string.IsNullOrEmpty(send.ToString()))
                          {
                              // Makes observations mandatory when the setting says so; this
                              // handler only records the flag.
                              _comentarioObligatorio = Convert.ToBoolean(send.ToString());
                          }
                      }, true);
                #endregion
                #endregion
          
                // Registers the help page for this screen when an enclosing page is found.
                if(PaginaBase != null)
                    PaginaBase.AyudaPagina = "Ayuda04-07-2Inventarios-Captura-Inventario-Fisico.htm";
            }
        }
        #region Eliminar Detalle Importado

        /// <summary>
        /// Para importar un nuevo catalogo, siempre debe de limpiar el detalle, para asegurar que no existan registros iguales,
        /// Por lo que debe de limpiar el detalle, la coleccion en ctrlAP y el GRID al Frente.
        /// </summary>
        private void btnLimpiarDetalleParaImportar_Boton_Click(object sender, EventArgs e)
        {
            LimpiarDetalledelGridParaImportar();
        }

        private void LimpiarDetalledelGridParaImportar()
        {
            // Nothing is cleared unless the user answers "Aceptar"; every other button leaves the
            // detail untouched.
            CajaAlerta.Mostrar("Se procedera a Borrar todos los registros del detalle, Eliminar Renglones", VelleLio.Silverlight.Controls.enumTipoAlerta.Alerta
                , enumTipoSecuenciaBotones.AceptarSiNoCancelarSN, (se, ar) =>
                {
                    if (se.ToString() == "Aceptar")
                    {
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(false);

                        ((MovimientosInventarioFisico)this.ctrlAP.Entidad).MovimientosInventarioFisicoDetalle = new ListaMovimientosInventarioFisicoDetalle();
                        // The DataContext and the grid source are reassigned, because both still
                        // point at the old list until they are rebound.
                        this.LayoutRoot_Fuente.DataContext = this.ctrlAP.Entidad;
                        this.gridDetalleMID.FuenteDatos   = ((MovimientosInventarioFisico)this.ctrlAP.Entidad).MovimientosInventarioFisicoDetalle;
                        // Restarts the grid on the empty list, puts it in edit mode and moves
                        // focus into it, so capture can resume at once.
                        this.gridDetalleMID.IniciarGrid();
                        this.gridDetalleMID.IniciarEdicion(1);
                        this.gridDetalleMID.Foco(150);
                       
                        // Records that the detail was cleared through this path.
                        _desdeLimpiarRegistro = true;           
                    }
                });         
        }
        #endregion
    }
}
