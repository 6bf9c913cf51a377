/*
 * Declares part of a Silverlight user control that draws rows from a bound enumerable inside a
 * scroll viewer, with separate header scroll viewers kept aligned to the body. Most members are
 * option flags and state that the rest of the class reads. Assigning FuenteDatos resets the
 * selection to -1 and rebuilds the grid through IniciarGrid. ReDibujar keeps only the rows near
 * the visible scroll window as children of grdBase: it derives that window from the vertical
 * offset and an 18-pixel row height, queues removal of rows outside it, and calls DibujarRenglon
 * for rows not yet present. Header borders swap gradients on mouse enter and leave, and focus
 * leaving grdBase deselects the current row.
 */
namespace VelleLio.Silverlight.Controls
{
    using VelleLio.Silverlight.Convertidores;
    using VelleLio.Silverlight.Base;
    using VelleLio.Silverlight.Controls.Core;
    using Microsoft.Windows.Controls;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Graphics;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Resources;
    using System.ServiceModel;
    using System.Linq;
    using Excel;
    using Blazy.Excel;
    using System.Windows.Browser;

#pragma warning disable 67

    public partial class ctrlGrid : UserControl
    {


        public event EventHandler CajaTexto_SeleccionListaCatalogo;

        [CategoryAttribute("Propiedades VELLELIO")]
        [BrowsableAttribute(false)]
        private Page Page
        {
            get
            {
                // Walks up from this control to the nearest PaginaBase. The page returned is the
                // first child of that ancestor's contenido panel, cast to Page, so that child must
                // be a Page or the cast throws; with no ancestor the result is null.
                object tmp = AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
                if (tmp != null)
                {
                    return (Page)((PaginaBase)tmp).contenido.Children[0];
                }
                else
                {
                    return null;
                }
            }
        }

        [CategoryAttribute("Propiedades VELLELIO")]
        AdministradorPersistencia PManager
        {
            get
            {
                if (Page != null)
                {
                    List<AdministradorPersistencia> hijos = new List<AdministradorPersistencia>();
                    // Searches the descendants of the page's content for AdministradorPersistencia
                    // instances and keeps only the first one found. With none found, or with no
                    // enclosing page, the property yields null.
                    hijos = Tools.ObtenerHijos(Page.Content, true).OfType<AdministradorPersistencia>().Cast<AdministradorPersistencia>().ToList();
                    AdministradorPersistencia resultado = hijos.FirstOrDefault();
                    return resultado;
                }
                return null;
            }
        }




        private bool _autoHeigth = false;

        public bool AutoHeigth
        {
            get { return _autoHeigth; }
            set { _autoHeigth = value; }
        }



        private bool _subirBajarRenglones = false;

        public bool SubirBajarRenglones
        {
            get { return _subirBajarRenglones; }
            set { _subirBajarRenglones = value; }
        }



        IList<object> _objetosSeleccionados = new List<object>();


        IList<int> _posicionesSeleccionadas = new List<int>();

        /// <summary>
        /// Returns the list instance itself rather than a copy, so callers that add or remove
        /// entries change the grid's own stored positions.
        /// </summary>
        public IList<int> PosicionesSeleccionadas
        {
            get { return _posicionesSeleccionadas; }
        }

        private bool _beepAlFinalizarEdicion = false;


        public bool BeepAlFinalizarEdicion
        {
            get { return _beepAlFinalizarEdicion; }
            set { _beepAlFinalizarEdicion = value; }
        }

        private bool _multiSelect = false;

        public bool MultiSelect
        {
            get { return _multiSelect; }
            set { _multiSelect = value; }
        }

        private bool _noUsarLocalizcion = false;

        public bool NoUsarLocalizcion
        {
            get { return _noUsarLocalizcion; }
            set { _noUsarLocalizcion = value; }
        }

        private bool _puedeSeleccionarRenglon = true;

        public bool PuedeSeleccionarRenglon
        {
            get { return _puedeSeleccionarRenglon; }
            set { _puedeSeleccionarRenglon = value; }
        }


        private SolidColorBrush _colorFondo = new SolidColorBrush(Colors.White);

        public SolidColorBrush ColorFondo
        {
            get { return _colorFondo; }
            set
            {
                _colorFondo = value;
                // Applies the brush to the body grid as soon as it is set. The constructor also
                // applies the default white brush, so grdBase starts with it even when this setter
                // is never called.
                this.grdBase.Background = value;
            }
        }

        private bool _puedeEliminarRenglon = true;

        public bool PuedeEliminarRenglon
        {
            get { return _puedeEliminarRenglon; }
            set { _puedeEliminarRenglon = value; }
        }

        /// <summary>
        /// Guarda el ultimo dato ordenado del grid de columna indice 
        /// </summary>
        int _ultimoOrdenadoColumna = -1;

        /// <summary>
        /// Set when a sort has happened. ReDibujar treats it as a reason to redraw whatever the
        /// scroll state is, and clears it.
        /// </summary>
        bool ordeno = false;

        private string _campoOrdenado = string.Empty;

        private ListSortDirection _direccionOrdenado;

        /// <summary>
        /// Nullable, so the state with no sort applied yet stays distinct from both directions.
        /// </summary>
        private ListSortDirection? _ultimoOrdenado = null;

        private object _memoria;

        private bool _noNavegarFoco;

        private object _registroOriginal;

        private Border _bdrMensaje;

        /// <summary>
        /// Obtiene el border del mensaje del CtrlGrid
        /// </summary>
        public Border ObtenerBorderMensaje
        {
            get
            {
                return _bdrMensaje;
            }
        }

        /// <summary>
        /// Guarda el StackPanel donde se crea el los controles editores del renglon del grid
        /// </summary>
        private StackPanel _editor = null;

        /// <summary>
        /// Obtiene el StackPanel del renglon editor del grid
        /// </summary>
        public StackPanel RenglonEditor
        {
            get { return _editor; }
        }


        private string _propiedadFiltroReporte;

        /// <summary>
        /// Le da valor a la propiedad por la cual, el control grid se filtrara para reportes de excel o csv cada que los vayan a pedir
        /// </summary>
        public string PropiedadFiltroReporte
        {
            get { return _propiedadFiltroReporte; }
            set { _propiedadFiltroReporte = value; }
        }



        /// <summary>
        /// Establece el numero de coulmnas a combinar con el valor que traiga
        /// </summary>
        private int _numeroColumnasCombinar;

        /// <summary>
        /// Obtiene o establece el numero de de columnas a combinar
        /// </summary>
        [BrowsableAttribute(false)]
        public int NumeroColumnasCombinar
        {
            get { return _numeroColumnasCombinar; }
            set { _numeroColumnasCombinar = value; }
        }

        private bool _cumpleCondicionCombinarCelda;

        /// <summary>
        /// Obtiene o establece el valor del _cumpleCondicionCombinarCelda
        /// </summary>
        [BrowsableAttribute(false)]
        public bool CumpleCondicionCombinarCelda
        {
            get { return _cumpleCondicionCombinarCelda; }
            set { _cumpleCondicionCombinarCelda = value; }
        }

        private int _indiceRenglonInsertado = -1;

        public int IndiceRenglonInsertado
        {
            get { return _indiceRenglonInsertado; }
            set { _indiceRenglonInsertado = value; }
        }



        private bool _esRenglonInsertado = false;

        public bool EsRenglonInsertado
        {
            get { return _esRenglonInsertado; }
            set { _esRenglonInsertado = value; }
        }


        private int _indiceColumnaPrimerEditor;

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

        private bool _validarLostFocusControlEditor = true;


        private bool _insertMode = false;


        private int _maximoRenglones;

        public int MaximoRenglones
        {
            get { return _maximoRenglones; }
            set { _maximoRenglones = value; }
        }

        private bool _grabarConfiguracion = false;

        [CategoryAttribute("Propiedades VELLELIO")]
        public bool GrabarConfiguracion
        {
            get { return _grabarConfiguracion; }
            set { _grabarConfiguracion = value; }
        }

        private bool _basico = false;

        public bool Basico
        {
            get { return _basico; }
            set { _basico = value; }
        }

        bool _hayErrorCampoUnico = false;

        bool _existeMensajeCampoExistente = false;

        private bool _aplicaNavegacionEnter = true;

        public bool AplicaNavegacionEnter
        {
            get { return _aplicaNavegacionEnter; }
            set { _aplicaNavegacionEnter = value; }
        }

        /// <summary>
        /// When false, assigning Habilitar only stores the value and skips the call to
        /// HabilitarControl.
        /// </summary>
        private bool _lanzaEventoHabilitar = true;
        private bool _habilitar = true;
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool Habilitar
        {
            get { return _habilitar; }
            set
            {
                _habilitar = value;
                if (_lanzaEventoHabilitar)
                    HabilitarControl(value);
            }
        }


        /// <summary>
        /// Obtiene la pagina principal donde se encuentra este componente
        /// </summary>
        public Page Principal
        {
            get { return (System.Windows.Controls.Page)AdministradorPersistencia.ObtenerPaginaPrincipal(this); }
        }

        private string _textoAyuda = "Ayuda.";
        [CategoryAttribute("Propiedades VELLELIO")]
        public string TextoAyuda
        {
            // The text is composed on every read: the stored text, then the search hint unless
            // NoUsarLocalizcion is set, then the row-move hint when SubirBajarRenglones is set.
            // Assigning replaces only the stored base text. With both options at their defaults, a
            // read yields the base text followed by the search hint.
            get { return _textoAyuda + ((!_noUsarLocalizcion) ? " Presione F2 para localizar dato = Escriba para localizar en tabla automáticamente y presione enter para ir a siguiente coincidencia con la búsqueda. Los importes se buscan con formato de comas, ejemplo. 1,578.69" : "") + (_subirBajarRenglones ? ", Presione la tecla \"S\" para subir renglón o presione la tecla \"B\" para bajar el renglón. " : ""); }
            set { _textoAyuda = value; }
        }

        private bool _esEdicion;
        /// <summary>
        /// Obtiene o establece un valor que indica si se esta editando o no el grid
        /// </summary>
        public bool EsEdicion
        {
            get { return _esEdicion; }
            set { _esEdicion = value; }
        }

        bool _esPrimerControl = false;
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool EsPrimerControl
        {
            get { return _esPrimerControl; }
            set { _esPrimerControl = value; }
        }

        bool _esUltimoControl = false;
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool EsUltimoControl
        {
            get { return _esUltimoControl; }
            set { _esUltimoControl = value; }
        }

        bool _ocultarEncabezados = false;
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool OcultarEncabezados
        {
            get { return _ocultarEncabezados; }
            set { _ocultarEncabezados = value; }
        }


        private Brush ColorEncabezado
        {
            get
            {
                // Builds a new vertical gradient on each read, so no two headers share a brush
                // instance. StartPoint is at the bottom and EndPoint at the top, so the offset-0
                // stop (#EBF0F4) sits at the bottom edge and the offset-1 stop (#D1DBE7) at the
                // top. The hover brush in bdr_EncabezadoMouseEnter swaps these two colors.
                GradientStop tabItemSelectedBackgroundGradientOne = new GradientStop();
                GradientStop tabItemSelectedBackgroundGradientTwo = new GradientStop();
                LinearGradientBrush GradienteFondo = new LinearGradientBrush();
                tabItemSelectedBackgroundGradientOne.Color = Tools.ObtenerColorPorHexa("#D1DBE7");
                tabItemSelectedBackgroundGradientOne.Offset = 1;
                tabItemSelectedBackgroundGradientTwo.Color = Tools.ObtenerColorPorHexa("#EBF0F4");
                tabItemSelectedBackgroundGradientTwo.Offset = 0;
                GradienteFondo.StartPoint = new Point(0, 1);
                GradienteFondo.EndPoint = new Point(0, 0);
                GradienteFondo.GradientStops = new GradientStopCollection();
                GradienteFondo.GradientStops.Add(tabItemSelectedBackgroundGradientOne);
                GradienteFondo.GradientStops.Add(tabItemSelectedBackgroundGradientTwo);
                return GradienteFondo;
            }
        }

        /// <summary>
        /// Usado como componente
        /// Propiedad que indica cual es el control que debe de recibir el foco ante un renglonkeydown y 
        /// un lostfocus de una caja de texto.
        /// </summary>
        public UIElement ControlSiguiente
        {
            get { return _controlSiguiente; }
            set { _controlSiguiente = value; }
        }

        private UIElement _controlSiguiente;

        /// <summary>
        /// Obtiene o establece el control anterior
        /// </summary>
        public UIElement ControlAnterior
        {
            get { return _controlAnterior; }
            set { _controlAnterior = value; }
        }

        private UIElement _controlAnterior;


        bool _manejaContextMenu = false;

        /// <summary>
        /// Obtiene o establece un valor que indica si el componente ctrlGrid desea manejar su propio
        /// ContextMenu para ser mostrado o no la accion por default.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool ManejaContextMenu
        {
            get { return _manejaContextMenu; }
            set { _manejaContextMenu = value; }
        }

        /// <summary>
        /// Obtiene o establece el tipo de entidad que se va a capturar
        /// </summary>
        [BrowsableAttribute(false)]
        public Type TipoEntidadCaptura
        {
            get { return _tipoEntidadCaptura; }
            set { _tipoEntidadCaptura = value; }
        }
        Type _tipoEntidadCaptura;


        /// <summary>
        /// Obtiene o establece el tipo de entidad que se va a capturar
        /// </summary>
        [BrowsableAttribute(false)]
        public Type TipoEntidadCapturaLista
        {
            get { return _tipoEntidadCapturaLista; }
            set { _tipoEntidadCapturaLista = value; }
        }
        Type _tipoEntidadCapturaLista;


        /// <summary>
        /// Obtiene la pagina base donde se encuentra este componente
        /// </summary>
        [BrowsableAttribute(false)]
        public PaginaBase Paginabase
        {
            // Uses the same ancestor search as Page but returns the PaginaBase itself. When
            // nothing is found the cast of null succeeds and the property yields null.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }


        private bool _cancelarEdicion=false;


        /// <summary>
        /// Obtiene o establece un valor que indica si se esta cancelando la edicion del renglon.
        /// </summary>
        [BrowsableAttribute(false)]
        public bool CancelarEdicion
        {
            get { return _cancelarEdicion; }
            set { _cancelarEdicion = value; }
        }


        /// <summary>
        /// Obtiene el objeto seleccionado
        /// </summary>
        [BrowsableAttribute(false)]
        public object ItemSeleccionado
        {
            get
            {
                // IndiceSeleccionado is treated as one-based here: 0 and any negative value give
                // null, and index n returns item n-1. With three items, index 3 returns the item
                // at position 2 (the test 2 > 2 fails), while index 4 gives null because 3 > 2.
                // The source is enumerated into a new list for each check.
                if (this.IndiceSeleccionado >= 0)
                {
                    if (this.IndiceSeleccionado - 1 > this.FuenteDatos.Cast<object>().ToList().Count - 1)
                    {
                        return null;
                    }
                    else
                    {
                        if (this.IndiceSeleccionado > 0)
                        {
                            return this.FuenteDatos.Cast<object>().ToList()[this.IndiceSeleccionado - 1];
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
                return null;
            }
            set
            {
                this.FuenteDatos.Cast<object>().ToList()[this.IndiceSeleccionado - 1] = value;
            }
        }

        /// <summary>
        /// Obtiene o establece el indice seleccioando
        /// </summary>
        [BrowsableAttribute(false)]
        public int IndiceSeleccionado
        {
            get { return _indiceSeleccionado; }
            set { _indiceSeleccionado = value; }
        }
        /// <summary>
        /// Starts at -1, meaning no row is selected; every assignment to FuenteDatos resets it to
        /// this value.
        /// </summary>
        private int _indiceSeleccionado = -1;


        private bool _esEditor;

        /// <summary>
        /// Obtiene o establece un valor que indica si se espera a que exista un editor a la hora de dar enter en el navegador
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool EsEditor
        {
            get { return _esEditor; }
            set { _esEditor = value; }
        }


        private TextAlignment _alineadoEncabezado;

        [CategoryAttribute("Propiedades VELLELIO")]
        public TextAlignment AlineadoEncabezado
        {
            get { return _alineadoEncabezado; }
            set { _alineadoEncabezado = value; }
        }



        private double _altoEncabezado = 17;

        [CategoryAttribute("Propiedades VELLELIO")]
        public double AltoEncabezado
        {
            get { return _altoEncabezado; }
            set { _altoEncabezado = value; }
        }







        private ListaColumnaGrid _columnas;
        [CategoryAttribute("Propiedades VELLELIO")]
        public ListaColumnaGrid Columnas
        {
            get { return _columnas; }
            set { _columnas = value; }
        }

        private ListaColumnaGrid _encabezado;
        [CategoryAttribute("Propiedades VELLELIO")]
        public ListaColumnaGrid Encabezado
        {
            get { return _encabezado; }
            set { _encabezado = value; }
        }

        private bool _preguntarEliminar = true;
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool PreguntarEliminar
        {
            get { return _preguntarEliminar; }
            set { _preguntarEliminar = value; }
        }




        private IEnumerable _fuenteDatosOrdenado;

        /// <summary>
        /// Obtiene o establece la fuente de datos ordenados que puede tener el grid.
        /// </summary>
        [BrowsableAttribute(false)]
        public IEnumerable FuenteDatosOrdenado
        {
            get { return _fuenteDatosOrdenado; }
            set { _fuenteDatosOrdenado = value; }
        }






        /// <summary>
        /// _cargar is cleared by the first assignment to FuenteDatos.
        /// </summary>
        bool _cargar = true;
        bool _cargo = false;

        /// <summary>
        /// Obtiene o establece la fuente de datos del grid.
        /// </summary>
        [BrowsableAttribute(false)]
        public IEnumerable FuenteDatos
        {
            get { return (IEnumerable)GetValue(_fuenteDatos); }
            set
            {
                // The value is stored in the dependency property _fuenteDatos. A value applied
                // directly through SetValue or a binding bypasses this CLR setter and so does not
                // reach IniciarGrid; only assignments through this property rebuild the grid.
                SetValue(_fuenteDatos, value);
                if (_cargar)
                {
                    _cargar = false;
                }

                // The selection is cleared before IniciarGrid runs, so a rebuild never starts with
                // an index left over from the previous source.
                IndiceSeleccionado = -1;

                // AgregaRenglonAutomatico is read at the moment of each assignment, so it must be
                // set before FuenteDatos for the rebuild to use the new value.
                IniciarGrid(AgregaRenglonAutomatico, false);

            }



        }

        private static void FuenteDatos_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

        }


        /// <summary>
        /// En True si se desea que al crear el grid se le agregue una una fila vacia.
        /// </summary>
        private bool _agregaRenglonAutomatico = true;

        [CategoryAttribute("Propiedades VELLELIO")]
        public bool AgregaRenglonAutomatico
        {
            get { return _agregaRenglonAutomatico; }
            set { _agregaRenglonAutomatico = value; }
        }

        [CategoryAttribute("Propiedades VELLELIO")]
        public Color Color1
        {
            get { return Colors.Transparent; }
        }

        [CategoryAttribute("Propiedades VELLELIO")]
        public Color Color2
        {
            get { return Tools.ObtenerColorPorHexa("#F8FBFD"); }
        }



        /// <summary>
        /// Scroll-tracking state for ReDibujar. lastVerticalOffset holds the floored offset seen on
        /// the previous call. moviendo is true while the offset is still changing between calls.
        /// movioScroll records that a scroll began and the rows have not yet been redrawn for it.
        /// </summary>
        double lastVerticalOffset;
        bool addRow = true;
        bool dibujando = false;
        bool moviendo = false;
        bool movioScroll = false;


        //variable donde se guardara la ultima posicion del localizador de datos
        private int _ultimoIndiceEncontrado = 0;
        int numeroEnters = 1;
        int countCoincidencias = 0;
        string _ultimaLocalizacion = "";
        bool encontro = false;


        /// <summary>
        /// Raised only from cbo_ElementoSeleccionado, which forwards the original sender and
        /// arguments.
        /// </summary>
        private event EventHandler ElementoSeleccionado;

        private MenuClickDerecho _menu;
    
        /// <summary>
        /// Inicializa una instancia de la clase <see cref="ctrlGrid"/>.
        /// </summary>
        public ctrlGrid()
        {
            // InitializeComponent must run first, because the following lines use grdBase and
            // scroll, which are created from the XAML.
            InitializeComponent();
            this._insertMode = false;
           
            this.Loaded += new RoutedEventHandler(ctrlGrid_Loaded);
            this.grdBase.Background = this.ColorFondo;
            this.grdBase.LostFocus += new RoutedEventHandler(grdBase_LostFocus);
            this.scroll.LayoutUpdated += new EventHandler(scroll_LayoutUpdated);


            // On unload, an existing _menu receives Mostrar(false); when _menu was never created
            // nothing happens.
            this.Unloaded += (s, a) =>
            {

              
                if (_menu != null)
                {
                    _menu.Mostrar(false);
                }
            };


        }

        

        /// <summary>
        /// Redraws only when the scroll has settled, when a sort was flagged, or when
        /// obligarDibujar is true. Settling takes two calls. A call whose floored offset differs
        /// from the previous one sets movioScroll and moviendo. The next call with the same offset
        /// clears moviendo, and that same call then passes the redraw test.
        /// </summary>
        private void ReDibujar(bool obligarDibujar = false)
        {
            double vScrollVal = Math.Floor(this.scroll.VerticalOffset);

            if (vScrollVal != lastVerticalOffset)
            {
                this.movioScroll = this.moviendo = true;
            }
            if (vScrollVal == lastVerticalOffset && moviendo)
            {
                moviendo = false; //terminó de mover el scroll
            }

            if ((vScrollVal == lastVerticalOffset && movioScroll && !moviendo) || ordeno || obligarDibujar)
            {
                // All three flags are reset before drawing, so the next call starts a fresh scroll
                // cycle.
                this.movioScroll = this.moviendo = this.ordeno = false;

                this.dibujando = true;

                //grid o conjunto de renglones a mostrar
                double regsOcultarArriba = Math.Floor(vScrollVal / double.Parse("18.00"));

                ObtenerTotalRegistros();

                //total de Renglones a mostrar
                double regsMostrarDividido = base.ActualHeight;
                // ActualHeight is rounded to an integer, divided by the 18-pixel row height using
                // integer division, and reduced by one. Example: a height of 200 gives 200 / 18 =
                // 11, minus 1, so 10. An offset between 90 and 107 gives regsOcultarArriba = 5, so
                // rows 5 through 15 are the ones considered below.
                int regsMostrar = Convert.ToInt32(regsMostrarDividido) / 18 - 1;

                {
                    IList<UIElement> elements = new List<UIElement>();

                    // The removal is queued on the dispatcher, so it runs after this method
                    // returns and after the drawing loop below. It removes every grdBase child
                    // whose Grid.Row is at or below regsOcultarArriba or beyond regsOcultarArriba
                    // + regsMostrar. With the numbers above, children in rows 0 to 5 and from row
                    // 16 onward are removed.
                    this.Dispatcher.BeginInvoke(delegate
                    {
                        elements = grdBase.Children.Where(P => (int)P.GetValue(Grid.RowProperty) <= regsOcultarArriba || (int)P.GetValue(Grid.RowProperty) > regsOcultarArriba + regsMostrar).Cast<UIElement>().ToList();

                        while (elements.Count() > 0)
                        {
                            grdBase.Children.Remove(elements.First());
                            elements.Remove(elements.First());
                        }
                    });
                }
                // The flag is threaded through DibujarRenglon: each call receives the value
                // returned by the previous one, starting from true.
                bool par = true;

                // Every redraw sets addRow and Basico to false, so a Basico value set earlier does
                // not survive a call to this method.
                this.addRow = this.Basico = false;

                // Nothing is drawn when no data source is set, but the removal queued above still
                // runs.
                if ((IEnumerable)((IEnumerable)this.GetValue(_fuenteDatos)) != null)
                {
                    IEnumerable<object> tmp = ((IEnumerable)this.GetValue(_fuenteDatos)).Cast<object>();

                    //agregar los renglones que se necesitan
                    for (double row = regsOcultarArriba; row <= regsOcultarArriba + regsMostrar; row++)
                    {
                        // A row is drawn only when no element named renglon_{row} is found and the
                        // row index is less than the item count minus one. With 10 items, rows 0
                        // through 8 qualify. The double row formats without decimals for whole
                        // numbers, so row 5 looks up renglon_5.
                        object renglon = this.FindName(string.Format("renglon_{0}", row));

                        if (renglon == null)
                        {
                            if ((int)row < tmp.Count() - 1)
                            {
                                par = DibujarRenglon((int)row, par, tmp.ToList()[(int)row]);
                            }
                        }
                    }
                }
            }

            // Stored after every call, whether or not a redraw happened, so the next call compares
            // against this offset.
            lastVerticalOffset = vScrollVal;
        }


        /// <summary>
        /// Forwards to subscribers of the private ElementoSeleccionado event with the original
        /// sender and arguments; with no subscribers it does nothing.
        /// </summary>
        private void cbo_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (this.ElementoSeleccionado != null)
            {
                ElementoSeleccionado(sender, e);
            }
        }

   
        /// <summary>
        /// The column width is updated when the mouse button is released, by passing the splitter
        /// as sender to ActualizarAnchoColumnaSplitter.
        /// </summary>
        private void splitter_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ActualizarAnchoColumnaSplitter(sender);
        }

 

       

        /// <summary>
        /// Keeps both header scroll viewers aligned with the body's horizontal offset; nothing
        /// happens in design mode. When the body is scrolled fully to the right, it is pulled back
        /// 15 pixels instead, and the headers are not moved in that pass. scrollEncabezado2 is
        /// given the width of scrollEncabezado before both are scrolled, so the two headers cover
        /// the same width.
        /// </summary>
        private void scroll_LayoutUpdated(object sender, EventArgs e)
        {

            if (DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual) == false)
            {
                if (this.scroll.HorizontalOffset == this.scroll.ScrollableWidth)
                {
                    this.scroll.ScrollToHorizontalOffset(this.scroll.ScrollableWidth - 15);
                }
                else
                {
                    this.scrollEncabezado2.Width = this.scrollEncabezado.ActualWidth;
                    this.scrollEncabezado.ScrollToHorizontalOffset(this.scroll.HorizontalOffset);
                    this.scrollEncabezado2.ScrollToHorizontalOffset(this.scroll.HorizontalOffset);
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
        /// Al quitar el cursor a encima del boton del navegador la columna no se pinta del color original
        /// </summary>
        private void bdr_EncabezadoMouseLeave(object sender, MouseEventArgs e)
        {
            // Restores the normal header gradient from ColorEncabezado; the event is ignored while
            // Habilitar is false.
            if (!Habilitar)
                return;
            // The sender's Name must have an integer as its second underscore-separated part. For
            // example, a name like x_3 selects bdr_encabezado_3. A name with no underscore, or
            // with a non-numeric second part, makes this line throw.
            int encabezadoIndice = int.Parse(Tools.ObtenerValorPropiedad("Name", sender).ToString().Split('_')[1]);
            var bdrEncabezado = (Border)grdBase.FindName(string.Format("bdr_encabezado_{0}", encabezadoIndice));
            if (bdrEncabezado != null)
            {
                bdrEncabezado.Background = ColorEncabezado;
            }
        }

        private void bdr_EncabezadoMouseEnter(object sender, MouseEventArgs e)
        {
            if (!Habilitar)
                return;

            // Uses the same naming rule as bdr_EncabezadoMouseLeave to find the header border that
            // matches the sender.
            int encabezadoIndice = int.Parse(Tools.ObtenerValorPropiedad("Name", sender).ToString().Split('_')[1]);

            var bdrEncabezado = (Border)grdBase.FindName(string.Format("bdr_encabezado_{0}", encabezadoIndice));

            if (bdrEncabezado != null)
            {
                // Uses the same two colors as ColorEncabezado with the stops swapped, so the
                // hovered header shows the normal gradient inverted until the mouse leaves.
                GradientStop tabItemSelectedBackgroundGradientOne = new GradientStop();
                GradientStop tabItemSelectedBackgroundGradientTwo = new GradientStop();
                LinearGradientBrush GradienteFondo = new LinearGradientBrush();
                tabItemSelectedBackgroundGradientOne.Color = Tools.ObtenerColorPorHexa("#EBF0F4");
                tabItemSelectedBackgroundGradientOne.Offset = 1;
                tabItemSelectedBackgroundGradientTwo.Color = Tools.ObtenerColorPorHexa("#D1DBE7");
                tabItemSelectedBackgroundGradientTwo.Offset = 0;
                GradienteFondo.StartPoint = new Point(0, 1);
                GradienteFondo.EndPoint = new Point(0, 0);
                GradienteFondo.GradientStops = new GradientStopCollection();
                GradienteFondo.GradientStops.Add(tabItemSelectedBackgroundGradientOne);
                GradienteFondo.GradientStops.Add(tabItemSelectedBackgroundGradientTwo);
                bdrEncabezado.Background = GradienteFondo;
            }
        }

    


    

        /// <summary>
        /// LostFocus is a routed event, so this runs when focus leaves grdBase or any element
        /// inside it. It deselects the row at IndiceSeleccionado, which is -1 when nothing is
        /// selected.
        /// </summary>
        private void grdBase_LostFocus(object sender, RoutedEventArgs e)
        {
            DeSeleccionarRenglon(this.IndiceSeleccionado);
        }

     
    }
}
