/*
 * Runs the page where a user captures an inventory movement: a header (company, branch, number,
 * date) plus a grid of detail lines bound to the movement entity held by ctrlAP. The constructor
 * connects the page's load and unload events and the hyperlink and branch-selection handlers, so
 * everything else here runs in response to UI events. Importing detail from a file is allowed only
 * for a new record whose header is complete, and then goes through the file control's dialog and
 * upload. The destination-dispersion popup hands back a detail list that replaces the entity's
 * detail and the grid's data source, after which totals are recalculated and the toolbar is
 * enabled.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System.ServiceModel;
using SuperADMINISTRADOR.UI.SRVPapelDigital;
using SuperADMINISTRADOR.UI.SRVPermisosUsuarios;
using System.Windows.Browser;
using VelleLio.SuperCALCULADORA;
using SuperADMINISTRADOR.UI.SRVAsistencia;
using SuperADMINISTRADOR.UI.SRVCalcular;
using SuperADMINISTRADOR.UI.Reportes;
using SuperADMINISTRADOR.UI.Controles_
#pragma warning disable 0618
;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CapturaMovimientosdeInventario : PaginaBase
    {
        private bool _clave;
        private bool _seAbrioPopUpMonedas;
        private bool _esFecha;
        private bool _saving;
        private int _pidEmpresa;
        private int _pidSucursal;
        private int _renglonModificado;
        private int _pidTipoPoliza;
        private bool _buscandoArticulo;
        private Stream _archivoCatalogo = null;
        private String _archivoCatalogoNombre;
        private String _directorio;
        private Boolean _manejaGeneraciondeDetallesPorDestino;
        private Boolean _manejaCentrodeCosto;
        private Boolean _colocarEnReferenciaDestinoPrincipal;
        private Boolean _colocarEnReferenciaDestinoAlterno;
        private Boolean _colocarEnReferenciaActividad;
        private Boolean _manejaCentrodeCostoGlobal;
        private Boolean _manejaCuentaContable;
        private int idUsuarioAutorizaElimina;
        private Boolean _otrasOpciones;
        private Boolean _ocultarControlesEnCapturadeDestinos;
        private Boolean _solicitarProveedorEnCaptura;
        private Boolean _utilizaControlExistenciasPorPedimento;
        private Int64 _folioAGrabar;
        private Int32 idUsuario;
        private DateTime _pfechas;
        private bool _modificaRegistros;
        private bool _esSoloModificacion;
        private Decimal _existeciaDisponible;
        private bool _manejaInfoAduanera;
        private bool _manejaSerie;
        private bool _manejaConversiones;
        private bool _manejaModuloInventario;
        private bool _forzarFolioMayorSiguiente;
        private bool _manejaOrigenesEnEntradas;
        private bool _manejaDestinosEnSalidas;
        private bool _manejaOrigenesyDestinosEnEntradas;
        private bool _manejaOrigenesyDestinosEnSalidas;
        private bool _manejaActividadesEnCapturadeMovtos;
        private bool _manejaDosDestinosEnCaptura;
        private bool _manejaDosOrigenesEnCaptura;
        private bool _noPermitirCostoCeroenCapturasManuales;
        private bool _habilitarHoraMovimiento;
        String _tiposCCparaODPrincipal = String.Empty;
        String _tiposCCparaODAlterno = String.Empty;
        Boolean _EsBuscarArticuloLostFocus = true;
        String _contrasenaUsuarioAutoriza = String.Empty;
        String _contrasenaUsuarioElabora = String.Empty;
        String _conceptosPermitidos = String.Empty;
        String _cuentasPermitidasPerfil = String.Empty;
        String _tiposCCparaODenCaptura = String.Empty;
        String _conceptosParaOrigenesyDestinos = String.Empty;


        ArticuloDTO _articuloConversion;
        Boolean _seleccionoTipoPoliza;
        private bool _isLoaded;
        /// <summary>
        /// Guard shared by the dispersion popup and its informational alert: set when either opens
        /// and cleared when the popup closes or the alert's callback runs, so repeated clicks do
        /// not stack windows.
        /// </summary>
        private bool _seAbrioPopUpCentroCostos;

        String _pNumero = String.Empty;
        ArticuloDTO _cambioArticulo = new ArticuloDTO();
        OrigenDestino _destinoCambio = new OrigenDestino();
        OrigenDestino _destinoAlternoCambio = new OrigenDestino();
        ListaArticuloServicio _listaArticulo = new ListaArticuloServicio();
        String _nombreArchivoUltimaCaptura = "01CapMovtosInv_is.txt";
        String _mascaraCapturaClave = String.Empty;
        String _conceptosNoPermitidos = String.Empty;
        String _cuentasPermitidas = String.Empty;
        int _numeroDecimalesUsar = 2;

        /// <summary>
        /// Looks up the enclosing PaginaBase through AdministradorPersistencia.ObtenerPadre each
        /// time it is read; nothing is cached, so every access repeats the lookup.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, String.Empty); }
        }

        /// <summary>
        /// This property and Principal below do the same ancestor lookup for the Home.Principal
        /// page and return the same result.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, String.Empty); }
        }

        private SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, String.Empty); }
        }


        /// <summary>
        /// Controls must exist before the busy flag and handler wiring below, which is why
        /// InitializeComponent comes first.
        /// </summary>
        public CapturaMovimientosdeInventario()
        {
            InitializeComponent();
            // The page shows as busy from construction, before Loaded has fired.
            busy_movimientoInventario.IsBusy = true;

            this.Loaded += new RoutedEventHandler(CapturaMovimientosdeInventarios_Loaded);
            this.Unloaded += new RoutedEventHandler(CapturaMovimientosdeInventario_Unloaded);

            lblMonedasyTiposdeCambio.Hipervinculo_onClick += new EventHandler(lblMonedasyTiposdeCambio_Hipervinculo_onClick);
            lblEditarCorrefirCentrosdeCostos.Hipervinculo_onClick += new EventHandler(lblEditarCorrefirCentrosdeCostos_Hipervinculo_onClick);
            lblGenerarDispersionDestinos.Hipervinculo_onClick += new EventHandler(lblGenerarDispersionDestinos_Hipervinculo_onClick);
            lblResumenConceptos.Hipervinculo_onClick += new EventHandler(lblResumenConceptos_Hipervinculo_onClick);
            lblEditar.Hipervinculo_onClick += new EventHandler(lblEditar_Hipervinculo_onClick);
            cboSucursal.ElementoSeleccionado += new EventHandler(cboSucursal_ElementoSeleccionado);
            lblLayout.Hipervinculo_onClick += new EventHandler(lblLayout_Hipervinculo_onClick);
        }

        /// <summary>
        /// Builds the layout package URL by joining the server URI with a relative path and opens
        /// it in a new browser window through a JavaScript window.open evaluated on the hosting
        /// page.
        /// </summary>
        void lblLayout_Hipervinculo_onClick(object sender, EventArgs e)
        {
            String pArchivo = "Documentos/Layaout_MovimientoInventario.zip";
            HtmlPage.Window.Eval("window.open('" + Tools.ServerUri() + pArchivo + "');");
        }

        private void btnImportarCapturaDesdeArchivo_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ImportarDesdeArchivoCSV();
        }
        /// <summary>
        /// Import is refused for existing records, because imported lines would go into a capture
        /// that is already stored; the user gets an alert and the method returns without opening
        /// any dialog.
        /// </summary>
        private void ImportarDesdeArchivoCSV()
        {
            if (!PaginaBase.EsNuevoRegistro)
            {
                CajaAlerta.Mostrar("Debe ser una captura NUEVA para poder importar el detalle desde archivo, No se puede proceder con capturas existentes.",
               VelleLio.Silverlight.Controls.enumTipoAlerta.Alerta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.AceptarCancelar, null, String.Empty, "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                return;
            }
            // All four header values must be present: a company and branch id other than 0, a
            // non-empty number, and a date. For example, an empty number text alone is enough to
            // stop the import.
            if (cboEmpresa.SelectedId == 0 || cboSucursal.SelectedId == 0 || string.IsNullOrEmpty(txtNumero.Text) || !dfFecha.Fecha.HasValue)
            {
                CajaAlerta.Mostrar("Debe de Indicar todos los datos de encabezado ( Empresa, Sucursal, Numero, Fecha ).",
                VelleLio.Silverlight.Controls.enumTipoAlerta.Alerta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.AceptarCancelar, null, String.Empty, "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                return;
            }

            // Upload starts only if the dialog left a file selected; cancelling the dialog ends
            // the method with no further effect.
            ctrlFile.AbrirDialogoArchivo();

            if (ctrlFile.TieneArchivoSeleccionado)
                ctrlFile.SubirArchivos();
        }

        /// <summary>
        /// The popup is offered only for unsaved movements (entity Id 0). It receives the header
        /// texts and ids, the user id and the capture mask so it can build detail lines for this
        /// header.
        /// </summary>
        private void lblGenerarDispersionDestinos_Hipervinculo_onClick(object sender, EventArgs e)
        {
            MovimientoInventario entidad = (MovimientoInventario)ctrlAP.Entidad;
            if (entidad.Id == 0)
            {
                if (!_seAbrioPopUpCentroCostos)
                {
                    _seAbrioPopUpCentroCostos = true;
                    SuperADMINISTRADOR.UI.Inventario.PopupDispersiondeDetallesInventarioPorDestino editorCostos = new PopupDispersiondeDetallesInventarioPorDestino(cboEmpresa.Text, cboSucursal.Text, dfFecha.Text, cboEmpresa.SelectedId, cboSucursal.SelectedId, idUsuario, _mascaraCapturaClave);
                    editorCostos.CerroVentana += new EventHandler(dispersionDestinos_CerroVentana);
                    editorCostos.Show();
                }
                return;
            }
            else {
                // For saved movements an information alert is shown instead; its callback clears
                // the guard flag, so the link works again once the alert is dismissed.
                if (!_seAbrioPopUpCentroCostos)
                {
                    _seAbrioPopUpCentroCostos = true;
                    CajaAlerta.Mostrar("Solo aplica a Movimientos de inventario nuevos que apenas se van a generar",
                   VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) => { _seAbrioPopUpCentroCostos = false; }, String.Empty, "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                }  
               
            }
        }

        /// <summary>
        /// The popup passes its result as the sender; a null sender means it closed without
        /// producing lines, and then only the guard flag is cleared.
        /// </summary>
        private void dispersionDestinos_CerroVentana(object sender, EventArgs e)
        {
            _seAbrioPopUpCentroCostos = false;
            if (sender != null)
            {
                ((MovimientoInventario)ctrlAP.Entidad).MovimientosDetalle = (ListaMovimientoInventarioDetalle)sender;
                gridDetalleMID.FuenteDatos = (ListaMovimientoInventarioDetalle)sender;
                // Totals are recalculated at once because the whole detail has just been replaced.
                CalcularTotales(false);
                _seAbrioPopUpCentroCostos = false;
                //Se activa la barra de opciones
                BarraBotones barraboton = PaginaBase.ObtenerBarraBotones();
                barraboton.ModificarBarra(true);
            }
        }

        /// <summary>
        /// Keeps the cancellation date from lying in the future. The check is skipped when the
        /// field's text is empty. A future date, such as tomorrow's, is replaced with DateTime.Now,
        /// which carries the current time of day as well.
        /// </summary>
        private void dfFechaCancelado_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!String.IsNullOrEmpty(dfFechaCancelado.Text))
            {
                if (dfFechaCancelado.Fecha > System.DateTime.Now)
                {
                    dfFechaCancelado.Fecha = System.DateTime.Now;
                }
            }
        }
    }
}
