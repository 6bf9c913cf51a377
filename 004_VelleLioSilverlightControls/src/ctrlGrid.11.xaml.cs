/*
 * Partial of a Silverlight grid user control that keeps its settings in private fields, exposes
 * them as properties, and turns mouse and keyboard input into row selection, editing, insert,
 * delete and an in-grid search bar. Data enters through the FuenteDatos setter, which resets the
 * selection and rebuilds the grid through IniciarGrid. The Loaded handler does a one-time setup
 * gated by _cargar, which that setter also clears. OnKeyDown handles F2 for the search bar and
 * raises TeclaPresionada, while OnKeyUp maps navigation keys onto SeleccionarRenglon. Rows are
 * addressed 1-based through IndiceSeleccionado, with -1 meaning no selection.
 */
#region [USOS]
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VelleLio.Silverlight.Controls.Core;
using System.Linq;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using System.Windows.Input;
using System.Windows.Automation;
using System.Collections;
using VelleLio.Silverlight.Controls.Entidades;
#endregion

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlGrid : UserControl
    {
        #region [VARIABLES]
        /// <summary>
        /// Message border created outside this part and exposed read-only through
        /// ObtenerBorderMensaje.
        /// </summary>
        Border _bdrMensaje = null;
        private object _memoria;
        /// <summary>
        /// One-shot flag read by OnKeyUp: when set, the next key-up outside a ctrlTexto is
        /// swallowed and the flag is cleared.
        /// </summary>
        bool _noNavegarFoco = false;
        bool _cumpleCondicionCombinarCelda = false;
        private object _registroOriginal;
        MenuClickDerecho _menu = null;
        /// <summary>
        /// True until either the first Loaded pass or the first FuenteDatos assignment, whichever
        /// comes first; ctrlGrid_Loaded runs its setup only while this is true.
        /// </summary>
        private bool _cargar = true;
        private string _campoOrdenado = string.Empty;
        private ListSortDirection _direccionOrdenado = ListSortDirection.Ascending;
        /// <summary>
        /// Last sort direction applied, null when nothing has been sorted; paired with
        /// _ultimoOrdenadoColumna, where -1 means no sorted column.
        /// </summary>
        private ListSortDirection? _ultimoOrdenado = null;
        private int _ultimoOrdenadoColumna = -1;
        StackPanel _editor = null;
        private bool _hayErrorCampoUnico;
        private bool _existeMensajeCampoExistente;
        private bool _validarLostFocusControlEditor = true;
        /// <summary>
        /// Set by the Insert key and cleared by Up or Escape in OnKeyUp; the constructor also
        /// resets it to false.
        /// </summary>
        private bool _insertMode;
        private bool _beepAlFinalizarEdicion = false;
        private bool _noUsarLocalizcion = false;
        bool _puedeSeleccionarRenglon = true;
        /// <summary>
        /// Default background, white, copied onto grdBase in the constructor and again whenever
        /// ColorFondo is assigned.
        /// </summary>
        SolidColorBrush _colorFondo = new SolidColorBrush(System.Windows.Media.Colors.White);
        bool _puedeEliminarRenglon = true;
        string _propiedadFiltroReporte;
        private int _numeroColumnasCombinar = 0;
        /// <summary>
        /// -1 means no inserted row is being tracked.
        /// </summary>
        private int _indiceRenglonInsertado = -1;
        private bool _esRenglonInsertado = false;
        int _indiceColumnaPrimerEditor = 0;
        bool _proponerUltimoRenglon = true, _habilitar = true, _esEdicion = false;
        int _maximoRenglones = 0;
        bool _grabarConfiguracion = false;
        private bool _aplicaNavegacionEnter = true;
        string _textoAyuda = "Ayuda.";
        private bool _ocultarEncabezados = false;
        private UIElement _controlSiguiente, _controlAnterior;
        bool _manejaContextMenu = false;
        private Type _tipoEntidadCaptura, _tipoEntidadCapturaLista;
        bool _cancelarEdicion = false;
        /// <summary>
        /// 1-based selected row: Home selects 1, End selects the total count, and ItemSeleccionado
        /// subtracts 1 to index the source; -1 means nothing is selected.
        /// </summary>
        int _indiceSeleccionado = -1;
        bool _esEditor = false;
        bool _esPrimerControl, _esUltimoControl;
        TextAlignment _alineadoEncabezado = TextAlignment.Center;
        /// <summary>
        /// Default header height in pixels, exposed through AltoEncabezado.
        /// </summary>
        double _altoEncabezado = 17;
        ListaColumnaGrid _columnas;
        private IEnumerable _fuenteDatosOrdenado;
        private bool _agregaRenglonAutomatico = true;
        private int _ultimoIndiceEncontrado = 0;
        private int numeroEnters = 1;
        private int countCoincidencias = 0;
        private string _ultimaLocalizacion = "";
        private bool encontro = false;
        static MouseButtonEventHandler imagenlineah_MouseLeftDown;
        static MouseButtonEventHandler imagenlineah_MouseLeftUp;
        static MouseButtonEventHandler imagenline_MouseLeftDown;
        static MouseButtonEventHandler imagenline_MouseLeftUp;
        static MouseButtonEventHandler imagenlinea_MouseLeftUp;
        #endregion

        #region [PROPERTIES]
        [CategoryAttribute("Propiedades VELLELIO"), System.ComponentModel.Browsable(false)]
        private System.Windows.Controls.Page Page
        {
            // Finds the nearest PaginaBase ancestor and treats the first child of its contenido
            // panel as the Page; returns null when there is no such ancestor.
            get
            {
                object current = AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
                if (current != null)
                {
                    return (Page)((PaginaBase)current).contenido.Children[0];
                }
                else return null;
            }
        }
        [CategoryAttribute("Propiedades VELLELIO")]
        private AdministradorPersistencia PManager
        {
            // Searches every descendant of the page content and returns the first
            // AdministradorPersistencia found, or null when there is no page or no such
            // descendant.
            get
            {
                if (Page != null)
                {
                    List<AdministradorPersistencia> padres = new List<AdministradorPersistencia>();
                    padres = Tools.ObtenerHijos(Page.Content, true).OfType<AdministradorPersistencia>().Cast<AdministradorPersistencia>().ToList();
                    AdministradorPersistencia objeto = padres.FirstOrDefault();
                    return objeto;
                }
                else
                {
                    return null;
                }
            }
        }
        public bool BeepAlFinalizarEdicion 
        {
            get { return _beepAlFinalizarEdicion; }
            set { _beepAlFinalizarEdicion = value; }
        }
        public bool NoUsarLocalizcion
        {
            get { return _noUsarLocalizcion; }
            set { _noUsarLocalizcion = value; }
        }
        public bool PuedeSeleccionarRenglon
        {
            get { return _puedeSeleccionarRenglon; }
            set { _puedeSeleccionarRenglon = value; }
        }
        public SolidColorBrush ColorFondo
        {
            get { return _colorFondo; }
            // Assigning also repaints grdBase at once, so the colour can be changed at runtime
            // without rebuilding the grid.
            set 
            {
                _colorFondo = value;
                grdBase.Background = value;
            }
        }
        public bool PuedeEliminarRenglon
        {
            get { return _puedeEliminarRenglon; }
            set { _puedeEliminarRenglon = value; }
        }
        public Border ObtenerBorderMensaje { get { return _bdrMensaje; } }
        public StackPanel RenglonEditor { get { return _editor; } }
        public string PropiedadFiltroReporte { get { return _propiedadFiltroReporte; } set { _propiedadFiltroReporte = value; } }
        [System.ComponentModel.Browsable(false)]
        public int NumeroColumnasCombinar { get { return _numeroColumnasCombinar; } set { _numeroColumnasCombinar = value; } }
        [System.ComponentModel.Browsable(false)]
        public bool CumpleCondicionCombinarCelda { get { return _cumpleCondicionCombinarCelda; } set { _cumpleCondicionCombinarCelda = value; } }
        public int IndiceRenglonInsertado { get { return _indiceRenglonInsertado; } set { _indiceRenglonInsertado = value; } }
        public bool EsRenglonInsertado { get { return _esRenglonInsertado; } set { _esRenglonInsertado = value; } }
        public int IndiceColumnaPrimerEditor { get { return _indiceColumnaPrimerEditor; } set { _indiceColumnaPrimerEditor = value; } }
        public bool ProponerUltimoRenglon { get { return _proponerUltimoRenglon; } set { _proponerUltimoRenglon = value; } }
        public int MaximoRenglones { get { return _maximoRenglones; } set { _maximoRenglones = value; } }
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool GrabarConfiguracion
        {
            get
            {
                return _grabarConfiguracion;
            }
            set
            {
                _grabarConfiguracion = value; 
            }
        }
        public bool AplicaNavegacionEnter
        {
            get { return _aplicaNavegacionEnter; }
            set { _aplicaNavegacionEnter = value; }
        }
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool Habilitar { get { return _habilitar; } set { _habilitar = value; HabilitarControl(value); } }
        public Page Principal
        {
            get
            {
                return (Page)AdministradorPersistencia.ObtenerPaginaPrincipal(this); 
            }
        }
        /// <summary>
        /// The getter appends the F2 search instructions unless NoUsarLocalizcion is true, but the
        /// setter stores only the base text. Setting "Clientes." therefore reads back as
        /// "Clientes." followed by the instructions. ctrlGrid_Loaded copies this composed text into
        /// the search box.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public string TextoAyuda { get { return _textoAyuda + (!NoUsarLocalizcion ? " Presione F2 para localizar dato = Escriba para localizar en tabla automáticamente y presione enter para ir a siguiente coincidencia con la búsqueda. Los importes se buscan con formato de comas, ejemplo. 1,578.69" : ""); } set { _textoAyuda = value; } }
        public bool EsEdicion { get { return _esEdicion; } set { _esEdicion = value; } }
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool EsPrimerControl
        {
            get
            {
                return _esPrimerControl;
            }
            set
            {
                _esPrimerControl = value;
            }
        }
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool EsUltimoControl
        {
            get
            {
                return _esUltimoControl;
            }
            set
            {
                _esUltimoControl = value;
            }
        }
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool OcultarEncabezados { get { return _ocultarEncabezados; } set { _ocultarEncabezados = value; } }
        /// <summary>
        /// Builds a new vertical gradient on each read. StartPoint (0,1) is the bottom, so offset 0
        /// puts #EBF0F4 at the bottom and offset 1 puts #D1DBE7 at the top.
        /// bdr_EncabezadoMouseEnter paints the same two colours swapped as the hover look.
        /// </summary>
        Brush ColorEncabezado
        {
            get
            {
                GradientStop gs1 = new GradientStop();
                GradientStop gs2 = new GradientStop();
                LinearGradientBrush lgb = new LinearGradientBrush();
                gs1.Color = Tools.ObtenerColorPorHexa("#D1DBE7");
                gs1.Offset = 1;
                gs2.Color = Tools.ObtenerColorPorHexa("#EBF0F4");
                gs2.Offset = 0;
                lgb.StartPoint = new Point(0, 1);
                lgb.EndPoint = new Point(0, 0);
                lgb.GradientStops = new GradientStopCollection(); lgb.GradientStops.Add(gs1); lgb.GradientStops.Add(gs2);
                return lgb;
            }
        }
        public UIElement ControlSiguiente { get { return _controlSiguiente; } set { _controlSiguiente = value; } }
        public UIElement ControlAnterior { get { return _controlAnterior; } set { _controlAnterior = value; } }
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool ManejaContextMenu { get { return _manejaContextMenu; } set { _manejaContextMenu = value; } }
        [System.ComponentModel.Browsable(false)]
        public Type TipoEntidadCaptura { get { return _tipoEntidadCaptura; } set { _tipoEntidadCaptura = value; } }
        [System.ComponentModel.Browsable(false)]
        public Type TipoEntidadCapturaLista { get { return _tipoEntidadCapturaLista; } set { _tipoEntidadCapturaLista = value; } }
        [System.ComponentModel.Browsable(false)]
        public PaginaBase Paginabase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }
        [System.ComponentModel.Browsable(false)]
        public bool CancelarEdicion { get { return _cancelarEdicion; } set { _cancelarEdicion = value; } }
        [System.ComponentModel.Browsable(false)]
        public object ItemSeleccionado
        {
            // Converts FuenteDatos to a list on each read and indexes it 1-based. Example with 3
            // items: IndiceSeleccionado 3 returns item [2], 4 fails the range check and returns
            // null, and -1 returns null before the list is built.
            get
            {
                if (IndiceSeleccionado < 0)
                {
                    return null;
                }
                else
                {
                    if ((IndiceSeleccionado - 1) > ((IEnumerable<object>)FuenteDatos.Cast<object>()).ToList().Count - 1)
                        return null;
                    else
                    return ((IEnumerable<object>)FuenteDatos.Cast<object>()).ToList()[IndiceSeleccionado - 1];
                }
            }
            set
            {
                ((IEnumerable<object>)FuenteDatos.Cast<object>()).ToList()[IndiceSeleccionado - 1] = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public int IndiceSeleccionado { get { return _indiceSeleccionado; } set { _indiceSeleccionado = value; } }
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool EsEditor { get { return _esEditor; } set { _esEditor = value; } }
        [CategoryAttribute("Propiedades VELLELIO")]
        public TextAlignment AlineadoEncabezado { get { return _alineadoEncabezado; } set { _alineadoEncabezado = value; } }
        [CategoryAttribute("Propiedades VELLELIO")]
        public double AltoEncabezado { get { return _altoEncabezado; } set { _altoEncabezado = value; } }
        [CategoryAttribute("Propiedades VELLELIO")]
        public ListaColumnaGrid Columnas { get { return _columnas; } set { _columnas = value; } }
        [System.ComponentModel.Browsable(false)]
        public IEnumerable FuenteDatosOrdenado { get { return _fuenteDatosOrdenado; } set { _fuenteDatosOrdenado = value; } }
        [System.ComponentModel.Browsable(false)]
        public IEnumerable FuenteDatos
        {
            // Backed by the _fuenteDatos dependency property. Only assignments through this
            // wrapper run the reset and rebuild below, because the registered change callback has
            // an empty body.
            get
            {
                return (IEnumerable)GetValue(_fuenteDatos);
            }
            set
            {
                SetValue(_fuenteDatos, value);
                // Clearing _cargar here means ctrlGrid_Loaded will not run its one-time setup
                // afterwards if data is assigned before the control loads.
                if (_cargar)
                {
                    _cargar = false;
                }
                // The old selection index would not match the new rows, so it is cleared before
                // IniciarGrid rebuilds the grid, and the automatic-row option is passed through.
                IndiceSeleccionado = -1;
                IniciarGrid(AgregaRenglonAutomatico, false, null, false);
            }
        }
        static void FuenteDatos_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }
        
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool AgregaRenglonAutomatico { get { return _agregaRenglonAutomatico; } set { _agregaRenglonAutomatico = value; } }
        [CategoryAttribute("Propiedades VELLELIO")]
        public Color Color1 { get { return System.Windows.Media.Colors.Transparent; } }
        [CategoryAttribute("Propiedades VELLELIO")]
        public Color Color2 { get { return Tools.ObtenerColorPorHexa("#F8FBFD"); } }
        #endregion

        #region [CONSTRUCTOR]
        /// <summary>
        /// Handlers are attached after InitializeComponent because they reference grdBase and
        /// scroll, which that call creates.
        /// </summary>
        public ctrlGrid()
        {
            InitializeComponent();
            _insertMode = false;            
            this.Loaded += new RoutedEventHandler(ctrlGrid_Loaded);
            grdBase.Background = ColorFondo;
            // Whenever the base grid loses focus, the current row is deselected through
            // DeSeleccionarRenglon.
            grdBase.LostFocus += new RoutedEventHandler(grdBase_LostFocus);
            scroll.LayoutUpdated += new EventHandler(scroll_LayoutUpdated);
            // On unload, hides the right-click menu if one was created so it does not stay open
            // over other content.
            this.Unloaded += (s, a) =>
                     {
                         if (_menu != null)
                         {
                             _menu.Mostrar(false);
                         }
                     };
        }
        #endregion

        public event EventHandler ElementoSeleccionado;

        public event EventHandler TeclaPresionada;

        void cbo_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (ElementoSeleccionado != null)
            {
                ElementoSeleccionado(sender, e);
            }
        }
        
        void splitter_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ActualizarAnchoColumnaSplitter(sender);
        }
       

        /// <summary>
        /// Skipped in the designer. If the body is scrolled to its right limit it is pulled back 15
        /// pixels: with ScrollableWidth 300 and offset 300 it moves to 285. Otherwise the header
        /// scroller copies the body's horizontal offset so headers stay aligned with their columns.
        /// In the pull-back branch the header is not synced on that pass.
        /// </summary>
        private void scroll_LayoutUpdated(object sender, EventArgs e)
        {
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(System.Windows.Application.Current.RootVisual))
            {
                if (scroll.HorizontalOffset == scroll.ScrollableWidth)
                {
                    scroll.ScrollToHorizontalOffset(scroll.ScrollableWidth - 15);
                }
                else
                {
                    scrollEncabezado.ScrollToHorizontalOffset(scroll.HorizontalOffset);
                }
            }
        }
        private void imagenOrden_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        private void imagenOrden_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Restores the default header gradient once the pointer leaves.
        /// </summary>
        private void bdr_EncabezadoMouseLeave(object sender, MouseEventArgs e)
        {
            if (!Habilitar) { return; }
            // The sender's Name must have the column number as its second underscore-separated
            // segment: a name of the form prefix_3 gives 3. That index selects the header border
            // named bdr_encabezado_3.
            int indice = int.Parse(((object)Tools.ObtenerValorPropiedad("Name", sender, false)).ToString().Split(new char[] { '_' })[1]);
            Border encabezado = (Border)grdBase.FindName(string.Format("bdr_encabezado_{0}", indice));
            if (encabezado != null)
            {
                encabezado.Background = ColorEncabezado;
            }
        }

        /// <summary>
        /// Hover counterpart of bdr_EncabezadoMouseLeave: same name parsing and lookup, then paints
        /// the gradient with its colours reversed.
        /// </summary>
        private void bdr_EncabezadoMouseEnter(object sender, MouseEventArgs e)
        {
            if (!Habilitar) { return; }
            int indice = int.Parse(((object)Tools.ObtenerValorPropiedad("Name", sender, false)).ToString().Split(new char[] { '_' })[1]);
            Border encabezado = (Border)grdBase.FindName(string.Format("bdr_encabezado_{0}", indice));
            if (encabezado != null)
            {
                GradientStop gs1 = new GradientStop();
                GradientStop gs2 = new GradientStop();
                LinearGradientBrush lgb = new LinearGradientBrush();
                gs1.Color = Tools.ObtenerColorPorHexa("#EBF0F4");
                gs1.Offset = 1;
                gs2.Color = Tools.ObtenerColorPorHexa("#D1DBE7");
                gs2.Offset = 0;
                lgb.StartPoint = new Point(0, 1);
                lgb.EndPoint = new Point(0, 0);
                lgb.GradientStops = new GradientStopCollection(); lgb.GradientStops.Add(gs1); lgb.GradientStops.Add(gs2);
                encabezado.Background = lgb;
            }
        }

        #region EVENTOS
        void grdBase_LostFocus(object sender, RoutedEventArgs e)
        {
            DeSeleccionarRenglon(IndiceSeleccionado);
        }
        /// <summary>
        /// Three exclusive paths. A focused ctrlTexto resets _noNavegarFoco and leaves the key to
        /// the text box. A pending _noNavegarFoco swallows this one key-up. Only the third path
        /// navigates and calls base.OnKeyUp.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            var m = FocusManager.GetFocusedElement();
            if (m.GetType().Equals(typeof(ctrlTexto)))
            {
                _noNavegarFoco = false;
            }
            else if (_noNavegarFoco)
            {
                _noNavegarFoco = false;
                return;
            }
            else
            {
                if (!Habilitar) { return; }
                // Navigation keys do nothing while a row is being edited.
                if (!EsEdicion)
                {
                    try
                    {
                        if (e.Key.Equals(Key.Home))
                        {
                            if (FuenteDatos != null)
                            {
                                e.Handled = true;
                                SeleccionarRenglon(1);
                            }
                        }

                        else if (e.Key.Equals(Key.End))
                        {
                            if (FuenteDatos != null)
                            {
                                e.Handled = true;
                                SeleccionarRenglon(ObtenerTotalRegistros());
                            }
                        }

                        if (FuenteDatos != null)
                        {
                            // PageUp moves ten rows up, clamped at row 1: from 15 it goes to 5,
                            // and from 8 it goes to 1. It does nothing when the source has no
                            // rows.
                            if (e.Key.Equals(Key.PageUp))
                            {
                                e.Handled = true;
                                if (ObtenerTotalRegistros() > 0)
                                {
                                    if (IndiceSeleccionado > 10)
                                    {
                                        SeleccionarRenglon(IndiceSeleccionado - 10);
                                    }
                                    else
                                    {
                                        SeleccionarRenglon(1);
                                    }
                                }
                            }

                            else if (e.Key.Equals(Key.PageDown))
                            {
                                e.Handled = true;
                                // PageDown moves ten rows down, clamped at the last row: with 12
                                // rows, from 1 it goes to 11, and from 5 it goes to 12, because 15
                                // is not less than 12.
                                if (IndiceSeleccionado + 10 < ObtenerTotalRegistros())
                                {
                                    SeleccionarRenglon(IndiceSeleccionado + 10);
                                }
                                else
                                {
                                    SeleccionarRenglon(ObtenerTotalRegistros());
                                }
                            }
                        }

                        // Up and Escape both step back one row and leave insert mode. Down and Tab
                        // step forward; these calls pass the index without range checks of their
                        // own.
                        if (e.Key.Equals(Key.Up) || e.Key.Equals(Key.Escape))
                        {
                            e.Handled = true;
                            _insertMode = false;
                            SeleccionarRenglon(IndiceSeleccionado - 1);
                        }

                        else if (e.Key.Equals(Key.Down) || e.Key.Equals(Key.Tab))
                        {
                            e.Handled = true;
                            SeleccionarRenglon(IndiceSeleccionado + 1);
                        }

                        if (e.Key.Equals(Key.Enter))
                        {
                            // Enter opens the editor on the selected row.
                            IniciarEdicion(IndiceSeleccionado);
                        }
                        if (e.Key.Equals(Key.Delete))
                        {
                            // Delete is ignored while the search bar is open, so it can edit the
                            // search text instead of removing a row.
                            if (txtLocalizarDatoGrid.IsEnabled) { return; }
                            if (EsEditor)
                            {
                                // In editor mode the last row cannot be deleted; elsewhere any
                                // selected row can. The 1-based selection is converted to a
                                // 0-based position for EliminarRenglon.
                                if (!IndiceSeleccionado.Equals(ObtenerTotalRegistros()))
                                {
                                    EliminarRenglon((IndiceSeleccionado) - 1, true, true, true); 
                                }
                            }
                            else
                            {
                                EliminarRenglon(IndiceSeleccionado - 1, true, true, true);
                            }
                        }
                        if (e.Key.Equals(Key.Insert))
                        {
                            // Insert only works in editor mode and inserts at the 0-based position
                            // of the current row.
                            if (EsEditor)
                            {
                                _insertMode = true;
                                InsertarRegistro((IndiceSeleccionado) - 1, true, null);                                
                            }
                        }

                    }
                    catch
                    {
                        // Any exception from the navigation, edit, delete or insert calls above is
                        // reported as a warning box instead of propagating.
                        CajaAlerta.Mostrar("No se pudo seleccionar el registro.", enumTipoAlerta.warning, enumTipoSecuenciaBotones.Aceptar, null, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                    }
                }
                base.OnKeyUp(e);
            }
        }
        /// <summary>
        /// Does nothing when the grid is disabled, not even the base handler.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!Habilitar) { return; }
            if (!NoUsarLocalizcion)
            {
                // Keys other than F2 typed into a ctrlTexto return early, so they neither toggle
                // search nor raise TeclaPresionada. F2 passes even from a text box so the search
                // bar can be closed from inside it.
                if (e.Key != Key.F2)
                {
                    var m = FocusManager.GetFocusedElement();
                    if (m.GetType().Equals(typeof(ctrlTexto)))
                    {
                        return;
                    }
                }
                HabilitarLocalizacion(e);
            }
            if (TeclaPresionada != null)
            {
                // The pressed Key is passed as the sender, so subscribers read the key by casting
                // sender, not from the empty EventArgs.
                TeclaPresionada(e.Key, new EventArgs());
            }
            base.OnKeyDown(e);
        }
        /// <summary>
        /// F2 toggles the search bar only outside edit mode. The box's IsEnabled doubles as the
        /// open flag, which OnKeyUp also reads for Delete. Closing collapses the row to height 0;
        /// opening sets it to 15 and focuses the box.
        /// </summary>
        void HabilitarLocalizacion(System.Windows.Input.KeyEventArgs e)
           {
               if (!EsEdicion)
               {
                   if (e.Key.Equals(Key.F2))
                   {
                       if (txtLocalizarDatoGrid.IsEnabled)
                       {
                           grdLocalizarDato.RowDefinitions[0].Height = new GridLength(0);
                           txtLocalizarDatoGrid.IsEnabled = false;

                       }
                       else
                       {
                           grdLocalizarDato.RowDefinitions[0].Height = new GridLength(15);
                           txtLocalizarDatoGrid.IsEnabled = true;
                           txtLocalizarDatoGrid.Foco(0);
                       }
                   }
               }
           }

        //Cuando este recibiendo el enter en la caja de texto de localizarDatoGrid.
        void txtLocalizarDatoGrid_OnControlAdelante(object sender, EventArgs e)
        {
            // Same search as the text-changed handler hooked in ctrlGrid_Loaded; the only
            // difference is the third argument, true here and false there.
            LocalizarDato(txtLocalizarDatoGrid.Text, false, true);
        }

        /// <summary>
        /// One-time setup that runs only while _cargar is true: it hooks the search box, builds the
        /// grid with the automatic row enabled, then clears the flag.
        /// </summary>
        private void ctrlGrid_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargar)
            {
                txtLocalizarDatoGrid.TextoAyuda = TextoAyuda;
                txtLocalizarDatoGrid.OnControlAdelante += new EventHandler(txtLocalizarDatoGrid_OnControlAdelante);
                // Each text change searches right away, taking the text from the sender's
                // ToString.
                txtLocalizarDatoGrid.CajaTexto_TextChanged += (s, a) =>
                {
                    LocalizarDato(s.ToString(), false, false);
                };

                // The search box is its own next and previous control, so focus navigation from it
                // stays inside the box.
                txtLocalizarDatoGrid.ControlSiguiente = txtLocalizarDatoGrid;
                txtLocalizarDatoGrid.ControlAnterior = txtLocalizarDatoGrid;

                // Passes true for the automatic-row argument regardless of
                // AgregaRenglonAutomatico, unlike the FuenteDatos setter.
                IniciarGrid(true, false, null, false);
                _cargar = false;
                // Removing with a new delegate works because delegates compare equal when they
                // share target and method, so later Loaded events skip this handler.
                this.Loaded -= new RoutedEventHandler(ctrlGrid_Loaded);
            }
        }
        #endregion

    }
}
