/*
 * Page for capturing a post-production record, with the record itself held as the Entidad of
 * ctrlAP. Nothing beyond the busy indicator happens at construction; all setup runs in the Loaded
 * handler. That handler hides the change controls, sets up ctrlAP, requests user permissions and
 * three production settings, links keyboard navigation and subscribes to button, toolbar and link
 * events. The permission and settings requests return through callbacks, so the fields they fill
 * keep their defaults until each callback runs. Cancelling asks for confirmation twice, then
 * stamps the cancellation date and calls CancelarMovimientodeProduccion.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.ServiceModel;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.SuperCALCULADORA;
using Lite.ExcelLibrary.SpreadSheet;
using Lite.ExcelLibrary.BinaryFileFormat;
using System.IO.IsolatedStorage;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Reportes;
using SuperADMINISTRADOR.UI.Reportes.Inventario;
using SuperADMINISTRADOR.UI.Ayuda;

using Lite.Library;
using ctrlMascaras;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class CapturadePostProduccion : PaginaBase
    {
        #region Constantes

        /// <summary>
        /// Zero-based column positions 0 through 5, named for the columns of the production grid;
        /// none of them is read in the code here.
        /// </summary>
        private const int _gridColumnaArticuloClave = 0;
        private const int _gridColumnaArticuloNombre = 1;
        private const int _gridColumnaMateriaPrima = 2;
        private const int _gridColumnaCuenta = 3;
        private const int _gridColumnaUnidadNombre = 4;
        private const int _gridColumnaCantidad = 5;

        #endregion

        #region Instanciar

        /// <summary>
        /// Found on every access by walking up from this page with
        /// AdministradorPersistencia.ObtenerPadre, so nothing is cached and the lookup needs the
        /// page to be in the visual tree. The property has the same name as its type, so inside
        /// this class PaginaBase may mean either one depending on context.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        /// <summary>
        /// Same lookup as Principal below, walking up the tree for the Home.Principal ancestor each
        /// time it is read.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); }
        }

        /// <summary>
        /// Read in Loaded to get the current user's id from DatosConexion.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); }
        }

        private string _pFolio = "";
        private bool _desdeFolio = false;
        private bool _esFecha = false;
        private bool _imprimiendo = false;

        bool _saving = false;

        private bool _EsBuscarArticuloLostFocus = true;
        private int _pidEmpresa = 0;
        private int _pidSucursal = 0;
        private DateTime _pfechas = new DateTime();
        private bool _buscandoArticulo = false;
        private string _contrasenaUsuarioAutoriza = string.Empty;
        private string _contrasenaUsuarioElabora = string.Empty;
        private int idUsuarioAutorizaElimina = 0;
        private string _conceptosPermitidos = string.Empty;
        private ArticuloDTO _cambioArticulo = new ArticuloDTO();
        private ListaArticuloServicio _listaArticulo = new ListaArticuloServicio();
        /// <summary>
        /// Controls both the Duplicar toolbar button and btnDesAplicarPostProduccion in the
        /// permission callback: true shows both, false hides both.
        /// </summary>
        private bool _otrasOpciones = false;
        /// <summary>
        /// These three flags are checked in the permission callback in Loaded; each false value
        /// hides its matching button (Aplicar, Cancelar, or the toolbar Eliminar).
        /// </summary>
        private bool _puedeAplicarProducciones = false;
        private bool _puedeCancelarProduccionesNoAplicadas = false;
        private bool _puedeEliminarProduccionesNoAplicadas = false;
        private string _nombreArchivoUltimaCaptura = "01CapMovtosInv_is.txt";
        private long _folioAGrabar = 0;
        private int idUsuario = 0;
        private string _mascaraCapturaClave = string.Empty;
        private string _conceptosNoPermitidos = string.Empty;
        private string _cuentasPermitidas = string.Empty;
        private bool _esSoloModificacion = false;
        private int _numeroDecimalesUsar = 2;
        private decimal _existeciaDisponible = 0;
        private bool _manejaInfoAduanera = false;
        private bool _manejaSerie = false;
        private bool _manejaConversiones = false;

        private bool _manejaModuloProduccion = false;

        private ArticuloDTO _articuloConversion;

        private int _idConceptoInventarioEntradasProduccion = 7;
        private int _idConceptoInventarioSalidasProduccion = 16;

        /// <summary>
        /// The three setting fields below are filled by ServiciosArticulo callbacks in Loaded, and
        /// only when the returned value is non-empty; otherwise they keep these defaults.
        /// </summary>
        private string _cuentaInventarioMateriasPrimas = string.Empty;
        private int _cuentaInventarioProductoTerminado = 0;
        private string _articuloProductoTerminado = string.Empty;

        private rptVerificadorComprobantesCompras datosRecepcionMateriaPrima = new rptVerificadorComprobantesCompras();

        private rptControlConfiguracionPostProduccion datosControlPostProduccion = new rptControlConfiguracionPostProduccion();

        private string _nombreArchivoUltimosTecleadosPP = "rptCCPP.txt";
        bool _seleccionoTipoPoliza;

        private bool _estaAplicandoProduccion = false;
        private bool _estaDesAplicandoProduccion = false;
        private bool _popUpAbierto = false;
        
        #endregion


        /// <summary>
        /// Turns the busy indicator on immediately and defers all setup to Loaded, because parent
        /// lookups through ObtenerPadre need the element to be attached.
        /// </summary>
        public CapturadePostProduccion()
        {
            InitializeComponent();
            busy_CapturadePostProduccion.IsBusy = true;
            this.Loaded += new RoutedEventHandler(CapturadePostProduccions_Loaded);
            this.Unloaded += new RoutedEventHandler(CapturadePostProduccion_Unloaded);
        }

        private void lblEditar_Hipervinculo_onClick(object sender, EventArgs e)
        {

        }

        private void CapturadePostProduccion_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Setup order matters for buttons: the toolbar changes at 203–205 run synchronously, while
        /// the permission callback can change the same buttons whenever it completes.
        /// </summary>
        void CapturadePostProduccions_Loaded(object sender, RoutedEventArgs e)
        {
            OcultarActivarControlesCambiar(Visibility.Collapsed);

            InicializarAP();
            VerificarModulosEmpresa();

            // Gets the host page by starting the ancestor search from txtFolio rather than from
            // this page.
            PaginaBase paginaBase = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this.txtFolio);
            BarraBotones barra = paginaBase.ObtenerBarraBotones();

            // Runs when the user's permissions arrive. It only hides Eliminar, Aplicar and
            // Cancelar; it never shows them again.
            ObtenerPermisoUsuario((Object aa, EventArgs rr) =>
            {              
                if (_otrasOpciones)
                {
                    barra.MostrarBoton(enumTipoBoton.Duplicar_EditadoPorUsuario, _otrasOpciones);
                    btnDesAplicarPostProduccion.Visibility = Visibility.Visible;
                    
                }
                else
                {
                    barra.MostrarBoton(enumTipoBoton.Duplicar_EditadoPorUsuario, false);
                    btnDesAplicarPostProduccion.Visibility = Visibility.Collapsed;
                }

                if (!_puedeEliminarProduccionesNoAplicadas)
                {
                    barra.MostrarBoton(enumTipoBoton.Eliminar, false);
                }

                if (!_puedeAplicarProducciones)
                {
                    btnAplicar.Visibility = Visibility.Collapsed;
                }

                if (!_puedeCancelarProduccionesNoAplicadas)
                {
                    btnCancelar.Visibility = Visibility.Collapsed;
                }
            });

            // Each of the three lookups keeps its field's default when the service returns null or
            // an empty string.
            ServiciosArticulo.ObtenerValorXCampo("ProduccionCuentaParaMateriasPrimas", (send, args) => 
            {
                if (send != null && !string.IsNullOrEmpty(send.ToString()))
                {
                    _cuentaInventarioMateriasPrimas = send == null ? "" : send.ToString(); 
                }               
            });

            ServiciosArticulo.ObtenerValorXCampo("ProduccionCuentaparaProductoTerminado", (send, args) =>
            {
                if (send != null && !string.IsNullOrEmpty(send.ToString()))
                {
                    // The value is converted with int.Parse, so a setting that is not numeric
                    // throws inside this callback and the field stays 0.
                    _cuentaInventarioProductoTerminado = send == null ? 0 : int.Parse(send.ToString());
                }
                
            });

            ServiciosArticulo.ObtenerValorXCampo("ProduccionArticuloparaProductoTerminado", (send, args) =>
            {
                if (send != null && !string.IsNullOrEmpty(send.ToString()))
                {
                    _articuloProductoTerminado = send == null ? "" : send.ToString();
                }             
            });

            // Sets up keyboard navigation: cboTurno leads into the grid, the grid leads on to
            // txtObservaciones, and txtObservaciones leads back to the grid.
            gridProduccion.ControlAnterior = cboTurno;
            gridProduccion.ControlSiguiente = txtObservaciones;
            txtObservaciones.ControlAnterior = gridProduccion;

            barra.MostrarBoton(enumTipoBoton.Enviar, false);
            // This shows Eliminar without any condition. If the permission callback has already
            // hidden it by this point, this line makes it visible again.
            barra.MostrarBoton(enumTipoBoton.Eliminar, true);
            barra.MostrarBoton(enumTipoBoton.Imprimir, true);

            // Handlers are attached each time Loaded runs and none are detached in the Unloaded
            // handler.
            PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            PaginaBase.MostrarBotonImprimir = false;
            PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
            barra.btnConfiguracion_onClick += new EventHandler(barra_btnConfiguracion_onClick);
            barra.btnImprimir_onClick += new EventHandler(barra_btnImprimir_onClick);
            barra.btnEliminar_onClick += new EventHandler(barra_btnEliminar_onClick);
            barra.btnNuevo_onClickNormal += new EventHandler(barra_btnNuevo_onClickNormal);
            gridProduccion.HipervinculoColumnaClic += new EventHandler(gridProduccion_HipervinculoColumnaClic);
            ctrlAP.ResultadoDeshacer += new EventHandler(ctrlAP_ResultadoDeshacer);

            cboTurno.Hipervinculo_onClick += new EventHandler(cboTurno_Hipervinculo_onClick);
            lblCuadrodeCompras.Hipervinculo_onClick += new EventHandler(lblCuadrodeCompras_Hipervinculo_onClick);
            lblInsumosDisponibles.Hipervinculo_onClick += new EventHandler(lblInsumosDisponibles_Hipervinculo_onClick);
            lblMateriasPrimasDisponibles.Hipervinculo_onClick += new EventHandler(lblMateriasPrimasDisponibles_Hipervinculo_onClick);
            lblInsumosDisponiblesConfigurar.Hipervinculo_onClick += new EventHandler(lblInsumosDisponiblesConfigurar_Hipervinculo_onClick);
            lblCuadrodeComprasConfigurar.Hipervinculo_onClick += new EventHandler(lblCuadrodeComprasConfigurar_Hipervinculo_onClick);
            lblFieldSet1.Hipervinculo_onClick += new EventHandler(lblFieldSet1_Hipervinculo_onClick);
            lblFieldSet2.Hipervinculo_onClick += new EventHandler(lblFieldSet2_Hipervinculo_onClick);
            lblControldeProduccionDiario.Hipervinculo_onClick += new EventHandler(lblControldeProduccionDiario_Hipervinculo_onClick);
            lblControldeProduccionMensual.Hipervinculo_onClick += new EventHandler(lblControldeProduccionMensual_Hipervinculo_onClick);
            lblControldeProduccionPeriodo.Hipervinculo_onClick += new EventHandler(lblControldeProduccionPeriodo_Hipervinculo_onClick);
            lblControlPostProduccionConfigurar.Hipervinculo_onClick += new EventHandler(lblControlPostProduccionConfigurar_Hipervinculo_onClick);
            lblProductoTerminadoDisponible.Hipervinculo_onClick += new EventHandler(lblProductoTerminadoDisponible_Hipervinculo_onClick);

            // Read through the Principal ancestor, so this needs the page to be inside
            // Home.Principal when it loads.
            idUsuario = Principal.DatosConexion.idUsuario;
            // The page's help file is set only when a PaginaBase ancestor is found.
            if (PaginaBase != null)
            {
                PaginaBase.AyudaPagina = "Ayuda12-01Produccion-CapturaPostProduccion.htm";
            }
            // These three buttons respond to MouseLeftButtonDown rather than to a Click event.
            btnAplicar.MouseLeftButtonDown += btnAplicar_MouseLeftButtonDown;
            btnDesAplicarPostProduccion.MouseLeftButtonDown += btnDesAplicarPostProduccion_MouseLeftButtonDown;
            btnCancelar.MouseLeftButtonDown += btnCancelar_MouseLeftButtonDown;
        }

        /// <summary>
        /// Casts ctrlAP.Entidad to PostProduccion. A record that already has a non-null
        /// FechaCancelada is refused, focus goes back to txtFolio, and nothing else happens.
        /// </summary>
        private void btnCancelar_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (((PostProduccion)ctrlAP.Entidad).FechaCancelada!=null)
            {
                CajaAlerta.Mostrar("No se puede Cancelar una Produccion que ya este CANCELADA !!",
                enumTipoAlerta.Alerta,
                enumTipoSecuenciaBotones.Aceptar, (_s, _a) =>
                {
                    txtFolio.Foco();
                });
                return;
            }


            // The first dialog uses the Si_No button set and counts enumTipoBotonAlerta.Aceptar as
            // yes. The second uses Si_No_1 and counts enumTipoBotonAlerta.Si as yes. Both
            // confirmations must be accepted before anything changes.
            CajaAlerta.Mostrar(
               "Este proceso marcará a la Producción como CANCELADA " +
               "y estara bloqueda para hacerle cualquier cambio o Aplicarla."
              + "\n\r\n\r¿Desea continuar con la Cancelación? ",
               enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Si_No, (_s, _a) =>
               {
                   if ((enumTipoBotonAlerta)_s == enumTipoBotonAlerta.Aceptar)
                   {

                       CajaAlerta.Mostrar(
                      "¿Seguro que desea continuar con el proceso de CANCELACION de la Producción? ",
                      enumTipoAlerta.Alerta,
                      enumTipoSecuenciaBotones.Si_No_1, (_s1, _a1) =>
                      {
                          if ((enumTipoBotonAlerta)_s1 == enumTipoBotonAlerta.Si)
                          {                              
                              // The cancellation date control is set to the current time before
                              // CancelarMovimientodeProduccion runs, so anything that call reads
                              // from cfFechaCancelada already holds this timestamp.
                              cfFechaCancelada.Fecha = DateTime.Now;
                              CancelarMovimientodeProduccion();
                          }
                      });
                   }

               });
        }
    }
}
