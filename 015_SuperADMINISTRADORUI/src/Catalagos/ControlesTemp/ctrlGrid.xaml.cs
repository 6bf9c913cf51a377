/*
 * Implements a Silverlight user control that shows a data grid with a header area that scrolls
 * separately, keyboard movement over one-based row indexes, inline editing, row insert and delete,
 * header hover shading and a type-to-locate search. Assigning FuenteDatos stores the list in a
 * dependency property, clears the selection and rebuilds the grid through IniciarGrid, so it is
 * the entry point for any new data. Key input takes two paths: txtFocoGRID's KeyDown moves the
 * selection (arrows, Tab, Escape, page keys, S/B), while the OnKeyUp override handles Home, End,
 * Enter, Delete and Insert and only marks the movement keys as handled. The handlers share
 * IndiceSeleccionado and _insertMode, and each one stops early when Habilitar is false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Maestros.ControlesTemp;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ERP_CORE_SERVICE;

namespace SuperADMINISTRADOR.UI.Catalagos.ControlesTemp
{
    public partial class ctrlGrid : UserControl
    {
        public event EventHandler CajaTexto_SeleccionListaCatalogo;

        /// <summary>
        /// Message border; only exposed to callers through ObtenerBorderMensaje.
        /// </summary>
        private Border _bdrMensaje;

        /// <summary>
        /// Backing fields for merged cells, the pre-edit record, the right-click menu and sort
        /// state; the getter/setter properties below mostly wrap such fields with no logic of their
        /// own.
        /// </summary>
        private object _memoria = null;
        private bool _cumpleCondicionCombinarCelda = false;
        private object _registroOriginal = null;
        private MenuClickDerecho _menu;
        /// <summary>
        /// Starts true and is cleared the first time FuenteDatos is assigned through its property
        /// setter.
        /// </summary>
        private bool _cargar = true;
        private string _campoOrdenado = string.Empty;
        private ListSortDirection _direccionOrdenado;
        /// <summary>
        /// Nullable so that "never sorted" can be told apart from either sort direction.
        /// </summary>
        private ListSortDirection? _ultimoOrdenado = null;
        /// <summary>
        /// The editor row panel, published read-only through RenglonEditor.
        /// </summary>
        private StackPanel _editor = null;
        /// <summary>
        /// Indica si el control detecto un error por campo único.
        /// </summary>
        private bool _hayErrorCampoUnico = false;
        /// <summary>
        /// Indica si existe un mensaje de campo repetido.
        /// </summary>
        private bool _existeMensajeCampoExistente = false;
        /// <summary>
        /// Propiedad especial para las cajaTexto de Autocompleá. No validar lostfocus en el control editor cuando acaba de llamar al menu de opciones del control editor.
        /// </summary>
        private bool _validarLostFocusControlEditor = true;
        /// <summary>
        /// Indica si el editor esta en modo insert.
        /// </summary>
        private bool _insertMode = false;

        /// <summary>
        /// Determina si se renglon puede abajo y arriba mediante la pulsación de las teclas B y S respectivamente.
        /// </summary>
        private bool _subirBajarRenglones;

        /// <summary>
        /// Selection lists used with MultiSelect; PosicionesSeleccionadas has no setter, but the
        /// list it returns can still be changed by callers.
        /// </summary>
        private IList<object> _objetosSeleccionados = new List<object>();
        private bool _multiSelect;
        private IList<int> _posicionesSeleccionadas = new List<int>();

        /// <summary>
        /// Turns on the S and B row-moving keys in txtFocoGRID_KeyDown and adds their hint to
        /// TextoAyuda.
        /// </summary>
        public bool SubirBajarRenglones
        {
            get { return _subirBajarRenglones; }
            set { _subirBajarRenglones = value; }
        }

        public IList<object> ObjetosSeleccionados
        {
            get { return _objetosSeleccionados; }
            set { _objetosSeleccionados = value; }
        }

        public bool MultiSelect
        {
            get { return _multiSelect; }
            set { _multiSelect = value; }
        }

        public IList<int> PosicionesSeleccionadas
        {
            get { return _posicionesSeleccionadas; }
        }
        private bool _puedeSeleccionarRenglon = true;

        public bool PuedeSeleccionarRenglon
        {
            get { return _puedeSeleccionarRenglon; }
            set { _puedeSeleccionarRenglon = value; }
        }

        private List<ContextMenuOpciones> _opcionesContexMenu;

        public List<ContextMenuOpciones> OpcionesContexMenu
        {
            get { return _opcionesContexMenu; }
            set { _opcionesContexMenu = value; }
        }

        private List<ClickDerechoItem> _contexMenu;

        public List<ClickDerechoItem> ContexMenu
        {
            get { return _contexMenu; }
            set { _contexMenu = value; }
        }

        private bool _noUsarLocalizcion;

        /// <summary>
        /// When true, OnKeyDown skips HabilitarLocalizacion completely and TextoAyuda drops the F2
        /// hint.
        /// </summary>
        public bool NoUsarLocalizcion
        {
            get { return _noUsarLocalizcion; }
            set { _noUsarLocalizcion = value; }
        }

        private bool _puedeEliminarRenglon = true;

        public bool PuedeEliminarRenglon
        {
            get { return _puedeEliminarRenglon; }
            set { _puedeEliminarRenglon = value; }
        }

        private string _propiedadFiltroReporte;


        public Border ObtenerBorderMensaje { get { return _bdrMensaje; } }

        public StackPanel RenglonEditor { get { return _editor; } }

        public string PropiedadFiltroReporte
        {
            get { return _propiedadFiltroReporte; }
            set { _propiedadFiltroReporte = value; }
        }

        private int _numeroColumnasCombinar;

        [Browsable(false)]
        public int NumeroColumnasCombinar
        {
            get { return _numeroColumnasCombinar; }
            set { _numeroColumnasCombinar = value; }
        }

        [Browsable(false)]
        public bool CumpleCondicionCombinarCelda
        {
            get { return _cumpleCondicionCombinarCelda; }
            set { _cumpleCondicionCombinarCelda = value; }
        }
        /// <summary>
        /// -1 is the starting value, set before any row has been recorded as inserted.
        /// </summary>
        private int _indiceRenglonInsertado = -1;

        public int IndiceRenglonInsertado
        {
            get { return _indiceRenglonInsertado; }
            set { _indiceRenglonInsertado = value; }
        }

        private bool _esRenglonInsertado;

        public bool EsRenglonInsertado
        {
            get { return _esRenglonInsertado; }
            set { _esRenglonInsertado = value; }
        }
        private int _indiceColumnaPrimerEditor = 0;

        public int IndiceColumnaPrimerEditor
        {
            get { return _indiceColumnaPrimerEditor; }
            set { _indiceColumnaPrimerEditor = value; }
        }
        private bool _proponerUltimoRenglon = true;

        public bool ProponerUltimoRenglon
        {
            get { return _proponerUltimoRenglon; }
            set { _proponerUltimoRenglon = value; }
        }

        /// <summary>
        /// Starts at 0; nothing in this file reads it.
        /// </summary>
        private int _maximoRenglones = 0;

        public int MaximoRenglones
        {
            get { return _maximoRenglones; }
            set { _maximoRenglones = value; }
        }

        private bool _grabarConfiguracion;

        [Category("Propiedades VELLELIO")]
        public bool GrabarConfiguracion
        {
            get { return _grabarConfiguracion; }
            set { _grabarConfiguracion = value; }
        }

        private bool _aplicaNavegacionEnter = true;

        public bool AplicaNavegacionEnter
        {
            get { return _aplicaNavegacionEnter; }
            set { _aplicaNavegacionEnter = value; }
        }

        private bool _habilitar = true;

        /// <summary>
        /// The setter stores the flag and then calls HabilitarControl with it; the key handlers and
        /// header hover handlers all check this flag first and do nothing while it is false.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public bool Habilitar
        {
            get { return _habilitar; }

            set
            {
                _habilitar = value;
                HabilitarControl(value);
            }
        }

        /// <summary>
        /// Obtiene la página principal.
        /// </summary>
        public Page Principal
        {
            // Resolves the hosting page through AdministradorPersistencia each time it is read;
            // the explicit cast throws if the result is some other non-null type.
            get
            {
                return (Page)AdministradorPersistencia.ObtenerPaginaPrincipal(this);
            }

        }

        private string _textoAyuda = "Ayuda.";

        [Category("Propiedades VELLELIO")]
        public string TextoAyuda
        {
            get
            {
                // Builds the help text on every read: the stored text, then the F2/locate
                // instructions unless NoUsarLocalizcion is set, then the S/B instructions if
                // SubirBajarRenglones is set. With both flags at their defaults (false) the result
                // is "Ayuda." plus the F2 paragraph only.
                return _textoAyuda + (NoUsarLocalizcion ? string.Empty : " Presione F2 para localizar dato = Escriba para localizar en tabla automáticamente y presione enter para ir a siguiente coincidencia con la búsqueda. Los importes se buscan con formato de comas, ejemplo. 1,578.69") + (SubirBajarRenglones ? ", Presione la tecla \"S\" para subir renglón o presione la tecla \"B\" para bajar el renglón. " : "");
            }
            set { _textoAyuda = value; }
        }

        private bool _esEdicion;

        public bool EsEdicion
        {
            get { return _esEdicion; }
            set
            {
                _esEdicion = value;
            }
        }

        private bool _esPrimerControl;

        [Category("Propiedades VELLELIO")]
        public bool EsPrimerControl
        {
            get { return _esPrimerControl; }
            set
            {
                _esPrimerControl = value;
            }
        }

        private bool _esUltimoControl;

        [Category("Propiedades VELLELIO")]
        public bool EsUltimoControl
        {
            get { return _esUltimoControl; }
            set
            {
                _esUltimoControl = value;
            }
        }

        private bool _ocultarEncabezados;

        [Category("Propiedades VELLELIO")]
        public bool OcultarEncabezados
        {
            get { return _ocultarEncabezados; }
            set { _ocultarEncabezados = value; }
        }

        /// <summary>
        /// Returns a new brush on every read, so each header border gets its own instance;
        /// bdr_EncabezadoMouseLeave uses it to restore the normal header look.
        /// </summary>
        private Brush ColorEncabezado
        {
            get
            {
                GradientStop color1 = new GradientStop();
                GradientStop color2 = new GradientStop();
                LinearGradientBrush enc = new LinearGradientBrush();

                color1.Color = Tools.ObtenerColorPorHexa("#D1DBE7");
                color1.Offset = 1;

                color2.Color = Tools.ObtenerColorPorHexa("#EBF0F4");
                color2.Offset = 0;

                // StartPoint (0,1) is the bottom edge and EndPoint (0,0) the top, so offset 0
                // (#EBF0F4) sits at the bottom and offset 1 (#D1DBE7) at the top.
                enc.StartPoint = new Point(0, 1);
                enc.EndPoint = new Point(0, 0);
                enc.GradientStops = new GradientStopCollection();
                enc.GradientStops.Add(color1);
                enc.GradientStops.Add(color2);

                return enc;
            }
        }

        private UIElement _controlSiguiente;

        public UIElement ControlSiguiente
        {
            get { return _controlSiguiente; }
            set { _controlSiguiente = value; }
        }

        private UIElement _controlAnterior;

        public UIElement ControlAnterior
        {
            get { return _controlAnterior; }
            set { _controlAnterior = value; }
        }

        private bool _manejaContextMenu;

        [Category("Propiedades VELLELIO")]
        public bool ManejaContextMenu
        {
            get { return _manejaContextMenu; }
            set { _manejaContextMenu = value; }
        }

        private Type _tipoEntidadCaptura;

        [Browsable(false)]
        public Type TipoEntidadCaptura
        {
            get { return _tipoEntidadCaptura; }
            set { _tipoEntidadCaptura = value; }
        }

        private Type _tipoEntidadCapturaLista;

        [Browsable(false)]
        public Type TipoEntidadCapturaLista
        {
            get { return _tipoEntidadCapturaLista; }
            set { _tipoEntidadCapturaLista = value; }
        }

        [Browsable(false)]
        public PaginaBase Paginabase
        {
            get
            {
                // Walks up the visual parents for a PaginaBase; the cast leaves a null result as
                // null.
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        private bool _cancelarEdicion;

        [Browsable(false)]
        public bool CancelarEdicion
        {
            get { return _cancelarEdicion; }
            set { _cancelarEdicion = value; }
        }

        /// <summary>
        /// Maps the one-based IndiceSeleccionado to a zero-based position in FuenteDatos, returning
        /// null when nothing is selected or the index runs past the end.
        /// </summary>
        [Browsable(false)]
        public object ItemSeleccionado
        {
            get
            {
                if (IndiceSeleccionado >= 0)
                {
                    // With 3 items, index 4 gives 3 > 2, so the result is null; index 2 gives 1 >
                    // 2 false, so the item at position 1 is returned.
                    if ((IndiceSeleccionado - 1) > (FuenteDatos.Cast<object>()).ToList<object>().Count - 1)
                    {
                        return null;
                    }
                    else
                    {
                        return (FuenteDatos.Cast<object>()).ToList<object>()[IndiceSeleccionado - 1];
                    }
                }
                return null;
            }
            set
            {
                (FuenteDatos.Cast<object>()).ToList<object>()[IndiceSeleccionado - 1] = value;
            }
        }

        /// <summary>
        /// -1 means no row is selected; valid rows are numbered from 1, as ItemSeleccionado and the
        /// Home key (row 1) show.
        /// </summary>
        private int _indiceSeleccionado = -1;

        [Browsable(false)]
        public int IndiceSeleccionado
        {
            get { return _indiceSeleccionado; }
            set { _indiceSeleccionado = value; }
        }

        private bool _esEditor = false;

        [Category("Propiedades VELLELIO")]
        public bool EsEditor
        {
            get { return _esEditor; }
            set { _esEditor = value; }
        }

        private TextAlignment _alineadoEncabezado = TextAlignment.Left;

        [Category("Propiedades VELLELIO")]
        public TextAlignment AlineadoEncabezado
        {
            get { return _alineadoEncabezado; }
            set { _alineadoEncabezado = value; }
        }

        private double _altoEncabezado = 17;

        [Category("Propiedades VELLELIO")]
        public double AltoEncabezado
        {
            get { return _altoEncabezado; }
            set { _altoEncabezado = value; }
        }

        private ListaColumnaGrid _columnas;

        [Category("Propiedades VELLELIO")]
        public ListaColumnaGrid Columnas
        {
            get { return _columnas; }
            set { _columnas = value; }
        }

        private IEnumerable _fuenteDatosOrdenado;

        [Browsable(false)]
        public IEnumerable FuenteDatosOrdenado
        {
            get { return _fuenteDatosOrdenado; }
            set { _fuenteDatosOrdenado = value; }
        }

        [Browsable(false)]
        public IEnumerable FuenteDatos
        {
            // Reads through the _fuenteDatos dependency property so that the value also works with
            // bindings.
            get { return (IEnumerable)GetValue(_fuenteDatos); }
            set
            {
                // Only assignments made through this CLR setter run the reset below; a value set
                // straight on the dependency property, for example by a binding, does not pass
                // through this code.
                SetValue(ctrlGrid._fuenteDatos, value);

                if (_cargar) { _cargar = false; }
                // The selection is cleared before the rebuild so that an old row index is never
                // applied to the new list.
                IndiceSeleccionado = -1;

                // Rebuilds the grid, passing whether an extra row should be added automatically.
                IniciarGrid(AgregaRenglonAutomatico);
            }
        }

        private static void FuenteDatos_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

        }

        private bool _agregaRenglonAutomatico = true;

        [Category("Propiedades VELLELIO")]
        public bool AgregaRenglonAutomatico
        {
            get { return _agregaRenglonAutomatico; }
            set { _agregaRenglonAutomatico = value; }
        }

        /// <summary>
        /// Read-only colours with no setter: Color1 is always transparent and Color2 is always
        /// #F8FBFD.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public Color Color1
        {
            get { return Colors.Transparent; }
        }

        [Category("Propiedades VELLELIO")]
        public Color Color2
        {
            get { return Tools.ObtenerColorPorHexa("#F8FBFD"); }
        }

        private bool _preguntarAlEliminar;

        public bool PreguntarAlEliminar
        {
            get { return _preguntarAlEliminar; }
            set { _preguntarAlEliminar = value; }
        }

        private BusyIndicator _busy;

        public BusyIndicator Busy
        {
            get { return _busy; }
            set { _busy = value; }
        }

        /// <summary>
        /// Wires the focus text box, grid focus and scroll layout handlers, and sets defaults:
        /// deletions ask for confirmation, and the context menu offers Copiar, Eliminar, Insertar
        /// and Pegar.
        /// </summary>
        public ctrlGrid()
        {
            InitializeComponent();
            _insertMode = false;

            Loaded += ctrlGrid_Loaded;
            txtFocoGRID.KeyDown += txtFocoGRID_KeyDown;
            grdBase.LostFocus += grdBase_LostFocus;
            scroll.LayoutUpdated += new EventHandler(scroll_LayoutUpdated);
            _preguntarAlEliminar = true;
            _opcionesContexMenu = new List<ContextMenuOpciones>() { ContextMenuOpciones.Copiar, ContextMenuOpciones.Eliminar, ContextMenuOpciones.Insertar, ContextMenuOpciones.Pegar };

            // Hides the right-click menu when the control leaves the visual tree so that it does
            // not stay open on screen.
            this.Unloaded += (s, a) => { if (_menu != null) { _menu.Mostrar(false); } };
        }

        /// <summary>
        /// Prepares and loads the catalogue of the CajaTexto editor in column col, copying that
        /// column's IdEmpresa and IdSucursal and applying filtro before CargarCatalogo runs with
        /// the optional callback. The column's control must be a CajaTexto; if it is null, nothing
        /// happens.
        /// </summary>
        public void CargarCatalogoTextoLista(int col, EventHandler cb = null, string filtro = "")
        {
            var ctrl = (CajaTexto)ObtenerControlColumna(col);

            if (ctrl != null)
            {
                ctrl.IdEmpresa = this.Columnas[col].IdEmpresa;
                ctrl.IdSucursal = this.Columnas[col].IdSucursal;
                ctrl.FiltroCatalogo = filtro;
                ctrl.CargarCatalogo(cb);
            }
        }

        #region Handler

        /// <summary>
        /// Handles row movement while txtFocoGRID has focus; after this, OnKeyUp only marks the
        /// same keys as handled.
        /// </summary>
        private void txtFocoGRID_KeyDown(object sender, KeyEventArgs e)
        {
            if (!Habilitar) { return; }

            // Forwards every key to subscribers of the control's own KeyDown event before any
            // movement is applied.
            if (KeyDown != null)
            {
                KeyDown((Key)e.Key, new EventArgs());
            }

            if (this.SubirBajarRenglones)
            {
                if (e.Key.Equals(Key.S))//s
                {
                    SubirRenglon();
                }
                if (e.Key.Equals(Key.B))//b
                {
                    BajarRenglon();
                }
            }

            if (FuenteDatos != null)
            {
                // Up and Escape both move one row back and also leave insert mode; Down and Tab
                // move one row forward. Each sets Handled so that the key is not processed again.
                if (e.Key.Equals(Key.Up) || e.Key.Equals(Key.Escape))//arriba
                {
                    e.Handled = true; _insertMode = false;
                    SeleccionarRenglon(IndiceSeleccionado - 1);
                }
                else if (e.Key.Equals(Key.Down) || e.Key.Equals(Key.Tab))//abajo
                {
                    e.Handled = true;
                    SeleccionarRenglon(IndiceSeleccionado + 1);
                }
            }

            if (FuenteDatos != null)
            {
                if (e.Key.Equals(Key.PageUp))//RePag
                {
                    e.Handled = true;
                    // PageUp jumps back 10 rows but never goes below row 1: from row 15 it selects
                    // 5, from row 7 it selects 1. Nothing happens when the grid has no records.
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
                else if (e.Key.Equals(Key.PageDown))//AvPag
                {
                    e.Handled = true;
                    // PageDown jumps 10 rows forward, limited to the last row: with 12 records,
                    // row 5 goes to 12 because 15 is not below 12; with 30 records, row 1 goes to
                    // 11.
                    if (IndiceSeleccionado + 10 < ObtenerTotalRegistros())
                    {
                        SeleccionarRenglon(IndiceSeleccionado + 10);
                    }
                    else
                    {
                        SeleccionarRenglon(ObtenerTotalRegistros());//a la última.
                    }
                }
            }
        }

        /// <summary>
        /// Passes a child combo box's selection on to the control's ElementoSeleccionado event,
        /// using the original sender.
        /// </summary>
        void cbo_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (ElementoSeleccionado != null)
            {
                ElementoSeleccionado(sender, e);
            }
        }

        /// <summary>
        /// When a column splitter drag ends, the new width is applied to the column through
        /// ActualizarAnchoColumnaSplitter.
        /// </summary>
        private void splitter_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ActualizarAnchoColumnaSplitter(sender);
        }

        /// <summary>
        /// Runs after each layout pass and keeps the header aligned with the body scroll; it is
        /// skipped in the designer.
        /// </summary>
        private void scroll_LayoutUpdated(object sender, EventArgs e)
        {
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(App.Current.RootVisual))
            {
                // When the body is scrolled all the way right, it is pulled back 15 pixels (for
                // example from 400 to 385); the layout pass that this causes then falls into the
                // else branch and copies the new offset to the header.
                if (scroll.HorizontalOffset == scroll.ScrollableWidth)
                {
                    scroll.ScrollToHorizontalOffset(scroll.ScrollableWidth - Convert.ToDouble(15));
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
        /// Restores the normal header gradient when the mouse leaves a header. The column number is
        /// the second "_" separated part of the sender's Name (a name like "x_3" gives 3), so names
        /// must have a number in that position or int.Parse throws.
        /// </summary>
        private void bdr_EncabezadoMouseLeave(object sender, MouseEventArgs e)
        {
            if (!Habilitar) { return; }

            int ren = int.Parse(Tools.ObtenerValorPropiedad("Name", sender).ToString().Split('_')[1]);
            Border bdr = (Border)grdBase.FindName("bdr_encabezado_" + ren);

            if (bdr != null)
            {
                bdr.Background = ColorEncabezado;
            }
        }

        private void bdr_EncabezadoMouseEnter(object sender, MouseEventArgs e)
        {
            if (!Habilitar) { return; }

            int ren = int.Parse(Tools.ObtenerValorPropiedad("Name", sender).ToString().Split('_')[1]);
            // The border is looked up by name in grdBase; a missing border is ignored.
            Border bdr = (Border)grdBase.FindName("bdr_encabezado_" + ren);

            if (bdr != null)
            {
                // Same two colours as ColorEncabezado but with the stops swapped, so the header
                // gradient is reversed while the mouse is over it.
                GradientStop col1 = new GradientStop();
                GradientStop col2 = new GradientStop();
                LinearGradientBrush enc = new LinearGradientBrush();

                col1.Color = Tools.ObtenerColorPorHexa("#EBF0F4");
                col1.Offset = 1;

                col2.Color = Tools.ObtenerColorPorHexa("#D1DBE7");
                col2.Offset = 0;

                enc.StartPoint = new Point(0, 1);
                enc.EndPoint = new Point(0, 0);
                enc.GradientStops = new GradientStopCollection();
                enc.GradientStops.Add(col1);
                enc.GradientStops.Add(col2);

                bdr.Background = enc;
            }
        }

        /// <summary>
        /// Clears the highlight of the current row when the grid loses focus; IndiceSeleccionado
        /// itself is not changed here.
        /// </summary>
        private void grdBase_LostFocus(object sender, RoutedEventArgs e)
        {
            DeSeleccionarRenglon(IndiceSeleccionado);
        }
        #endregion

        /// <summary>
        /// Handles navigation and editing keys on release, but only when the grid is not in edit
        /// mode; base.OnKeyUp still runs whenever the control is enabled.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (!Habilitar) { return; }

            if (!EsEdicion)
            {
                try
                {
                    // Home and End select the first and last row, and only when a data source is
                    // set.
                    if (e.Key.Equals(Key.Home))//inicio
                    {
                        if (FuenteDatos != null)
                        {
                            e.Handled = true;
                            SeleccionarRenglon(1);
                        }
                    }
                    else if (e.Key.Equals(Key.End))//fin
                    {
                        if (FuenteDatos != null)
                        {
                            e.Handled = true;
                            SeleccionarRenglon(ObtenerTotalRegistros()); //a la última.
                        }
                    }

                    // Page and arrow keys are only marked as handled here, because the row
                    // movement already happened in txtFocoGRID_KeyDown.
                    if (FuenteDatos != null)
                    {
                        if (e.Key.Equals(Key.PageUp))//RePag
                        {
                            e.Handled = true;
                        }
                        else if (e.Key.Equals(Key.PageDown))//AvPag
                        {
                            e.Handled = true;
                        }
                    }

                    if (e.Key.Equals(Key.Up) || e.Key.Equals(Key.Escape))//arriba
                    {
                        e.Handled = true;
                    }
                    else if (e.Key.Equals(Key.Down) || e.Key.Equals(Key.Tab))//abajo
                    {
                        e.Handled = true;
                    }

                    // Enter opens the editor on the currently selected row.
                    if (e.Key.Equals(Key.Enter))
                    {
                        IniciarEdicion(IndiceSeleccionado);
                    }

                    if (e.Key.Equals(Key.Delete))
                    {
                        // Delete is ignored while the locate text box is enabled, so that typing a
                        // search does not delete rows.
                        if (txtLocalizarDatoGrid.IsEnabled) { return; }
                        if (EsEditor)
                        {
                            // In editor mode the last row (index equal to the record count) cannot
                            // be deleted; otherwise the one-based selection is turned into a
                            // zero-based index: row 3 deletes position 2.
                            if (!IndiceSeleccionado.Equals(ObtenerTotalRegistros()))
                            {
                                EliminarRenglon(IndiceSeleccionado - 1, true, true, true);
                            }
                        }
                        else
                        {
                            EliminarRenglon(IndiceSeleccionado - 1, true, true, true);
                        }
                    }

                    if (e.Key.Equals(Key.Insert))
                    {
                        // Insert only works in editor mode; it turns on insert mode and inserts at
                        // the zero-based position of the selected row.
                        if (EsEditor) { _insertMode = true; InsertarRegistro(IndiceSeleccionado - 1); }
                    }
                }
                catch
                {
                    // Any exception from the steps above is shown to the user as an error alert
                    // and is not rethrown.
                    CajaAlerta.Mostrar("No se pudo seleccionar el registro.", enumTipoAlerta.Error);
                }
            }

            base.OnKeyUp(e);
        }

        /// <summary>
        /// Starting values: numeroEnters at 1, _ultimaLocalizacion empty, the other fields at their
        /// defaults.
        /// </summary>
        private int _ultimoIndiceEncontrado;
        private int numeroEnters = 1;
        private int countCoincidencias;
        private string _ultimaLocalizacion = "";
        private bool encontro;

        /// <summary>
        /// Routes key presses to the locate feature before raising KeyDown and calling the base
        /// handler.
        /// </summary>
        protected override void OnKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            if (!Habilitar) { return; }

            if (!NoUsarLocalizcion)
            {
                // While a ctrlTexto has focus, every key except F2 leaves the method at once, so
                // neither the locate feature, the KeyDown event nor base.OnKeyDown sees it; F2
                // always reaches HabilitarLocalizacion.
                if (!e.Key.Equals(Key.F2))//F2
                {
                    object o = FocusManager.GetFocusedElement();
                    if (o != null)
                    {
                        if (o.GetType().Equals(typeof(ctrlTexto))) { return; }
                    }
                }

                HabilitarLocalizacion(e);
            }

            // Raised after localization has handled the key; disabled controls and keys dropped by
            // the ctrlTexto check never get here.
            if (KeyDown != null)
            {
                KeyDown((Key)e.Key, new EventArgs());
            }

            base.OnKeyDown(e);
        }
    }
}
