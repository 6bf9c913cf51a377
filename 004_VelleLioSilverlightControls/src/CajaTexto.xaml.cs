/*
 * Wraps a Silverlight TextBox (txtValor) and a label (txtEtiqueta) into a data-entry field whose
 * input is filtered, reshaped and validated according to TipoDato, with numeric, RFC, CURP, email
 * and hh:mm:ss time modes, plus an optional searchable catalog popup. Each keystroke first passes
 * through txtValor_KeyDown, which blocks or rewrites input and moves focus to ControlAnterior or
 * ControlSiguiente; txtValor_TextChanged then strips disallowed characters, and txtValor_LostFocus
 * normalizes the final value. The committed value lives in the Text dependency property, which
 * Funcion_Loaded binds two-way to PropiedadMapeo and which the control writes back from the box on
 * focus loss and on navigation keys. The handlers share the _textChanged flag: code that rewrites
 * txtValor.Text clears it, and the next TextChanged pass then skips validation and re-arms it.
 * Catalog rows arrive asynchronously through CargarCatalogo and are filtered locally on each edit.
 */
#pragma warning disable 1591

namespace VelleLio.Silverlight.Controls
{
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Data;
	using System.Windows.Documents;
	using System.Windows.Ink;
	using System.Windows.Input;
	using System.Windows.Media;
	using System.Windows.Media.Animation;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Text.RegularExpressions;
	using VelleLio.Silverlight.Base;
	using VelleLio.Silverlight.Controls.Core;

    /// <summary>
    /// Control complejo, extendido del control textbox, este tipo de control es utilizado para la captura de datos de tipo cadena, incluye validacciones extendidas de acuerdo al tipo de dato que maneja. Puede trabajar en relación a la propiedad DataContext, e implementa la propiedad PropiedadMapeo.
    /// </summary>
    public partial class CajaTexto : ControlBase 
    {
        /// <summary>
        /// Nullable DateTime dependency property that Funcion_Loaded binds two-way, in place of
        /// Text, for Hora-type fields.
        /// </summary>
        public static readonly DependencyProperty _horaDato = DependencyProperty.Register("Hora", typeof(DateTime?), typeof(CajaTexto), new PropertyMetadata(null, Hora_PropertyChangedCallback));
        /// <summary>
        /// Backing store of the committed value, with a default of "". Every change runs
        /// Texto_PropertyChangedCallback, which may reformat the value and assign Text again.
        /// </summary>
        public static readonly DependencyProperty _texto = DependencyProperty.Register("Text", typeof(string), typeof(CajaTexto), new PropertyMetadata("", Texto_PropertyChangedCallback));

        /// <summary>
        /// Set at the end of the first Funcion_Loaded call, so bindings and type-based lengths are
        /// applied only once even when Loaded fires again.
        /// </summary>
        private bool _cargado;
        /// <summary>
        /// True while an RFC or CURP confirmation dialog is waiting for an answer. While it is
        /// true, LostFocus does not revert the text and ModificaBarraBotones leaves the button bar
        /// alone. Each focus loss clears it.
        /// </summary>
        private bool _validandoRFCoCURP;
        /// <summary>
        /// Pattern that each comma-separated address must match in Email mode, in both KeyDown and
        /// LostFocus.
        /// </summary>
        private string _variableEmail;
        /// <summary>
        /// Eight-character empty time template. It matches the length of 8 that Funcion_Loaded
        /// gives Hora fields, is shown while the field is empty, and commits as "".
        /// </summary>
        private string _mask;
        /// <summary>
        /// Catalog rows from the last CargarCatalogo response. FiltrarCatalogo searches them and
        /// AplicaSeleccionCatalogo resolves a picked row from them.
        /// </summary>
        private ListaConsultaGenericaBasica _listaCatalogo;
        /// <summary>
        /// Backing value of the CLR Hora property; null means no time has been entered.
        /// </summary>
        private DateTime? _hora;
        /// <summary>
        /// Limits which RFC lengths ValidarRFC accepts. Ambos, the default, allows both 12 and 13
        /// characters.
        /// </summary>
        private enumTipoRFC _tipoRFC = enumTipoRFC.Ambos;

        /// <summary>
        /// The constructor sets defaults first, then wires handlers and creates the insert helper
        /// around txtValor. The type-specific length overrides are applied later, in
        /// Funcion_Loaded.
        /// </summary>
        public CajaTexto()
        {
            // Must run first, because later lines attach handlers to txtValor and its siblings,
            // which only exist once it has run.
            this.InitializeComponent();
            _tipoDato = enumTipoDato.Caracteres;
            // Default cap of 100 characters. The TipoDato and TipoRFC setters and Funcion_Loaded
            // replace it for RFC, CURP and Hora fields.
            _longitud = 100;
            _separador = ":";
            _esHipervinculo = false;
            _acceptsReturn = false;
            _altoCajaTexto = 18;
            _textoAyudaHypervinculo = "Ayuda SuperADMINISTRADOR.";
            _textWrapping = System.Windows.TextWrapping.NoWrap;
            _elementName = "LayoutRoot_Fuente";
            _rutaMapeo = "DataContext";
            // Builds the table of two-letter state codes that ValidarCURP matches against
            // positions 11 and 12 of a CURP.
            CargarListaEntidades();
            // Armed so that the user's first edit is validated by txtValor_TextChanged.
            this._textChanged = true;
            _formato = "";
            this._validandoRFCoCURP = false;
            this._mensajeFoco = "";
            _validarDuplicado = false;
            this._textChanged = true;
            this._mostrarCero = false;

            // Used with Regex.IsMatch on each trimmed or untrimmed item; an item passes only if
            // the whole pattern matches.
            this._variableEmail = @"^(?(\"")(\"".+?\""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[_0-9a-zA-Z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,6}))$";
            _hora = null;
            // Each underscore is a digit slot and the colons sit at indexes 2 and 5. The Back and
            // Delete handling in KeyDown depends on these positions.
            _mask = "__:__:__";
            _nombreEntidad = "";
            // Starts empty, so FiltrarCatalogo sees Count 0 and shows nothing until a catalog
            // response arrives.
            _listaCatalogo = new ListaConsultaGenericaBasica();
            _idEmpresa = 0;
            _idSucursal = 0;

            // Bindings are applied on Loaded because they need Parent and the named source
            // element, which are only available once the control is in the tree.
            this.Loaded += new RoutedEventHandler(CajaTexto_Loaded);
            // NombreEntidad was set to "" a few lines above, so this call sends no request.
            // Callers must call CargarCatalogo again after setting NombreEntidad, IdEmpresa,
            // IdSucursal, NumeroCeros and FiltroCatalogo.
            this.CargarCatalogo();
            this.txtValor.GotFocus += new RoutedEventHandler(txtValor_GotFocus);
            // The right-button press is marked handled on both the control and the box; the custom
            // menu opens on button release in txtValor_MouseRightButtonUp.
            this.MouseRightButtonDown += new MouseButtonEventHandler(CajaTexto_MouseRightButtonDown);
            this.txtValor.MouseRightButtonDown += new MouseButtonEventHandler(txtValor_MouseRightButtonDown);
            this.txtValor.MouseRightButtonUp += new MouseButtonEventHandler(txtValor_MouseRightButtonUp);
            // Created last because it wraps the already-built txtValor. KeyDown, KeyUp,
            // TextChanged and LongitudPermitida read or set its TeclaInsert and AplicaInsert
            // flags.
            _servicioInsert = new VelleLio.Silverlight.Controls.Servicios.Textbox_Insert(this.txtValor);
        }

        /// <summary>
        /// Loaded handler. It only forwards to Funcion_Loaded, so hosts that build the control in
        /// code can run the same setup directly.
        /// </summary>
        private void CajaTexto_Loaded(object sender, RoutedEventArgs e)
        {
            this.Funcion_Loaded();            
        }

        /// <summary>
        /// Applies the label state, the two-way binding and the type-specific length overrides. The
        /// _cargado guard means only the first call does this work, whichever path calls it.
        /// </summary>
        public void Funcion_Loaded()
        {
            if (!_cargado)
            {
                // Assigning the stored flag again runs the HabilitarEtiqueta setter, which pushes
                // the enabled state and the hyperlink color onto txtEtiqueta.
                this.HabilitarEtiqueta = _habilitarEtiqueta;
                // Skipped in design mode, so the designer shows an unbound control with default
                // lengths.
                if (!DesignerProperties.GetIsInDesignMode(System.Windows.Application.Current.RootVisual))
                {
                    // The vertical scrollbar is turned on only when the box both wraps and accepts
                    // Return, that is, for multi-line input.
                    if (this.TextWrapping == TextWrapping.Wrap)
                    {
                        if (this.AcceptsReturn)
                        {
                            this.txtValor.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                        }
                    }
                    // With no PropiedadMapeo the control stays unbound, and hosts read Valor or
                    // Text directly.
                    if (base.PropiedadMapeo != "")
                    {
                        // Inside a DataGridCell the value is reached through the cell's
                        // DataContext, using a path relative to this control instead of
                        // ElementName.
                        if (base.Parent.GetType() == typeof(System.Windows.Controls.DataGridCell))
                        {
                            // For example, PropiedadMapeo "Nombre" binds Text to
                            // Parent.DataContext.Nombre, which is the row object of the cell.
                            Binding bindingCustom = new Binding("Parent.DataContext." + base.PropiedadMapeo);
                            bindingCustom.Mode = System.Windows.Data.BindingMode.TwoWay;
                            base.SetBinding(_texto, bindingCustom);
                            // Zeroing columns 0, 1, 2 and 4 leaves only column 3 sized, so a
                            // control inside a grid cell shows only its input area with no label
                            // or spacing.
                            LayoutRoot.ColumnDefinitions[0].Width = new GridLength(0);
                            LayoutRoot.ColumnDefinitions[1].Width = new GridLength(0);
                            LayoutRoot.ColumnDefinitions[2].Width = new GridLength(0);
                            LayoutRoot.ColumnDefinitions[4].Width = new GridLength(0);
                        }
                        else
                        {
                            // Outside a grid the binding path is RutaMapeo + "." + PropiedadMapeo
                            // on the element named ElementName. With the constructor defaults this
                            // is DataContext.Nombre on LayoutRoot_Fuente. Hora fields bind the
                            // DateTime property instead of Text.
                            switch (TipoDato)
                            {
                                case enumTipoDato.Hora:
                                    base.SetBinding(_horaDato, new Binding(_rutaMapeo + "." + base.PropiedadMapeo) { ElementName = _elementName, Mode = System.Windows.Data.BindingMode.TwoWay });
                                    break;
                                default:
                                    base.SetBinding(_texto, new Binding(_rutaMapeo + "." + base.PropiedadMapeo) { ElementName = this._elementName, Mode = System.Windows.Data.BindingMode.TwoWay });
                                    break;
                            }
                        }
                    }
                    // These assignments run after XAML property setters, so for RFC, CURP and Hora
                    // they replace any Longitud given in markup. The values are 13, 18 and 8
                    // respectively.
                    switch (TipoDato)
                    {
                        case enumTipoDato.AlfanumericoRFC:
                            this.Longitud = 13;
                            break;
                        case enumTipoDato.AlfanumericoCURP:
                            this.Longitud = 18;
                            break;
                        case enumTipoDato.Hora:
                            // Assigning the null value back through the Hora setter clears
                            // txtValor, so a new time field starts empty instead of showing
                            // leftover text.
                            if (_hora == null)
                            {
                                Hora = _hora;
                            }
                            this.Longitud = 8;
                            break;
                    }
                }
            }
            // Set even in design mode and even when the body was skipped, so any later call does
            // nothing.
            _cargado = true;
        }

        /// <summary>
        /// Raised at the end of each txtValor_TextChanged pass that ran validation. The sender is
        /// the current text string, not the control.
        /// </summary>
        public event System.EventHandler CajaTexto_TextChanged;
        /// <summary>
        /// Raised from KeyUp with the text as sender. e.Handled is set back to false afterwards, so
        /// a subscriber cannot mark the key handled.
        /// </summary>
        public event EventHandler<KeyEventArgs> CajaTexto_KeyUp;
        /// <summary>
        /// Raised from KeyDown only for keys that survived the control's own checks. e.Handled is
        /// reset to false after the handlers run.
        /// </summary>
        public event EventHandler<KeyEventArgs> CajaTexto_KeyDown;
        /// <summary>
        /// Raised after a catalog pick. The sender is an object[] holding this control, the
        /// selected Clave and the selected row.
        /// </summary>
        public event EventHandler CajaTexto_SeleccionListaCatalogo;

        //Indica si debe de validarse el valor anterior
        private bool _validarValorAnterior = true;
        public bool ValidarValorAnterior
        {
            get { return _validarValorAnterior; }
            set { _validarValorAnterior = value; }

        }

        //Se utiliza para poner en negritas los textos de las etiquetas de todos los controles que lo implementan
        private FontWeight _fontWeightEtiqueta = FontWeights.Normal;
        /// <summary>
        /// The setter both stores the weight and applies it to the label immediately.
        /// </summary>
        public FontWeight FontWeightEtiqueta
        {
            get { return _fontWeightEtiqueta; }
            set { _fontWeightEtiqueta = value; this.txtEtiqueta.FontWeight = value; }
        }

        //Se utiliza para pintar el color de las etiquetas de todos los controles que lo implementan
        private SolidColorBrush _colorEtiqueta = new SolidColorBrush(Colors.Black);
        /// <summary>
        /// The setter both stores the brush and applies it as the label's foreground.
        /// </summary>
        public SolidColorBrush ColorEtiqueta
        {
            get { return _colorEtiqueta; }
            set { _colorEtiqueta = value; this.txtEtiqueta.Foreground = value; }
        }

        //Sirve para filtrar el catálogo del catalogo botón SuperADMINISTRADOR
        private string _filtroCatalogo = "";
        /// <summary>
        /// Sent as the "filtro" parameter of the catalog request, so it must be set before
        /// CargarCatalogo is called.
        /// </summary>
        public string FiltroCatalogo
        {
            get { return _filtroCatalogo; }
            set { _filtroCatalogo = value; }
        }

        //En la captura en grilla, indica el número de columna del DataGrid
        private ColumnaGrid _columnaGrid;
        /// <summary>
        /// Column of the host DataGrid that this control edits during grid capture. The control
        /// only stores it.
        /// </summary>
        public ColumnaGrid ColumnaGrid
        {
            get { return _columnaGrid; }
            set { _columnaGrid = value; }
        }

        //Indica si la lista del catálogo está abierta
        public bool IsOpen
        {
            // Reflects the listaCatalogo popup, which FiltrarCatalogo opens when a filter has
            // matches and which selection, numeric input or focus loss close.
            get
            {
                return this.listaCatalogo.IsOpen; 
            }
        }
        
        //Indica la sucursal para el catálogo
        private int _idSucursal;
        /// <summary>
        /// Sent as "idSucursal" in the catalog request.
        /// </summary>
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        //Indica la empresa para el catálogo
        private int _idEmpresa;
        /// <summary>
        /// Sent as "idEmpresa" in the catalog request.
        /// </summary>
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        
        //Indica el número de ceros que tendrá el catálogo
        private int _numeroCeros;
        /// <summary>
        /// Sent as "ceros" in the catalog request.
        /// </summary>
        public int NumeroCeros
        {
            get { return _numeroCeros; }
            set { _numeroCeros = value; }
        }

        //Indica el nombre de la entidad del Catálogo
        private string _nombreEntidad;
        /// <summary>
        /// Sent as "catalogo" in the catalog request. A non-empty value also turns on popup
        /// filtering in TextChanged, list-navigation keys in KeyDown and the numeric check in
        /// LostFocus.
        /// </summary>
        public string NombreEntidad
        {
            get { return _nombreEntidad; }
            set { _nombreEntidad = value; }
        }

        //Indica si se reproducirá el sonido cuando se indique algún error.
        private bool _reproducirSonido = true;
        /// <summary>
        /// When false, the next length-limit rejection in KeyDown is silent and the flag is set
        /// back to true, so silence lasts for only one rejection.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool ReproducirSonido
        {
            get
            {
                return this._reproducirSonido;
            }
            set
            {
                this._reproducirSonido = value;
            }
        }

        //Sirve para indicar el formato de la captura de caractéres, al momento de ser validado.
        private string _formatoCaptura = "";
        /// <summary>
        /// A value such as "3.2" limits the integer part to 3 digits and the decimal part to 2
        /// digits in ValidarFormatoCaptura. An empty value, or one without a dot, imposes no limit.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public string FormatoCaptura
        {
            get
            {
                return this._formatoCaptura;
            }
            set
            {
                this._formatoCaptura = value;
            }
        }

        //Indica a la etiqueta del control, el tamaño de la fuente.
        private int _tamanoLetraEtiqueta = 11;
        /// <summary>
        /// The setter only applies the size to txtEtiqueta.FontSize. The getter returns
        /// _tamanoLetraEtiqueta.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public int TamanoLetraEtiqueta
        {
            get
            {
                return this._tamanoLetraEtiqueta;
            }
            set
            {
                this.txtEtiqueta.FontSize = value;
            }
        }

        //Indica a la etiqueta del control, si el grueso de la fuente va a ser negrita
        private FontWeight _fontWeigthEtiqueta = FontWeights.Normal;
        /// <summary>
        /// The setter only applies the weight to txtEtiqueta. The getter returns
        /// _fontWeigthEtiqueta.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public FontWeight FontWeigthEtiqueta
        {
            get
            {
                return this._fontWeigthEtiqueta;
            }
            set
            {
                this.txtEtiqueta.FontWeight = value;
            }
        }

        //Indica el tamaño de la fuente del control.
        private int _tamanoLetra = 11;
        /// <summary>
        /// The setter only applies the size to txtValor.FontSize. The getter returns _tamanoLetra.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public double TamanoLetra
        {
            get
            {
                return this._tamanoLetra;
            }
            set
            {
                this.txtValor.FontSize = value;
            }
        }

        //Indica si acepta valores negativos.
        private bool _aceptaNegativos = true;
        /// <summary>
        /// When false, KeyDown rejects the numeric-keypad subtract key outright, before any
        /// per-type handling.
        /// </summary>
        public bool AceptaNegativos
        {
            get
            {
                return this._aceptaNegativos;
            }
            set
            {
                this._aceptaNegativos = value;
            }
        }

        //Indica si acepta valores de cero.
        private bool _aceptaValorCero = true;
        /// <summary>
        /// When false, KeyDown rejects NumPad0 on an empty box, and TextChanged clears any text
        /// that is exactly "0" after trimming.
        /// </summary>
        public bool AceptaValorCero
        {
            get
            {
                return this._aceptaValorCero;
            }
            set
            {
                this._aceptaValorCero = value;
            }
        }

        /// <summary>
        /// The setter writes the time into txtValor as HH:mm:ss, or empties the box for null. It
        /// does not write the Hora or Text dependency properties.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public DateTime? Hora
        {
            get { return _hora; }
            set
            {
                _hora = value;
                if (_hora == null)
                {
                    this.txtValor.Text = "";
                }
                else
                {
                    // The "0#" format pads each part to two digits; for example 9:05:07 becomes
                    // "09:05:07".
                    this.txtValor.Text = string.Format("{0}:{1}:{2}", _hora.Value.Hour.ToString("0#"), _hora.Value.Minute.ToString("0#"), _hora.Value.Second.ToString("0#"));
                }
            }
        }
        private static void Hora_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

        }


        //Indica si mostrará el mensaje cuando el RFC capturado sea de extranjeros.
        private bool _mostrarMensajeRfcExtranjero = true;
        /// <summary>
        /// When true, accepting the generic foreign RFC in KeyDown shows a notice, and the control
        /// moves on only when that notice is closed.
        /// </summary>
        public bool MostrarMensajeRfcExtranjero
        {
            get { return _mostrarMensajeRfcExtranjero; }
            set { _mostrarMensajeRfcExtranjero = value; }
        }

        //Indica el border del control.
        private Thickness _borde = new Thickness(1);
        /// <summary>
        /// Stores the thickness and applies it to txtValor's border.
        /// </summary>
        public Thickness Borde
        {
            get
            {
                return this._borde;
            }
            set
            {
                this._borde = value;
                this.txtValor.BorderThickness = value;
            }
        }

        //Indica si es de sólo lectura.
        private bool _esSoloLectura;
        /// <summary>
        /// Besides making the box read-only, this flag makes the right-click menu disable its
        /// entries 0 and 2.
        /// </summary>
        public bool EsSoloLectura
        {
            get
            {
                return this._esSoloLectura;
            }
            set
            {
                this._esSoloLectura = value;
                this.txtValor.IsReadOnly = value;
            }
        }

        //Al ir moviendo el cursor, el siguiente espacio no se pasa de lado
        private bool _permitirVariosEspacios;
        /// <summary>
        /// When false, TextChanged collapses any run of spaces into a single space through
        /// NoDosCaracteresJuntos.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool PermitirVariosEspacios
        {
            get
            {
                return this._permitirVariosEspacios;
            }
            set
            {
                this._permitirVariosEspacios = value;
            }
        }

        //Indica si el control es un hipervinculo.
        private bool _esHipervinculo;
        /// <summary>
        /// Reads and writes the label's own flag. Habilitar and HabilitarEtiqueta change the label
        /// colors only when it is true.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool EsHipervinculo
        {
            get
            {
                return this.txtEtiqueta.EsHipervinculo;
            }
            set
            {
                this.txtEtiqueta.EsHipervinculo = value;
            }
        }

        //Indica el texto de ayuda del panel superADMINISTRADOR.
        private string _textoAyudaHypervinculo;
        /// <summary>
        /// Copied into the help panel when the hyperlink label is clicked.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public string TextoAyudaHypervinculo
        {
            get
            {
                return this._textoAyudaHypervinculo;
            }
            set
            {
                this._textoAyudaHypervinculo = value;
            }
        }

        /// <summary>
        /// Raised only while EsHipervinculo is true, when the label is clicked.
        /// </summary>
        public event EventHandler Hipervinculo_onClick;
        
        //Envía y escucha cuando se presiona la etiqueta si es hipervinculo.
        private void txtEtiqueta_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Does nothing unless there is a subscriber and the label is a hyperlink. After
            // notifying subscribers, it puts the help text into the main help block when Principal
            // is set, or else into the help block of an enclosing popup.
            if (this.Hipervinculo_onClick != null)
            {
                if (this.EsHipervinculo)
                {
                    this.Hipervinculo_onClick(sender, e);
                    if (base.Principal != null)
                    {
                        (base.Principal.FindName("txtAyudaSuperADMINISTRADOR") as ctrlBloqueTexto).Text = _textoAyudaHypervinculo;
                    }
                    else
                    {
                        // Asks AdministradorPersistencia.ObtenerPadre for an enclosing DockPanel
                        // named "dpPopup". The text is set only if that panel and its
                        // "txtAyudaPopup" block are both found.
                        System.Windows.Controls.DockPanel dpPopup = (System.Windows.Controls.DockPanel)AdministradorPersistencia.ObtenerPadre(typeof(System.Windows.Controls.DockPanel), this, "dpPopup");
                        if (dpPopup != null)
                        {
                            if (dpPopup.FindName("txtAyudaPopup") != null)
                            {
                                (dpPopup.FindName("txtAyudaPopup") as ctrlBloqueTexto).Text = _textoAyudaHypervinculo;
                            }
                                
                        }
                    }
                }
            }
        }

        //Indica el tipo de dato que utilizará el control.
        private enumTipoDato _tipoDato;
        /// <summary>
        /// Selects the validation and normalization mode used by KeyDown, TextChanged and
        /// LostFocus.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public enumTipoDato TipoDato
        {
            get
            {
            	return this._tipoDato;
            }
            set
            {
                this._tipoDato = value;
                // Choosing RFC writes 14 straight into the length field. Funcion_Loaded or a
                // TipoRFC assignment can later replace it with 13 or 12.
                if (this._tipoDato == enumTipoDato.AlfanumericoRFC)
                {
                    _longitud = 14;
                }
            }
        }

        /// <summary>
        /// Restricts which RFC lengths ValidarRFC accepts and adjusts Longitud to match.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        [BrowsableAttribute(true)]
        public enumTipoRFC TipoRFC
        {
            get
            {
                return this._tipoRFC;
            }
            set
            {
                this._tipoRFC = value;
                // Moral maps to a length of 12, and every other value maps to 13. Longitud is
                // written only when it differs from that value.
                int longitud = 13;
                if (this._tipoRFC == enumTipoRFC.Moral)
                {
                    longitud = 12;
                }
                if (longitud != this.Longitud)
                {
                    this.Longitud = longitud;
                }
            }
        }

        //Indica el valor del control.
        [CategoryAttribute("Propiedades VELLELIO")]
        public string Valor
        {
            // Reads and writes txtValor directly, bypassing the Text property. Assigning Valor
            // therefore does not reach the bound source until focus leaves or a navigation key
            // commits the text.
            get
            {
                return this.txtValor.Text;
            }
            set
            {
                txtValor.Text = value;
            }
        }

        //Se utiliza para indicar la longitud del control, cantidad de caracteres mínimos y máximos a capturar.
        private int _longitud;
        /// <summary>
        /// Plain cap read by the Text setter, the KeyDown length check and LongitudPermitida.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public int Longitud
        {
            get
            {
                return this._longitud;
            }
            set
            {
                this._longitud = value;
            }
        }

        //Se utiliza para boxear el texto capturado en el control.
        [CategoryAttribute("Propiedades VELLELIO")]
        public string Text
        {
            // A null stored value is returned as "", so callers never receive null.
            get
            {
                string valor = string.Empty;
                valor = (string)GetValue(_texto);
                if (valor == null)
                {
                    return "";
                }
                return valor;
            }
            set
            {
                // The setter normalizes the value in order: null becomes "", then the length is
                // cut, then numeric empties are replaced, then the value is stored, then a
                // displayed zero is blanked.
                string datoNuevo = value;
                if (datoNuevo == null)
                {
                    datoNuevo = "";
                }
                // Cuts to Longitud, except for the two generic RFC strings. For example, Longitud
                // 5 and "ABCDEFG" store "ABCDE".
                if (datoNuevo.Length > Longitud)
                {
                    if (datoNuevo != "XAXX010101000" && datoNuevo != "XEXX010101000")
                    {
                        datoNuevo = datoNuevo.Substring(0, Longitud);
                    }
                }

                // For numeric types an empty value becomes "0" unless MostrarCero is true, so the
                // bound source receives a number instead of an empty string.
                if (TipoDato == enumTipoDato.Numerico || TipoDato == enumTipoDato.NumericoSinPunto)
                {
                    if (datoNuevo == "")
                    {
                        if (!MostrarCero)
                        {
                            datoNuevo = "0";
                        }
                    }
                }
                // Storing the value runs Texto_PropertyChangedCallback, which may format the value
                // and call this setter again.
                SetValue(_texto, datoNuevo);

                // After "0" is stored, the visible box is blanked outside grid cells unless
                // MostrarCero is set. _textChanged is cleared so that this blanking is not run
                // through validation.
                if (TipoDato == enumTipoDato.Numerico || TipoDato == enumTipoDato.NumericoSinPunto)
                {
                    if (datoNuevo == "0")
                    {
                        if (!MostrarCero)
                        {
                            if (!EstaDentroCelda)
                            {
                                txtValor.Text = "";
                                _textChanged = false;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Keeps the visible text in line with values that arrive through the binding. Numbers are
        /// formatted with Formato and other text is trimmed, but never while the user holds focus.
        /// </summary>
        private static void Texto_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CajaTexto cajaTexto = (CajaTexto)d;
            // Only bound controls whose value really changed take this branch. Unbound or
            // unchanged values fall to the else branch, which mainly blanks a zero.
            if (e.NewValue != e.OldValue && cajaTexto.PropiedadMapeo != "")
            {
                if (e.NewValue != null)
                {
                    if (cajaTexto.TipoDato == enumTipoDato.Numerico || cajaTexto.TipoDato == enumTipoDato.NumericoSinPunto)
                    {
                        // Skipped while the user is editing, so typed text is not reformatted
                        // mid-entry. LostFocus sets TieneFoco to false before writing Text.
                        if (!cajaTexto.TieneFoco)
                        {
                            decimal valorDecimal = 0;
                            // A parse failure leaves the value at 0.
                            Decimal.TryParse(e.NewValue.ToString(), out valorDecimal);
                            if (e.NewValue.ToString() == "")
                            {
                                if (!cajaTexto.MostrarCero)
                                {
                                    return;
                                }
                            }
                            // With Formato "#,##0.00", an incoming "1234.5" becomes "1,234.50".
                            // That string differs, so Text is assigned again, this callback runs
                            // once more, finds formatted and raw equal, and stops.
                            string numFormat = valorDecimal.ToString(!string.IsNullOrEmpty(cajaTexto.Formato) ? cajaTexto.Formato : "");
                            if (numFormat != e.NewValue.ToString())
                            {
                                cajaTexto.Text = numFormat;
                            }
                            else
                            {
                                // A value that is already formatted and equal to "0" is shown
                                // blank unless MostrarCero is set.
                                if (e.NewValue.ToString() == "0")
                                {
                                    if (!cajaTexto.MostrarCero)
                                    {
                                        cajaTexto.Text = "";
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Other types are only trimmed. For example, "  ABC \r\n" becomes "ABC".
                        // The flag that txtValor_TextChanged checks is then cleared.
                        if (!cajaTexto.TieneFoco)
                        {
                            cajaTexto.Text = e.NewValue.ToString().TrimStart().TrimEnd(' ', '\r', '\n');
                            cajaTexto.TextChanged = false;
                        }
                    }
                }
                else
                {
                    // A null from the source shows a formatted zero for Numerico, for example
                    // "0.00" with Formato "0.00". Other types get "". For NumericoSinPunto, the
                    // Text setter then turns that "" into "0" unless MostrarCero is set.
                    if (cajaTexto.TipoDato == enumTipoDato.Numerico)
                    {
                        if (!cajaTexto.TieneFoco)
                        {
                            cajaTexto.Text = Convert.ToDecimal("0").ToString(cajaTexto.Formato);
                        }
                    }
                    else
                    {
                        if (!cajaTexto.TieneFoco)
                        {
                            cajaTexto.Text = "";
                            cajaTexto.TextChanged = false;
                        }
                    }

                }
            }
            else
            {
                // For unbound or unchanged values, a "0" is blanked only in the visible box; Text
                // keeps "0".
                if (e.NewValue.ToString() == "0")
                {
                    if (!cajaTexto.MostrarCero)
                    {
                        ((TextBox)cajaTexto.ObtenerCajaTexto()).Text = "";
                    }
                }
                else if (e.NewValue != e.OldValue)
                {
                    // Unbound numeric fields are reformatted only when Formato is set, using the
                    // same parse-and-compare steps as the bound branch.
                    if (cajaTexto.TipoDato == enumTipoDato.Numerico || cajaTexto.TipoDato == enumTipoDato.NumericoSinPunto)
                    {
                        if (!cajaTexto.TieneFoco)
                        {
                            if (!string.IsNullOrEmpty(cajaTexto.Formato))
                            {
                                decimal valorDecimal = 0;
                                Decimal.TryParse(e.NewValue.ToString(), out valorDecimal);
                                if (e.NewValue.ToString() == "")
                                {
                                    if (!cajaTexto.MostrarCero)
                                    {
                                        return;
                                    }
                                }
                                string numFormat = valorDecimal.ToString(cajaTexto.Formato);
                                if (numFormat != e.NewValue.ToString())
                                {
                                    cajaTexto.Text = numFormat;
                                }
                                else
                                {
                                    if (e.NewValue.ToString() == "0")
                                    {
                                        if (!cajaTexto.MostrarCero)
                                        {
                                            cajaTexto.Text = "";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        //Indica si está dentro de una celda DataGridCell.
        public bool EstaDentroCelda
        {
            // True only when the direct parent is a DataGridCell. The Text setter uses it to keep
            // a zero visible in grid cells.
            get
            {
                bool _estaEnCelda = false;
                if (this.Parent != null && this.Parent.GetType() == typeof(System.Windows.Controls.DataGridCell))
                {
                    _estaEnCelda = true;
                }
                return _estaEnCelda;
            }
        }

        //Se utiliza para indicar el texto de la etiqueta.
        [CategoryAttribute("Propiedades VELLELIO")]
        public string Etiqueta
        {
            // Removes every occurrence of the separator, so "Nombre:" is returned as "Nombre". A
            // separator character that is part of the label itself is removed too.
            get
            {
                string texto = this.txtEtiqueta.Text;
                if (this._separador != "")
                {
                    texto = texto.Replace(this._separador, "");
                }
                return texto;
            }
            set
            {
                // Appends the current separator; for example "Nombre" with ":" shows "Nombre:".
                this.txtEtiqueta.Text = value + _separador;
            }
        }

        //Indica el ancho de la etiqueta
        [CategoryAttribute("Propiedades VELLELIO")]
        public double WidthEtiqueta
        {
            // Reports the width of label column 1, with NaN reported as 0.
            get
            {
                double width = this.LayoutRoot.ColumnDefinitions[1].Width.Value;
                if (Double.IsNaN(width))
                {
                    width = 0;
                }
                return width;
            }
            set
            {
                // Setting 0 also collapses the 5-pixel spacer in column 0, so a hidden label
                // leaves no gap. Any other width restores the spacer.
                this.LayoutRoot.ColumnDefinitions[1].Width = new GridLength(value);
                if (value == 0)
                {
                    this.LayoutRoot.ColumnDefinitions[0].Width = new GridLength(value);
                }
                else
                {
                    this.LayoutRoot.ColumnDefinitions[0].Width = new GridLength(5);
                }
            }
        }

        //Indica el alto de la etiqueta
        [CategoryAttribute("Propiedades VELLELIO")]
        public double HeightEtiqueta
        {
            get
            {
                // An unset Height is NaN and is reported as 0.
                double Height = this.txtEtiqueta.Height;
                if (Double.IsNaN(Height))
                {
                    Height = 0;
                }
                return Height;
            }
            set
            {
                this.txtEtiqueta.Height = value;
            }
        }

        //Indica el separador de la etiqueta
        private string _separador;
        [CategoryAttribute("Propiedades VELLELIO")]
        public string Separador
        {
            get
            {
                return this._separador;
            }
            set
            {
                // The old separator must be stripped before the field changes, because the label
                // is then rebuilt with the new one. For example, "Nombre:" with a new separator
                // "-" becomes "Nombre-".
                string texto = this.txtEtiqueta.Text;
                if (this._separador != "")
                {
                    texto = texto.Replace(this._separador, "");
                }
                this._separador = value;
                this.Etiqueta = texto;
            }
        }

        //Indica el TextWrapping
        private TextWrapping _textWrapping;
        /// <summary>
        /// Stores the setting and applies it to txtValor. Funcion_Loaded combines Wrap with
        /// AcceptsReturn to show a scrollbar.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public TextWrapping TextWrapping
        {
            get
            {
                return this._textWrapping;
            }
            set
            {
                this._textWrapping = value;
                this.txtValor.TextWrapping = this._textWrapping;
            }
        }

        //Indica si acepta retorno de carro
        private bool _acceptsReturn;
        /// <summary>
        /// When true, the previous and next navigation keys no longer leave the field; Escape moves
        /// back instead.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool AcceptsReturn
        {
            get
            {
                return this._acceptsReturn;
            }
            set
            {
                this._acceptsReturn = value;
                this.txtValor.AcceptsReturn = this._acceptsReturn;
            }
        }

        //Indica el alto de la caja de texto
        private double _altoCajaTexto;
        /// <summary>
        /// Sets both the box and the layout root to the same height, so the row does not grow past
        /// the box.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public double AltoCajaTexto
        {
            get
            {
                return this._altoCajaTexto;
            }
            set
            {
                this._altoCajaTexto = value;
                this.txtValor.Height = this._altoCajaTexto;
                this.LayoutRoot.Height = this._altoCajaTexto;
            }
        }

        //Indica si el control está habilitado
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool Habilitar
        {
            // Enabling gives a white background and, for hyperlink labels, a blue enabled label.
            // Disabling uses the #D4CFCF brush for the background and the hyperlink label.
            get
            {
                return this.txtValor.IsEnabled;
            }
            set
            {
                this.txtValor.IsEnabled = value;
                if (this.txtValor.IsEnabled)
                {
                    if (this.EsHipervinculo)
                    {
                        this.txtEtiqueta.IsEnabled = true;
                        this.txtEtiqueta.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Blue);
                    }
                    this.txtValor.Background = new SolidColorBrush(System.Windows.Media.Colors.White);
                }
                else
                {
                    if (this.EsHipervinculo)
                    {
                        this.txtEtiqueta.IsEnabled = false;
                        this.txtEtiqueta.Foreground = new SolidColorBrush(Tools.ObtenerColorPorHexa("#D4CFCF"));
                    }
                    System.Windows.Media.Color colorFondo = Tools.ObtenerColorPorHexa("#D4CFCF");
                    this.txtValor.Background = new SolidColorBrush(colorFondo);
                }
            }
        }

        //Indica si el control está habilitado
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool IsEnabled
        {
            // Also enables or disables the base control and recolors the box. Unlike Habilitar, it
            // leaves the label untouched.
            get
            {
                return base.IsEnabled;
            }
            set
            {
                base.IsEnabled = value;
                this.txtValor.IsEnabled = value;
                if (value)
                {
                    this.txtValor.Background = new SolidColorBrush(System.Windows.Media.Colors.White);
                    return;
                }
                System.Windows.Media.Color colorFondo = Tools.ObtenerColorPorHexa("#D4CFCF");
                this.txtValor.Background = new SolidColorBrush(colorFondo);
            }
        }

        //Indica si la etiqueta del control está habilitado
        private bool _habilitarEtiqueta = true;
        /// <summary>
        /// Enables or disables the label. Colors change only for hyperlink labels: blue when
        /// enabled, #D4CFCF when disabled.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool HabilitarEtiqueta
        {
            get
            {
                return this._habilitarEtiqueta;
            }
            set
            {
                this._habilitarEtiqueta = value;
                this.txtEtiqueta.IsEnabled = this._habilitarEtiqueta;
                if (this._habilitarEtiqueta)
                {
                    if (EsHipervinculo)
                    {
                        this.txtEtiqueta.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Blue);
                    }
                }
                else
                {
                    if (EsHipervinculo)
                    {
                        this.txtEtiqueta.Foreground = new SolidColorBrush(Tools.ObtenerColorPorHexa("#D4CFCF"));
                    }
                }
            }
        }

        //Class reference name
        private string _elementName;
        /// <summary>
        /// Name of the element that non-grid bindings use as their source in Funcion_Loaded.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public string ElementName
        {
            get
            {
                return this._elementName;
            }
            set
            {
                this._elementName = value;
            }
        }

        //path en el DataContext
        private string _rutaMapeo;
        /// <summary>
        /// Path prefix joined to PropiedadMapeo with a dot, for example "DataContext" + "." +
        /// "Nombre".
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public string RutaMapeo
        {
            get
            {
                return this._rutaMapeo;
            }
            set
            {
                this._rutaMapeo = value;
            }
        }

        //Formato
        private string _formato;
        /// <summary>
        /// .NET numeric format string used when LostFocus and the property callback format numbers.
        /// When it is set on a Numerico field, ValidarExpresion ignores thousands commas.
        /// </summary>
        public string Formato
        {
            get
            {
                return _formato;
            }
            set
            {
                _formato = value;
            }
        }

        //Campo que indica si se tiene el foco
        private bool _tieneFoco;
        /// <summary>
        /// True between GotFocus and LostFocus. The property callback skips reformatting while it
        /// is true.
        /// </summary>
        public bool TieneFoco
        {
            get
            {
                return _tieneFoco;
            }
            set
            {
                _tieneFoco = value;
            }
        }

        //Indica si el texto cambió
        private bool _textChanged;
        /// <summary>
        /// Public access to the flag that makes the next txtValor_TextChanged pass skip validation.
        /// The property callback writes false here after trimming.
        /// </summary>
        public bool TextChanged
        {
            get
            {
                return _textChanged;
            }
            set
            {
                _textChanged = value;
            }
        }

        //El texto del mensaje al tener el foco
        private string _mensajeFoco;
        /// <summary>
        /// Shown as a notice on focus when it is not empty. Hora validation replaces it with error
        /// texts, and a Hora LostFocus with text present empties it.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public string MensajeFoco
        {
            get
            {
                return _mensajeFoco;
            }
            set
            {
                _mensajeFoco = value;
            }
        }

        //El control del mensaje al tener el foco
        private ctrlMensajeFoco _controlMensajeFoco;
        /// <summary>
        /// The notice currently on screen. MostrarMensajeFoco closes it before opening a new one.
        /// </summary>
        public ctrlMensajeFoco ControlMensajeFoco
        {
            get { return _controlMensajeFoco; }
            set { _controlMensajeFoco = value; }
        }

        //Si el valor del RFC o CURP es válido
        private string _RFC_CURP_Valido;
        /// <summary>
        /// Last RFC or CURP text that was accepted, whether it validated or the user confirmed it.
        /// Pressing a next key again on the same text skips validation.
        /// </summary>
        public string RFC_CURP_Valido
        {
            get { return _RFC_CURP_Valido; }
            set { _RFC_CURP_Valido = value; }
        }

        //Indica si valida el duplicado de registros
        private bool _validarDuplicado;
        /// <summary>
        /// When true, a next-navigation key commits Text and hands the duplicate check to the
        /// persistence manager instead of moving focus here.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool ValidarDuplicado
        {
            get { return _validarDuplicado; }
            set { _validarDuplicado = value; }
        }

        /// <summary>
        /// The page hosted inside the nearest PaginaBase ancestor, taken as the first child of its
        /// contenido panel; null outside such a page.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        [BrowsableAttribute(false)]
        private Page Page
        {
            get
            {
                // ObtenerPadre is asked for an ancestor of type PaginaBase with no name filter.
                object sels = AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
                if (sels != null)
                {
                    return ((Page)((PaginaBase)sels).contenido.Children[0]);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Looked up again on every read by walking the visual tree. ValidarDuplicado and
        /// ModificaBarraBotones each pay for that walk.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        private AdministradorPersistencia PManager
        {
            get
            {
                // Prefers the first AdministradorPersistencia under the page content. Otherwise it
                // takes the first exact-type match under the popup content, and returns null when
                // neither exists.
                if (Page != null)
                {
                    List<AdministradorPersistencia> Preferences = new List<AdministradorPersistencia>();
                    Preferences = Tools.ObtenerHijos(((UserControl)Page).Content, true).OfType<AdministradorPersistencia>().Cast<AdministradorPersistencia>().ToList();
                    AdministradorPersistencia prefer = Preferences.FirstOrDefault();
                    return prefer;
                }
                else if (this.PopupBase != null)
                {
                    // BuscarHijos fills the list with the popup's descendants. The loop stops at
                    // the first object whose exact type is AdministradorPersistencia, so
                    // subclasses are not matched.
                    List<object> lista = new List<object>();
                    lista = Servicios.Navegacion.BuscarHijos(PopupBase.Content, lista);
                    AdministradorPersistencia administrador = null;
                    foreach (object tipo in lista)
                    {
                        if (tipo.GetType().Equals(typeof(AdministradorPersistencia)))
                        {
                            administrador = (AdministradorPersistencia)tipo;
                            break;
                        }
                    }
                    return administrador;
                }
                return null;
            }
        }

        //Indica la alineación del texto del textbox
        private TextAlignment _textAligment = TextAlignment.Left;
        /// <summary>
        /// Stores the alignment and applies it to txtValor.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public TextAlignment TextAligment
        {
            get { return _textAligment; }
            set
            {
                _textAligment = value;
                this.txtValor.TextAlignment = _textAligment;
            }
        }

        //Indica si el valor ténico cero, muestra el 0
        private bool _mostrarCero;
        /// <summary>
        /// When false, a zero in a numeric field is shown blank and an empty entry is stored as
        /// "0". When true, empty stays empty.
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool MostrarCero
        {
            get { return _mostrarCero; }
            set { _mostrarCero = value; }
        }


        #region Private Tools

        //Indica que el textbox tomó, el foco
        private void txtValor_GotFocus(object sender, RoutedEventArgs e)
        {
            // Switches to the focused background, which LostFocus later replaces with white.
            this.AplicarColorFondo(true);
            // Snapshot taken on entry. LostFocus uses it to restore invalid RFC, CURP or time
            // text, and RevisaValorAnterior uses it to detect an edit.
            this.ValorAnterior = txtValor.Text;

            // Shows this field's help text in the main help block, or in the enclosing popup's
            // help block, using the same lookup as the hyperlink click.
            if (this.Principal != null)
            {
                (this.Principal.FindName("txtAyudaSuperADMINISTRADOR") as ctrlBloqueTexto).Text = this.TextoAyuda;
            }
            else
            {
                System.Windows.Controls.DockPanel dpPopup = (System.Windows.Controls.DockPanel)AdministradorPersistencia.ObtenerPadre(typeof(System.Windows.Controls.DockPanel), this, "dpPopup");
                if (dpPopup != null)
                {
                    if (dpPopup.FindName("txtAyudaPopup") != null)
                    {
                        (dpPopup.FindName("txtAyudaPopup") as ctrlBloqueTexto).Text = this.TextoAyuda;
                    }
                }
            }

            // Selects all the text, so the first keystroke replaces the old value.
            this.txtValor.SelectionStart = 0;
            this.txtValor.SelectionLength = this.txtValor.Text.Length;
            // Shows the focus notice only when a message is set.
            if (this.MensajeFoco != "")
            {
                this.MostrarMensajeFoco();
            }
            // Re-arms validation for the user's edits, whatever state a previous programmatic
            // rewrite left the flag in.
            this._textChanged = true;
            // Stops the property callback from reformatting the text while it is being edited.
            TieneFoco = true;
            // An empty or unset time field shows the mask, and the insert helper's TeclaInsert
            // flag is turned on for typing over the slots.
            if (this.TipoDato == enumTipoDato.Hora)
            {
                if (_hora == null || string.IsNullOrEmpty(this.txtValor.Text))
                {
                    this.txtValor.Text = _mask;
                }
                _servicioInsert.TeclaInsert = true;
            }
        }

        //Indica que el textbox perdió en foco
        private void txtValor_LostFocus(object sender, RoutedEventArgs e)
        {
            // Closes the right-click menu, which would otherwise stay open over the next control.
            this.menuClicDerecho.Visibility = System.Windows.Visibility.Collapsed;
            this.menuClicDerecho.popUpMenu.IsOpen = false;
            this.AplicarColorFondo(false);
            // Cuts any overflow before the per-type checks run.
            LongitudPermitida();
            // A null snapshot becomes "", so the ToString calls in the branches below cannot fail.
            if (this.ValorAnterior == null) { this.ValorAnterior = ""; }
            switch (this._tipoDato)
            {
                case enumTipoDato.Numerico:
                    // Parses the text and formats it with Formato. For example, "12.5" with "0.00"
                    // becomes "12.50", and unparsable text becomes "0".
                    decimal valorDecimal = 0;
                    Decimal.TryParse(this.txtValor.Text, out valorDecimal);
                    this.txtValor.Text = valorDecimal.ToString(!string.IsNullOrEmpty(this.Formato) ? this.Formato : "");
                    break;
                case enumTipoDato.NumericoFiltro:
                    // Drops one trailing separator, so "1-5," becomes "1-5". A value ending in two
                    // separators keeps one of them.
                    if (txtValor.Text.Length > 0)
                    {
                        string Caracter = this.txtValor.Text.Substring(this.txtValor.Text.Length - 1, 1);
                        if (Caracter == "-" || Caracter == ",")
                        {
                            this.txtValor.Text = this.txtValor.Text.Substring(0, this.txtValor.Text.Length - 1);
                        }
                    }
                    break;
                case enumTipoDato.Estructura:
                    // Estructura values lose their leading and trailing whitespace.
                    this.txtValor.Text = this.txtValor.Text.Trim();
                    break;
                case enumTipoDato.AlfanumericoRFC:
                    if (this.txtValor.Text != "")
                    {
                        // Skipped while a confirmation dialog is open; otherwise focus moving to
                        // the dialog would revert the value the user is being asked about.
                        if (!_validandoRFCoCURP)
                        {
                            // Any result other than RFC_Correcto restores the snapshot taken on
                            // focus.
                            enumResultadoValidacionRFC EsCorrecto = this.ValidarRFC(this.txtValor.Text);
                            if (EsCorrecto != VelleLio.Silverlight.Controls.enumResultadoValidacionRFC.RFC_Correcto)
                            {
                                this.txtValor.Text = ValorAnterior.ToString();
                            }
                        }
                    }
                    break;
                case enumTipoDato.AlfanumericoCURP:
                    if (this.txtValor.Text != "")
                    {
                        if (!_validandoRFCoCURP)
                        {
                            // Any result other than CURP_Correcta restores the snapshot taken on
                            // focus.
                            enumResultadoValidacionCURP EsCorrecto = this.ValidarCURP(this.txtValor.Text);
                            if (EsCorrecto != enumResultadoValidacionCURP.CURP_Correcta)
                            {
                                this.txtValor.Text = ValorAnterior.ToString();
                            }
                        }
                    }
                    break;
                case enumTipoDato.Email:
                    // Rebuilds the text from only the items that match the pattern, each trimmed
                    // and followed by a comma.
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    foreach (string item in txtValor.Text.Split(','))
                    {
                        bool esEmail = System.Text.RegularExpressions.Regex.IsMatch(item.Trim(), this._variableEmail);
                        if (esEmail)
                        {
                            sb.Append(item.Trim() + ",");
                        }
                    }
                    if (sb.Length > 1)
                    {
                        sb.Remove(sb.Length - 1, 1);
                    }
                    this.txtValor.Text = sb.ToString();
                    break;
                case enumTipoDato.Hora:
                    if (txtValor.Text != "")
                    {
                        // Only checks for a "dd:dd:dd" prefix; the hour, minute and second ranges
                        // are enforced while typing and on the next key. A failing text is
                        // replaced with the snapshot.
                        System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(this.txtValor.Text, "^[\\d]{2}:[\\d]{2}:[\\d]{2}");
                        if (!m.Success)
                        {
                            txtValor.Text = ValorAnterior.ToString();
                        }
                        // An untouched mask commits as an empty value.
                        if (txtValor.Text == _mask)
                        {
                            txtValor.Text = "";
                        }
                        _servicioInsert.TeclaInsert = true;
                        _textChanged = false;
                        MensajeFoco = "";
                    }
                    break;
                case enumTipoDato.Alfabetico: break;
                case enumTipoDato.Alfanumerico: break;
            }
            // Compares the box with the snapshot and flags the record as modified when they
            // differ.
            RevisaValorAnterior();
            // Commits the trimmed text to Text, which pushes it to the binding source and runs the
            // property callback with TieneFoco still true.
            this.Text = this.txtValor.Text.TrimStart().TrimEnd();
            // Clears the dialog flag so the next RFC or CURP check can revert invalid text again.
            this._validandoRFCoCURP = false;
            this.EnviarInicio();
            TieneFoco = false;
            this.OcultarMensajeFoco();
            // For catalog fields other than "tblarticulos", non-numeric leftover text is replaced
            // with the snapshot. In every case with NombreEntidad set, the popup is closed.
            if (!Tools.IsNumeric(Text) && !string.IsNullOrEmpty(NombreEntidad))
            {
                if (NombreEntidad.ToLower() != "tblarticulos")
                {
                    this.Text = "";
                    if (ValorAnterior != null)
                    {
                        this.Text = ValorAnterior.ToString();
                    }
                }
                listaCatalogo.IsOpen = false;
            }
        }

        //Permite filtrar caracteres al presionar una tecla
        private void txtValor_KeyDown(object sender, KeyEventArgs e)
        {
            // Set to false when a rule takes over navigation, such as a dialog, an error or the
            // duplicate check. The shared EnviarSiguiente and EnviarAnterior calls at the end are
            // then skipped.
            bool AplicaEnter = true;
            // Reset for each key. Catalog browsing and obligatory-field alerts set it to stop the
            // navigation calls below.
            this.CancelarNavegacion = false;
            // Caret position before the key is applied. The Hora branch reads the position again
            // after Home and End have moved it.
            int SelectionStart = this.txtValor.SelectionStart;

            //Si el tipo de dato es Hora, activamos la clase servicio
            if (this.TipoDato == enumTipoDato.Hora)
            {
                _servicioInsert.TeclaInsert = true;
            }

            //Si el tipo de Key es igual a Home
            if (e.Key.Equals(Key.Home))
            {
                // Home is handled here. With Shift it selects from the start to the caret; for
                // example, caret 4 selects characters 0 to 3.
                e.Handled = true;
                //Si se presionó la tecla SHIFT, seleccionamos del principio al cursor.
                if (System.Windows.Input.Keyboard.Modifiers.Equals(ModifierKeys.Shift))
                {
                    int cursor = this.txtValor.SelectionStart;
                    this.txtValor.SelectionStart = 0;
                    this.txtValor.SelectionLength = cursor;
                }
                else
                {
                    //Pone el cursor al principio de todo
                    this.txtValor.SelectionStart = 0;
                    this.txtValor.SelectionLength = 0;
                }
            }
            else if (e.Key.Equals(Key.End))
            {
                e.Handled = true;
                //Si se presionó la tecla SHIFT, seleccionamos del final al cursor.
                if (System.Windows.Input.Keyboard.Modifiers.Equals(ModifierKeys.Shift))
                {
                    // Shift+End extends the selection from the caret to the end of the text.
                    this.txtValor.SelectionLength = this.txtValor.Text.Length - this.txtValor.SelectionStart;
                }
                else
                {
                    //Pone el cursor al final de todo
                    this.txtValor.SelectionStart = this.txtValor.Text.Length;
                    this.txtValor.SelectionLength = 0;
                }
            }

            //Si la Longitud sobrepasa a la del textbox
            if (!TeclasPermitidas(e))
            {
                // Blocks character keys once the box is full and nothing is selected. An exception
                // is made when the text is exactly Longitud long, the helper is in insert mode and
                // the caret is inside the text. For example, with Longitud 5 and "ABCDE", caret 2
                // passes and caret 5 is blocked.
                if (this.txtValor.Text.Length >= this.Longitud && this.txtValor.SelectionLength == 0)
                {
                    SelectionStart = this.txtValor.SelectionStart;
                    if (this.txtValor.Text.Length != this.Longitud || !_servicioInsert.TeclaInsert || SelectionStart >= this.txtValor.Text.Length)
                    {
                        e.Handled = true;
                        if (ReproducirSonido)
                        {
                            // Stop before Play restarts the sound, so rapid rejections each beep
                            // from the beginning.
                            sonido.Stop();
                            sonido.Play();
                        }
                        else
                        {
                            ReproducirSonido = true;
                        }
                        PonerFondoRojo(e);
                        // After 100 ms the focused background returns, which ends the red flash.
                        VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                        {
                            this.AplicarColorFondo(true);
                        });
                    }
                }
            }
            if (!AceptaNegativos)
            {
                // A minus from the numeric keypad is refused when negatives are not allowed. The
                // return skips all later handling, including navigation.
                if (e.Key.Equals(Key.Subtract))
                {
                    e.Handled = true;
                    PonerFondoRojo(null);
                    return;
                }
            }
            if (!AceptaValorCero)
            {
                // Only a keypad zero on an empty box is stopped here. A top-row zero is caught by
                // TextChanged when the text becomes "0".
                if (e.Key.Equals(Key.NumPad0) && string.IsNullOrEmpty(((TextBox)sender).Text))
                {
                    e.Handled = true;
                    PonerFondoRojo(null);
                    return;
                }
            }
            // Per-type rules run only for keys that the length and sign checks did not already
            // block.
            if (!e.Handled)
            {
                switch (this._tipoDato)
                {
                    case enumTipoDato.Numerico:
                        // KeyDown runs before the key's character is inserted, so this cleans the
                        // existing text. For example, "1.2.3" becomes "1.23" with the caret at the
                        // end.
                        string NuevoDato = this.SoloUnCaracter('.', this.txtValor.Text);
                        if (this.txtValor.Text.Length != NuevoDato.Length)
                        {
                            this.txtValor.Text = NuevoDato;
                            this.txtValor.SelectionStart = this.txtValor.Text.Length;
                            this._textChanged = false;
                        }
                        break;
                    case enumTipoDato.Alfabetico:
                        // The keypad minus is refused in letter-only fields.
                        if (e.Key == Key.Subtract)
                        {
                            e.Handled = true;
                        }
                        break;
                    case enumTipoDato.Alfanumerico:
                        if (e.Key == Key.Subtract)
                        {
                            e.Handled = true;
                        }
                        break;
                    case enumTipoDato.NumericoSinPunto:
                        if (e.Key == Key.Subtract)
                        {
                            // The keypad minus toggles a leading sign instead of inserting a
                            // character. For example, "15" becomes "-15" and "-15" becomes "15",
                            // with the caret moved to the end.
                            if (this.txtValor.Text.Length > 0 && this.txtValor.Text.Substring(0, 1) == "-")
                            {
                                this.txtValor.Text = this.txtValor.Text.Substring(1, this.txtValor.Text.Length - 1);
                            }
                            else
                            {
                                this.txtValor.Text = "-" + this.txtValor.Text;
                            }
                            this.txtValor.SelectionStart = this.txtValor.Text.Length;
                            e.Handled = true;
                        }
                        break;
                    case enumTipoDato.NumericoFiltro:
                        if (e.Key == Key.Subtract)
                        {
                            // A minus is refused at the start of the text or directly after a
                            // comma. PonerFondoRojo(e) marks the key handled.
                            if (this.txtValor.SelectionStart == 0)
                            {
                                this.PonerFondoRojo(e);
                            }
                            else
                            {
                                string caracter = this.txtValor.Text.Substring(this.txtValor.SelectionStart - 1, 1);
                                if (caracter == ",")
                                {
                                    this.PonerFondoRojo(e);
                                }
                            }
                        }

                        if (e.PlatformKeyCode == 188) // La ',' se omitió
                        {
                            // A comma is refused at the start of the text or directly after a
                            // minus or another comma.
                            if (this.txtValor.SelectionStart == 0)
                            {
                                this.PonerFondoRojo(e);
                            }
                            else
                            {
                                string caracter = this.txtValor.Text.Substring(this.txtValor.SelectionStart - 1, 1);
                                if (caracter == "-" || caracter == ",")
                                {
                                    this.PonerFondoRojo(e);
                                }
                            }
                        }
                        break;
                    case enumTipoDato.NumericoComa:
                        if (e.PlatformKeyCode == 188) // La ',' se omitió
                        {
                            // A comma is refused at the start of the text or directly after a
                            // minus or another comma.
                            if (this.txtValor.SelectionStart == 0)
                            {
                                this.PonerFondoRojo(e);
                            }
                            else
                            {
                                string caracter = this.txtValor.Text.Substring(this.txtValor.SelectionStart - 1, 1);
                                if (caracter == "-" || caracter == ",")
                                {
                                    this.PonerFondoRojo(e);
                                }
                            }
                        }
                        break;
                    case enumTipoDato.NumericoEspacio:
                        if (e.Key == Key.Space)
                        {
                            // A space is refused at the start of the text or directly after
                            // another space.
                            if (this.txtValor.SelectionStart == 0)
                            {
                                this.PonerFondoRojo(e);
                            }
                            else
                            {
                                string caracter = this.txtValor.Text.Substring(this.txtValor.SelectionStart - 1, 1);
                                if (caracter == " ")
                                {
                                    this.PonerFondoRojo(e);
                                }
                            }
                        }
                        break;
                    case enumTipoDato.NumericoGuion:
                        if (e.Key == Key.Subtract)
                        {
                            // A minus is refused at the start of the text, directly after another
                            // minus, or whenever the text already contains one, so at most one
                            // minus can exist.
                            if (this.txtValor.SelectionStart == 0)
                            {
                                this.PonerFondoRojo(e);
                            }
                            else
                            {
                                string caracter = this.txtValor.Text.Substring(this.txtValor.SelectionStart - 1, 1);
                                if (caracter == "-")
                                {
                                    this.PonerFondoRojo(e);
                                }
                                if (this.txtValor.Text.LastIndexOf('-') != -1)
                                {
                                    this.PonerFondoRojo(e);
                                }
                            }
                        }
                        break;
                    case enumTipoDato.Estructura:
                        if (e.Key == Key.Subtract)
                        {
                            // The keypad minus is refused in Estructura fields; the hyphen itself
                            // is only filtered in TextChanged.
                            e.Handled = true;
                        }
                        break;
                    case enumTipoDato.AlfanumericoRFC:
                        // RFCs are checked only when a next-navigation key is pressed; other keys
                        // pass on to TextChanged filtering.
                        if (Tools.teclaNavegacionSiguiente(e))
                        {
                            // Text that was already accepted is not checked again, so a confirmed
                            // RFC with a mismatched verifier digit can move on.
                            if (this.txtValor.Text != "" && this.txtValor.Text != _RFC_CURP_Valido)
                            {
                                // The single letters N and E expand to the two generic RFC strings
                                // before validation.
                                if (this.txtValor.Text == "N")
                                {
                                    this.txtValor.Text = "XAXX010101000";
                                }
                                if (this.txtValor.Text == "E")
                                {
                                    this.txtValor.Text = "XEXX010101000";
                                }
                                enumResultadoValidacionRFC EsCorrecto = this.ValidarRFC(this.txtValor.Text);
                                if (EsCorrecto != enumResultadoValidacionRFC.RFC_Correcto)
                                {
                                    this.PonerFondoRojo(e);
                                    e.Handled = true;
                                    AplicaEnter = false;
                                    VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                    {
                                        this.AplicarColorFondo(true);
                                    });
                                    // Only a verifier-digit mismatch offers an override. Other
                                    // failures just flash red and keep the key blocked.
                                    switch (EsCorrecto)
                                    {
                                        case enumResultadoValidacionRFC.DigitoVerificador_Incorrecto:
                                            // Set before the dialog opens, so the LostFocus caused
                                            // by the dialog does not revert the text.
                                            _validandoRFCoCURP = true;
                                            string rfcInvalido = this.txtValor.Text;
                                            // The snapshot is captured now because refocusing
                                            // through GotFocus overwrites ValorAnterior. The
                                            // Corregir branch restores it 100 ms later.
                                            object valorAnt = this.ValorAnterior;
                                            // Shows the last character of the typed RFC, which is
                                            // its verifier digit, in the message.
                                            string digito = rfcInvalido.Substring(rfcInvalido.Length - 1, 1);
                                            string aceptarTxt = "Es correcto";
                                            string cancelarTxt = "Corregir";
                                            CajaAlerta.Mostrar(string.Format("No coincide el Dígito Verificador {0} \nVerifique exhaustivamente.", digito), enumTipoAlerta.question, enumTipoSecuenciaBotones.SiNo, (s, a) =>
                                            {
                                                if (((enumTipoBotonAlerta)s) == enumTipoBotonAlerta.Si)
                                                {
                                                    // Caching the confirmed value lets the next key skip
                                                    // validation. The control then marks the record
                                                    // modified and moves on from inside the callback.
                                                    this.RFC_CURP_Valido = rfcInvalido;
                                                    this.ModificaBarraBotones();
                                                    this.EnviarSiguiente(this.ControlSiguiente);
                                                }
                                                else
                                                {
                                                    this.txtValor.Focus();
                                                    Tools.TimerUnaSolaVez(100, (sss, aaa) => { ValorAnterior = valorAnt; });
                                                    // Leaves the caret just before the verifier digit
                                                    // for correction.
                                                    this.txtValor.SelectionStart = this.txtValor.Text.Length - 1;
                                                }
                                            }, "", AceptarBoton: "_Aceptar", AlternoBoton: aceptarTxt, CancelarBoton: cancelarTxt, CancelarTexto: "_Cancelar", Ancho: 270);
                                            break;
                                    }
                                }
                                else
                                {
                                    // The generic foreign RFC triggers a notice. Because
                                    // AplicaEnter stays false, only the notice's callback moves
                                    // focus, and the shared navigation below does not move it a
                                    // second time.
                                    if (this.txtValor.Text == "XEXX010101000")
                                    {
                                        if (_mostrarMensajeRfcExtranjero)
                                        {
                                            e.Handled = true;
                                            AplicaEnter = false;
                                            int TipoDeAlerta = 1;
                                            int SecuenciasDeBotones = 0;
                                            CajaAlerta.Mostrar("El RFC Genérico para extranjeros es indicativo de que facturará con IVA a tasa cero en automático.", (enumTipoAlerta)TipoDeAlerta, (enumTipoSecuenciaBotones)SecuenciasDeBotones, (s, a) =>
                                            {
                                                this.ModificaBarraBotones();
                                                this.EnviarSiguiente(this.ControlSiguiente);
                                            }, "");
                                        }
                                    }
                                    // A valid RFC is cached so that pressing the key again skips
                                    // validation.
                                    this.RFC_CURP_Valido = this.txtValor.Text;
                                    e.Handled = false;
                                }
                            }
                        }
                        else
                        {
                            e.Handled = false;
                        }
                        break;
                    case enumTipoDato.AlfanumericoCURP:
                        if (Tools.teclaNavegacionSiguiente(e))
                        {
                            if (this.txtValor.Text != "" && this.txtValor.Text != _RFC_CURP_Valido)
                            {
                                // Assigned only in the branch that compares the CURP with the RFC
                                // of the preceding field.
                                System.EventHandler callback = null;
                                object valorAnt = this.ValorAnterior;
                                enumResultadoValidacionCURP EsCorrecto = this.ValidarCURP(this.txtValor.Text);
                                if (EsCorrecto != enumResultadoValidacionCURP.CURP_Correcta)
                                {
                                    this.PonerFondoRojo(e);
                                    e.Handled = true;
                                    AplicaEnter = false;
                                    VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                    {
                                        this.AplicarColorFondo(true);
                                    });
                                    switch (EsCorrecto)
                                    {
                                        // Same confirm-or-correct dialog as for RFC. Answering Si
                                        // caches the CURP and moves on; answering No refocuses and
                                        // restores the snapshot 100 ms later.
                                        case enumResultadoValidacionCURP.DigitoVerificador_Incorreto:
                                            _validandoRFCoCURP = true;
                                            string curpInvalida = this.txtValor.Text;
                                            valorAnt = this.ValorAnterior;
                                            string digito = curpInvalida.Substring(curpInvalida.Length - 1, 1);
                                            string aceptarTxt = "Es correcto";
                                            string cancelarTxt = "Corregir";
                                            CajaAlerta.Mostrar(string.Format("No coincide el Dígito Verificador {0}\nVerifique exhaustivamente.", digito), enumTipoAlerta.question, enumTipoSecuenciaBotones.SiNo, (s, a) =>
                                            {
                                                if (((enumTipoBotonAlerta)s) == enumTipoBotonAlerta.Si)
                                                {
                                                    this.RFC_CURP_Valido = curpInvalida;
                                                    this.ModificaBarraBotones();
                                                    this.EnviarSiguiente(this.ControlSiguiente);
                                                }
                                                else
                                                {
                                                    this.txtValor.Focus();
                                                    Tools.TimerUnaSolaVez(100, (sss, aaa) => { ValorAnterior = valorAnt; });
                                                    this.txtValor.SelectionStart = this.txtValor.Text.Length - 1;
                                                }
                                            }, "", AceptarBoton: "_Aceptar", AlternoBoton: aceptarTxt, CancelarBoton: cancelarTxt, CancelarTexto: "_Cancelar", Ancho: 270);
                                            break;
                                    }
                                }
                                else
                                {
                                    // When the previous control is an RFC field, the first 10
                                    // characters of both values must agree. For example, an RFC
                                    // starting "ABCD800101" requires a CURP starting "ABCD800101",
                                    // otherwise a Si/No question appears.
                                    if (this.ControlAnterior.GetType() == typeof(CajaTexto))
                                    {
                                        CajaTexto controlAnterior = (CajaTexto)this.ControlAnterior;
                                        if (controlAnterior.TipoDato == enumTipoDato.AlfanumericoRFC)
                                        {
                                            // The comparison runs only when the RFC has at least
                                            // 10 characters.
                                            if (controlAnterior.Text.Length >= 10 && controlAnterior.Text.Substring(0, 10) != this.txtValor.Text.Substring(0, 10))
                                            {
                                                this.PonerFondoRojo(e);
                                                e.Handled = true;
                                                AplicaEnter = false;
                                                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                                {
                                                    this.AplicarColorFondo(true);
                                                });
                                                _validandoRFCoCURP = true;
                                                valorAnt = this.ValorAnterior;
                                                callback = (s, a) =>
                                                {
                                                    if (((enumTipoBotonAlerta)s) == enumTipoBotonAlerta.Si)
                                                    {
                                                        this.ModificaBarraBotones();
                                                        this.EnviarSiguiente(this.ControlSiguiente);
                                                    }
                                                    else
                                                    {
                                                        this.txtValor.Focus();
                                                        Tools.TimerUnaSolaVez(100, (sss, aaa) => { ValorAnterior = valorAnt; });
                                                        this.txtValor.SelectionStart = this.txtValor.Text.Length - 1;
                                                    }
                                                };
                                                String rfcEscrito = "Los primeros 10 caracteres del R.F.C. y C.U.R.P. no coinciden. \r\n¿Desea aceptar la C.U.R.P.?";
                                                VelleLio.Silverlight.Controls.enumTipoAlerta tipoAlerta = VelleLio.Silverlight.Controls.enumTipoAlerta.question;
                                                VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones tipoBoton = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SiNo;
                                                CajaAlerta.Mostrar(rfcEscrito, tipoAlerta, tipoBoton, callback, "", AceptarBoton: "_Aceptar", AlternoBoton: "_Si", CancelarBoton: "_No", CancelarTexto: "_Cancelar", Ancho: 270);
                                            }
                                            else
                                            {
                                                // The CURP is cached only when the two prefixes
                                                // agree, or when the previous field is not an RFC.
                                                this.RFC_CURP_Valido = this.txtValor.Text;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.RFC_CURP_Valido = this.txtValor.Text;
                                    }
                                }
                            }
                        }
                        else
                        {
                            e.Handled = false;
                        }
                        break;
                    case enumTipoDato.Email:
                        // Each comma-separated item is tested as split, without trimming, and the
                        // first failure stops the whole handler.
                        if (Tools.teclaNavegacionSiguiente(e))
                        {
                            if (txtValor.Text != "")
                            {
                                foreach (string item in txtValor.Text.Split(','))
                                {
                                    bool esEmail = System.Text.RegularExpressions.Regex.IsMatch(item, this._variableEmail);
                                    if (!esEmail)
                                    {
                                        AplicaEnter = false;
                                        this.PonerFondoRojo(e);
                                        VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                        {
                                            this.AplicarColorFondo(true);
                                        });
                                        // This return skips the CajaTexto_KeyDown event and all
                                        // navigation. PonerFondoRojo(e) has already marked the key
                                        // handled.
                                        return;
                                    }
                                    e.Handled = false;
                                }
                            }
                            else
                            {
                                e.Handled = false;
                            }
                        }
                        else
                        {
                            e.Handled = false;
                        }
                        break;
                    case enumTipoDato.Hora:

                        // Reads the caret again after any Home or End handling above. The position
                        // checks below work on this value.
                        SelectionStart = this.txtValor.SelectionStart;
                        // The current time's parts are the defaults for any minutes or seconds the
                        // user leaves blank when committing.
                        int Hora = DateTime.Now.Hour;
                        int Minuto = DateTime.Now.Minute;
                        int Segundo = DateTime.Now.Second;
                        // Allows only digits, the navigation keys, Left, Right, Delete, Back, F8
                        // and F9. Any other key flashes red and is blocked.
                        if (!this.esNumero(e, false) && !Tools.teclaNavegacionAnterior(e) && !Tools.teclaNavegacionSiguiente(e) && e.Key != Key.Left && e.Key != Key.Right && e.Key != Key.Delete && e.Key != Key.Back && e.Key != Key.F8 && e.Key != Key.F9)
                        {
                            this.PonerFondoRojo();
                            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                            {
                                this.AplicarColorFondo(true);
                            });
                            e.Handled = true;
                        }
                        else
                        {
                            e.Handled = false;
                        }

                        //Indica que se presionó ALT
                        if (System.Windows.Input.Keyboard.Modifiers == ModifierKeys.Alt)
                        {
                            // Any key pressed while Alt alone is held is blocked, and the insert
                            // helper's AplicaInsert is turned off.
                            e.Handled = true;
                            _servicioInsert.AplicaInsert = false;
                        }

                        //Indica que se presionó CTRL
                        if (System.Windows.Input.Keyboard.Modifiers == ModifierKeys.Control)
                        {
                            e.Handled = true;
                            _servicioInsert.AplicaInsert = false;
                        }

                        //Indica que se presionó CTRL + V
                        if (e.Key == Key.V && System.Windows.Input.Keyboard.Modifiers == ModifierKeys.Control)
                        {
                            e.Handled = true;
                            _servicioInsert.AplicaInsert = false;
                        }

                        
                        //Las teclas ALT y CTRL no aplican
                        if (e.Key == Key.Alt || e.Key == Key.Ctrl)
                        {
                            e.Handled = true;
                            _servicioInsert.AplicaInsert = false;
                        }

                        switch (e.Key)
                        {
                            case Key.F9:
                                // F9 fills in the current time, commits it to Text and then
                                // navigates onward like Enter.
                                this.Hora = DateTime.Now;
                                this.txtValor.Text = string.Format("{0}:{1}:{2}", this.Hora.Value.Hour.ToString("0#"), this.Hora.Value.Minute.ToString("0#"), this.Hora.Value.Second.ToString("0#"));
                                this.Text = this.txtValor.Text;
                                if (this.txtValor.Text == "" && this.EsObligatorio)
                                {
                                    this.CancelarNavegacion = true;
                                    string message = this.TextoObligatorio;
                                    int TipoDeAlerta = 3;
                                    int SecuenciasDeBotones = 0;
                                    CajaAlerta.Mostrar(message, (enumTipoAlerta)TipoDeAlerta, (enumTipoSecuenciaBotones)SecuenciasDeBotones, (sender1, e1) =>
                                    {
                                        Tools.TimerUnaSolaVez(100, (s, a) => { this.Focus(); });
                                    }, "");
                                }
                                // AplicaEnter is still true at this point, so F9 always runs
                                // LanzarAntesEnviarSiguiente and then navigates unless that step
                                // cancels.
                                if (AplicaEnter)
                                {
                                    this.LanzarAntesEnviarSiguiente();
                                    if (!this.CancelarNavegacion)
                                    {
                                        this.EnviarSiguiente(this.ControlSiguiente);
                                    }
                                    this.CancelarNavegacion = false;
                                }
                                break;
                        }
                        if (!e.Handled)
                        {
                            // Typing over a partial or full selection (1 to 8 characters, and the
                            // whole text is 8) restarts the entry. For example, selecting
                            // "12:34:56" and typing 5 gives "5_:__:__" with the caret at 1.
                            if (this.txtValor.SelectionLength > 0 && this.txtValor.SelectionLength < 9 && e.Key != Key.Left && e.Key != Key.Right && e.Key != Key.Delete && e.Key != Key.Back && !Tools.teclaNavegacionAnterior(e) && !Tools.teclaNavegacionSiguiente(e) && e.Key != Key.F8 && e.Key != Key.F9)
                            {
                                this.PonerFondoRojo();
                                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                {
                                    this.AplicarColorFondo(true);
                                });
                                e.Handled = true;
                                if (this.esNumero(e, false))
                                {
                                    this.txtValor.Text = this.ConvertKeyToString(e) + "_:__:__";
                                    this.txtValor.SelectionStart = 1;
                                }
                                else
                                {
                                    this.txtValor.Text = _mask;
                                }
                                _servicioInsert.AplicaInsert = false;
                            }
                            else
                            {
                                e.Handled = false;
                            }
                        }
                        // A caret at index 2 or 5 is on a colon slot, so a digit there is refused.
                        if (SelectionStart == 2 || SelectionStart == 5)
                        {
                            if (this.esNumero(e, false))
                            {
                                this.PonerFondoRojo();
                                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                {
                                    this.AplicarColorFondo(true);
                                });
                                e.Handled = true;
                            }
                        }

                        // Back is replaced by slot-aware erasing that keeps the colons in place. A
                        // fully selected 8-character text resets to the mask and clears Hora.
                        if (e.Key == Key.Back)
                        {
                            e.Handled = true;
                            if (this.txtValor.SelectionLength == 8)
                            {
                                this.txtValor.Text = _mask;
                                AplicaEnter = true;
                                this.Hora = null;
                            }
                            // Erases the slot before the caret. From "12:34:56": caret 1 gives
                            // "_2:34:56"; caret 3 gives "1_:34:56" with the caret at 1; caret 4
                            // gives "12:_4:56"; caret 6 gives "12:3_:56" with the caret at 4;
                            // caret 8 gives "12:34:5_".
                            switch (SelectionStart)
                            {
                                case 1:
                                    this.txtValor.Text = "_" + this.txtValor.Text.Substring(SelectionStart, this.txtValor.Text.Length - SelectionStart);
                                    this.txtValor.SelectionStart = SelectionStart - 1;
                                    break;
                                case 2:
                                case 3:
                                    this.txtValor.Text = this.txtValor.Text.Substring(0, 1) + "_:" + this.txtValor.Text.Substring(3, this.txtValor.Text.Length - 3);
                                    this.txtValor.SelectionStart = 1;
                                    break;
                                case 4:
                                    this.txtValor.Text = this.txtValor.Text.Substring(0, 2) + ":_" + this.txtValor.Text.Substring(4, this.txtValor.Text.Length - 4);
                                    this.txtValor.SelectionStart = 3;
                                    break;
                                case 5:
                                case 6:
                                    this.txtValor.Text = this.txtValor.Text.Substring(0, 4) + "_:" + this.txtValor.Text.Substring(6, this.txtValor.Text.Length - 6);
                                    this.txtValor.SelectionStart = 4;
                                    break;
                                case 7:
                                case 8:
                                    this.txtValor.Text = this.txtValor.Text.Substring(0, SelectionStart - 1) + "_" + this.txtValor.Text.Substring(SelectionStart, this.txtValor.Text.Length - SelectionStart);
                                    this.txtValor.SelectionStart = SelectionStart - 1;
                                    break;
                                case 10:
                                    this.txtValor.Text = this.txtValor.Text.Substring(0, SelectionStart - 1) + "_";
                                    this.txtValor.SelectionStart = SelectionStart - 1;
                                    break;
                            }
                        }

                        // Delete is only handled when no earlier rule consumed the key. It blanks
                        // the slot at the caret and leaves the caret where it is.
                        if (e.Key == Key.Delete && e.Handled == false)
                        {
                            e.Handled = true;
                            if (this.txtValor.SelectionLength == 8)
                            {
                                this.txtValor.Text = _mask;
                            }
                            // From "12:34:56": caret 0 gives "_2:34:56", caret 3 gives "12:_4:56"
                            // and caret 7 gives "12:34:5_". Carets on the colons (2 and 5) change
                            // nothing.
                            switch (SelectionStart)
                            {
                                case 0:
                                    this.txtValor.Text = "_" + this.txtValor.Text.Substring(SelectionStart + 1, this.txtValor.Text.Length - (SelectionStart + 1));
                                    this.txtValor.SelectionStart = SelectionStart;
                                    break;
                                case 1:
                                case 3:
                                case 4:
                                case 6:
                                    this.txtValor.Text = this.txtValor.Text.Substring(0, SelectionStart) + "_" + this.txtValor.Text.Substring(SelectionStart + 1, this.txtValor.Text.Length - (SelectionStart + 1));
                                    this.txtValor.SelectionStart = SelectionStart;
                                    break;
                                case 7:
                                    this.txtValor.Text = this.txtValor.Text.Substring(0, SelectionStart) + "_";
                                    this.txtValor.SelectionStart = SelectionStart;
                                    break;
                            }
                        }

                        if (!e.Handled)
                        {
                            // A next-navigation key commits the time. An untouched mask becomes
                            // empty first, so an obligatory field raises its alert.
                            if (Tools.teclaNavegacionSiguiente(e))
                            {
                                if (this.txtValor.Text == _mask)
                                {
                                    this.txtValor.Text = "";
                                    this._textChanged = false;
                                }

                                if (this.txtValor.Text == "" && this.EsObligatorio)
                                {
                                    this.CancelarNavegacion = true;
                                    string message = this.TextoObligatorio;
                                    int TipoDeAlerta = 3;
                                    int SecuenciasDeBotones = 0;
                                    CajaAlerta.Mostrar(message, (enumTipoAlerta)TipoDeAlerta, (enumTipoSecuenciaBotones)SecuenciasDeBotones, (sender1, e1) =>
                                    {
                                        Tools.TimerUnaSolaVez(100, (s, a) => { this.Focus(); });
                                    }, "");
                                }
                                // Builds a DateTime for today from whatever parts were typed. A
                                // blank entry commits null instead.
                                if (this.txtValor.Text.Length > 0)
                                {
                                    DateTime? NuevaHora = null;
                                    string[] valor = this.txtValor.Text.Split(':');
                                    if (AplicaEnter)
                                    {
                                        // An entry with only the hour, such as "12:__:__", takes
                                        // the current minutes and seconds. An hour of 24 or more
                                        // makes the DateTime constructor throw, which is handled
                                        // as an invalid time.
                                        if (int.TryParse(valor[0], out Hora))
                                        {
                                            if (Hora < 0 && Hora > 24)
                                            {
                                                this.MensajeFoco = "Hora no valida. Rango Valido: 0 - 24.";
                                                this.MostrarMensajeFoco();
                                            }
                                            else if (this.txtValor.Text == Hora.ToString("0#") + ":__:__")
                                            {
                                                try
                                                {
                                                    NuevaHora = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Hora, Minuto, Segundo);
                                                }
                                                catch
                                                {
                                                    NuevaHora = null;
                                                    AplicaEnter = false;
                                                    this.PonerFondoRojo();
                                                    e.Handled = true;
                                                    VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                                    {
                                                        this.AplicarColorFondo(true);
                                                    });
                                                    this.MensajeFoco = "Hora No Valida.";
                                                    this.MostrarMensajeFoco();
                                                }
                                            }
                                        }
                                        // The minute branch runs only after the hour branch has
                                        // produced a value.
                                        if (int.TryParse(valor[1], out Minuto) && NuevaHora != null)
                                        {
                                            if (Minuto < 0 && Minuto > 59)
                                            {
                                                this.MensajeFoco = "Minuto no valido. Permitidos del 0-59.";
                                                this.MostrarMensajeFoco();
                                            }
                                            else if (this.txtValor.Text == Hora.ToString("0#") + ":" + Minuto.ToString("0#") + ":" + "__")
                                            {
                                                try
                                                {
                                                    NuevaHora = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Hora, Minuto, Segundo);
                                                }
                                                catch
                                                {
                                                    NuevaHora = null;
                                                    AplicaEnter = false;
                                                    this.PonerFondoRojo();
                                                    e.Handled = true;
                                                    VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                                    {
                                                        this.AplicarColorFondo(true);
                                                    });
                                                    this.MensajeFoco = "Hora No Valida.";
                                                    this.MostrarMensajeFoco();
                                                }
                                            }
                                        }
                                        // An entry with hour and minute, such as "12:34:__", keeps
                                        // both and takes the current seconds.
                                        if (this.txtValor.Text == Hora.ToString("0#") + ":" + Minuto.ToString("0#") + ":" + "__")
                                        {
                                            try
                                            {
                                                NuevaHora = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Hora, Minuto, Segundo);
                                            }
                                            catch
                                            {
                                                NuevaHora = null;
                                                AplicaEnter = false;
                                                this.PonerFondoRojo();
                                                e.Handled = true;
                                                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                                {
                                                    this.AplicarColorFondo(true);
                                                });
                                                this.MensajeFoco = "Hora No Valida.";
                                                this.MostrarMensajeFoco();
                                            }
                                        }
                                        // A complete entry, such as "12:34:56", is taken as typed.
                                        if (int.TryParse(valor[2], out Segundo))
                                        {
                                            if (this.txtValor.Text == Hora.ToString("0#") + ":" + Minuto.ToString("0#") + ":" + Segundo.ToString("0#"))
                                            {
                                                try
                                                {
                                                    NuevaHora = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Hora, Minuto, Segundo);
                                                }
                                                catch
                                                {
                                                    NuevaHora = null;
                                                    AplicaEnter = false;
                                                    this.PonerFondoRojo();
                                                    e.Handled = true;
                                                    VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                                    {
                                                        this.AplicarColorFondo(true);
                                                    });
                                                    this.MensajeFoco = "Hora No Valida.";
                                                    this.MostrarMensajeFoco();
                                                }
                                            }
                                        }

                                        // Any partly filled slot leaves NuevaHora null. For
                                        // example, "1_:__:__" fails every parse and is refused
                                        // with "Hora No Valida.".
                                        if (NuevaHora == null)
                                        {
                                            AplicaEnter = false;
                                            this.PonerFondoRojo();
                                            e.Handled = true;
                                            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                            {
                                                this.AplicarColorFondo(true);
                                            });
                                            this.MensajeFoco = "Hora No Valida.";
                                            this.MostrarMensajeFoco();
                                        }
                                        else
                                        {
                                            // Rewrites the box from the DateTime, so defaulted
                                            // parts appear. For example, "07:05:__" becomes
                                            // "07:05:" followed by the current seconds.
                                            Hora = NuevaHora.Value.Hour;
                                            Minuto = NuevaHora.Value.Minute;
                                            Segundo = NuevaHora.Value.Second;
                                            this.txtValor.Text = string.Format("{0}:{1}:{2}", Hora.ToString("0#"), Minuto.ToString("0#"), Segundo.ToString("0#"));
                                            this.Hora = NuevaHora;
                                            e.Handled = false;
                                        }
                                    }
                                }
                                else
                                {
                                    this.Hora = null;
                                    e.Handled = false;
                                }
                            }
                            else
                            {
                                e.Handled = false;
                            }
                        }
                        break;
                }

                // Shared handling that runs for every type once the per-type rules have let the
                // key through.
                if (!e.Handled)
                {
                    // The duplicate check receives the committed Text. Clearing AplicaEnter leaves
                    // navigation to the persistence manager.
                    if (Tools.teclaNavegacionSiguiente(e) && ValidarDuplicado)
                    {
                        e.Handled = false;
                        this.Text = this.txtValor.Text;
                        AplicaEnter = false;
                        if (PManager != null)
                        {
                            PManager.ValidarDuplicado(this, null);
                        }
                        else if (this.PopupBase != null)
                        {
                            if (this.PopupBase.PManager != null)
                            {
                                this.PopupBase.PManager.ValidarDuplicado(this, null);
                            }
                        }
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }

                // With a catalog attached, Up, PageUp, Down, PageDown and Enter operate the open
                // popup list.
                if (!string.IsNullOrEmpty(this.NombreEntidad))
                {

                    //Si se presionó la tecla UP
                    if (e.Key.Equals(Key.Escape) || e.Key.Equals(Key.Up) || e.Key.Equals(Key.PageUp))
                    {
                        // While the list is open, Up moves the selection up by one.
                        // CancelarNavegacion keeps the navigation code below from moving focus.
                        if (listaCatalogo.IsOpen && e.Key.Equals(Key.Up))
                        {
                            CancelarNavegacion = true;
                            if (this.lstItems.SelectedIndex > 0)
                            {
                                this.lstItems.SelectedIndex--;
                            }
                        }
                        else if (listaCatalogo.IsOpen && e.Key.Equals(Key.PageUp))
                        {
                            CancelarNavegacion = true;
                            if (this.lstItems.SelectedIndex >= 0)
                            {
                                // PageUp moves up by 5 with a floor of 0; for example, index 7
                                // goes to 2 and index 3 goes to 0.
                                if (this.lstItems.SelectedIndex - 5 >= 0)
                                {
                                    this.lstItems.SelectedIndex = this.lstItems.SelectedIndex - 5;
                                }
                                else
                                {
                                    this.lstItems.SelectedIndex = 0;
                                }
                            }
                        }
                    }
                    //Si se presionó la tecla DOWN o ENTER
                    else if (e.Key.Equals(Key.Enter) || e.Key.Equals(Key.Down) || e.Key.Equals(Key.Tab) || e.Key.Equals(Key.PageDown))
                    {
                        if (listaCatalogo.IsOpen && e.Key.Equals(Key.Down))
                        {
                            CancelarNavegacion = true;
                            // Down stops at the last row of the current ItemsSource.
                            if (this.lstItems.SelectedIndex < ((IList<ConsultaGenericaBasica>)this.lstItems.ItemsSource).Count - 1)
                            {
                                this.lstItems.SelectedIndex++;
                            }
                        }
                        else if (listaCatalogo.IsOpen && e.Key.Equals(Key.PageDown))
                        {
                            CancelarNavegacion = true;
                            if (this.lstItems.SelectedIndex >= 0)
                            {
                                // PageDown moves down by 5 with a ceiling at the last row; for
                                // example, with 20 rows, index 17 goes to 19.
                                if (this.lstItems.SelectedIndex + 5 <= this.lstItems.Items.Count - 1)
                                {
                                    this.lstItems.SelectedIndex = this.lstItems.SelectedIndex + 5;
                                }
                                else
                                {
                                    this.lstItems.SelectedIndex = this.lstItems.Items.Count - 1;
                                }
                            }
                        }
                        else if (listaCatalogo.IsOpen && e.Key.Equals(Key.Enter))
                        {
                            if (this.lstItems.SelectedItem != null)
                            {
                                // Enter applies the highlighted row through its ClaveNombre, which
                                // replaces Text with that row's Clave.
                                AplicaSeleccionCatalogo((this.lstItems.SelectedItem as ConsultaGenericaBasica).ClaveNombre);
                            }
                        }
                    }

                }
                if (!e.Handled)
                {
                    // Subscribers see only keys that are still unhandled. Their handlers cannot
                    // stop the navigation that follows.
                    if (this.CajaTexto_KeyDown != null)
                    {
                        this.CajaTexto_KeyDown(txtValor.Text, e);
                        e.Handled = false;
                    }
                }
                if (!e.Handled)
                {
                    // Backward navigation is skipped for multi-line boxes, which use Escape
                    // instead. An untouched time mask is committed as empty.
                    if (Tools.teclaNavegacionAnterior(e) && !this.txtValor.AcceptsReturn)
                    {
                        if (this.TipoDato == enumTipoDato.Hora)
                        {
                            if (this.txtValor.Text == _mask)
                            {
                                this.txtValor.Text = "";
                                this._textChanged = false;
                            }
                        }
                        // Commits the box text to Text before focus leaves the field.
                        this.Text = this.txtValor.Text;
                        if (AplicaEnter)
                        {
                            if (!this.CancelarNavegacion)
                            {
                                this.EnviarAnterior(this.ControlAnterior);
                            }
                            this.CancelarNavegacion = false;
                        }
                    }
                    else if (e.Key == Key.Escape && this.txtValor.AcceptsReturn)
                    {
                        this.Text = this.txtValor.Text;
                        if (AplicaEnter)
                        {
                            if (!this.CancelarNavegacion)
                            {
                                this.EnviarAnterior(this.ControlAnterior);
                            }
                            this.CancelarNavegacion = false;
                        }
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
                if (!e.Handled)
                {
                    // Forward navigation commits Text first. An empty obligatory field shows its
                    // alert, cancels the move and refocuses the box after 500 ms.
                    if (Tools.teclaNavegacionSiguiente(e))
                    {
                        if (!this.txtValor.AcceptsReturn)
                        {
                            this.Text = this.txtValor.Text;
                            if (this.txtValor.Text == "" && this.EsObligatorio)
                            {
                                this.CancelarNavegacion = true;
                                string message = this.TextoObligatorio;
                                int TipoDeAlerta = 3;
                                int SecuenciasDeBotones = 0;
                                CajaAlerta.Mostrar(message, (enumTipoAlerta)TipoDeAlerta, (enumTipoSecuenciaBotones)SecuenciasDeBotones, (sender1, e1) =>
                                {
                                    this.Foco(500);
                                }, "");
                            }
                        }
                        else
                        {
                            e.Handled = false;
                        }
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
                if (!e.Handled)
                {
                    if (Tools.teclaNavegacionSiguiente(e))
                    {
                        if (!this.txtValor.AcceptsReturn)
                        {
                            if (AplicaEnter)
                            {
                                // LanzarAntesEnviarSiguiente runs before CancelarNavegacion is
                                // checked. The flag is reset afterwards so it never carries over
                                // to the next key.
                                this.LanzarAntesEnviarSiguiente();
                                if (!this.CancelarNavegacion)
                                {
                                    this.EnviarSiguiente(this.ControlSiguiente);
                                }
                                this.CancelarNavegacion = false;
                                return;
                            }
                        }
                    }
                }
            }
        }

        //Permite filtrar caracteres al soltar una tecla
        private void txtValor_KeyUp(object sender, KeyEventArgs e)
        {
            // Restores the focused background on every key release, which also ends any red flash
            // still showing.
            this.AplicarColorFondo(true);
            string valor = this.txtValor.Text;

            // Releasing Alt or Ctrl writes the text back unchanged and turns the insert helper's
            // AplicaInsert off.
            if (e.Key == Key.Alt || e.Key == Key.Ctrl)
            {
                e.Handled = true;
                _servicioInsert.AplicaInsert = false;
                this.txtValor.Text = valor;
            }
            if (!e.Handled)
            {
                // Raised with the current text as sender. e.Handled is set back to false
                // afterwards.
                if (this.CajaTexto_KeyUp != null)
                {
                    this.CajaTexto_KeyUp(txtValor.Text, e);
                    e.Handled = false;
                }
            }
        }

        //Metodo que indica el cambio del texto
        private void txtValor_TextChanged(object sender, TextChangedEventArgs e)
        {

            // Ends up as the final value of _textChanged.
            bool AplicaEnter = true;
            // A lone "0" is cleared before the flag check, so this rule applies even to
            // programmatic changes.
            if (!AceptaValorCero && txtValor.Text.Trim().Equals("0"))
            {
                PonerFondoRojo();
                txtValor.Text = "";
                return;
            }

            // When the flag is false, this pass skips filtering, catalog work and the event. The
            // last line then sets the flag back to true.
            if (this._textChanged)
            {
                if (this.txtValor.Text.Length > 0)
                {
                    string patron = "";
                    string existeEn = "";
                    // Caret position right after the edit. The Hora checks use it to tell which
                    // slot was just typed.
                    int IndexOf = this.txtValor.SelectionStart;
                    this.LongitudPermitida();
                    // An entry that breaks FormatoCaptura is cut by ValidarFormatoCaptura, and
                    // this pass stops there.
                    if (!ValidarFormatoCaptura(this.txtValor.Text))
                    {
                        this.PonerFondoRojo();
                        return;
                    }

                    if (!this.PermitirVariosEspacios)
                    {
                        this.NoDosCaracteresJuntos(' ');
                    }

                    switch (this._tipoDato)
                    {
                        case enumTipoDato.Numerico:
                            // Keeps digits, '.', '@' and '-', then keeps only the first dot. For
                            // example, "1.2.3" with the caret at 5 becomes "1.23" with the caret
                            // at 4.
                            patron = @"[^\d\.@-]";
                            this.ValidarExpresion(patron);
                            string NuevoTexto = this.SoloUnCaracter('.', this.txtValor.Text);
                            if (this.txtValor.Text.Length != NuevoTexto.Length)
                            {
                                this.PonerFondoRojo();
                                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                {
                                    this.AplicarColorFondo(true);
                                });
                                IndexOf = this.txtValor.SelectionStart - (this.txtValor.Text.Length - NuevoTexto.Length);
                                this.txtValor.Text = NuevoTexto;
                                this.txtValor.SelectionStart = this.txtValor.Text.Length;
                                if (IndexOf < 0)
                                {
                                    this.txtValor.SelectionStart = 0;
                                }
                                else
                                {
                                    this.txtValor.SelectionStart = IndexOf;
                                }
                            }
                            break;
                        case enumTipoDato.Alfabetico:
                            // The accented vowels, ñ and Ñ, and the parentheses inside existeEn
                            // all become allowed characters in the class, together with ASCII
                            // letters and whitespace.
                            existeEn = "(áéíóúÁÉÍÓÚ)ñÑ";
                            patron = @"[^" + existeEn + @"a-zA-Z\s]";
                            this.ValidarExpresion(patron);
                            break;
                        case enumTipoDato.Alfanumerico:
                            existeEn = ".";
                            // Keeps '.', word characters, whitespace, '@' and '-'.
                            patron = @"[^" + existeEn + @"\w\s@-]";
                            this.ValidarExpresion(patron);
                            break;
                        case enumTipoDato.Caracteres:
                            // Keeps the listed punctuation, word characters and whitespace.
                            // CaracteresPipe below adds '|' to the same set.
                            existeEn = @"!#$%&\""\(\)\=\?\¡\¿\'\{\}\[\]\+\-\/\*\<\>\,\;\.\:\\";
                            patron = @"[^" + existeEn + @"\w\s\.@-]";
                            this.ValidarExpresion(patron);
                            break;
                        case enumTipoDato.CaracteresPipe:
                            existeEn = @"!#$%&\""\(\)\=\|\?\¡\¿\'\{\}\[\]\+\-\/\*\<\>\,\;\.\:\\";
                            patron = @"[^" + existeEn + @"\w\s\.@-]";
                            this.ValidarExpresion(patron);
                            break;
                        case enumTipoDato.NumericoSinPunto:
                            // Keeps digits, '@' and '-', then keeps a minus only at index 0. For
                            // example, "1-2" becomes "12" and "-1-2" becomes "-12".
                            patron = @"[^\d@-]";
                            this.ValidarExpresion(patron);
                            this.SoloUnCaracterInicio('-');
                            break;
                        case enumTipoDato.NumericoFiltro:
                            // Keeps digits, '-', ',' and '@', drops segments that start with '-',
                            // and collapses double commas. For example, "1,,2" becomes "1,2".
                            patron = @"[^\d\-\,@-]";
                            this.ValidarExpresion(patron);
                            this.ValidaNumericoFiltro();
                            this.NoDosCaracteresJuntos(',');
                            break;
                        case enumTipoDato.NumericoComa:
                            // Keeps digits, '.', '@' and ',', and collapses repeated commas or
                            // dots.
                            patron = @"[^\d\.@,]";
                            this.ValidarExpresion(patron);
                            this.NoDosCaracteresJuntos(',');
                            this.NoDosCaracteresJuntos('.');
                            break;
                        case enumTipoDato.NumericoGuion:
                            // Keeps digits, '@' and '-', and collapses repeated hyphens.
                            patron = @"[^\d\@-]";
                            this.ValidarExpresion(patron);
                            this.NoDosCaracteresJuntos('-');
                            break;
                        case enumTipoDato.NumericoEspacio:
                            // Keeps digits, '@' and spaces, and collapses repeated spaces.
                            patron = @"[^\d\@ ]";
                            this.ValidarExpresion(patron);
                            this.NoDosCaracteresJuntos(' ');
                            break;
                        case enumTipoDato.Estructura:
                            // Keeps only the digit 9, whitespace, '@' and '-'. For example, "99-9"
                            // stays as is and "12" is removed.
                            patron = @"[^9\s@-]";
                            this.ValidarExpresion(patron);
                            break;
                        case enumTipoDato.AlfanumericoRFC:
                            // Uppercasing reassigns Text and moves the caret, so the caret is
                            // saved before and restored after. Letters, Ñ, digits and '&' are
                            // kept.
                            IndexOf = this.txtValor.SelectionStart;
                            this.txtValor.Text = this.txtValor.Text.ToUpper();
                            this.txtValor.SelectionStart = IndexOf;
                            patron = @"[^ñÑa-zA-Z0-9\&]";
                            this.ValidarExpresion(patron);
                            AplicaEnter = _textChanged;
                            break;
                        case enumTipoDato.AlfanumericoCURP:
                            // Same uppercase-and-restore step as for RFC; only ASCII letters and
                            // digits are kept.
                            IndexOf = this.txtValor.SelectionStart;
                            this.txtValor.Text = this.txtValor.Text.ToUpper();
                            this.txtValor.SelectionStart = IndexOf;
                            patron = @"[^a-zA-Z0-9]";
                            this.ValidarExpresion(patron);
                            AplicaEnter = _textChanged;
                            break;
                        case enumTipoDato.AlfanumericoGuion:
                            // Keeps word characters, whitespace, '@' and hyphens.
                            existeEn = @"\-";
                            patron = @"[^" + existeEn + @"\w\s@-]";
                            this.ValidarExpresion(patron);
                            break;
                        case enumTipoDato.Hora:
                            int intTemp = 0;
                            int tempHora = 0;
                            int tempMinuto = 0;
                            // Hides any earlier time notice, so the notice only reflects the
                            // latest keystroke.
                            this.OcultarMensajeFoco();
                            if (this.txtValor.Text.Length > 0)
                            {
                                // Keeps digits, underscores and colons. ValidarExpresion resets
                                // the box to the mask when fewer than 8 characters remain.
                                patron = @"[^_\d\:]";
                                this.ValidarExpresion(patron);
                            }

                            // Caret 1 means the first hour digit was just typed. Anything above 2,
                            // such as "3", resets the box to the mask and shows a notice.
                            if (_textChanged && IndexOf == 1 && int.TryParse(this.txtValor.Text.Substring(0, 1), out intTemp))
                            {
                                if (intTemp < 0 || intTemp > 2)
                                {
                                    this._textChanged = false;
                                    this.PonerFondoRojo();
                                    VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                    {
                                        this.AplicarColorFondo(true);
                                    });
                                    this.txtValor.Text = this._mask;
                                    this.MensajeFoco = "Solo se acepta Horas que comiencen con 0, 1 ó 2";
                                    this.MostrarMensajeFoco();
                                }
                            }
                            // Caret 2 means the second hour digit was just typed. A two-digit hour
                            // above 23, such as "25", loses the character at index 1, and the
                            // caret moves back to 1.
                            if (_textChanged && IndexOf == 2)
                            {
                                if (int.TryParse(this.txtValor.Text.Substring(0, 2), out intTemp))
                                {
                                    if (intTemp < 0 || intTemp > 23)
                                    {
                                        this._textChanged = false;
                                        this.PonerFondoRojo();
                                        VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                        {
                                            this.AplicarColorFondo(true);
                                        });
                                        this.txtValor.Text = this.txtValor.Text.Substring(0, IndexOf - 1) + this.txtValor.Text.Substring(IndexOf, this.txtValor.Text.Length - IndexOf);
                                        this.txtValor.SelectionStart = IndexOf - 1;
                                        this.MensajeFoco = "Solo se acepta Horas del 00-23";
                                        this.MostrarMensajeFoco();
                                    }
                                }
                            }
                            // Covers a minute tens digit typed at index 2, where the colon
                            // belongs, while the caret is at the end of the text. A digit above 5
                            // cuts the text back to the hour.
                            if (_textChanged && IndexOf == 3 && int.TryParse(this.txtValor.Text.Substring(2, 1), out intTemp))
                            {
                                if (int.TryParse(this.txtValor.Text.Substring(0, 2), out tempHora))
                                {
                                    if (this.txtValor.Text.Substring(2, 1) != ":" && this.txtValor.Text.Length == IndexOf)
                                    {
                                        if (intTemp < 0 || intTemp > 5)
                                        {
                                            this._textChanged = false;
                                            this.PonerFondoRojo();
                                            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                            {
                                                this.AplicarColorFondo(true);
                                            });
                                            this.txtValor.Text = this.txtValor.Text.Substring(0, 2);
                                            this.txtValor.SelectionStart = 3;
                                            this.MensajeFoco = "Solo se acepta Minutos que comiencen con 0, 1, 2, 3, 4 y 5";
                                            this.MostrarMensajeFoco();
                                        }
                                    }
                                }
                            }
                            // With the colon in place, the minute tens digit at index 3 must be
                            // between 0 and 5. For example, "12:7" loses the 7.
                            if (_textChanged && IndexOf == 4 && int.TryParse(this.txtValor.Text.Substring(3, 1), out intTemp))
                            {
                                if (int.TryParse(this.txtValor.Text.Substring(0, 2), out tempHora))
                                {
                                    if (this.txtValor.Text.Substring(2, 1) == ":")
                                    {
                                        if (intTemp < 0 || intTemp > 5)
                                        {
                                            this._textChanged = false;
                                            this.PonerFondoRojo();
                                            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                            {
                                                this.AplicarColorFondo(true);
                                            });
                                            this.txtValor.Text = this.txtValor.Text.Substring(0, IndexOf - 1) + this.txtValor.Text.Substring(IndexOf, this.txtValor.Text.Length - IndexOf);
                                            this.txtValor.SelectionStart = IndexOf - 1;
                                            this.MensajeFoco = "Solo se acepta Minutos que comiencen con 0, 1, 2, 3, 4 y 5";
                                            this.MostrarMensajeFoco();
                                        }
                                    }
                                }
                            }
                            // When index 2 holds digits instead of a colon, the two digits at
                            // indexes 2 and 3 must not exceed 59.
                            if (_textChanged && IndexOf == 4 && int.TryParse(this.txtValor.Text.Substring(2, 2), out intTemp))
                            {
                                if (int.TryParse(this.txtValor.Text.Substring(0, 2), out tempHora))
                                {
                                    if (this.txtValor.Text.Substring(2, 1) != ":")
                                    {
                                        if (intTemp < 0 || intTemp > 59)
                                        {
                                            this._textChanged = false;
                                            this.PonerFondoRojo();
                                            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                            {
                                                this.AplicarColorFondo(true);
                                            });
                                            this.txtValor.Text = this.txtValor.Text.Substring(0, IndexOf - 1) + this.txtValor.Text.Substring(IndexOf, this.txtValor.Text.Length - IndexOf);
                                            this.txtValor.SelectionStart = IndexOf - 1;
                                            this.MensajeFoco = "Solo se acepta Minutos del 00 - 59";
                                            this.MostrarMensajeFoco();
                                        }
                                    }
                                }
                            }
                            // With the colon in place, the full minute at indexes 3 and 4 must not
                            // exceed 59. Otherwise the last digit typed is removed.
                            if (_textChanged && IndexOf == 5 && int.TryParse(this.txtValor.Text.Substring(3, 2), out intTemp))
                            {
                                if (int.TryParse(this.txtValor.Text.Substring(0, 2), out tempHora))
                                {
                                    if (this.txtValor.Text.Substring(2, 1) == ":")
                                    {
                                        if (intTemp < 0 || intTemp > 59)
                                        {
                                            this._textChanged = false;
                                            this.PonerFondoRojo();
                                            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                            {
                                                this.AplicarColorFondo(true);
                                            });

                                            this.txtValor.Text = this.txtValor.Text.Substring(0, IndexOf - 1) + this.txtValor.Text.Substring(IndexOf, this.txtValor.Text.Length - IndexOf);
                                            this.txtValor.SelectionStart = IndexOf - 1;
                                            this.MensajeFoco = "Solo se acepta Minutos del 00 - 59";
                                            this.MostrarMensajeFoco();
                                        }
                                    }
                                }
                            }
                            // Covers a seconds tens digit typed where the second colon belongs, at
                            // the end of the text. A digit above 5 cuts the text back to five
                            // characters.
                            if (_textChanged && IndexOf == 6 && int.TryParse(this.txtValor.Text.Substring(5, 1), out intTemp))
                            {
                                if (int.TryParse(this.txtValor.Text.Substring(2, 2), out tempMinuto))
                                {
                                    if (this.txtValor.Text.Substring(5, 1) != ":" && this.txtValor.Text.Length == IndexOf)
                                    {
                                        if (intTemp < 0 || intTemp > 5)
                                        {
                                            this._textChanged = false;
                                            this.PonerFondoRojo();
                                            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                            {
                                                this.AplicarColorFondo(true);
                                            });
                                            this.txtValor.Text = this.txtValor.Text.Substring(0, 5);
                                            this.txtValor.SelectionStart = 6;
                                            this.MensajeFoco = "Solo se acepta Segundos que comiencen con 0, 1, 2, 3, 4 y 5";
                                            this.MostrarMensajeFoco();
                                        }
                                    }
                                }
                            }

                            // With both colons in place, the seconds tens digit at index 6 must be
                            // between 0 and 5. For example, "12:34:7" loses the 7.
                            if (_textChanged && IndexOf == 7 && int.TryParse(this.txtValor.Text.Substring(6, 1), out intTemp))
                            {
                                if (int.TryParse(this.txtValor.Text.Substring(3, 2), out tempMinuto))
                                {
                                    if (int.TryParse(this.txtValor.Text.Substring(0, 2), out tempHora))
                                    {
                                        if (this.txtValor.Text.Substring(2, 1) == ":" && this.txtValor.Text.Substring(5, 1) == ":")
                                        {
                                            if (intTemp < 0 || intTemp > 5)
                                            {
                                                this._textChanged = false;
                                                this.PonerFondoRojo();
                                                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                                {
                                                    this.AplicarColorFondo(true);
                                                });
                                                this.txtValor.Text = this.txtValor.Text.Substring(0, IndexOf - 1) + this.txtValor.Text.Substring(IndexOf, this.txtValor.Text.Length - IndexOf);
                                                this.txtValor.SelectionStart = IndexOf - 1;
                                                this.MensajeFoco = "Solo se acepta Segundos que comiencen con 0, 1, 2, 3, 4 y 5";
                                                this.MostrarMensajeFoco();
                                            }
                                        }
                                    }
                                }
                            }

                            // When index 5 is not a colon, the two characters at indexes 5 and 6
                            // must not exceed 59.
                            if (_textChanged && IndexOf == 7 && int.TryParse(this.txtValor.Text.Substring(5, 2), out intTemp))
                            {
                                if (int.TryParse(this.txtValor.Text.Substring(2, 2), out tempMinuto))
                                {
                                    if (int.TryParse(this.txtValor.Text.Substring(0, 2), out tempHora))
                                    {
                                        if (this.txtValor.Text.Substring(5, 1) != ":")
                                        {
                                            if (intTemp < 0 || intTemp > 59)
                                            {
                                                this._textChanged = false;
                                                this.PonerFondoRojo();
                                                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                                                {
                                                    this.AplicarColorFondo(true);
                                                });
                                                this.txtValor.Text = this.txtValor.Text.Substring(0, IndexOf - 1) + this.txtValor.Text.Substring(IndexOf, this.txtValor.Text.Length - IndexOf);
                                                this.txtValor.SelectionStart = IndexOf - 1;
                                                this.MensajeFoco = "Solo se acepta Segundos del 00 - 59";
                                                this.MostrarMensajeFoco();
                                            }
                                        }
                                    }
                                }
                            }
                            // After the second hour digit, the colon at index 2 is rebuilt and the
                            // caret jumps to 3, so typing continues in the minute slots.
                            if (_textChanged && IndexOf == 2)
                            {
                                AplicaEnter = false;
                                this.txtValor.Text = this.txtValor.Text.Substring(0, 2) + ":" + this.txtValor.Text.Substring(3, this.txtValor.Text.Length - 3);
                                this.txtValor.SelectionStart = 3;
                            }
                            // After the second minute digit, the colon at index 5 is rebuilt and
                            // the caret jumps to 6, ready for the seconds.
                            if (_textChanged && IndexOf == 5)
                            {
                                AplicaEnter = false;
                                this.txtValor.Text = this.txtValor.Text.Substring(0, 5) + ":" + this.txtValor.Text.Substring(6, this.txtValor.Text.Length - 6);
                                this.txtValor.SelectionStart = 6;
                            }
                            break;
                    }

                    // If any rewrite above cleared _textChanged, it stays cleared when the handler
                    // exits, so the next pass skips validation once. The insert helper is also
                    // turned off.
                    AplicaEnter = _textChanged;
                    if (!AplicaEnter)
                    {
                        _servicioInsert.AplicaInsert = AplicaEnter;
                    }
                }
                else
                {
                    //Aquí se pone la máscara en los campos de tipo Hora cuando se queda en blanco
                    switch (this.TipoDato)
                    {
                        // A Hora field that becomes empty is refilled with the mask instead of
                        // staying blank.
                        case enumTipoDato.Hora:
                            this.txtValor.Text = _mask;
                            this._textChanged = false;
                            break;
                    }
                }

                if (!string.IsNullOrEmpty(NombreEntidad))
                {
                    string texto = this.txtValor.Text;
                    // Shows the popup container; FiltrarCatalogo decides whether the list actually
                    // opens.
                    if (texto.Length >= 0)
                    {
                        if (listaCatalogo.Visibility == System.Windows.Visibility.Collapsed)
                        {
                            listaCatalogo.Visibility = System.Windows.Visibility.Visible;
                        }
                        string valorAnterior = "";
                        if (this.ValorAnterior != null)
                        {
                            valorAnterior = this.ValorAnterior.ToString();
                        }
                        // Filters only when the text differs from the snapshot. Non-numeric text
                        // becomes the new snapshot, so an unchanged text on the next pass
                        // collapses the list instead.
                        if (valorAnterior != this.txtValor.Text)
                        {
                            this.FiltrarCatalogo(texto);
                            // Si la entidad no es numérica, se pasa a Valor Anterior
                            if (!Tools.IsNumeric(texto))
                            {

                                this.ValorAnterior = this.txtValor.Text;
                            }
                        }
                        else
                        {
                            listaCatalogo.IsOpen = false;
                            listaCatalogo.Visibility = System.Windows.Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        listaCatalogo.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
                if (this.CajaTexto_TextChanged != null)
                {
                    this.CajaTexto_TextChanged(this.txtValor.Text, new EventArgs());
                }
            }
            // Saves the flag state for the next pass. When the flag was false on entry,
            // AplicaEnter is still true here, which re-arms validation.
            this._textChanged = AplicaEnter;
        }

        //Envia el texto del Popup al textbox
        private void stackLista_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The press is marked handled so it does not bubble past the list row. The selection
            // is applied on button release.
            e.Handled = true;
        }

        //Envia el texto del Popup al textbox
        private void stackLista_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //Si el MOUSE al momento de levantarse fue en un item de la Lista
            if (this.lstItems.SelectedItem != null)
            {
                // Reads the row's first TextBlock. txtItem_Loaded bound it to ClaveNombre, so that
                // is the text used for the lookup.
                string textoSeleccionado = ((TextBlock)((StackPanel)sender).Children[0]).Text.ToString();
                AplicaSeleccionCatalogo(textoSeleccionado);
            }
        }

        //Se necesita evento Loaded ya que el .expressionBlend no tiene soporte a BINDINGS de XAML
        private void txtItem_Loaded(object sender, RoutedEventArgs e)
        {
            // The binding is set in code instead of XAML, and only outside design mode.
            if (!DesignerProperties.GetIsInDesignMode(System.Windows.Application.Current.RootVisual))
            {
                TextBlock txtItem = (TextBlock)sender;
                txtItem.SetBinding(TextBlock.TextProperty, new Binding("ClaveNombre"));
            }
        }

        //Llama los datos del catalogo y los compara con el filtro.
        private void FiltrarCatalogo(string filtro = "")
        {
            //Si el Filtro viene vacío, NO muestra el catálogo
            if (!string.IsNullOrEmpty(filtro))
            {
                // A purely numeric filter is left as a directly typed value: the list is closed
                // and navigation is not cancelled.
                if (Tools.IsNumeric(filtro))
                {
                    CancelarNavegacion = false;
                    listaCatalogo.IsOpen = false;
                    return;
                }
                else
                {
                    // Nothing is filtered until a catalog response has filled _listaCatalogo.
                    if (_listaCatalogo.Count > 0)
                    {
                        // Uppercases the filter and strips acute accents, so "Árbol" is searched
                        // as "ARBOL". Ñ and other marks are kept.
                        filtro = filtro.ToUpper().Replace("Á", "A").Replace("É", "E").Replace("Í", "I").Replace("Ó", "O").Replace("Ú", "U");
                        // Splits on spaces and drops empty pieces; for example, "  juan  perez"
                        // gives JUAN and PEREZ.
                        string[] cadenas = filtro.Split(' ');
                        IList<string> listaSeparada = (from string l in cadenas where !string.IsNullOrEmpty(l.ToString()) select l).Cast<string>().ToList();
                        // When every word is numeric, as in "12 34", the list is emptied and
                        // closed.
                        bool EsNumero = false;
                        foreach (string item in listaSeparada)
                        {
                            if (Tools.IsNumeric(item))
                            {
                                EsNumero = true;
                            }
                            else
                            {
                                EsNumero = false;
                                break;
                            }
                        }
                        if (EsNumero)
                        {
                            listaCatalogo.IsOpen = false;
                            this.lstItems.ItemsSource = new ListaConsultaGenericaBasica();
                            return;
                        }
                            // LINQ que toma los primeros 30 items (ConsultaGenericaBasica) que coincidan con el filtro...
                            List<ConsultaGenericaBasica> resultadoFiltro = (from ConsultaGenericaBasica l in _listaCatalogo
                                                                            where filtrar(l, listaSeparada)
                                                                            select l).Cast<ConsultaGenericaBasica>().Take(30).ToList();
                        if (resultadoFiltro.Count() > 0)
                        {
                            // Se pone en el List.ItemSource los items de Catalogo filtrados
                            this.lstItems.ItemsSource = (from l in resultadoFiltro select l).Cast<object>();

                            // Se inicializa el Selected Index de la lista
                            this.lstItems.SelectedIndex = 0;

                            // Si el Popup IsOpen es falso, se pone en True, y se muestra el list.Items
                            if (this.listaCatalogo.IsOpen == false)
                            {
                                this.listaCatalogo.IsOpen = true;
                            }
                        }
                        else
                        {
                            // When nothing matches, the list is emptied and its container
                            // collapsed. IsOpen stays as it was.
                            if (this.lstItems.SelectedIndex != -1)
                            {
                                this.lstItems.SelectedIndex = 0;
                            }
                            this.lstItems.ItemsSource = new ListaConsultaGenericaBasica();
                            this.listaCatalogo.Visibility = System.Windows.Visibility.Collapsed;
                            return;
                        }
                    }
                }
            }
            else
            {
                // An empty filter closes and empties the list.
                this.listaCatalogo.IsOpen = false;
                this.lstItems.ItemsSource = new ListaConsultaGenericaBasica();
            }
        }

        //Lamda que filtra los items
        private bool filtrar(ConsultaGenericaBasica l, IList<string> cadenas)
        {
            // Requires every word to appear in the accent-folded ClaveNombre. For example, "JU PE"
            // matches "JUAN PEREZ" but not "JUAN LOPEZ". An empty word list returns false.
            bool existe = false;
            foreach (string item in cadenas)
            {
                existe = l.ClaveNombre.ToUpper().Replace("Á", "A").Replace("É", "E").Replace("Í", "I").Replace("Ó", "O").Replace("Ú", "U").Contains(item);
                if (!existe)
                {
                    return false;
                }
            }
            return existe;
        }

        //Aquí se pone el valor del textbox, en la selección del catálogo.
        private void AplicaSeleccionCatalogo(string claveNombre)
        {
            // Resolves the row by ClaveNombre in the full catalog. With duplicates the first one
            // wins, and an unknown name changes nothing.
            this.lstItems.SelectedItem = (from P in _listaCatalogo where P.ClaveNombre == claveNombre select P).FirstOrDefault();
            if (this.lstItems.SelectedItem != null)
            {
                string idTexto = (this.lstItems.SelectedItem as ConsultaGenericaBasica).Clave;
                // The field's value becomes the row's Clave, not the displayed ClaveNombre.
                this.Text = (string)idTexto;
                
                //El evento para el catálogo mediante SuperADMINISTRADOR.
                if (this.CajaTexto_SeleccionListaCatalogo != null)
                {
                    this.CajaTexto_SeleccionListaCatalogo(new object[]{this, idTexto, this.lstItems.SelectedItem}, new EventArgs());
                }
                // Clears and closes the list once the selection has been applied.
                this.lstItems.ItemsSource = new ListaConsultaGenericaBasica();
                listaCatalogo.IsOpen = false;
            }
        }

        //Llena la lista de un catalogo de manera asincrona con el webService.
        public void CargarCatalogo(System.EventHandler callback = null)
        {
            // Does nothing while NombreEntidad is empty. Otherwise it posts the company, branch,
            // catalog name, zero count and filter to the catalog endpoint.
            if (!string.IsNullOrEmpty(NombreEntidad))
            {
                VelleLio.Silverlight.Base.AjaxRequest catalogoReq = new VelleLio.Silverlight.Base.AjaxRequest()
                {
                    Uri = "Control/ObtenerCatalogoCajaTexto",
                    Params = new Dictionary<string, object>()
                    {
                        {"idEmpresa",this.IdEmpresa},
                        {"idSucursal",this.IdSucursal},
                        {"catalogo",this.NombreEntidad},
                        {"ceros",this.NumeroCeros},
                        {"filtro", FiltroCatalogo}
                    },
                    AjaxResponse = (_sc, _ac) =>
                    {
                        // The response replaces the whole list, and the optional callback runs
                        // only after that assignment.
                        _listaCatalogo = (ListaConsultaGenericaBasica)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenericaBasica), _ac.Result);
                        if (callback != null)
                        {
                            callback(null, new EventArgs());
                        }
                    }
                };
                catalogoReq.Request(null, null);
            }
        }

        //Solicita la eliminación del archivo del catálogo
        private void EliminarArchivoCatalogo(string nombre)
        {
            // Sends the deletion request without a response handler, so the caller gets no
            // confirmation.
            VelleLio.Silverlight.Base.AjaxRequest archivoReq = new VelleLio.Silverlight.Base.AjaxRequest()
            {
                Uri = "Control/EliminarArchivoCatalogo",
                Params = new Dictionary<string, object>()
                {
                    {"nombre",nombre}
                }
            };
            archivoReq.Request(null, null);
        }

        //Convierte una letra a string
        private string ConvertKeyToString(KeyEventArgs e)
        {
            // Maps both top-row and keypad digit keys to their digit. Any other key gives "".
            string entero = "";
            switch (e.Key)
            {
                case Key.NumPad1:
                case Key.D1:
                    entero = "1";
                    break;
                case Key.NumPad2:
                case Key.D2:
                    entero = "2";
                    break;
                case Key.NumPad3:
                case Key.D3:
                    entero = "3";
                    break;
                case Key.NumPad4:
                case Key.D4:
                    entero = "4";
                    break;
                case Key.NumPad5:
                case Key.D5:
                    entero = "5";
                    break;
                case Key.NumPad6:
                case Key.D6:
                    entero = "6";
                    break;
                case Key.NumPad7:
                case Key.D7:
                    entero = "7";
                    break;
                case Key.NumPad8:
                case Key.D8:
                    entero = "8";
                    break;
                case Key.NumPad9:
                case Key.D9:
                    entero = "9";
                    break;
                case Key.NumPad0:
                case Key.D0:
                    entero = "0";
                    break;
            }
            return entero;
        }

        //Indica la selección de un rango de caracteres en una cadena capturada
        public void Seleccionar(int inicio, int numeroCaracteres)
        {
            // Used after a capture-format cut to place the caret.
            this.txtValor.SelectionStart = inicio;
            this.txtValor.SelectionLength = numeroCaracteres;
        }

        //Valida el formato de la captura que le indica el control
        private bool ValidarFormatoCaptura(string texto)
        {
            //Primero preguntamos si existe un formato en la propiedad
            if (!string.IsNullOrEmpty(this.FormatoCaptura))
            {
                //Pregunta si la cadena contiene los caracteres "."
                if (this.FormatoCaptura.IndexOf('.') != -1)
                {
                    // Both parts of FormatoCaptura are parsed with int.Parse, so a format such as
                    // "3.2" is required.
                    string[] numeroFormato = this.FormatoCaptura.Split('.');
                    int numero1 = int.Parse(numeroFormato[0]);
                    int numero2 = int.Parse(numeroFormato[1]);

                    string[] cadena = texto.Split('.');
                    string cadena1 = cadena[0];
                    string cadena2 = cadena.Length > 1 ? cadena[1] : "";
                    // An integer part that is too long drops it and everything after the dot. For
                    // example, with "3.2", "1234.5" becomes "123".
                    if (cadena1.Length > numero1)
                    {
                        txtValor.Text = cadena1.Substring(0, numero1);
                        //Posición del cursor
                        this.Seleccionar(texto.Length, 1);
                        return false;
                    }
                    // Decimals that are too long are cut; for example, with "3.2", "12.345"
                    // becomes "12.34".
                    if (cadena2.Length > numero2)
                    {
                        if (!string.IsNullOrEmpty(cadena2))
                        {
                            txtValor.Text = string.Format("{0}.{1}", cadena1, cadena2.Substring(0, numero2));
                        }
                        //Posición del cursor
                        this.Seleccionar(texto.Length, 1);
                        return false;
                    }
                }
            }
            // true when no format applies or both parts fit; TextChanged then goes on with type
            // filtering.
            return true;
        }

        //Se utiliza desde una llamada externa para el asignamiento de valor sin necesidad de hacerlo con el Binding, útil para cuando se esté desarrollando
        public void AsignarValor(string valor)
        {
            // null is ignored. The text goes straight to the box, where TextChanged filtering
            // applies, and Text is only updated on the next commit.
            if (valor != null)
            {
                this.txtValor.Text = valor;
            }
        }

        //Valida si el campo es obligatorio y está vacío.
        public void Validar()
        {
            // Throws only for an obligatory field whose committed Text is empty. The message is
            // TextoObligatorio when set, otherwise a fixed default.
            if (this.EsObligatorio)
            {
                if (string.IsNullOrEmpty(this.Text))
                {
                    if (!string.IsNullOrEmpty(this.TextoObligatorio))
                    {
                        throw (new Exception(this.TextoObligatorio));
                    }
                    else
                    {
                        throw (new Exception("Debe de indicar este campo."));
                    }
                }
            }
        }

        //Retorna el control "TextBox"
        public TextBox ObtenerCajaTexto()
        {
            // Lets hosts, and the property callback, reach the inner TextBox directly.
            return this.txtValor;
        }

        //Pone el foco en el control
        public void Foco(int milisegundos = 0)
        {
            // A delay of 0 becomes 500 ms. The focus is applied only if the control is still
            // visible when the timer fires.
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(milisegundos.Equals(0) ? 500 : milisegundos, (s, a) =>
            {
                if (this.Visibility == System.Windows.Visibility.Visible)
                {
                    this.txtValor.Focus();
                }
            });
        }

        // Indica si se aplica color al fondo del textbox, dependiendo el tipo de color indicado en el evento
        private void AplicarColorFondo(bool focus)
        {
            // true applies the focused #FBFBBF brush, false restores white. The red-flash timers
            // always call this with true.
            if (focus)
            {
                this.txtValor.Background = new SolidColorBrush(Tools.ObtenerColorPorHexa("#FBFBBF"));
            }
            else
            {
                this.txtValor.Background = new SolidColorBrush(System.Windows.Media.Colors.White);
            }
        }

        //Recorta la cadena al valor maximo de longitud asignado en Propiedades.
        Servicios.Textbox_Insert _servicioInsert;
        private void LongitudPermitida()
        {
            // Cuts text longer than Longitud, except the two generic RFC strings. For example,
            // Longitud 5 and "ABCDEF" give "ABCDE" with the caret at the end.
            if (this.txtValor.Text.Length > this._longitud)
            {
                if (this.txtValor.Text != "XAXX010101000" && this.txtValor.Text != "XEXX010101000")
                {
                    int SelectionStart = this.txtValor.SelectionStart;
                    // Exactly one extra character, with the helper in insert mode and the caret
                    // inside the text, is left in place.
                    if (this.txtValor.Text.Length != this.Longitud + 1 || !_servicioInsert.TeclaInsert || SelectionStart >= this.txtValor.Text.Length)
                    {
                        this.txtValor.Text = this.txtValor.Text.Substring(0, this._longitud);
                        this.txtValor.SelectionStart = this.txtValor.Text.Length;
                    }
                }
            }
        }

        //Indica si aplica color ROJO en el fondo del control
        private bool _esRojo;
        /// <summary>
        /// Paints the box red. When a key event is given, it also marks the key handled and sets
        /// _esRojo.
        /// </summary>
        private void PonerFondoRojo(KeyEventArgs e = null)
        {
            this.txtValor.Background = new SolidColorBrush(System.Windows.Media.Colors.Red);
            if (e != null)
            {
                this._esRojo = true;
                e.Handled = true;
            }
        }

        //Permite capturar el "-" tantas veces como se quiera..
        private void ValidaNumericoFiltro()
        {
            // Splits on commas and keeps each segment with only its first minus. Segments that
            // begin with '-' are dropped, and an empty last segment keeps a trailing comma.
            string[] cadenaArreglo = this.txtValor.Text.Split(',');
            System.Text.StringBuilder navs = new System.Text.StringBuilder();
            for (int i = 0; i < cadenaArreglo.Length; i++)
            {
                // For example, "1-2-3" gives "1-23", "1,-2" gives "1" and "1," stays "1,".
                if (cadenaArreglo[i].Length > 0 || (i == cadenaArreglo.Length - 1))
                {
                    if (cadenaArreglo[i].Length > 0)
                    {
                        string primerCaracter = cadenaArreglo[i].Substring(0, 1);
                        if (primerCaracter != "-")
                        {
                            navs.Append(SoloUnCaracter('-', cadenaArreglo[i]));
                            if (cadenaArreglo.Length > 1)
                            {
                                navs.Append(",");
                            }
                        }
                    }
                    else
                    {
                        navs.Append(",");
                    }
                }
            }
            if (cadenaArreglo.Length > 1)
            {
                // Every kept segment adds a comma when there are several segments, so the last one
                // is removed.
                navs.Remove(navs.Length - 1, 1);
            }

            if (this.txtValor.Text.Length != navs.ToString().Length)
            {
                this.txtValor.Text = navs.ToString();
                this.txtValor.SelectionStart = this.txtValor.Text.Length;
            }
        }

        //Permite filtrar los caracteres no permitidos por Expresion
        private void ValidarExpresion(string Expresion)
        {
            // Removes every character that the pattern matches. A length change means something
            // was filtered out.
            string dato = Regex.Replace(this.txtValor.Text, Expresion, "");
            string datoTxtValor = this.txtValor.Text;
            // Formatted Numerico text may contain thousands commas. They are ignored in the length
            // comparison, so "1,234.50" is not treated as filtered.
            if (this.TipoDato == enumTipoDato.Numerico && !string.IsNullOrEmpty(this.Formato))
            {
                datoTxtValor = this.txtValor.Text.Replace(",", "");
            }
            if (dato.Length != datoTxtValor.Length)
            {
                this.PonerFondoRojo();
                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                {
                    this.AplicarColorFondo(true);
                });
                if (this.TipoDato == enumTipoDato.Hora)
                {
                    // A time that would end up shorter than 8 characters is reset to the mask with
                    // the caret at 0.
                    if(dato == "" || dato.Length < 8)
                    {
                        this.txtValor.Text = _mask;
                        this.txtValor.SelectionStart = 0;
                    }
                    else
                    {
                        // Moves the caret back by the number of removed characters, with a floor
                        // of 0. For example, "12a3" with the caret at 3 becomes "123" with the
                        // caret at 2.
                        int NuevoIndice = this.txtValor.SelectionStart - (this.txtValor.Text.Length - dato.Length);
                        this.txtValor.Text = dato;
                        if (NuevoIndice < 0)
                        {
                            this.txtValor.SelectionStart = 0;
                        }
                        else
                        {
                            this.txtValor.SelectionStart = NuevoIndice;
                        }
                    }
                }
                else
                {
                    int NuevoIndice = this.txtValor.SelectionStart - (this.txtValor.Text.Length - dato.Length);
                    this.txtValor.Text = dato;
                    if (NuevoIndice < 0)
                    {
                        this.txtValor.SelectionStart = 0;
                    }
                    else
                    {
                        this.txtValor.SelectionStart = NuevoIndice;
                    }
                }
                // The rewrite above clears the flag, so the next TextChanged pass does not
                // validate it again.
                this._textChanged = false;
            }
        }

        //Deja sólo un caracter a lo largo del texto y al inicio de la cadena...
        private void SoloUnCaracterInicio(char Letra)
        {
            // Keeps the given character only at index 0 and removes it everywhere else; for
            // example, "-1-2" becomes "-12".
            char[] Texto = this.txtValor.Text.ToCharArray();
            System.Text.StringBuilder Navs = new System.Text.StringBuilder();

            for (int i = 0; i < Texto.Length; i++)
            {
                if (Texto[i] == Letra && i == 0)
                {
                    Navs.Append(Texto[i].ToString());
                }
                else if (Texto[i] != Letra)
                {
                    Navs.Append(Texto[i].ToString());
                }
            }

            if (this.txtValor.Text.Length != Navs.ToString().Length)
            {
                this.PonerFondoRojo();
                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                {
                    this.AplicarColorFondo(true);
                });
                // The caret moves back by the number of removed characters, with a floor of 0.
                int NuevoIndice = this.txtValor.SelectionStart - (this.txtValor.Text.Length - Navs.ToString().Length);
                this.txtValor.Text = Navs.ToString();
                this.txtValor.SelectionStart = this.txtValor.Text.Length;
                if (NuevoIndice < 0)
                {
                    this.txtValor.SelectionStart = 0;
                }
                else
                {
                    this.txtValor.SelectionStart = NuevoIndice;
                }
            }
        }

        //Deja sólo un caracter a lo largo del texto.
        private string SoloUnCaracter(char Letra, string texto)
        {
            // Keeps the first occurrence of the character and removes later ones. For example,
            // "1.2.3" becomes "1.23"; the result is returned, not applied.
            char[] Texto = texto.ToCharArray();
            System.Text.StringBuilder Navs = new System.Text.StringBuilder();
            bool SoloUno = false;

            for (int i = 0; i < Texto.Length; i++)
            {
                if (Texto[i] == Letra && SoloUno == false)
                {
                    Navs.Append(Texto[i].ToString());
                    SoloUno = true;
                }
                else if (Texto[i] != Letra)
                {
                    Navs.Append(Texto[i].ToString());
                }
            }
            return Navs.ToString();
        }

        //No permite dos caracteres juntos del mismo tipo.
        private void NoDosCaracteresJuntos(char letra)
        {
            // Collapses runs of the character into a single one. For example, "1,,,2" becomes
            // "1,2"; the caret moves back by the number removed.
            char[] Texto = this.txtValor.Text.ToCharArray();
            System.Text.StringBuilder Navs = new System.Text.StringBuilder();
            for (int i = 0; i < Texto.Length; i++)
            {
                if ((i + 1) < Texto.Length)
                {
                    // A character is skipped only when it and the next character are both the
                    // given letter, so the last of each run survives.
                    if (Texto[i] != letra || Texto[i + 1] != letra)
                    {
                        Navs.Append(Texto[i].ToString());
                    }
                }
                else
                {
                    Navs.Append(Texto[i].ToString());
                }
            }

            if (this.txtValor.Text.Length != Navs.ToString().Length)
            {
                // The red flash is shown only when the box is enabled.
                if (this.txtValor.IsEnabled)
                {
                    this.PonerFondoRojo();
                    VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
                    {
                        this.AplicarColorFondo(true);
                    });
                }
                int NuevoIndice = this.txtValor.SelectionStart - (this.txtValor.Text.Length - Navs.ToString().Length);
                this.txtValor.Text = Navs.ToString();
                this.txtValor.SelectionStart = this.txtValor.Text.Length;
                if (NuevoIndice < 0)
                {
                    this.txtValor.SelectionStart = 0;
                }
                else
                {
                    this.txtValor.SelectionStart = NuevoIndice;
                }
            }
        }

        //Indica las entidades correspondientes al CURP
        private IList<EntidadNacimientoCURP> _listaEntidades;
        private void CargarListaEntidades()
        {
            // Fills 33 entries, each a two-letter Clave with its name. ValidarCURP compares
            // positions 11 and 12 against Clave, so matching is exact and uppercase.
            _listaEntidades = new List<EntidadNacimientoCURP>();
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "AGUASCALIENTES",
                Clave = "AS"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "BAJA CALIFORNIA SUR",
                Clave = "BS"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "COAHUILA",
                Clave = "CL"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "CHIAPAS",
                Clave = "CS"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "DISTRITO FEDERAL",
                Clave = "DF"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "GUANAJUATO",
                Clave = "GT"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "HIDALGO",
                Clave = "HG"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "MEXICO",
                Clave = "MC"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "MORELOS",
                Clave = "MS"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "NUEVO LEON",
                Clave = "NL"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "PUEBLA",
                Clave = "PL"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "QUINTANA ROO",
                Clave = "QR"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "SINALOA",
                Clave = "SL"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "TABASCO",
                Clave = "TC"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "TLAXCALA",
                Clave = "TL"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "YUCATAN",
                Clave = "YN"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "NACIDO EN EL EXTRANJERO",
                Clave = "NE"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "BAJA CALIFORNIA",
                Clave = "BC"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "CAMPECHE",
                Clave = "CC"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "COLIMA",
                Clave = "CM"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "CHIHUAHUA",
                Clave = "CH"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "DURANGO",
                Clave = "DG"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "GUERRERO",
                Clave = "GR"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "JALISCO",
                Clave = "JC"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "MICHOACAN",
                Clave = "MN"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "NAYARIT",
                Clave = "NT"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "OAXACA",
                Clave = "OC"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "QUERETARO",
                Clave = "QT"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "SAN LUIS POTOSI",
                Clave = "SP"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "SONORA",
                Clave = "SR"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "TAMAULIPAS",
                Clave = "TS"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "VERACRUZ",
                Clave = "VZ"
            });
            _listaEntidades.Add(new EntidadNacimientoCURP()
            {
                Nombre = "ZACATECAS",
                Clave = "ZS"
            });
        }

        //Indica si el caracter es una letra...
        private bool esLetra(KeyEventArgs e)
        {
            // true for keys A through Z, or when PlatformKeyCode is 192.
            bool Resultado = false;
            List<Key> Teclas = new List<Key>();
            Teclas.Add(Key.A);
            Teclas.Add(Key.B);
            Teclas.Add(Key.C);
            Teclas.Add(Key.D);
            Teclas.Add(Key.E);
            Teclas.Add(Key.F);
            Teclas.Add(Key.G);
            Teclas.Add(Key.H);
            Teclas.Add(Key.I);
            Teclas.Add(Key.J);
            Teclas.Add(Key.K);
            Teclas.Add(Key.L);
            Teclas.Add(Key.M);
            Teclas.Add(Key.N);
            Teclas.Add(Key.O);
            Teclas.Add(Key.P);
            Teclas.Add(Key.Q);
            Teclas.Add(Key.R);
            Teclas.Add(Key.S);
            Teclas.Add(Key.T);
            Teclas.Add(Key.U);
            Teclas.Add(Key.V);
            Teclas.Add(Key.W);
            Teclas.Add(Key.X);
            Teclas.Add(Key.Y);
            Teclas.Add(Key.Z);
            // Exactly one entry of the list equals the key, so a count of 1 means it is a letter
            // key.
            IEnumerable<Key> c = Teclas.Where(l => l == e.Key);
            if (c.ToList().Count == 1)
            {
                Resultado = true;
            }
            if (e.PlatformKeyCode == 192)
            {
                Resultado = true;
            }
            return Resultado;
        }

        //Indica si el caracter es un número
        private bool esNumero(KeyEventArgs e, bool conOperadores = true)
        {
            // true for top-row and keypad digits. When conOperadores is true, the keypad operators
            // multiply, divide, subtract and add also count. The Hora code passes false.
            bool Resultado = false;
            List<Key> Teclas = new List<Key>();
            Teclas.Add(Key.D1);
            Teclas.Add(Key.D2);
            Teclas.Add(Key.D3);
            Teclas.Add(Key.D4);
            Teclas.Add(Key.D5);
            Teclas.Add(Key.D6);
            Teclas.Add(Key.D7);
            Teclas.Add(Key.D8);
            Teclas.Add(Key.D9);
            Teclas.Add(Key.D0);
            Teclas.Add(Key.NumPad1);
            Teclas.Add(Key.NumPad2);
            Teclas.Add(Key.NumPad3);
            Teclas.Add(Key.NumPad4);
            Teclas.Add(Key.NumPad5);
            Teclas.Add(Key.NumPad6);
            Teclas.Add(Key.NumPad7);
            Teclas.Add(Key.NumPad8);
            Teclas.Add(Key.NumPad9);
            Teclas.Add(Key.NumPad0);
            if (conOperadores)
            {
                Teclas.Add(Key.Multiply);
                Teclas.Add(Key.Divide);
                Teclas.Add(Key.Subtract);
                Teclas.Add(Key.Add);
            }
            IEnumerable<Key> c = Teclas.Where(l => l == e.Key);
            if (c.ToList().Count == 1)
            {
                Resultado = true;
            }
            return Resultado;
        }

        //Otro tipo de caracteres especiales del teclado
        private bool esCaracterEspecialTeclado(KeyEventArgs e)
        {
            // true when PlatformKeyCode matches one of the listed codes.
            bool Resultado = false;
            List<int> Teclas = new List<int>();
            Teclas.Add(32);
            Teclas.Add(187);
            Teclas.Add(188);
            Teclas.Add(189);
            Teclas.Add(190);
            Teclas.Add(191);
            Teclas.Add(219);
            Teclas.Add(221);
            Teclas.Add(222);
            IEnumerable<int> c = Teclas.Where(l => l == e.PlatformKeyCode);
            if (c.ToList().Count == 1)
            {
                Resultado = true;
            }
            return Resultado;
        }

        //Manda el cursor al inicio de la cadena
        private void EnviarInicio()
        {
            // Places the caret at the start with nothing selected, so a long value shows from its
            // beginning after focus leaves.
            this.txtValor.Select(0, 0);
        }

        //Valida el RFC, basado en la LOGICA DE SAT
        private enumResultadoValidacionRFC ValidarRFC(string RFC)
        {
            // Returns RFC_Correcto or the first failed rule. The two generic RFCs skip the
            // structural checks, and TipoRFC restrictions apply last.
            enumResultadoValidacionRFC resultado = enumResultadoValidacionRFC.RFC_Correcto;
            System.Text.RegularExpressions.Match m = null;
            string textoValidar = "";
            string textoExtraido = "";
            string expresion = "";
            int Mes = 0;
            int Dia = 0;
            int Year = 0;

            if (RFC != "XAXX010101000" && RFC != "XEXX010101000")
            {
                // Accepts 3 or 4 letters (including Ñ and &), then 6 digits, then optionally any 3
                // characters. The length branches below handle 13 and 12 characters; any other
                // length is reported as Formato_Incorrecto.
                expresion = @"^[ñÑa-zA-Z\&]{3,4}(\d{6})((\D|\d){3})?$";
                m = System.Text.RegularExpressions.Regex.Match(RFC, expresion);
                if (!m.Success)
                {
                    resultado = enumResultadoValidacionRFC.Formato_Incorrecto;
                }
                else if (RFC.Length == 13)
                {
                    expresion = @"[^ñÑa-zA-Z]";
                    // In a 13-character RFC the first four characters must be letters, and '&' is
                    // not allowed here.
                    textoValidar = RFC.Substring(0, 4);
                    textoExtraido = System.Text.RegularExpressions.Regex.Replace(textoValidar, expresion, "");
                    if (textoValidar != textoExtraido)
                    {
                        resultado = enumResultadoValidacionRFC.Iniciales_Incorrectas;
                    }
                    if (resultado == enumResultadoValidacionRFC.RFC_Correcto)
                    {
                        expresion = @"[^0-9]";
                        textoValidar = RFC.Substring(4, 6);
                        textoExtraido = System.Text.RegularExpressions.Regex.Replace(textoValidar, expresion, "");
                        if (textoValidar != textoExtraido)
                        {
                            resultado = enumResultadoValidacionRFC.Fecha_Incorrecta;
                        }
                        else
                        {
                            try
                            {
                                // The date is read as yymmdd from positions 4 to 9. A year of 00
                                // becomes 2000 because year 0 is not valid for DateTime; an
                                // invalid day or month throws and is reported as Fecha_Incorrecta.
                                Dia = Convert.ToInt32(RFC.Substring(8, 2));
                                Mes = Convert.ToInt32(RFC.Substring(6, 2));
                                Year = Convert.ToInt32(RFC.Substring(4, 2));
                                if (Year == 0)
                                {
                                    Year = 2000;
                                }
                                DateTime Fecha = new DateTime(Year, Mes, Dia);
                            }
                            catch
                            {
                                resultado = enumResultadoValidacionRFC.Fecha_Incorrecta;
                            }
                        }
                    }
                    if (resultado == enumResultadoValidacionRFC.RFC_Correcto)
                    {
                        expresion = @"[^a-zA-Z0-9]";
                        // The two homoclave characters at positions 10 and 11 must be letters or
                        // digits.
                        textoValidar = RFC.Substring(10, 2);
                        textoExtraido = System.Text.RegularExpressions.Regex.Replace(textoValidar, expresion, "");
                        if (textoValidar != textoExtraido)
                        {
                            resultado = enumResultadoValidacionRFC.Homoclave_Incorrecta;
                        }
                    }
                    if (resultado == enumResultadoValidacionRFC.RFC_Correcto)
                    {
                        // Only an RFC that passed every earlier rule has its verifier digit
                        // checked.
                        resultado = this.ValidarDigitoVerificadorRFC(RFC);
                    }
                }
                else if (RFC.Length == 12)
                {
                    expresion = @"[^ñÑa-zA-Z\&]";
                    textoValidar = RFC.Substring(0, 3);
                    textoExtraido = System.Text.RegularExpressions.Regex.Replace(textoValidar, expresion, "");
                    if (textoValidar != textoExtraido)
                    {
                        resultado = enumResultadoValidacionRFC.RFC_Correcto;
                    }
                    if (resultado == enumResultadoValidacionRFC.RFC_Correcto)
                    {
                        expresion = @"[^0-9]";
                        // In a 12-character RFC the date is at positions 3 to 8.
                        textoValidar = RFC.Substring(3, 6);
                        textoExtraido = System.Text.RegularExpressions.Regex.Replace(textoValidar, expresion, "");
                        if (textoValidar != textoExtraido)
                        {
                            resultado = enumResultadoValidacionRFC.Fecha_Incorrecta;
                        }
                        else
                        {
                            Dia = Convert.ToInt32(RFC.Substring(7, 2));
                            Mes = Convert.ToInt32(RFC.Substring(5, 2));
                            Year = Convert.ToInt32(RFC.Substring(3, 2));
                            try
                            {
                                // Two-digit years above 20 fall in the 1900s and the rest in the
                                // 2000s; for example, "85" gives 1985 and "15" gives 2015.
                                if (Year > 20)
                                {
                                    Year += 1900;
                                }
                                else
                                {
                                    Year += 2000;
                                }
                                DateTime Fecha = new DateTime(Year, Mes, Dia);
                            }
                            catch
                            {
                                // When the date fails, 29 February is reported as invalid only in
                                // a non-leap year. Any other bad date fails.
                                if (Mes == 2 && Dia == 29)
                                {

                                    if (!VelleLio.Silverlight.Base.Tools.EsBisiesto(Year))
                                    {
                                        resultado = enumResultadoValidacionRFC.Fecha_Incorrecta;
                                    }
                                }
                                else
                                {
                                    resultado = enumResultadoValidacionRFC.Fecha_Incorrecta;
                                }
                            }
                        }
                    }
                    if (resultado == enumResultadoValidacionRFC.RFC_Correcto)
                    {
                        expresion = @"[^a-zA-Z0-9]";
                        // The homoclave of a 12-character RFC is at positions 9 and 10.
                        textoValidar = RFC.Substring(9, 2);
                        textoExtraido = System.Text.RegularExpressions.Regex.Replace(textoValidar, expresion, "");
                        if (textoValidar != textoExtraido)
                        {
                            resultado = enumResultadoValidacionRFC.Homoclave_Incorrecta;
                        }
                    }
                    if (resultado == enumResultadoValidacionRFC.RFC_Correcto)
                    {
                        // A leading space pads the 12-character RFC to 13 characters, so the
                        // verifier routine can use the same positions. The space scores 37 with
                        // factor 13.
                        resultado = this.ValidarDigitoVerificadorRFC(" " + RFC);
                    }
                }
                else
                {
                    resultado = enumResultadoValidacionRFC.Formato_Incorrecto;
                }
            }

            // Fisico demands 13 characters and any other restricted type demands 12. This can
            // override an earlier result; the generic RFCs are exempt.
            if (!this.TipoRFC.Equals(enumTipoRFC.Ambos) &&
                RFC != "XAXX010101000" &&
                RFC != "XEXX010101000")
            {
                if (this.TipoRFC.Equals(enumTipoRFC.Fisico))
                {
                    if (RFC.Length != 13)
                    {
                        resultado = enumResultadoValidacionRFC.Formato_Incorrecto;
                    }
                }
                else
                {
                    if (RFC.Length != 12)
                    {
                        resultado = enumResultadoValidacionRFC.Formato_Incorrecto;
                    }
                }
            }

            return resultado;
        }

        //Valida el dígito verificador del RFC, basado en la LOGICA DE SAT
        private enumResultadoValidacionRFC ValidarDigitoVerificadorRFC(string RFC)
        {
            enumResultadoValidacionRFC resultado = enumResultadoValidacionRFC.RFC_Correcto;
            string expresion = "[^aA-zZ0-9]";
            // The verifier digit is at position 12 and must pass the character filter before the
            // sum is computed.
            string textoValidar = RFC.Substring(12, 1);
            string textoExtraido = System.Text.RegularExpressions.Regex.Replace(textoValidar, expresion, "");
            if (textoValidar != textoExtraido)
            {
                resultado = enumResultadoValidacionRFC.DigitoVerificador_NoPermitido;
            }
            else
            {
                int Factor = 0;
                int Suma = 0;
                int valorAscii = 0;
                string VerificadorCalculado = "";
                int validar = 0;
                //Paso 1
                for (int i = 0; i < 12; i++)
                {
                    char Caracterprueba = RFC.Substring(i, 1).ToCharArray()[0];
                    validar = Convert.ToInt32(Caracterprueba);
                    valorAscii = 0;
                    // Factors run from 13 for the first character down to 2 for the twelfth.
                    Factor = 14 - (i + 1);
                    // Character values: digits 0–9 score 0–9, A–N score 10–23, O–Z score 25–36,
                    // '&' scores 24 and a space scores 37. Any other character scores 0.
                    if (validar > 47 && validar < 58)
                    {
                        valorAscii = validar - 48; //Cantidad si es numerico
                    }
                    if (validar > 64 && validar < 79)
                    {
                        valorAscii = validar - 55; //Cantidad si es A-N
                    }
                    if (validar > 78 && validar < 91)
                    {
                        valorAscii = validar - 54; //Cantidad si es O-Z
                    }
                    if (validar == 38)
                    {
                        valorAscii = 24; //Cantida si es "&"
                    }
                    if (validar == 32)
                    {
                        valorAscii = 37; //Cantida si es " "
                    }
                    Suma += valorAscii * Factor;
                }
                //Paso 2
                validar = Suma - (Convert.ToInt32(Suma / 11) * 11);
                if (validar == 0)
                {
                    VerificadorCalculado = "0";
                }
                else if (validar == 1)
                {
                    VerificadorCalculado = "A";
                }
                else
                {
                    // Remainder 0 gives "0", 1 gives "A", and any other remainder r gives 11 - r.
                    // For example, r = 3 requires the digit "8".
                    VerificadorCalculado = Convert.ToInt32(11 - validar).ToString();
                }
                if (VerificadorCalculado != textoValidar)
                {
                    resultado = enumResultadoValidacionRFC.DigitoVerificador_Incorrecto;
                }
            }
            return resultado;
        }

        //Valida el CURP, basado en la LOGICA SAT
        private enumResultadoValidacionCURP ValidarCURP(string CURP)
        {
            enumResultadoValidacionCURP Resultado = enumResultadoValidacionCURP.CURP_Correcta;
            System.Text.RegularExpressions.Match m = null;
            string textoValidar = "";
            string textoExtraido = "";
            string expresion = "";
            int Mes = 0;
            int Dia = 0;
            int Year = 0;

            // Requires 4 letters, 6 digits, 6 letters, 1 letter or digit and 1 digit at the start.
            // The pattern is not anchored at the end; Longitud caps the field at 18.
            expresion = @"^[a-zA-Z]{4}\d{6}[a-zA-Z]{6}[a-zA-Z0-9]{1}\d{1}";
            m = System.Text.RegularExpressions.Regex.Match(CURP, expresion);
            if (!m.Success)
            {
                Resultado = enumResultadoValidacionCURP.Formato_Incorrecto;
            }
            else
            {
                expresion = @"[^a-zA-Z]";
                // Positions 0 to 3 must be letters.
                textoValidar = CURP.Substring(0, 4);
                textoExtraido = System.Text.RegularExpressions.Regex.Replace(textoValidar, expresion, "");
                if (textoValidar != textoExtraido)
                {
                    Resultado = enumResultadoValidacionCURP.Iniciales_Incorrectas;
                }
                if (Resultado == enumResultadoValidacionCURP.CURP_Correcta)
                {
                    expresion = @"[^0-9]";
                    textoValidar = CURP.Substring(4, 6);
                    textoExtraido = System.Text.RegularExpressions.Regex.Replace(textoValidar, expresion, "");
                    if (textoValidar != textoExtraido)
                    {
                        Resultado = enumResultadoValidacionCURP.Fecha_Incorrecta;
                    }
                    else
                    {
                        try
                        {
                            // The date is read as yymmdd from positions 4 to 9, with year 00
                            // mapped to 2000. An impossible date is reported as Fecha_Incorrecta.
                            Dia = Convert.ToInt32(CURP.Substring(8, 2));
                            Mes = Convert.ToInt32(CURP.Substring(6, 2));
                            Year = Convert.ToInt32(CURP.Substring(4, 2));
                            if (Year == 0)
                            {
                                Year = 2000;
                            }
                            DateTime Fecha = new DateTime(Year, Mes, Dia);
                        }
                        catch
                        {
                            Resultado = enumResultadoValidacionCURP.Fecha_Incorrecta;
                        }
                    }
                }
                if (Resultado == enumResultadoValidacionCURP.CURP_Correcta)
                {
                    // Position 10 must be H or M.
                    if (CURP.Substring(10, 1) != "H" && CURP.Substring(10, 1) != "M")
                    {
                        Resultado = enumResultadoValidacionCURP.Sexo_Incorrecto;
                    }
                }
                if (Resultado == enumResultadoValidacionCURP.CURP_Correcta)
                {
                    expresion = @"[^a-zA-Z]";
                    textoValidar = CURP.Substring(11, 2);
                    textoExtraido = System.Text.RegularExpressions.Regex.Replace(textoValidar, expresion, "");
                    if (textoValidar != textoExtraido)
                    {
                        Resultado = enumResultadoValidacionCURP.Entidad_Incorrecta;
                    }
                    else
                    {
                        // Positions 11 and 12 must be one of the Clave codes loaded by
                        // CargarListaEntidades.
                        IEnumerable<EntidadNacimientoCURP> ListaValida = from entidad in _listaEntidades where entidad.Clave.Equals(textoValidar) select entidad;
                        if (ListaValida.ToList().Count == 0)
                        {
                            Resultado = enumResultadoValidacionCURP.Entidad_Incorrecta;
                        }
                    }
                }
                if (Resultado == enumResultadoValidacionCURP.CURP_Correcta)
                {
                    // Positions 13 to 15 may hold only consonants. Vowels and non-letters are
                    // stripped, and any difference fails; for example, "RRN" passes and "RAN"
                    // fails.
                    textoValidar = CURP.Substring(13, 3);
                    expresion = @"[aeiouAEIOU]";
                    textoExtraido = System.Text.RegularExpressions.Regex.Replace(textoValidar, expresion, "");
                    expresion = @"[^a-zA-Z]";
                    textoExtraido = System.Text.RegularExpressions.Regex.Replace(textoExtraido, expresion, "");
                    if (textoValidar != textoExtraido)
                    {
                        Resultado = enumResultadoValidacionCURP.Consonantes_Incorrectas;
                    }
                }
                if (Resultado == enumResultadoValidacionCURP.CURP_Correcta)
                {
                    // Position 16 must be a letter or digit.
                    textoValidar = CURP.Substring(16, 1);
                    expresion = @"[^a-zA-Z0-9]";
                    textoExtraido = System.Text.RegularExpressions.Regex.Replace(textoValidar, expresion, "");
                    if (textoValidar != textoExtraido)
                    {
                        Resultado = enumResultadoValidacionCURP.Homoclave_Incorrecta;
                    }
                }
                if (Resultado == enumResultadoValidacionCURP.CURP_Correcta)
                {
                    Resultado = ValidarDigitoVerificadorCURP(CURP);
                }
            }
            return Resultado;
        }

        //Valida el dígito verificador del CURP, basado en la LOGICA SAT
        private enumResultadoValidacionCURP ValidarDigitoVerificadorCURP(string CURP)
        {
            enumResultadoValidacionCURP Resultado = enumResultadoValidacionCURP.CURP_Correcta;
            string textoValidar = "";
            string textoExtraido = "";
            string expresion = "";
            // The verifier at position 17 must be a digit before the sum is computed.
            textoValidar = CURP.Substring(17, 1);
            expresion = @"[^0-9]";
            textoExtraido = System.Text.RegularExpressions.Regex.Replace(textoValidar, expresion, "");
            if (textoValidar != textoExtraido)
            {
                Resultado = enumResultadoValidacionCURP.DigitoVerificador_NoPermitido;
            }
            else
            {
                int Factor = 0;
                int Suma = 0;
                int Caracter = 0;
                int valorAscii = 0;
                for (int i = 0; i < 17; i++)
                {
                    char Caracterprueba = CURP.Substring(i, 1).ToCharArray()[0];
                    Caracter = Convert.ToInt32(Caracterprueba);
                    valorAscii = 0;
                    if (Caracter > 47 && Caracter < 58)
                    {
                        valorAscii = Caracter - 48; //Cantidad si es numerico
                    }
                    if (Caracter > 64 && Caracter < 79)
                    {
                        valorAscii = Caracter - 55; //Cantidad si es A-N
                    }
                    if (Caracter > 78 && Caracter < 91)
                    {
                        valorAscii = Caracter - 54; //Cantidad si es O-Z
                    }
                    if (Caracter == 165)
                    {
                        valorAscii = 24; //Cantida si es "&"
                    }
                    if (Caracter == 32)
                    {
                        valorAscii = 37; //Cantida si es " "
                    }
                    // Factors run from 18 for the first character down to 2 for the seventeenth,
                    // using the same character values as the RFC sum.
                    Factor = 18 - (i + 1) + 1;
                    Suma += valorAscii * Factor;
                }
                // Only the last decimal digit of the sum is kept.
                Suma = Suma - (Convert.ToInt32(Suma / 10) * 10);
                string Restas = Convert.ToInt32(10 - Suma).ToString();
                // The check digit is the last digit of 10 minus that remainder. For example,
                // remainder 3 requires "7", and remainder 0 gives "10", which requires "0".
                string NuevaCurpValida = Restas.Substring(Restas.Length - 1, 1);
                if (NuevaCurpValida != textoValidar)
                {
                    Resultado = enumResultadoValidacionCURP.DigitoVerificador_Incorreto;
                }
            }
            return Resultado;
        }

        //Valida que exista o no el valor anterior del control,
        private void RevisaValorAnterior()
        {
            // An emptied NumericoSinPunto field resets the snapshot to "", so clearing it is not
            // flagged as a change.
            if (this.TipoDato.Equals(enumTipoDato.NumericoSinPunto) && this.txtValor.Text == "")
            {
                this.ValorAnterior = "";
            }
            if(this.ValorAnterior != null)
            {
                // A difference from the snapshot marks the record as modified, but only when
                // ModificaRegistro allows it.
                if (!this.ValorAnterior.ToString().Equals(this.txtValor.Text) && this.ModificaRegistro)
                {
                    this.ModificaBarraBotones();
                }
            }
        }

        //Modifica los botones de la barra de botones..
        private void ModificaBarraBotones()
        {
            // Finds the button bar on the hosting page, or else inside the popup. Both lookups are
            // skipped while an RFC or CURP dialog is pending.
            BarraBotones barraBotones = null;
            if (this.PaginaBase != null && !_validandoRFCoCURP)
            {
                barraBotones = this.PaginaBase.barraBotones1;
            }
            else if (this.PopupBase != null && !_validandoRFCoCURP)
            {
                List<object> lista = new List<object>();
                lista = VelleLio.Silverlight.Controls.Servicios.Navegacion.BuscarHijos(PopupBase.Content, lista);
                // The loop does not stop at the first match, so with several bars in the popup the
                // last one found is used.
                foreach (object tipo in lista)
                {
                    if (tipo.GetType() == typeof(BarraBotones))
                    {
                        barraBotones = (BarraBotones)tipo;
                    }
                }
            }

            // Marks the entity as modified only for bound fields. The persistence manager is
            // looked up afresh here.
            if (this.PManager != null)
            {
                if (!string.IsNullOrEmpty(this.PropiedadMapeo))
                {
                    this.PManager.ModificarEntidad = true;
                }
            }

            if (barraBotones != null)
            {
                // Switches the bar to its modified state when a bar was found.
                barraBotones.ModificarBarra(true);
            }
        }

        //Indica si la tecla está permitida
        private bool TeclasPermitidas(KeyEventArgs e)
        {
            // Keys in this list are never blocked by the length limit in KeyDown, because they
            // edit, move or navigate instead of adding a character.
            bool resultado = false;
            switch (e.Key)
            {
                case Key.Back:
                case Key.Tab:
                case Key.Enter:
                case Key.Shift:
                case Key.Ctrl:
                case Key.Alt:
                case Key.CapsLock:
                case Key.Escape:
                case Key.Space:
                case Key.PageUp:
                case Key.PageDown:
                case Key.End:
                case Key.Home:
                case Key.Left:
                case Key.Up:
                case Key.Right:
                case Key.Down:
                case Key.Insert:
                case Key.Delete:
                case Key.F9:
                case Key.Add:
                    resultado = true;
                    break;
            }
            return resultado;
        }

        //Muestra el mensaje en el foco
        private void MostrarMensajeFoco()
        {
            // Offsets the notice to the right by the summed widths of columns 0 to 2, so it
            // appears over the input, 20 pixels above it.
            double Ancho = this.LayoutRoot.ColumnDefinitions[0].Width.Value +
                this.LayoutRoot.ColumnDefinitions[1].Width.Value +
                this.LayoutRoot.ColumnDefinitions[2].Width.Value;
            this.OcultarMensajeFoco();
            this.ControlMensajeFoco = ctrlMensajeFoco.Mostrar(this.MensajeFoco, this.LayoutRoot, new Thickness(Ancho, -20, 0, 0), enumColorMensajeFoco.Amarillo);
        }
        //Cierra la lista del catálogo
        public void CerrarLista()
        {
            // Lets hosts close and hide the popup from outside, for example when the screen
            // changes.
            this.listaCatalogo.IsOpen = false;
            this.listaCatalogo.Visibility = Visibility.Collapsed;
        }

        //Oculta la notificación
        private void OcultarMensajeFoco()
        {
            // Closes the current notice when there is one; a notice already closed is left as it
            // is.
            if (this.ControlMensajeFoco != null)
            {
                this.ControlMensajeFoco.Cerrar();
            }
        }

        //Obtiene las coordenadas en la que aplico el click
        private void txtValor_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Time fields get no context menu. Other fields take focus and show the menu 40 pixels
            // left of the mouse.
            if (this.TipoDato != enumTipoDato.Hora)
            {
                this.txtValor.Focus();
                if (this.EsSoloLectura)
                {
                    // Read-only fields have menu entries 0 and 2 disabled.
                    this.menuClicDerecho.HabilitarMenu(0, false);
                    this.menuClicDerecho.HabilitarMenu(2, false);
                }
                this.menuClicDerecho.Margin = new Thickness(e.GetPosition(this).X - 40, 5, 0, 0);
                this.menuClicDerecho.Visibility = System.Windows.Visibility.Visible;
                menuClicDerecho.popUpMenu.IsOpen = true;
            }
        }

        //Control de mouse button down, esto con el fin de evitar el menu y pop up del navegador
        private void txtValor_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        //Control de mouse button down, esto con el fin de evitar el menu y pop up del navegador
        private void CajaTexto_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        //Escucha cuando el control es seleccionado el click derecho y realiza la acción indicada.
        private void menuClicDerecho_ClickMenu(object sender, EventArgs e)
        {
            // Dispatches on the clicked item's name to the shared clipboard helpers, which act on
            // txtValor.
            switch (sender.ToString())
            {
                case "itemMenuCortar":
                    VelleLio.Silverlight.Base.ClipBoard.Cortar(this.txtValor);
                    break;
                case "itemMenuCopiar":
                    VelleLio.Silverlight.Base.ClipBoard.Copiar(this.txtValor);
                    break;
                case "itemMenuPegar":
                    VelleLio.Silverlight.Base.ClipBoard.Pegar(this.txtValor);
                    break;
            }
        }

        #endregion
    }
}
#pragma warning restore 1591
