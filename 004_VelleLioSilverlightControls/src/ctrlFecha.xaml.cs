/*
 * Implements a date entry control that edits a dd/mm/yyyy mask in the inner text box txtValor,
 * offers a popup calendar, and keeps the result in the Fecha dependency property. While the user
 * types, txtValor_TextChanged rejects bad day and month digits and inserts the slashes.
 * txtValor_KeyDown edits the mask by hand for Backspace and Delete, fills in today's date on F9,
 * and on a forward-navigation key expands partial input (dd, dd/mm, dd/mm/yy) into a full date.
 * GotFocus records ValorAnterior and shows the mask. LostFocus checks the pattern and range and
 * restores ValorAnterior when the check fails. ValidaRangoFecha, AplicarSeleccion and
 * ModificaBarraBotones are shared by the keyboard and calendar paths to check limits, move focus
 * on and mark the surrounding button bar as modified.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Data;
using System.Text.RegularExpressions;
using System.Text;
using System.ComponentModel;
using VelleLio.Silverlight.Controls.Servicios;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Controls.Primitives;
using VelleLio.Silverlight.Base;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlFecha:ControlBase
    {
        //Propiedades
        private bool _esRojo;
        /// <summary>
        /// Set at the end of Funcion_Loaded whether or not a binding was made, so the Loaded
        /// handler and any manual call create the Fecha binding at most once.
        /// </summary>
        private bool _cargado;
        /// <summary>
        /// One-shot switch for txtValor_TextChanged: when false, the next TextChanged skips every
        /// check and only sets it back to true. Code that rewrites txtValor.Text itself (mask
        /// restore, a rejected digit) clears it so that its own rewrite is not validated again as
        /// if it were typed.
        /// </summary>
        private bool _textChanged;
        private bool _mouseClickCalendar;
        /// <summary>
        /// Insert-mode helper wrapped around txtValor; its TeclaInsert flag lets a full box take
        /// one more keystroke in txtValor_KeyDown and LongitudPermitida, and TextChanged clears its
        /// AplicaInsert after rejecting input.
        /// </summary>
        private Servicios.Textbox_Insert _servicioInsert;

        /// <summary>
        /// Registered under the name "Text"; the CLR Text property below turns a null value into an
        /// empty string and cuts writes to Longitud characters.
        /// </summary>
        public static readonly DependencyProperty _texto = DependencyProperty.Register("Text", typeof(string), typeof(ctrlFecha), new PropertyMetadata("", Texto_PropertyChangedCallback));
        /// <summary>
        /// Nullable date held by the control; Funcion_Loaded binds it two-way when PropiedadMapeo
        /// is set, and its callback re-runs the Fecha setter so the text follows the bound value.
        /// </summary>
        public static readonly DependencyProperty _fecha = DependencyProperty.Register("Fecha", typeof(DateTime?), typeof(ctrlFecha), new PropertyMetadata(null, Fecha_PropertyChangedCallback));

        /// <summary>
        /// Empty template shown while editing. Every position rule in the key and text handlers
        /// assumes this layout: day at indexes 0–1, slashes at 2 and 5, month at 3–4, year at 6–9.
        /// </summary>
        private string _mask;
        private List<Key> _numerosPermitidos;
        /// <summary>
        /// When false, Calendario_SelectedDatesChanged ignores exactly one selection change and
        /// sets the flag back to true.
        /// </summary>
        private bool enviarFoco = true;
        /// <summary>
        /// Raised by AplicarSeleccion each time a date is committed from the calendar, F9 or a
        /// forward key, before focus moves to the next control.
        /// </summary>
        public event EventHandler FechaSeleccionada;
        /// <summary>
        /// Receives every key that reaches txtValor_KeyDown, after the control has done its own
        /// handling, with this control as sender.
        /// </summary>
        public event EventHandler<KeyEventArgs> ctrlFecha_KeyDown;
        /// <summary>
        /// Raised with a null sender from Fecha_PropertyChangedCallback, and only for controls that
        /// have a PropiedadMapeo.
        /// </summary>
        public event EventHandler CambioSeleccion;
        private bool _mostrarMensajeDiferencia = true;
        /// <summary>
        /// When false, ValidaRangoFecha still checks the limits but no longer shows the "años de
        /// diferencia" balloon.
        /// </summary>
        public bool MostrarMensajeDiferencia
        {
            get { return _mostrarMensajeDiferencia; }
            set { _mostrarMensajeDiferencia = value; }
        }

        #region Propiedades

        /// <summary>
        /// Finds the nearest PaginaBase ancestor and returns the first child of its contenido panel
        /// as a Page. Returns null when the control is not inside a PaginaBase.
        /// </summary>
        [Browsable(false)]
        [Category("Propiedades VELLELIO")]
        private Page Page
        {
            get
            {
                object objeto = AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
                if (objeto != null)
                {
                    return (Page)(((PaginaBase)objeto).contenido).Children[0];
                }
                return null;
            }
        }

        [Category("Propiedades VELLELIO")]
        private AdministradorPersistencia PManager
        {
            // Looks in the page first and takes the first AdministradorPersistencia among its
            // descendants; OfType also accepts subclasses there. With no page, it scans the
            // popup's descendants for the first item whose exact type is
            // AdministradorPersistencia. Returns null when there is no host or nothing matches.
            get
            {
                if (Page != null)
                {
                    List<AdministradorPersistencia> _listaAdmin = new List<AdministradorPersistencia>();
                    UserControl contenido = (UserControl)Page;
                    _listaAdmin = Tools.ObtenerHijos(contenido.Content).OfType<AdministradorPersistencia>().Cast<AdministradorPersistencia>().ToList();
                    AdministradorPersistencia aPSuperAdmin = _listaAdmin.FirstOrDefault();

                    return aPSuperAdmin;
                }

                if (PopupBase != null)
                {
                    List<object> objeto = new List<object>();
                    objeto = Navegacion.BuscarHijos(PopupBase.Content, objeto);
                    AdministradorPersistencia adm = null;
                    foreach (object item in objeto)
                    {
                        if (item.GetType().Equals(typeof(AdministradorPersistencia)))
                        {
                            adm = (AdministradorPersistencia)item;
                            break;
                        }
                    }
                    return adm;
                }
                return null;
            }
        }

        private bool _esSoloLectura;
        /// <summary>
        /// The setter also makes txtValor read-only, and imgTrigger_MouseLeftButtonUp checks this
        /// flag so the calendar cannot open while it is set.
        /// </summary>
        public bool EsSoloLectura
        {
            get
            {
                return _esSoloLectura;
            }
            set
            {
                _esSoloLectura = value;
                txtValor.IsReadOnly = value;
            }
        }

        private bool _esSubClave;
        [Category("Propiedades VELLELIO")]
        public bool EsSubClave
        {
            get
            {
                return _esSubClave;
            }
            set
            {
                _esSubClave = value;
                // Turning the flag on also sets ModificaRegistro to false, which skips the bar
                // updates in LostFocus that need it. Turning it off leaves ModificaRegistro as it
                // is.
                if (_esSubClave) { ModificaRegistro = false; }
            }
        }

        /// <summary>
        /// Gives callers the inner ctrlTexto, for example to attach handlers or read the raw masked
        /// text.
        /// </summary>
        public ctrlTexto TxtValor
        {
            get { return txtValor; }
        }

        private bool _esHipervinculo;
        [Category("Propiedades VELLELIO")]
        public bool EsHipervinculo
        {
            // The value is stored on txtEtiqueta itself, so the label decides how a hyperlink
            // looks and when it raises its click.
            get
            {
                return txtEtiqueta.EsHipervinculo;
            }
            set
            {
                txtEtiqueta.EsHipervinculo = value;
            }
        }

        private string _textoAyudaHypervinculo;
        [Category("Propiedades VELLELIO")]
        public string TextoAyudaHypervinculo
        {
            get { return _textoAyudaHypervinculo; }
            set { _textoAyudaHypervinculo = value; }
        }

        public event EventHandler Hipervinculo_onClick;

        /// <summary>
        /// Fires Hipervinculo_onClick only when it has subscribers and the label is a hyperlink. It
        /// then writes TextoAyudaHypervinculo into txtAyudaSuperADMINISTRADOR on Principal, or,
        /// without a Principal, into txtAyudaPopup inside the enclosing DockPanel named dpPopup
        /// when both are found.
        /// </summary>
        private void txtEtiqueta_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (Hipervinculo_onClick != null)
            {
                if (EsHipervinculo)
                {
                    Hipervinculo_onClick(sender, e);
                    if (Principal != null)
                    {
                        ((ctrlBloqueTexto)Principal.FindName("txtAyudaSuperADMINISTRADOR")).Text = TextoAyudaHypervinculo;
                    }
                    else
                    {
                        DockPanel dpPopup = (DockPanel)AdministradorPersistencia.ObtenerPadre(typeof(DockPanel), this, "dpPopup");
                        if (dpPopup != null)
                            if (dpPopup.FindName("txtAyudaPopup") != null)
                                ((ctrlBloqueTexto)dpPopup.FindName("txtAyudaPopup")).Text = TextoAyudaHypervinculo;
                    }
                }
            }
        }

        private int _longitud;
        [Category("Propiedades VELLELIO")]
        public int Longitud
        {
            // Maximum text length, 10 by default, which is exactly the length of dd/mm/yyyy; the
            // Text setter, LongitudPermitida and the overflow check in txtValor_KeyDown use it.
            get
            {
                return _longitud;
            }
            set
            {
                _longitud = value;
            }
        }

        [Category("Propiedades VELLELIO")]
        public string Text
        {
            get
            {
                // A null stored value is returned as an empty string, so callers can compare Text
                // against strings without a null check.
                string retorno = string.Empty;
                retorno = (string)this.GetValue(_texto);
                if (retorno == null)
                    return "";
                else
                    return retorno;
            }
            set
            {
                // Longer values are cut to Longitud characters: with the default 10, "05/03/20245"
                // is stored as the first ten characters.
                string valor = value;
                if (valor.Length > Longitud)
                {
                    valor = valor.Substring(0, Longitud);
                }
                this.SetValue(_texto, valor);
            }
        }

        private static void Texto_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        [Category("Propiedades VELLELIO")]
        public DateTime? Fecha
        {
            get
            {
                return ((DateTime?)(this.GetValue(_fecha)));
            }
            set
            {
                // The value is stored first, so the property callback runs before Text is
                // reformatted.
                DateTime? valor = value;
                this.SetValue(_fecha, valor);
                if (valor.HasValue)
                {
                    // The "0#" format pads day and month to two digits, so day 5 of month 3
                    // becomes "05/03/" plus the four-digit year: 10 characters that match the
                    // pattern LostFocus checks.
                    Text = string.Format("{0}/{1}/{2}", valor.Value.Day.ToString("0#"), valor.Value.Month.ToString("0#"), valor.Value.Year);
                }
                else
                {
                    // Clearing the date also clears Text and closes any balloon still showing.
                    Text = "";
                    OcultarMensajeFoco();
                }
            }
        }

        private static void Fecha_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Only mapped controls react. The callback re-runs the CLR setter with the new value
            // so that a value arriving through the binding also refreshes Text, and then notifies
            // CambioSeleccion subscribers.
            if (e.NewValue != e.OldValue)
            {
                ctrlFecha control = (ctrlFecha)d;
                if (control.PropiedadMapeo != "")
                {
                    control.Fecha = ((DateTime?)(e.NewValue));
                    if (control.CambioSeleccion != null)
                    {
                        control.CambioSeleccion(null, new EventArgs());
                    }
                }
            }
        }

        private bool _habilitarCaptura;
        [Category("Propiedades VELLELIO")]
        public bool HabilitarCaptura
        {
            get
            {
                return _habilitarCaptura;
            }
            set
            {
                _habilitarCaptura = value;
            }
        }

        [Category("Propiedades VELLELIO")]
        public string Etiqueta
        {
            get
            {
                // Removes every occurrence of the separator, so callers get the bare label text;
                // the setter adds the separator back at the end.
                string _etiqueta = txtEtiqueta.Text;
                if (_separador != "")
                {
                    _etiqueta = _etiqueta.Replace(_separador, "");
                }
                return _etiqueta;
            }
            set
            {
                txtEtiqueta.Text = value + _separador;
            }
        }

        [Category("Propiedades VELLELIO")]
        public double WidthEtiqueta
        {
            get
            {
                // Column 1 holds the label; a NaN width is reported as 0.
                double ancho = LayoutRoot.ColumnDefinitions[1].Width.Value;
                if (double.IsNaN(ancho))
                    ancho = 0;
                return ancho;
            }
            set
            {
                // A width of 0 also collapses spacer column 0 so no gap is left; any other width
                // brings back a 5-pixel gap before the label.
                LayoutRoot.ColumnDefinitions[1].Width = new GridLength(value);
                if (value == 0)
                    LayoutRoot.ColumnDefinitions[0].Width = new GridLength(value);
                else
                    LayoutRoot.ColumnDefinitions[0].Width = new GridLength(5);
            }
        }

        [Category("Propiedades VELLELIO")]
        public double HeightEtiqueta
        {
            get
            {
                // An unset (NaN) label height is reported as 0.
                double alto = txtEtiqueta.Height;
                if (double.IsNaN(alto))
                    alto = 0;
                return alto;
            }
            set
            {
                txtEtiqueta.Height = value;
            }
        }

        private string _separador;
        [Category("Propiedades VELLELIO")]
        public string Separador
        {
            get
            {
                return _separador;
            }
            set
            {
                // Takes the old separator off the label before storing the new one, then goes back
                // through Etiqueta so the new separator is appended. Example: label "Fecha:" with
                // ":" changed to " -" becomes "Fecha -".
                string _etiqueta = txtEtiqueta.Text;
                if (_separador != "")
                {
                    _etiqueta = _etiqueta.Replace(_separador, "");
                }
                _separador = value;
                this.Etiqueta = _etiqueta;
            }
        }

        [Category("Propiedades VELLELIO")]
        public bool Habilitar
        {
            get
            {
                return txtValor.IsEnabled;
            }
            set
            {
                // Affects only the inner box and leaves the control itself enabled. The background
                // switches between white and the fixed disabled colour to show the state.
                txtValor.IsEnabled = value;
                if (txtValor.IsEnabled)
                {
                    txtValor.Background = new SolidColorBrush(Colors.White);
                }
                else
                {
                    Color color = Tools.ObtenerColorPorHexa("#D4CFCF");
                    txtValor.Background = new SolidColorBrush(color);
                }
            }
        }

        [Category("Propiedades VELLELIO")]
        public new bool IsEnabled
        {
            get
            {
                return base.IsEnabled;
            }
            set
            {
                // Hides the base property so that disabling the control also disables txtValor and
                // gives it the same disabled background that Habilitar uses.
                base.IsEnabled = value;
                txtValor.IsEnabled = value;
                if (value)
                {
                    txtValor.Background = new SolidColorBrush(Colors.White);
                }
                else
                {
                    Color color = Tools.ObtenerColorPorHexa("#D4CFCF");
                    txtValor.Background = new SolidColorBrush(color);
                }
            }
        }

        private string _elementName;
        [Category("Propiedades VELLELIO")]
        public string ElementName
        {
            // Name of the source element for the non-grid binding made in Funcion_Loaded; the
            // default is "LayoutRoot_Fuente".
            get { return _elementName; }
            set { _elementName = value; }
        }

        private string _rutaMapeo;
        [Category("Propiedades VELLELIO")]
        public string RutaMapeo
        {
            // Path prefix put in front of PropiedadMapeo in that binding; the default is
            // "DataContext", giving for example "DataContext.X" for a mapped property X.
            get { return _rutaMapeo; }
            set
            {
                _rutaMapeo = value;
            }
        }

        private DateTime _fechaMinima;
        /// <summary>
        /// Hard lower limit: ValidaRangoFecha rejects earlier dates and flashes the box red.
        /// </summary>
        public DateTime FechaMinima
        {
            get { return _fechaMinima; }
            set { _fechaMinima = value; }
        }

        private DateTime _fechaMaxima;
        /// <summary>
        /// Hard upper limit, applied the same way as FechaMinima.
        /// </summary>
        public DateTime FechaMaxima
        {
            get { return _fechaMaxima; }
            set { _fechaMaxima = value; }
        }

        private DateTime _fechaMinimaMensaje;
        /// <summary>
        /// Dates between the hard limits but outside FechaMinimaMensaje–FechaMaximaMensaje are
        /// accepted with a warning balloon.
        /// </summary>
        public DateTime FechaMinimaMensaje
        {
            get { return _fechaMinimaMensaje; }
            set { _fechaMinimaMensaje = value; }
        }

        private DateTime _fechaMaximaMensaje;
        public DateTime FechaMaximaMensaje
        {
            get { return _fechaMaximaMensaje; }
            set { _fechaMaximaMensaje = value; }
        }

        private DateTime _fechaMinimaMensajeRojo;
        /// <summary>
        /// Outside FechaMinimaMensajeRojo–FechaMaximaMensajeRojo that warning balloon is red
        /// instead of yellow.
        /// </summary>
        public DateTime FechaMinimaMensajeRojo
        {
            get { return _fechaMinimaMensajeRojo; }
            set { _fechaMinimaMensajeRojo = value; }
        }

        private DateTime _fechaMaximaMensajeRojo;
        public DateTime FechaMaximaMensajeRojo
        {
            get { return _fechaMaximaMensajeRojo; }
            set { _fechaMaximaMensajeRojo = value; }
        }

        private string _mensajeFoco;
        [Category("Propiedades VELLELIO")]
        public string MensajeFoco
        {
            get { return _mensajeFoco; }
            set { _mensajeFoco = value; }
        }

        private ctrlMensajeFoco _controlMensajeFoco;
        /// <summary>
        /// Last balloon that was opened. MostrarMensajeFoco closes it before opening another, and
        /// GotFocus reuses its colour.
        /// </summary>
        public ctrlMensajeFoco ControlMensajeFoco
        {
            get { return _controlMensajeFoco; }
            set { _controlMensajeFoco = value; }
        }

        #endregion

        #region Constructor

        public ctrlFecha()
        {
            // Default values are set after InitializeComponent because the handlers wired below
            // read them.
            InitializeComponent();

            //Valores predeterminados
            _longitud = 10;
            // Default label separator; Etiqueta and Separador add it and strip it.
            _separador = ":";
            _habilitarCaptura = false;
            _esHipervinculo = false;
            _textoAyudaHypervinculo = "Ayuda.";
            _elementName = "LayoutRoot_Fuente";
            _rutaMapeo = "DataContext";

            _textChanged = true;
            _mouseClickCalendar = false;

            // Hard limits: from 100 years before the moment of construction up to a fixed upper
            // date.
            _fechaMinima = DateTime.Now.AddYears(-100);
            _fechaMaxima = new DateTime(2079, 6, 6);

            // The warning window covers whole calendar years: with current year Y, it runs from 1
            // January of Y-1 to 31 December of Y+1.
            _fechaMinimaMensaje = new DateTime(DateTime.Now.AddYears(-1).Year, 1, 1);
            _fechaMaximaMensaje = new DateTime(DateTime.Now.AddYears(1).Year, 12, 31);

            // The red window is built the same way for Y-9 to Y+9. A date in Y-5 gets a yellow
            // balloon and one in Y-12 a red one.
            _fechaMinimaMensajeRojo = new DateTime(DateTime.Now.AddYears(-9).Year, 1, 1);
            _fechaMaximaMensajeRojo = new DateTime(DateTime.Now.AddYears(9).Year, 12, 31);

            _mensajeFoco = "";

            _mask = "__/__/____";

            GotFocus += ctrlFecha_GotFocus;
            LostFocus += ctrlFecha_LostFocus;
            Loaded += ctrlFecha_Loaded;
            // Marking right-button events as handled stops Silverlight's default right-click menu
            // from opening over the control.
            this.MouseRightButtonDown += (s, a) => { a.Handled = true; };
            this.MouseRightButtonUp += (s, a) => { a.Handled = true; };

            // Clicking the calendar icon toggles the popup calendar; the ButtonDown handler does
            // nothing.
            imgTrigger.MouseLeftButtonUp += new MouseButtonEventHandler(imgTrigger_MouseLeftButtonUp);
            imgTrigger.MouseLeftButtonDown += new MouseButtonEventHandler(imgTrigger_MouseLeftButtonDown);

            // TextChanged checks each character as it arrives, while the ctrlTexto key event
            // drives the mask editing and date expansion.
            txtValor.TextChanged += new TextChangedEventHandler(txtValor_TextChanged);
            txtValor.ctrlTexto_OnKeydown += new KeyEventHandler(txtValor_KeyDown);

            Calendario.SelectedDatesChanged += new EventHandler<SelectionChangedEventArgs>(Calendario_SelectedDatesChanged);
            Calendario.GotFocus += (s, a) => { _mouseClickCalendar = true; };
            // Losing focus from the calendar closes the popup, so clicking elsewhere dismisses it.
            Calendario.LostFocus += (s, a) => { PopupCalendario.IsOpen = false; _mouseClickCalendar = false; };
            Calendario.KeyDown += new KeyEventHandler(Calendario_KeyDown);

            // Created last, after txtValor exists and its handlers are attached.
            _servicioInsert = new Servicios.Textbox_Insert(txtValor);
        }
        #endregion

        #region Eventos

        private void ctrlFecha_Loaded(object sender, RoutedEventArgs e)
        {
            // Does all its work through the public Funcion_Loaded so a host can also call it
            // directly.
            Funcion_Loaded();
        }

        public void Funcion_Loaded()
        {
            // Skips the whole setup in the designer and after the first run.
            if (_cargado == false && DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual) == false)
            {
                if (PropiedadMapeo != "")
                {
                    // Inside a DataGridCell the binding goes through "Parent.DataContext." plus
                    // the property name, and columns 0, 1 (label), 2 and 5 are collapsed to zero
                    // width.
                    if (Parent.GetType() == typeof(DataGridCell))
                    {
                        SetBinding(_fecha, new Binding("Parent.DataContext." + PropiedadMapeo) { Mode = BindingMode.TwoWay });
                        LayoutRoot.ColumnDefinitions[0].Width = new GridLength(0);
                        LayoutRoot.ColumnDefinitions[1].Width = new GridLength(0);
                        LayoutRoot.ColumnDefinitions[2].Width = new GridLength(0);
                        LayoutRoot.ColumnDefinitions[5].Width = new GridLength(0);
                    }
                    else
                    {
                        // Anywhere else the binding uses the named element and RutaMapeo; with the
                        // defaults and property X this is path "DataContext.X" on element
                        // LayoutRoot_Fuente.
                        SetBinding(_fecha, new Binding(_rutaMapeo + "." + PropiedadMapeo) { ElementName = _elementName, Mode = BindingMode.TwoWay });
                    }
                }
            }
            _cargado = true;
        }

        private void ctrlFecha_LostFocus(object sender, RoutedEventArgs e)
        {
            // Goes back to the white background and trims anything over Longitud before
            // validating.
            AplicarColorFondo(false);
            LongitudPermitida();
            if (txtValor.Text.Length > 0)
            {
                //La fecha debe cumplir estas condiciones ##/##/####
                string cadenaBusqueda = @"^[0-9]{2}/[0-9]{2}/[0-9]{4}";
                // The pattern is anchored only at the start, so the four year digits must be in
                // place but the check does not require the text to end there.
                Match encontrado = Regex.Match(txtValor.Text, cadenaBusqueda);
                if (!encontrado.Success)
                {
                    // An incomplete entry such as "05/__/____" left without a forward key is
                    // thrown away and the value recorded on GotFocus is restored, or the mask when
                    // that value was empty.
                    txtValor.Text = ValorAnterior.ToString();
                    if (txtValor.Text == "")
                    {
                        txtValor.Text = _mask;
                    }
                }
                else if (txtValor.Text != ValorAnterior.ToString())
                {
                    try
                    {
                        // Splits into day, month and year parts. DateTime's constructor throws for
                        // an impossible date such as 31/02, and the catch below turns that into a
                        // revert.
                        string[] valores = txtValor.Text.Split('/');
                        DateTime fechaValidar = new DateTime(Convert.ToInt32(valores[2]), Convert.ToInt32(valores[1]), Convert.ToInt32(valores[0]));

                        //Valida si es mayor de 100 años atras a futuro y un error
                        if (!ValidaRangoFecha(fechaValidar))
                        {
                            // ValidaRangoFecha has already scheduled the focus colour at 100 ms;
                            // this 150 ms timer runs after it and leaves the white background that
                            // suits a control without focus.
                            Tools.TimerUnaSolaVez(150, (s, a) => 
                            {
                                AplicarColorFondo(false);
                            });
                            txtValor.Text = ValorAnterior.ToString();
                        }
                        else
                        {
                            // In range: the date is stored, and the page's bar is marked modified
                            // when ModificaRegistro is set. Otherwise, including a page with
                            // ModificaRegistro off, the popup's bar is marked if there is one.
                            Fecha = fechaValidar;
                            if (this.PaginaBase != null && ModificaRegistro)
                            {
                                this.PaginaBase.barraBotones1.ModificarBarra(true);
                            }
                            else
                            {
                                if (PopupBase != null && PopupBase.ObtenerBarraBotones() != null)
                                {
                                    PopupBase.ObtenerBarraBotones().ModificarBarra(true);
                                }
                            }
                        }
                    }
                    catch
                    {
                        txtValor.Text = ValorAnterior.ToString();
                        if (txtValor.Text == "")
                        {
                            txtValor.Text = _mask;
                        }
                    }
                }
                else
                {
                    // Unchanged text is checked again only for the side effects. The difference
                    // balloon is scheduled 150 ms ahead, so it appears after the
                    // OcultarMensajeFoco call below and stays visible after focus leaves.
                    string[] valores = txtValor.Text.Split('/');
                    DateTime fechaValidar = new DateTime(Convert.ToInt32(valores[2]), Convert.ToInt32(valores[1]), Convert.ToInt32(valores[0]));
                    ValidaRangoFecha(fechaValidar);
                }
            }

            // Compares the recorded value with the Text property, which the Fecha setter keeps
            // formatted, rather than with txtValor.Text.
            if (ValorAnterior.ToString() != Text && ModificaRegistro)
            {
                ModificaBarraBotones();
            }
            MensajeFoco = "";
            OcultarMensajeFoco();

            // The mask is only shown while editing; the box is left empty when focus goes.
            if (txtValor.Text == _mask)
            {
                txtValor.Text = "";
            }
        }

        private void ctrlFecha_GotFocus(object sender, RoutedEventArgs e)
        {
            AplicarColorFondo(true);
            if (string.IsNullOrEmpty(txtValor.Text))
            {
                // An empty box gets the mask before ValorAnterior is recorded, so an incomplete
                // edit is restored to the mask, which the end of LostFocus then clears.
                txtValor.Text = _mask;
            }
            ValorAnterior = txtValor.Text;

            int dia = DateTime.Now.Day;
            int mes = DateTime.Now.Month;
            int anio = DateTime.Now.Year;
            // Builds the help line from today's date. On day 5 of month 3 in a year ending in 24
            // the examples read "05, 0503, 050324, 05032024": {3} is the last two year digits and
            // {2} is the full year.
            string formato = string.Format(" Formato: dd, ddmm, ddmmaa, ddmmaaaa, Tecla F9=hoy, o ícono Calendario. Ejemplos: {0}, {0}{1}, {0}{1}{3}, {0}{1}{2}.", dia.ToString("0#"), mes.ToString("0#"), anio, anio.ToString().Substring(2, 2));
            if (Principal != null)
            {
                ((ctrlBloqueTexto)Principal.FindName("txtAyudaSuperADMINISTRADOR")).Text = TextoAyuda + formato;
            }
            else
            {
                DockPanel dpPopup = (DockPanel)AdministradorPersistencia.ObtenerPadre(typeof(DockPanel), this, "dpPopup");
                if (dpPopup != null)
                    if (dpPopup.FindName("txtAyudaPopup") != null)
                        ((ctrlBloqueTexto)dpPopup.FindName("txtAyudaPopup")).Text = TextoAyuda + formato;
            }

            // Selecting all the text lets the first digit go through the whole-selection branch in
            // txtValor_KeyDown, which starts a fresh mask.
            txtValor.SelectionStart = 0;
            txtValor.SelectionLength = txtValor.Text.Length;

            if (MensajeFoco != "")
            {
                MostrarMensajeFoco(ControlMensajeFoco != null ? ControlMensajeFoco.ColorFondo : enumColorMensajeFoco.Amarillo);
            }

            // With no date bound, the box is reset to the mask even if text was left over, the
            // caret goes to 0, and the TextChanged caused by that assignment is skipped.
            if (!Fecha.HasValue)
            {
                txtValor.Text = _mask;
                txtValor.SelectionStart = 0;
                _textChanged = false;
            }

            // Insert mode is turned on at every focus, so typed digits overwrite the mask's
            // underscores instead of pushing them right.
            _servicioInsert.TeclaInsert = true;
        }

        private void txtValor_KeyDown(object sender, KeyEventArgs e)
        {
            string cadenaBusqueda = "";
            // The caret is captured before any edit. dia, mes and anio start as today's parts and
            // act as defaults for parts the user has not typed.
            int posicionCursor = txtValor.SelectionStart;
            int dia = DateTime.Now.Day;
            int mes = DateTime.Now.Month;
            int anio = DateTime.Now.Year;

            bool fechaValida = true;

            // Alt combinations and Ctrl+V are swallowed, so pasted text cannot get around the
            // per-key rules.
            if (Keyboard.Modifiers == ModifierKeys.Alt)
            {
                e.Handled = true;
            }
            if (e.Key == Key.V && Keyboard.Modifiers == ModifierKeys.Control)
            {
                e.Handled = true;
            }
            // The Decimal key is let through only while the text has at most one slash.
            if (e.Key == Key.Decimal && CountsCharinString('/', txtValor.Text) > 1)
            {
                e.Handled = true;
            }

            // A partial selection of 1 to 9 characters is collapsed: the caret moves one place
            // right and the key is dropped. A selection of all 10 characters is handled further
            // down.
            if (txtValor.SelectionLength < 10 && txtValor.SelectionLength > 0)
            {
                e.Handled = true;
                txtValor.SelectionLength = 0;
                txtValor.SelectionStart = txtValor.SelectionStart + 1;
            }

            // A full box with no selection accepts only the keys in TeclasPermitidas, plus
            // overwrite typing in insert mode when the caret is before the end. Any other key is
            // dropped with a 100 ms red flash.
            if (!TeclasPermitidas(e) && txtValor.Text.Length >= Longitud && txtValor.SelectionLength == 0)
            {
                posicionCursor = txtValor.SelectionStart;

                if (txtValor.Text.Length == Longitud && _servicioInsert.TeclaInsert == true && posicionCursor < txtValor.Text.Length)
                {
                    //--LA UNICA Q ENTRA ES SI ES MODO INSERT--//
                }
                else
                {
                    e.Handled = true;
                    PonerFondoRojo();
                    Tools.TimerUnaSolaVez(100, (s, a) => 
                    {
                        AplicarColorFondo(true);
                    });
                }
            }
            switch (e.Key)
            {
                case Key.F9:
                    {
                        // F9 writes today's date padded to dd/mm/yyyy, stores it, and commits it
                        // through AplicarSeleccion, which also moves focus on.
                        txtValor.Text = string.Format("{0}/{1}/{2}", dia.ToString("0#"), mes.ToString("0#"), anio);
                        Fecha = new DateTime(anio, mes, dia);
                        AplicarSeleccion();
                    }
                    break;
            }

            // A digit typed over the whole selection starts a new mask: after selecting
            // "05/03/2024" and pressing 7 the text becomes "7_/__/____" with the caret at 1.
            if ((!e.Handled) && txtValor.SelectionLength == 10 && esNumero(e))
            {
                e.Handled = true;
                txtValor.Text = ConvertKeyToString(e) + "_/__/____";
                txtValor.SelectionStart = 1;
            }

            // With the caret in front of a slash (index 2 or 5) digits are dropped, so the slashes
            // cannot be overwritten.
            if (posicionCursor == 2 || posicionCursor == 5)
            {
                if (esNumero(e))
                {
                    e.Handled = true;
                }
            }
            // Backspace is done by hand: the digit before the caret becomes "_" and the slashes
            // stay. If all 10 characters are selected the mask is restored first.
            if (e.Key == Key.Back)
            {
                e.Handled = true;

                if (txtValor.SelectionLength == 10)
                {
                    txtValor.Text = _mask;
                }
                switch (posicionCursor)
                {
                    // Caret 1: clears index 0 and moves the caret to 0. Caret 0 matches no case
                    // and changes nothing.
                    case 1:
                        {
                            txtValor.Text = "_" + txtValor.Text.Substring(posicionCursor, txtValor.Text.Length - (posicionCursor));
                            txtValor.SelectionStart = posicionCursor - 1;
                        }
                        break;
                    case 2:
                    // Carets 2 and 3 both clear index 1, so from just after the slash the
                    // backspace jumps over it: "05/03/2024" with caret 3 becomes "0_/03/2024" with
                    // caret 1.
                    case 3:
                        {
                            txtValor.Text = txtValor.Text.Substring(0, 1) + "_/" + txtValor.Text.Substring(3, txtValor.Text.Length - 3);
                            txtValor.SelectionStart = 1;
                        }
                        break;
                    case 4:
                        {
                            // Caret 4 clears the first month digit at index 3 and leaves the caret
                            // at 3.
                            txtValor.Text = txtValor.Text.Substring(0, 2) + "/_" + txtValor.Text.Substring(4, txtValor.Text.Length - 4);
                            txtValor.SelectionStart = 3;
                        }
                        break;
                    case 5:
                    case 6:
                        {
                            // Carets 5 and 6 both clear index 4 and put the caret at 4, stepping
                            // over the second slash in the same way.
                            txtValor.Text = txtValor.Text.Substring(0, 4) + "_/" + txtValor.Text.Substring(6, txtValor.Text.Length - 6);
                            txtValor.SelectionStart = 4;
                        }
                        break;
                    case 7:
                    case 8:
                    case 9:
                        {
                            // Year digits: carets 7 to 9 clear the character just before the
                            // caret.
                            txtValor.Text = txtValor.Text.Substring(0, posicionCursor - 1) + "_" + txtValor.Text.Substring(posicionCursor, txtValor.Text.Length - (posicionCursor));
                            txtValor.SelectionStart = posicionCursor - 1;
                        }
                        break;
                    case 10:
                        {
                            // Caret 10 is the end of a full box; the last year digit is cleared.
                            txtValor.Text = txtValor.Text.Substring(0, posicionCursor - 1) + "_";
                            txtValor.SelectionStart = posicionCursor - 1;
                        }
                        break;
                }
            }
            if (e.Key == Key.Delete)
            {
                // Delete is also done by hand: the character under the caret becomes "_" and the
                // caret stays put. Slash positions 2 and 5 and the end position 10 match no case
                // and change nothing.
                e.Handled = true;
                if (txtValor.SelectionLength == 10)
                {
                    txtValor.Text = _mask;
                }
                switch (posicionCursor)
                {
                    case 0:
                        {
                            // Caret 0 clears the first day digit.
                            txtValor.Text = "_" + txtValor.Text.Substring(posicionCursor + 1, txtValor.Text.Length - (posicionCursor + 1));
                            txtValor.SelectionStart = posicionCursor + 0;
                        }
                        break;
                    case 1:
                    case 3:
                    case 4:
                    case 6:
                    case 7:
                    case 8:
                        {
                            txtValor.Text = txtValor.Text.Substring(0, posicionCursor) + "_" + txtValor.Text.Substring(posicionCursor + 1, txtValor.Text.Length - (posicionCursor + 1));
                            txtValor.SelectionStart = posicionCursor + 0;
                        }
                        break;
                    case 9:
                        {
                            // Caret 9 clears the last year digit and keeps the text at 10
                            // characters.
                            txtValor.Text = txtValor.Text.Substring(0, posicionCursor) + "_";
                            txtValor.SelectionStart = posicionCursor;
                        }
                        break;
                }
            }

            //Solo si ya es una fecha valida, se intentara pasar automáticamente.
            if (Tools.teclaNavegacionSiguiente(e))
            {
                // A bare mask counts as empty for the checks below, and the TextChanged caused by
                // clearing it is skipped.
                if (txtValor.Text == _mask)
                {
                    txtValor.Text = "";
                    _textChanged = false;
                }

                // A required field left empty cancels this one navigation and shows an alert.
                // Closing the alert puts focus back after 100 ms.
                if (txtValor.Text == "" && EsObligatorio)
                {
                    CancelarNavegacion = true;
                    CajaAlerta.Mostrar(TextoObligatorio, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Cancelar, (s, a) =>
                    {
                        Tools.TimerUnaSolaVez(100, (ss, aa) =>
                        {
                            Focus();
                        });
                    });
                }
                // Expands partial input into a full date. int.TryParse sets its out value to 0
                // when it fails, so unfilled parts such as "__" or "____" leave 0 in mes or anio.
                // The anio == 0 check and the reset from fecha further down depend on this.
                if (txtValor.Text.Length > 0)
                {

                    DateTime? fecha = null;
                    string[] valores = txtValor.Text.Split('/');

                    if (fechaValida)    //Si es false es por q ya hubo un error
                    {
                        #region AÑO
                        if (int.TryParse(valores[0], out dia))
                        {
                            int anioActual = DateTime.Now.Year;
                            // The first two characters of the year part are tried as a two-digit
                            // year. anioActual becomes century plus those digits only when the
                            // text is day, then the current month, then the two digits followed by
                            // "__".
                            if (!string.IsNullOrEmpty(valores[2]) && int.TryParse(valores[2].Substring(0, 2), out anio))
                            {
                                if (txtValor.Text == dia.ToString("0#") + "/" + mes.ToString("0#") + "/" + anio.ToString("0#") + "__")
                                {
                                    anioActual = Convert.ToInt32(DateTime.Now.Year.ToString().Substring(0, 2) + anio.ToString("0#"));
                                }
                            }

                            // A full four-digit year that matches day and current month builds the
                            // date straight away; an impossible date is ignored here and tried
                            // again below.
                            if (int.TryParse(valores[2], out anio))
                            {
                                if (txtValor.Text == dia.ToString("0#") + "/" + mes.ToString("0#") + "/" + anio.ToString())
                                {
                                    try
                                    {
                                        fecha = new DateTime(anio, mes, dia);
                                        anioActual = anio;
                                    }
                                    catch
                                    {
                                    }
                                }
                            }

                            // No year typed: the current year, or the value worked out above, is
                            // used.
                            if (anio == 0)
                            {
                                anio = anioActual;
                            }
                            #region DIA
                            if (dia < 1 && dia > Tools.DiasXMes(anioActual, mes))
                            {
                                MensajeFoco = "Día no valido para el Mes. Rango Valido: 1-" + Tools.DiasXMes(anioActual, mes) + ".";
                                MostrarMensajeFoco();
                            }
                            else
                            {
                                // Day only: "05/__/____" becomes day 5 of the current month and
                                // year. A day the current month lacks throws, and the catch marks
                                // the entry invalid with the "Fecha No Valida." balloon.
                                if (txtValor.Text == dia.ToString("0#") + "/__/____")
                                {
                                    try
                                    {
                                        fecha = new DateTime(anio, mes, dia);
                                    }
                                    catch
                                    {
                                        fecha = null;
                                        fechaValida = false;
                                        PonerFondoRojo();
                                        e.Handled = true;
                                        Tools.TimerUnaSolaVez(100, (s, a) => 
                                        {
                                            AplicarColorFondo(true);
                                        });
                                        MensajeFoco = "Fecha No Valida.";
                                        MostrarMensajeFoco();
                                    }
                                }
                            }
                            #endregion
                        }
                        #endregion
                        #region MES
                        // mes is set to the typed month, or to 0 while the month part is still
                        // "__".
                        if (int.TryParse(valores[1], out mes))
                        {
                            if (mes < 1 && mes > 12)
                            {
                                MensajeFoco = "Mes no valido. Permitidos del 1-12.";
                                MostrarMensajeFoco();
                            }
                            else
                            {
                                // dd/mm/____ is rebuilt here only when the day-only step above
                                // already produced a date.
                                if (txtValor.Text == dia.ToString("0#") + "/" + mes.ToString("0#") + "/____" && fecha != null)
                                {
                                    try
                                    {
                                        fecha = new DateTime(anio, mes, dia);
                                    }
                                    catch
                                    {
                                        fecha = null;
                                        fechaValida = false;
                                        PonerFondoRojo();
                                        e.Handled = true;
                                        Tools.TimerUnaSolaVez(100, (s, a) => 
                                        {
                                            AplicarColorFondo(true);
                                        });
                                        MensajeFoco = "Fecha No Valida.";
                                        MostrarMensajeFoco();
                                    }
                                }
                            }
                        }
                        #endregion
                        #region ANIO
                        // Day and month without a year: "05/03/____" becomes 5 March of the
                        // current year.
                        if (txtValor.Text == dia.ToString("0#") + "/" + mes.ToString("0#") + "/____")
                        {
                            try
                            {
                                fecha = new DateTime(anio, mes, dia);
                            }
                            catch
                            {
                                fecha = null;
                                fechaValida = false;
                                PonerFondoRojo();
                                e.Handled = true;
                                Tools.TimerUnaSolaVez(100, (s, a) => 
                                {
                                    AplicarColorFondo(true);
                                });
                                MensajeFoco = "Fecha No Valida.";
                                MostrarMensajeFoco();
                            }
                        }

                        // Two-digit year: the century comes from the current year, so "05/03/24__"
                        // in a year that starts with 20 becomes 2024.
                        if (int.TryParse(valores[2].Substring(0, 2), out anio))
                        {
                            if (txtValor.Text == dia.ToString("0#") + "/" + mes.ToString("0#") + "/" + anio.ToString("0#") + "__")
                            {
                                anio = Convert.ToInt32(DateTime.Now.Year.ToString().Substring(0, 2) + anio.ToString("0#"));
                                try
                                {
                                    fecha = new DateTime(anio, mes, dia);
                                }
                                catch
                                {
                                    fecha = null;
                                    fechaValida = false;
                                    PonerFondoRojo();
                                    e.Handled = true;
                                    Tools.TimerUnaSolaVez(100, (s, a) => 
                                    {
                                        AplicarColorFondo(true);
                                    });
                                    MensajeFoco = "Fecha No Valida.";
                                    MostrarMensajeFoco();
                                }
                            }
                        }

                        // A full year such as "05/03/2024" is used as typed.
                        if (int.TryParse(valores[2], out anio))
                        {
                            if (txtValor.Text == dia.ToString("0#") + "/" + mes.ToString("0#") + "/" + anio.ToString())
                            {
                                try
                                {
                                    fecha = new DateTime(anio, mes, dia);
                                }
                                catch
                                {
                                    fecha = null;
                                    fechaValida = false;
                                    PonerFondoRojo();
                                    e.Handled = true;
                                    Tools.TimerUnaSolaVez(100, (s, a) => 
                                    {
                                        AplicarColorFondo(true);
                                    });
                                    MensajeFoco = "Fecha No Valida.";
                                    MostrarMensajeFoco();
                                }
                            }
                        }

                        // No pattern produced a date: the entry is marked invalid, the key is
                        // dropped and the box flashes red.
                        if (fecha == null)
                        {
                            fechaValida = false;
                            PonerFondoRojo();
                            e.Handled = true;
                            Tools.TimerUnaSolaVez(100, (s, a) => 
                            {
                                AplicarColorFondo(true);
                            });
                            MensajeFoco = "Fecha No Valida.";
                            MostrarMensajeFoco();
                        }
                        else
                        {
                            // Parts are reloaded from the built date because mes or anio may still
                            // hold 0 from a failed TryParse, and the commit below builds Fecha
                            // from these variables.
                            dia = fecha.Value.Day;
                            mes = fecha.Value.Month;
                            anio = fecha.Value.Year;
                            // The box is rewritten padded, for example "5" and "3" as "05/03/"
                            // plus the full year.
                            txtValor.Text = string.Format("{0}/{1}/{2}", dia.ToString("0#"), mes.ToString("0#"), anio);

                        }
                        #endregion
                    }

                    if (fechaValida)
                    {
                        //Valida rangos de fechas minimo y maximo establecidas y rojo si esta fuera de estas, si no esta fuera del mensaje.
                        if (fecha != null)
                        {
                            // A date outside the hard limits stops navigation through Handled.
                            // ValidaRangoFecha has already flashed the box and scheduled any
                            // balloon.
                            if (!ValidaRangoFecha(fecha.Value))
                            {
                                fechaValida = false;
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            cadenaBusqueda = @"^[0-9]{2}/[0-9]{2}/[0-9]{4}";
                            Match encontrado = Regex.Match(txtValor.Text, cadenaBusqueda);
                            if (!encontrado.Success)
                            {
                                fechaValida = false;
                                PonerFondoRojo();
                                e.Handled = true;
                                Tools.TimerUnaSolaVez(100, (s, a) => 
                                {
                                    AplicarColorFondo(true);
                                });
                            }
                            else
                            {
                                if (fecha != null && !ValidaRangoFecha((DateTime)fecha))
                                {
                                    fechaValida = false;
                                    e.Handled = true;
                                }
                            }
                        }
                    }
                }
            }


            // Subscribers get every key after the control's own handling. On a forward key with a
            // valid, required entry Fecha is stored first, so subscribers see the committed value.
            if (ctrlFecha_KeyDown != null)
            {
                if (Tools.teclaNavegacionSiguiente(e))
                {
                    if (fechaValida && EsObligatorio)
                    {
                        Fecha = new DateTime(anio, mes, dia);
                    }
                }
                ctrlFecha_KeyDown(this, e);
            }
            if (Tools.teclaNavegacionAnterior(e))
            {
                // Backward navigation copies the raw box text into Text, closes the calendar, and
                // moves to ControlAnterior unless navigation was cancelled. The cancel flag is
                // cleared so it applies to one attempt only.
                Text = txtValor.Text;
                PopupCalendario.IsOpen = false;
                if (fechaValida)
                {
                    if (!CancelarNavegacion)
                    {
                        EnviarAnterior(ControlAnterior);
                    }
                    CancelarNavegacion = false;
                }

                // Leaving backwards from an empty box puts the mask back without running the
                // TextChanged checks.
                if (txtValor.Text == "")
                {
                    txtValor.Text = _mask;
                    _textChanged = false;
                }
            }
            if (Tools.teclaNavegacionSiguiente(e))
            {
                if (fechaValida)
                {
                    // A valid empty entry clears Fecha and still moves focus on through
                    // AplicarSeleccion.
                    if (txtValor.Text == "")
                    {
                        Fecha = null;
                        AplicarSeleccion();
                        return;
                    }
                    else
                    {
                        try
                        {
                            // Commits the expanded parts. DateTime's constructor can still throw
                            // here, and the catch then flashes red and keeps focus in the box.
                            Fecha = new DateTime(anio, mes, dia);
                            AplicarSeleccion();
                        }
                        catch (Exception)
                        {
                            fechaValida = false;
                            PonerFondoRojo();
                            e.Handled = true;
                            Tools.TimerUnaSolaVez(100, (s, a) => 
                            {
                                AplicarColorFondo(true);
                            });
                        }
                    }
                }
            }
        }

        private void txtValor_TextChanged(object sender, TextChangedEventArgs e)
        {
            // SelectionStart is read after the change, so it is the position just after the
            // character that was typed: 1 means the first day digit and 4 the first month digit
            // once the slash is in place.
            int posicionCursor = txtValor.SelectionStart;
            int valor = 0, valor2 = 0;
            string cadenaBusqueda = "";
            bool _valido = true;

            if (_textChanged)
            {
                // The bare mask is skipped, and so is an empty box.
                if (txtValor.Text.Length > 0 && txtValor.Text != _mask)
                {
                    _textChanged = true;
                    MensajeFoco = "";
                    OcultarMensajeFoco();
                    // Any earlier balloon is closed and extra length is trimmed before the new
                    // text is checked.
                    LongitudPermitida();

                    if (txtValor.Text.Length > 0)
                    {
                        // Removes every character that is not a digit, underscore or slash;
                        // ValidarExpresion also moves the caret back and suppresses the next
                        // check.
                        cadenaBusqueda = @"[^_\d\/]";
                        ValidarExpresion(cadenaBusqueda);
                    }
                    // Caret 1: the first day digit must be 0 to 3, otherwise the box goes back to
                    // the bare mask with a balloon.
                    if (_textChanged && posicionCursor == 1 && int.TryParse(txtValor.Text.Substring(0, 1), out valor))
                    {
                        if (valor < 0 || valor > 3)
                        {
                            _textChanged = false;
                            PonerFondoRojo();
                            Tools.TimerUnaSolaVez(100, (s, a) => 
                            {
                                AplicarColorFondo(true);
                            });
                            txtValor.Text = _mask;
                            MensajeFoco = "Solo se acepta días que comiencen con 0, 1, 2 o 3";
                            MostrarMensajeFoco();
                        }
                    }

                    // Caret 2: the two day digits must give 1 to 31; otherwise the character just
                    // typed (index 1) is removed, for example "32" loses its "2".
                    if (_textChanged && posicionCursor == 2 && int.TryParse(txtValor.Text.Substring(0, 2), out valor))
                    {
                        if (valor < 1 || valor > 31)
                        {
                            _textChanged = false;
                            PonerFondoRojo();
                            Tools.TimerUnaSolaVez(100, (s, a) => 
                            {
                                AplicarColorFondo(true);
                            });
                            txtValor.Text = txtValor.Text.Substring(0, posicionCursor - 1) + txtValor.Text.Substring(posicionCursor, txtValor.Text.Length - (posicionCursor));
                            txtValor.SelectionStart = posicionCursor - 1;
                            MensajeFoco = "Solo se acepta días del 01-31";
                            MostrarMensajeFoco();
                        }
                    }

                    // Caret 3 with no slash yet at index 2 and the text exactly 3 long: that third
                    // character is a month's first digit and must be 0 or 1; otherwise the text is
                    // cut back to the two day digits.
                    if (_textChanged && posicionCursor == 3 && int.TryParse(txtValor.Text.Substring(2, 1), out valor2) && int.TryParse(txtValor.Text.Substring(0, 2), out valor))
                    {
                        if (txtValor.Text.Substring(2, 1) != "/" && txtValor.Text.Length == posicionCursor)
                        {
                            if (valor2 < 0 || valor2 > 1)
                            {
                                _textChanged = false;
                                PonerFondoRojo();
                                Tools.TimerUnaSolaVez(100, (s, a) => 
                                {
                                    AplicarColorFondo(true);
                                });
                                txtValor.Text = txtValor.Text.Substring(0, 2);
                                txtValor.SelectionStart = 3;
                                MensajeFoco = "Solo se acepta Meses que comiencen con 0 y 1";
                                MostrarMensajeFoco();
                            }
                        }
                    }
                    // Caret 4 with the slash in place: the month's first digit at index 3 must be
                    // 0 or 1, otherwise it is removed.
                    if (_textChanged && posicionCursor == 4 && int.TryParse(txtValor.Text.Substring(3, 1), out valor2) && int.TryParse(txtValor.Text.Substring(0, 2), out valor))
                    {
                        if (txtValor.Text.Substring(2, 1) == "/")
                        {
                            if (valor2 < 0 || valor2 > 1)
                            {
                                _textChanged = false;
                                PonerFondoRojo();
                                Tools.TimerUnaSolaVez(100, (s, a) => 
                                {
                                    AplicarColorFondo(true);
                                });
                                txtValor.Text = txtValor.Text.Substring(0, posicionCursor - 1) + txtValor.Text.Substring(posicionCursor, txtValor.Text.Length - (posicionCursor));
                                txtValor.SelectionStart = posicionCursor - 1;
                                MensajeFoco = "Solo se acepta Meses que comiencen con 0 y 1";
                                MostrarMensajeFoco();
                            }
                        }
                    }
                    // Caret 4 with no slash: indexes 2–3 are read as the month and must give 1 to
                    // 12, otherwise the digit just typed is removed.
                    if (_textChanged && posicionCursor == 4 && int.TryParse(txtValor.Text.Substring(2, 2), out valor2) && int.TryParse(txtValor.Text.Substring(0, 2), out valor))
                    {
                        if (txtValor.Text.Substring(2, 1) != "/")
                        {
                            if (valor2 < 1 || valor2 > 12)
                            {
                                _textChanged = false;
                                PonerFondoRojo();
                                Tools.TimerUnaSolaVez(100, (s, a) => 
                                {
                                    AplicarColorFondo(true);
                                });
                                txtValor.Text = txtValor.Text.Substring(0, posicionCursor - 1) + txtValor.Text.Substring(posicionCursor, txtValor.Text.Length - (posicionCursor));
                                txtValor.SelectionStart = posicionCursor - 1;
                                MensajeFoco = "Solo se acepta Meses del 01- 12";
                                MostrarMensajeFoco();
                            }
                            else
                            {
                                valor = Convert.ToInt32(txtValor.Text.Substring(0, 2));
                                valor2 = Convert.ToInt32(txtValor.Text.Substring(2, 2));

                                // The day is checked against the month's length in the current
                                // year, because the year has not been typed yet. Day 29 of month 2
                                // is therefore always let through: 31 with 04 is rejected, 29 with
                                // 02 passes.
                                if (valor < 0 || valor > Tools.DiasXMes(DateTime.Now.Year, valor2))
                                {
                                    if (valor != 29 || valor2 != 2)
                                    {
                                        _textChanged = false;
                                        PonerFondoRojo();
                                        Tools.TimerUnaSolaVez(100, (s, a) => 
                                        {
                                            AplicarColorFondo(true);
                                        });
                                        txtValor.Text = txtValor.Text.Substring(0, posicionCursor - 1) + txtValor.Text.Substring(posicionCursor, txtValor.Text.Length - (posicionCursor));
                                        txtValor.SelectionStart = posicionCursor - 1;
                                        MensajeFoco = "El día " + valor + " no es valido para el mes " + valor2 + ".";
                                        MostrarMensajeFoco();
                                    }
                                }
                            }
                        }
                    }
                    // Caret 5 with the slash in place: indexes 3–4 form the month, checked the
                    // same way as above, including the day-length rule with its 29/02 exception.
                    if (_textChanged && posicionCursor == 5 && int.TryParse(txtValor.Text.Substring(3, 2), out valor2) && int.TryParse(txtValor.Text.Substring(0, 2), out valor))
                    {
                        if (txtValor.Text.Substring(2, 1) == "/")
                        {
                            if (valor2 < 1 || valor2 > 12)
                            {
                                _textChanged = false;
                                PonerFondoRojo();
                                Tools.TimerUnaSolaVez(100, (s, a) => 
                                {
                                    AplicarColorFondo(true);
                                });
                                txtValor.Text = txtValor.Text.Substring(0, posicionCursor - 1) + txtValor.Text.Substring(posicionCursor, txtValor.Text.Length - (posicionCursor));
                                txtValor.SelectionStart = posicionCursor - 1;
                                MensajeFoco = "Solo se acepta Meses del 01- 12";
                                MostrarMensajeFoco();
                            }
                            else
                            {
                                valor = Convert.ToInt32(txtValor.Text.Substring(0, 2));
                                valor2 = Convert.ToInt32(txtValor.Text.Substring(3, 2));

                                if (valor < 0 || valor > Tools.DiasXMes(DateTime.Now.Year, valor2))
                                {
                                    if (valor != 29 || valor2 != 2)
                                    {
                                        _textChanged = false;
                                        PonerFondoRojo();
                                        Tools.TimerUnaSolaVez(100, (s, a) => 
                                        {
                                            AplicarColorFondo(true);
                                        });
                                        txtValor.Text = txtValor.Text.Substring(0, posicionCursor - 1) + txtValor.Text.Substring(posicionCursor, txtValor.Text.Length - (posicionCursor));
                                        txtValor.SelectionStart = posicionCursor - 1;
                                        MensajeFoco = "El día " + valor + " no es valido para el mes " + valor2 + ".";
                                        MostrarMensajeFoco();
                                    }
                                }
                            }
                        }
                    }

                    // Once the day is complete the character at index 2 is set to "/" and the
                    // caret goes past it. Typing 0 then 5 over the mask gives "05/__/____" with
                    // the caret at 3.
                    if (_textChanged && posicionCursor == 2)
                    {
                        _valido = false;
                        txtValor.Text = txtValor.Text.Substring(0, 2) + "/" + txtValor.Text.Substring(3, txtValor.Text.Length - 3);
                        txtValor.SelectionStart = 3;
                    }
                    // Same for the month: index 5 becomes "/" and the caret goes to 6, ready for
                    // the year.
                    if (_textChanged && posicionCursor == 5)
                    {
                        _valido = false;
                        txtValor.Text = txtValor.Text.Substring(0, 5) + "/" + txtValor.Text.Substring(6, txtValor.Text.Length - 6);
                        txtValor.SelectionStart = 6;
                    }
                    // A check that rejected input leaves _textChanged false. The result is carried
                    // into _textChanged at the end of the method so that the rewrite just made is
                    // not checked again.
                    _valido = _textChanged;
                    if (!_valido)
                    {
                        _servicioInsert.AplicaInsert = _valido;
                    }
                }
            }
            // Every run ends by storing this, so a skipped run sets the switch back to true.
            _textChanged = _valido;
        }

        private void Calendario_KeyDown(object sender, KeyEventArgs e)
        {
            // A forward key in the calendar commits DisplayDate, which is the date the calendar is
            // showing. The box text is written without zero padding at this point.
            if (Tools.teclaNavegacionSiguiente(e))
            {
                txtValor.Text = string.Format("{0}/{1}/{2}", Calendario.DisplayDate.Day, Calendario.DisplayDate.Month, Calendario.DisplayDate.Year);
                Fecha = Calendario.DisplayDate;
                AplicarSeleccion();
                return;
            }

            // Any other key sends focus back to the text box and is marked handled.
            txtValor.Focus();
            e.Handled = true;
        }
        #endregion

        #region Funciones

        public void Foco(int milisegundos = 0)
        {
            // Focus is given after a one-shot timer: 500 ms when called with 0 or no argument,
            // otherwise the given delay.
            Tools.TimerUnaSolaVez(milisegundos.Equals(0) ? 500 : milisegundos, (s, a) => txtValor.Focus());
        }

        private void AplicarColorFondo(bool focus)
        {
            if (focus)
            {
                byte a = Convert.ToByte("FB", 16);
                byte r = Convert.ToByte("FB", 16);
                byte g = Convert.ToByte("BF", 16);
                // FromArgb takes alpha, red, green and blue, and a is passed for both alpha and
                // red, so the channels come out as FB, FB, FB and BF.
                Color codigo = Color.FromArgb(a, a, r, g);
                txtValor.Background = new SolidColorBrush(codigo);
            }
            else
            {
                txtValor.Background = new SolidColorBrush(Colors.White);
            }
        }

        /// <summary>
        /// Limita la longitud y valida que es correcta.
        /// </summary>
        private void LongitudPermitida()
        {
            //Limita la longitud. Esta forma es a prueba de seleccionar texto.
            if (txtValor.Text.Length > _longitud)
            {
                //Busca el cursor para evitar mal cursor en txtbox
                int posicionCursor = txtValor.SelectionStart;

                // Exactly one character over the limit is kept while insert mode is on and the
                // caret is before the end; any other overflow is cut to Longitud and the caret
                // goes to the end.
                if (txtValor.Text.Length == Longitud + 1 && _servicioInsert.TeclaInsert == true && posicionCursor < txtValor.Text.Length)
                {
                    //--LA UNICA Q ENTRA ES SI ES MODO INSERT--//
                }
                else
                {
                    txtValor.Text = txtValor.Text.Substring(0, _longitud);
                    txtValor.SelectionStart = txtValor.Text.Length;
                }
            }
        }

        private void Calendario_SelectedDatesChanged(object sender, SelectionChangedEventArgs e)
        {
            // One change is skipped while enviarFoco is false, and the flag is then set back to
            // true.
            if (!enviarFoco)
            {
                enviarFoco = true;
                return;
            }
            else
            {
                bool pasar = true;
                if (Calendario.SelectedDate != null)
                {
                    // A cleared selection counts as valid, and Fecha becomes null below.
                    pasar = ValidaRangoFecha((DateTime)Calendario.SelectedDate);
                }
                if (!pasar)
                {
                    // An out-of-range pick is not stored. Focus goes back to the box after
                    // ValidaRangoFecha has flashed it red.
                    txtValor.Focus();
                }
                else
                {
                    // A valid pick is stored, committed so that focus moves on, and the button bar
                    // is marked modified.
                    Fecha = Calendario.SelectedDate;
                    AplicarSeleccion();
                    ModificaBarraBotones();
                    _mouseClickCalendar = false;
                }
            }
        }

        private void AplicarSeleccion()
        {
            bool pasar = true;
            // Closes the calendar. It then checks the current Fecha, whose side effects flash the
            // box or show the difference balloon.
            PopupCalendario.IsOpen = false;
            if (Fecha != null)
            {
                pasar = ValidaRangoFecha((DateTime)Fecha);
            }

            // FechaSeleccionada is raised even when the date is out of range; only the move to
            // ControlSiguiente depends on the result.
            if (FechaSeleccionada != null)
            {
                FechaSeleccionada(this, new EventArgs());
            }
            if (!CancelarNavegacion)
            {
                if (pasar)
                {

                    EnviarSiguiente(ControlSiguiente);
                }
            }
            // Clearing the cancel flag here means one CancelarNavegacion stops only the next
            // navigation attempt.
            CancelarNavegacion = false;
        }

        private bool ValidaRangoFecha(DateTime fechaValidar)
        {
            bool esValida = true;
            // Outside the hard limits: returns false and flashes red, going back to the focus
            // colour after 100 ms.
            if (fechaValidar < FechaMinima || fechaValidar > FechaMaxima)
            {
                esValida = false;
                PonerFondoRojo();
                Tools.TimerUnaSolaVez(100, (s, a) => 
                {
                    AplicarColorFondo(true);
                });
            }
            else if (fechaValidar < FechaMinimaMensaje || fechaValidar > FechaMaximaMensaje)
            {

                // Inside the limits but outside the warning window the date is still valid. dif is
                // the signed difference in years, so a date 3 years back shows "-3 años de
                // diferencia".
                int dif;
                if (fechaValidar < FechaMinimaMensaje)
                {
                    dif = fechaValidar.Year - DateTime.Now.Year;
                }
                else
                {
                    dif = fechaValidar.Year - DateTime.Now.Year;
                }
                if (MostrarMensajeDiferencia)
                {
                    // The balloon is delayed 150 ms, so it opens after the 100 ms colour timers
                    // and after a LostFocus that is running at the same moment.
                    Tools.TimerUnaSolaVez(150, (s, a) => 
                    {
                        MensajeFoco = string.Format("{0} años de diferencia.", dif);
                        enumColorMensajeFoco mostrar = enumColorMensajeFoco.Amarillo;
                        if (fechaValidar < FechaMinimaMensajeRojo || fechaValidar > FechaMaximaMensajeRojo)
                        {
                            mostrar = enumColorMensajeFoco.Rojo;
                        }
                        MostrarMensajeFoco(mostrar);
                    });
                }
            }
            return esValida;
        }

        private void PonerFondoRojo()
        {
            // Red is only a flash: callers schedule AplicarColorFondo to restore the colour.
            txtValor.Background = new SolidColorBrush(Colors.Red);
            _esRojo = true;
        }

        private void ValidarExpresion(string Expresion)
        {
            // Removes every match of the pattern. When anything was removed it skips the next
            // TextChanged, restores the mask if nothing is left, and moves the caret back one
            // place because the removed character was the one just typed.
            int posicionCursor = txtValor.SelectionStart;
            string _texto = Regex.Replace(txtValor.Text, Expresion, "");
            if (_texto.Length != txtValor.Text.Length)
            {
                _textChanged = false;
                txtValor.Text = _texto;
                if (txtValor.Text == "")
                {
                    txtValor.Text = _mask;
                }
                txtValor.SelectionStart = posicionCursor - 1;
                PonerFondoRojo();
                Tools.TimerUnaSolaVez(100, (s, a) => 
                {
                    AplicarColorFondo(true);
                });
            }
        }

        private string SoloUnCaracter(char Letra, string texto)
        {
            char[] chrString = texto.ToCharArray();
            StringBuilder s = new StringBuilder();
            bool valido = false;
            for (int x = 0; x < chrString.Length; x++)
            {
                if (chrString[x] == Letra && !valido)
                {
                    s.Append(chrString[x].ToString());
                    valido = true;
                }
                else if (chrString[x] != Letra)
                {
                    s.Append(chrString[x].ToString());
                }
            }
            return s.ToString();
        }


        /// <summary>
        /// Verifica si un numero fue presionado, valida tanto como del teclado, como del num-teclado.
        /// </summary>
        /// <param name="e">Identifica la tecla que acaba de ser cliqueada</param>
        /// <returns></returns>
        private bool esNumero(KeyEventArgs e)
        {
            // Looks only at the key, not at modifier keys, so a digit key pressed with Shift still
            // counts.
            bool resultado = false;
            List<Key> salida = new List<Key>();

            salida.Add(Key.D0);
            salida.Add(Key.D1);
            salida.Add(Key.D2);
            salida.Add(Key.D3);
            salida.Add(Key.D4);
            salida.Add(Key.D5);
            salida.Add(Key.D6);
            salida.Add(Key.D7);
            salida.Add(Key.D8);
            salida.Add(Key.D9);

            salida.Add(Key.NumPad0);
            salida.Add(Key.NumPad1);
            salida.Add(Key.NumPad2);
            salida.Add(Key.NumPad3);
            salida.Add(Key.NumPad4);
            salida.Add(Key.NumPad5);
            salida.Add(Key.NumPad6);
            salida.Add(Key.NumPad7);
            salida.Add(Key.NumPad8);
            salida.Add(Key.NumPad9);

            IEnumerable<Key> consulta = salida.Where(l => l == e.Key);

            if (consulta.ToList().Count == 1)
            {
                resultado = true;
            }

            return resultado;
        }

        /// <summary>
        /// Convierte de un evento de teclas retundeantes de numeros a su valor con formato string
        /// </summary>
        /// <param name="e">Evento de la tecla reciviida</param>
        /// <returns></returns>
        private string ConvertKeyToString(KeyEventArgs e)
        {
            // Returns an empty string for any key that is not a digit; the one caller only calls
            // it after esNumero has said yes.
            string resultado = "";
            switch (e.Key)
            {
                case Key.D1:
                case Key.NumPad1:
                    resultado = "1";
                    break;
                case Key.D2:
                case Key.NumPad2:
                    resultado = "2";
                    break;
                case Key.D3:
                case Key.NumPad3:
                    resultado = "3";
                    break;
                case Key.D4:
                case Key.NumPad4:
                    resultado = "4";
                    break;
                case Key.D5:
                case Key.NumPad5:
                    resultado = "5";
                    break;
                case Key.D6:
                case Key.NumPad6:
                    resultado = "6";
                    break;
                case Key.D7:
                case Key.NumPad7:
                    resultado = "7";
                    break;
                case Key.D8:
                case Key.NumPad8:
                    resultado = "8";
                    break;
                case Key.D9:
                case Key.NumPad9:
                    resultado = "9";
                    break;
                case Key.D0:
                case Key.NumPad0:
                    resultado = "0";
                    break;
            }
            return resultado;
        }

        /// <summary>
        /// Valida las teclas que deberian ser aceptadas, estas estan registradas directamente en el mismo y el
        /// parametro que recibe como entrada, en este caso el evento de KeyDown
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool esCaracterEspecialTeclado(KeyEventArgs e)
        {
            bool resultado = false;

            List<int> salida = new List<int>();

            IEnumerable<int> consulta = salida.Where(l => l == e.PlatformKeyCode);

            if (consulta.ToList().Count == 1)
            {
                resultado = true;
            }

            return resultado;
        }

        private void MostrarMensajeFoco(enumColorMensajeFoco backColor = enumColorMensajeFoco.Amarillo)
        {
            // Adds up the widths of columns 0 to 2 so the balloon lines up with the start of the
            // entry box, 20 pixels above it.
            double pos = this.LayoutRoot.ColumnDefinitions[0].Width.Value + this.LayoutRoot.ColumnDefinitions[1].Width.Value + this.LayoutRoot.ColumnDefinitions[2].Width.Value;


            if (ControlMensajeFoco != null) //Para que no muestre mas de uno
            {
                ControlMensajeFoco.Cerrar();
            }

            // The new balloon is kept in ControlMensajeFoco so the next call or OcultarMensajeFoco
            // can close it.
            ControlMensajeFoco = ctrlMensajeFoco.Mostrar(MensajeFoco, this.LayoutRoot, new Thickness(pos, -20, 0, 0), backColor);
        }

        private void OcultarMensajeFoco()
        {
            // Closes the balloon, but the reference is kept and used again for the colour in
            // GotFocus.
            if (ControlMensajeFoco != null)
            {
                ControlMensajeFoco.Cerrar();
            }
        }

        private bool TeclasPermitidas(KeyEventArgs e)
        {
            // Editing and navigation keys that still work when the box is full, including Add and
            // Decimal.
            bool permitir = false;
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
                case Key.Add:
                case Key.Decimal:
                    permitir = true;
                    break;
            }
            return permitir;
        }

        private void ModificaBarraBotones()
        {
            BarraBotones bb = null;
            // Uses the page's barraBotones1; without a page it scans the popup's descendants and
            // keeps the last BarraBotones it finds.
            if (this.PaginaBase != null)
            {
                bb = this.PaginaBase.barraBotones1;
            }
            else
            {
                if (PopupBase != null)
                {
                    List<object> objeto = new List<object>();
                    objeto = Navegacion.BuscarHijos(PopupBase.Content, objeto);

                    foreach (object item in objeto)
                    {
                        if (item.GetType() == typeof(BarraBotones))
                        {
                            bb = (BarraBotones)item;
                        }
                    }
                }
            }
            // The persistence manager is told the entity changed only for mapped controls.
            if (PManager != null && !string.IsNullOrEmpty(this.PropiedadMapeo))
            {
                PManager.ModificarEntidad = true;
            }
            // The bar is marked modified only when it has a btnGuardar.
            if (bb != null && bb.btnGuardar != null)
            {
                bb.ModificarBarra(true);
            }
        }

        private void imgTrigger_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Read-only controls ignore the icon. A second click on an open calendar just closes
            // it.
            if (EsSoloLectura) { return; }
            if (PopupCalendario.IsOpen == true)
            {
                PopupCalendario.IsOpen = false;
                return;
            }
            else
            {
                PopupCalendario.IsOpen = true;
                // The calendar opens on the current date value; with none, the selection is
                // cleared and today's month is shown.
                if (Fecha != null)
                {
                    Calendario.DisplayDate = (DateTime)Fecha;
                }
                else
                {
                    Calendario.SelectedDate = null;
                    Calendario.DisplayDate = DateTime.Now;
                }
                var posXY = Tools.ObtenerPosicionControl(PopupCalendario);
                // Runs after layout so that ActualHeight is known. If the popup's bottom would
                // come within 45 pixels of the browser's height, the popup is moved up by its own
                // height plus 45.
                PopupCalendario.Dispatcher.BeginInvoke(new Action(() =>
                {
                    if(!acomodo)
                    {
                        double popupHeight =
                                PopupCalendario.ActualHeight;
                        double pantallaHeight = Tools.ObtenerAltoExplorador();
                        if (posXY.Y + popupHeight >= pantallaHeight - 45)
                        {
                            // acomodo stays true for the life of the control, so the popup is
                            // moved up only once and its margin keeps that change on later
                            // openings.
                            acomodo = true;
                            PopupCalendario.Margin = new Thickness(PopupCalendario.Margin.Left, PopupCalendario.Margin.Top - (popupHeight + 45), PopupCalendario.Margin.Right, PopupCalendario.Margin.Bottom);
                            PopupCalendario.UpdateLayout();
                        }
                    }
                }));
            }
            // Focus moves to the calendar after 100 ms, so the calendar's focus handlers run and
            // keyboard selection works.
            Tools.TimerUnaSolaVez(100, (s, a) => Calendario.Focus());
        }
        /// <summary>
        /// Set once the popup has been moved above the icon; see imgTrigger_MouseLeftButtonUp.
        /// </summary>
        private bool acomodo;
        void imgTrigger_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Counts the occurrences of a character. txtValor_KeyDown uses it to count slashes before
        /// it lets the Decimal key through.
        /// </summary>
        private int CountsCharinString(char caracter, string texto)
        {
            int _contador = 0;
            foreach (char s in texto.ToCharArray())
            {
                if (s == caracter)
                {
                    _contador++;
                }
            }
            return _contador;
        }

        #endregion
    }
}
