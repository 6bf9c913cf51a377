/*
 * Builds a Silverlight ChildWindow with a custom title bar and an optional help strip under its
 * body. The constructors call ParametrizarPopUp, which sets the look, hooks Loaded, KeyDown and
 * Closed, and fills the stp grid with an icon, a title, a record count and four clickable images.
 * On Loaded, that grid becomes the Title, and the XAML content is moved into a DockPanel together
 * with the help strip. The image handlers print, toggle a near-full-screen size, open help pages
 * or close the window, and F1 opens help through PopupBase. The Tiene… and EsCatalogo properties
 * edit stp's children, found by Name through ObtenerBotonSTP or by fixed index, so the child order
 * set at construction must stay as it is.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Printing;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Servicios;
using System.Collections.Generic;





namespace VelleLio.Silverlight.Controls
{
    public partial class Popup : ChildWindow
    {
        #region Events
        /// <summary>
        /// Raised by a click on the help image just before the help page is shown; the sender
        /// passed is null, not this window.
        /// </summary>
        public event EventHandler ClicImagenAyuda;
        /// <summary>
        /// Passed to Navegacion.AsignarNavegacion together with the original body when the window
        /// loads.
        /// </summary>
        public RequestManager RequestManager = new RequestManager();
        /// <summary>
        /// Title-bar grid, created by the field initializer so it exists before any constructor
        /// body runs. Its children are added in a fixed order (0 icon, 1 title, 2 count, 3 print, 4
        /// maximize, 5 help, 6 exit), and Icono and Titulo index into it, so that order must not
        /// change.
        /// </summary>
        Grid stp = new Grid();
        #endregion

        #region Variables Privadas
        #region Generales
        /// <summary>
        /// Read by cargarControlesPorDefecto when the grid is built, so the title row starts out 22
        /// high.
        /// </summary>
        private bool _tieneTitulo = true;
        private bool _tieneAyudaGenerica = true;
        private bool _tieneBotonSalir = true;

        private bool _mantenimiento = true;
        #endregion

        #region Dependencias
        /// <summary>
        /// Help text at the bottom of the window; it stays null when TieneAyudaGenerica is false at
        /// load time, which is why printing checks it before focusing it.
        /// </summary>
        private ctrlBloqueTexto txtAyuda;
        private DockPanel dockPanel;
        /// <summary>
        /// False until ActualizarTamanoAyuda has run once; the first size change of the help text
        /// only sets it, so the window height is not adjusted on that initial layout.
        /// </summary>
        private bool cargar = false;
        #endregion

        #endregion

        #region Patron de Cimentacion
        /// <summary>
        /// Both constructors load the XAML before ParametrizarPopUp, so stp is filled only after
        /// InitializeComponent. A call with no arguments binds to the parameterless constructor
        /// below, which passes null in the same way.
        /// </summary>
        public Popup(UserControlContainer usercontrolContainer = null)
        {
            this.InitializeComponent();

            ParametrizarPopUp(usercontrolContainer);
        }
        private void ParametrizarPopUp(UserControlContainer usercontrolContainer)
        {
            // A transparent but non-null brush still takes hit tests, so the page behind stays
            // visible while clicks on it land on the overlay.
            this.OverlayOpacity = 1;
            OverlayBrush = new SolidColorBrush(Colors.Transparent);
            Background = new SolidColorBrush(Colors.White);
            _usercontrolContainer = usercontrolContainer;
            // Set through the field, not the property, because the EsCatalogo setter looks up stp
            // children that cargarControlesPorDefecto only adds a few lines below.
            _esCatalogo = false;

            // Popup_Loaded does the content rearrangement, so stp becomes the Title and the help
            // strip exists only once the window has been shown and loaded.
            Loaded += new RoutedEventHandler(Popup_Loaded);
            KeyDown += new KeyEventHandler(Popup_KeyDown);
            Closed += new EventHandler(Popup_Closed);
            cargarControlesPorDefecto();

            // Marking the right button press handled stops it here, so it does not bubble on to
            // parent elements.
            MouseRightButtonDown += new MouseButtonEventHandler((s, a) =>
            {
                a.Handled = true;
            });
        }
        private bool _maximizado = false;
        /// <summary>
        /// Builds the title bar: one row and seven columns, each holding one child in a fixed
        /// order. Each action image swallows MouseLeftButtonDown so the press does not bubble into
        /// the window chrome, and it does its work on MouseLeftButtonUp.
        /// </summary>
        private void cargarControlesPorDefecto()
        {
            // Keeps stp as wide as the body whenever the window resizes.
            SizeChanged += Popup_SizeChanged;
            // Initial width only; Popup_SizeChanged replaces it with the body's rendered width.
            // For a Width of 400, this gives 445.
            stp.Width = Width + 45;
            // A row height of 0 collapses the whole title bar; the TieneTitulo setter toggles this
            // same row later.
            if (TieneTitulo)
                stp.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(22) });
            else
                stp.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(0) });
            // Columns 0 to 6 hold the icon (16), the title (takes the remaining width), the record
            // count (80), and the print, maximize, help and exit images (16 each).
            stp.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(16) });
            stp.ColumnDefinitions.Add(new ColumnDefinition());
            stp.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(80) });
            stp.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(16) });
            stp.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(16) });
            stp.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(16) });
            stp.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(16) });
            Image btnIcono = new Image() { Name = "btnImgTitulo", Height = 16, Width = 16, Margin = new Thickness(0, 1, 2, 1), Source = new BitmapImage(new Uri(@"", UriKind.Relative)) };
            Grid.SetColumn(btnIcono, 0);
            stp.Children.Add(btnIcono);
            // The Titulo setter rewrites this TextBlock later, reaching it as child index 1.
            TextBlock txtTitulo = new TextBlock() { Name = "txtTitulo", Text = Titulo, VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Left };
            Grid.SetColumn(txtTitulo, 1);
            stp.Children.Add(txtTitulo);
            TextBlock txtTotal = new TextBlock() { Name = "txtTotalCount", Text = "", VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Right };
            Grid.SetColumn(txtTotal, 2);
            stp.Children.Add(txtTotal);
            Image btnImprime = new Image() { Name = "btnImprimir", Height = 16, Width = 16, Margin = new Thickness(0, 1, 2, 1), Source = new BitmapImage(new Uri("/VelleLio.Silverlight.Controls;component/Content/css/iconos/printer.png", UriKind.Relative)), Cursor = Cursors.Hand };
            Grid.SetColumn(btnImprime, 3);
            stp.Children.Add(btnImprime);
            Image btnMaximizar = new Image() { Name = "btnMaximizar", Height = 16, Width = 16, Margin = new Thickness(0, 1, 2, 1), Source = new BitmapImage(new Uri(@"/VelleLio.Silverlight.Controls;component/Content/css/iconos/maximizar_popup.png", UriKind.Relative)), Cursor = Cursors.Hand };
            Grid.SetColumn(btnMaximizar, 4);
            stp.Children.Add(btnMaximizar);
            Image btnAyuda = new Image() { Name = "btnAyuda", Height = 16, Width = 16, Margin = new Thickness(0, 1, 2, 1), Source = new BitmapImage(new Uri("", UriKind.Relative)), Cursor = Cursors.Hand };
            Grid.SetColumn(btnAyuda, 5);
            stp.Children.Add(btnAyuda);
            Image btnSalir = new Image() { Name = "btnSalir", Height = 16, Width = 16, Margin = new Thickness(0, 1, 2, 1), Source = new BitmapImage(new Uri("/VelleLio.Silverlight.Controls;component/Content/css/iconos/salir.png", UriKind.Relative)), Cursor = Cursors.Hand };
            Grid.SetColumn(btnSalir, 6);
            stp.Children.Add(btnSalir);

            // Catalog mode hides the four action images and lets the count span columns 2 to 6.
            if (EsCatalogo)
            {
                this.TieneBotonAyuda = this.TieneBotonImprimir = this.TieneBotonMaximizar = this.TieneBotonSalir = false;
                Grid.SetColumnSpan(txtTotal, 5);
            }
            btnImprime.MouseLeftButtonUp += imprimir_MouseLeftButtonUp;
            btnImprime.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
            btnMaximizar.MouseLeftButtonUp += maximizar_MouseLeftButtonUp;
            // Before a maximize, records the body's rendered size. The zero check means it is
            // captured only once, so every later restore returns to that first size.
            btnMaximizar.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) =>
            {
                if (!_maximizado)
                {
                    if (_anchoI.Equals(0) && _alturaI.Equals(0))
                    {
                        // For example, a body rendered at 600 x 400 stores those values, and a
                        // restore then sets Width 600 and Height 400.
                        _anchoI = ((UIElement)Content).RenderSize.Width;
                        _alturaI = ((UIElement)Content).RenderSize.Height;
                    }
                }
                a.Handled = true;
            });
            btnAyuda.MouseLeftButtonUp += ayuda_MouseLeftButtonUp;
            btnAyuda.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
            btnSalir.MouseLeftButtonUp += salir_MouseLeftButtonUp;
            btnSalir.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
        }
        #endregion

        public Popup()
        {
            this.InitializeComponent();

            ParametrizarPopUp(null);
        }


        /// <summary>
        /// Closes the hosting primitives Popup as well, so the host is not left open after the
        /// window closes; the cast requires the parent to be of that type.
        /// </summary>
        void Popup_Closed(object sender, EventArgs e)
        {
            ((System.Windows.Controls.Primitives.Popup)this.Parent).IsOpen = false;
        }
        /// <summary>
        /// Puts stp into the title, wraps the XAML body in a bordered DockPanel with the optional
        /// help strip, and in catalog mode hooks up the record count. Any exception is swallowed,
        /// so a failure part-way leaves the window in whatever state it had reached.
        /// </summary>
        private void Popup_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                FindName("contextMenu");
                // The built-in close button is hidden; the exit image in stp takes its place.
                HasCloseButton = false;
                Title = stp;
                dockPanel = new DockPanel() { Name = "dpPopup" };

                UIElement cPopup = (UIElement)Content;
                // The body must be detached from Content before it is placed in the Border,
                // because a UIElement can have only one parent.
                Content = null;
                Border b = new Border() { Child = cPopup, BorderThickness = new Thickness(1), BorderBrush = new SolidColorBrush(Color.FromArgb(208, 208, 208, 208)) };
                DockPanel.SetDock(b, Dock.Top);
                dockPanel.Children.Add(b);
                // The strip is built only if the flag is true at load time; later changes to
                // TieneAyudaGenerica only toggle its visibility.
                if (TieneAyudaGenerica)
                {
                    txtAyuda = new ctrlBloqueTexto() { Height = 16, Text = "", FontSize = 11, TextAlignment = TextAlignment.Center, HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Top, TextWrapping = TextWrapping.Wrap, Name = "txtAyudaPopup" };
                    // Resizing the window to fit the help text is wired up only outside the
                    // designer.
                    if (!DesignerProperties.GetIsInDesignMode(
                       Application.Current.RootVisual))
                    {
                        txtAyuda.SizeChanged += new SizeChangedEventHandler(ayuda_SizeChanged);
                    }
                    DockPanel dpAyuda = new DockPanel() { Background = new SolidColorBrush(Tools.ObtenerColorPorHexa("#E6E8EB")) };
                    DockPanel dpa = dpAyuda;
                    Border b1 = new Border() { Child = dpa };
                    DockPanel.SetDock(txtAyuda, Dock.Bottom);
                    dpa.Children.Add(txtAyuda);

                    DockPanel.SetDock(b1, Dock.Bottom);
                    // Added after the body's Border, so the body docks at the top and the help
                    // strip at the bottom.
                    dockPanel.Children.Add(b1);
                }
                // From here on, Content is this DockPanel, so later code that reads Content
                // (sizes, printing, child searches) sees the body plus the help strip.
                this.Content = dockPanel;
                Navegacion.AsignarNavegacion(cPopup, RequestManager);

                if (EsCatalogo)
                {
                    List<object> controles = new List<object>();
                    controles = Navegacion.BuscarHijos(Content, controles);
                    // Only the exact AdministradorPersistencia type matches, not a subclass, and
                    // since the loop does not break, the last one found wins.
                    foreach (object item in controles)
                    {
                        if (item.GetType() == typeof(AdministradorPersistencia))
                        {
                            PManager = (AdministradorPersistencia)item;
                        }
                    }
                    if (PManager != null)
                    {
                        // The handler uses the sender as the count: a sender of 25 shows "Regs:
                        // 25". It is subscribed before TotalRegistros is called, so a result
                        // raised during that call is not missed.
                        PManager.ResultdoTotalRegistros += (s, a) =>
                            {
                                TextBlock txtTotalCount = (TextBlock)ObtenerBotonSTP("txtTotalCount");
                                txtTotalCount.Text = string.Format("Regs: {0}", s.ToString());
                            };
                        PManager.TotalRegistros();
                    }
                }
            }
            catch
            {
            }
        }
        #region Propiedades del Popup
        /// <summary>
        /// Toggles the title row between heights 22 and 0 by reading RowDefinitions[0], which
        /// cargarControlesPorDefecto adds during construction.
        /// </summary>
        public bool TieneTitulo
        {
            get
            {
                return _tieneTitulo;
            }
            set
            {
                _tieneTitulo = value;
                if (!_tieneTitulo)
                    (stp.RowDefinitions)[0].Height = new GridLength(0);
                else
                    (stp.RowDefinitions)[0].Height = new GridLength(22);
            }
        }
        private bool _esNuevoRegistro;
        public bool EsNuevoRegistro { get { return _esNuevoRegistro; } set { _esNuevoRegistro = value; } }

        /// <summary>
        /// Shows or collapses the DockPanel that AdministradorPersistencia.ObtenerPadre finds above
        /// txtAyuda. When that lookup returns null, only the flag changes, and in the designer only
        /// the flag is stored.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public bool TieneAyudaGenerica
        {
            get
            {
                return _tieneAyudaGenerica;
            }
            set
            {
                _tieneAyudaGenerica = value;
                if (!DesignerProperties.GetIsInDesignMode(
                    Application.Current.RootVisual))
                {
                    DockPanel dp = (DockPanel)AdministradorPersistencia.ObtenerPadre(typeof(DockPanel), txtAyuda);
                    if (dp != null)
                    {
                        if (!_tieneAyudaGenerica)
                            dp.Visibility = Visibility.Collapsed;
                        else
                            dp.Visibility = Visibility.Visible;
                    }
                }
            }
        }
        private Image _icono;
        /// <summary>
        /// Copies the given Image's Source into child 0 of stp rather than inserting the Image
        /// itself; null resets child 0 to the source the constructor gave it.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public Image Icono
        {
            get
            {
                return _icono;
            }
            set
            {
                _icono = value;
                if (_icono != null)
                    ((Image)(stp.Children[0])).Source = _icono.Source;
                else
                    ((Image)(stp.Children[0])).Source = new BitmapImage(new Uri(@"", UriKind.Relative));
            }
        }
        private String _titulo;
        /// <summary>
        /// Writes straight into the TextBlock at child index 1 of stp.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public String Titulo
        {
            get
            {
                return _titulo;
            }
            set
            {
                _titulo = value;
                ((TextBlock)(stp.Children[1])).Text = _titulo;
            }
        }
        private bool _tieneBotonMaximizar;
        /// <summary>
        /// Turning it off swaps in the blank source the icon starts with and keeps the width at 16,
        /// so the column stays and the images to its right do not shift. The click handlers stay
        /// attached either way.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public bool TieneBotonMaximizar
        {
            get
            {
                return _tieneBotonMaximizar;
            }
            set
            {
                _tieneBotonMaximizar = value;
                Image _maximiza = (Image)ObtenerBotonSTP("btnMaximizar");
                TextBlock _titulo = (TextBlock)ObtenerBotonSTP("txtTitulo");
                if (!_tieneBotonMaximizar)
                {
                    _maximiza.Source = new BitmapImage(new Uri(@"", UriKind.Relative));
                    _maximiza.Width = 16;
                }
                else
                {
                    _maximiza.Source = new BitmapImage(new Uri(@"/SuperADMINISTRADOR.UI;component/Content/css/iconos/maximizar_popup.png", UriKind.Relative));
                    _maximiza.Width = 16;
                }
            }
        }

        private bool _tieneBotonImprimir;
        /// <summary>
        /// Same pattern as TieneBotonMaximizar, applied to the print image.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public bool TieneBotonImprimir
        {
            get
            {
                return _tieneBotonImprimir;
            }
            set
            {
                _tieneBotonImprimir = value;
                Image _imprimir = (Image)ObtenerBotonSTP("btnImprimir");
                TextBlock _titulo = (TextBlock)ObtenerBotonSTP("txtTitulo");
                if (!_tieneBotonImprimir)
                {
                    _imprimir.Source = new BitmapImage(new Uri(@"", UriKind.Relative));
                    _imprimir.Width = 16;
                }
                else
                {
                    _imprimir.Source = new BitmapImage(new Uri(@"/VelleLio.Silverlight.Controls;component/Content/css/iconos/printer.png", UriKind.Relative));
                    _imprimir.Width = 16;
                }
            }
        }

        private bool _tieneBotonAyuda;
        /// <summary>
        /// Same pattern as TieneBotonMaximizar, applied to the help image.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public bool TieneBotonAyuda
        {
            get
            {
                return _tieneBotonAyuda;
            }
            set
            {
                _tieneBotonAyuda = value;
                Image _ayuda = (Image)ObtenerBotonSTP("btnAyuda");
                TextBlock _titulo = (TextBlock)ObtenerBotonSTP("txtTitulo");
                if (!_tieneBotonAyuda)
                {
                    _ayuda.Source = new BitmapImage(new Uri(@"", UriKind.Relative));
                    _ayuda.Width = 16;
                }
                else
                {
                    _ayuda.Source = new BitmapImage(new Uri(@"/VelleLio.Silverlight.Controls;component/Content/css/iconos/ayuda.png", UriKind.Relative));
                    _ayuda.Width = 16;
                }
            }
        }

        /// <summary>
        /// Same pattern as TieneBotonMaximizar, applied to the exit image; its flag starts as true
        /// through _tieneBotonSalir.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public bool TieneBotonSalir
        {
            get
            {
                return _tieneBotonSalir;
            }
            set
            {
                _tieneBotonSalir = value;
                Image _salir = (Image)ObtenerBotonSTP("btnSalir");
                TextBlock _titulo = (TextBlock)ObtenerBotonSTP("txtTitulo");
                if (!_tieneBotonSalir)
                {
                    _salir.Source = new BitmapImage(new Uri(@"", UriKind.Relative));
                    _salir.Width = 16;
                }
                else
                {
                    _salir.Source = new BitmapImage(new Uri(@"/VelleLio.Silverlight.Controls;component/Content/css/iconos/salir.png", UriKind.Relative));
                    _salir.Width = 16;
                }
            }
        }

        private string _ayudaPagina;
        /// <summary>
        /// Page name that MostrarAyuda appends to the server URI plus "Ayuda/"; while it is null,
        /// no help opens.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public string AyudaPagina
        {
            get { return _ayudaPagina; }
            set { _ayudaPagina = value; }
        }
        private bool _ayudaAbierta;
        /// <summary>
        /// Set true when MostrarAyuda opens a help page and reset by that page's close callback, so
        /// repeated clicks or F1 presses do not open a second one.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public bool AyudaAbierta
        {
            get { return _ayudaAbierta; }
            set { _ayudaAbierta = value; }
        }
        /// <summary>
        /// Resolved on every read by AdministradorPersistencia.ObtenerPadreBase from this window;
        /// F1 opens the help of that popup, not of this one.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public Popup PopupBase
        {
            get
            {
                return (Popup)AdministradorPersistencia.ObtenerPadreBase(typeof(Popup), this);
            }
        }
        #endregion
        #region Generales
        private UserControlContainer _usercontrolContainer;
        /// <summary>
        /// Handed to ctrlPopupAyuda.Mostrar when a help page is opened.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public UserControlContainer UsercontrolContainer
        {
            get { return _usercontrolContainer; }
            set { _usercontrolContainer = value; }
        }
        private bool _esCatalogo;
        /// <summary>
        /// True shows "Regs: 0", hides the four action images and spans the count over columns 2 to
        /// 6. False shrinks the count back to one column and clears it, but does not restore the
        /// images. The setter needs stp's children, so it works only after construction.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public bool EsCatalogo
        {
            get { return _esCatalogo; }
            set
            {
                _esCatalogo = value;
                TextBlock txtTotalCount = (TextBlock)ObtenerBotonSTP("txtTotalCount");
                TextBlock txtTitulo = (TextBlock)ObtenerBotonSTP("txtTitulo");

                if (value)
                {
                    txtTotalCount.Text = "Regs: 0";
                    this.TieneBotonAyuda = this.TieneBotonImprimir = this.TieneBotonMaximizar = this.TieneBotonSalir = false;
                    Grid.SetColumnSpan(txtTotalCount, 5);
                }
                else
                {
                    Grid.SetColumnSpan(txtTotalCount, 1);
                    txtTotalCount.Text = "";
                }
            }
        }
        AdministradorPersistencia _pManager;
        /// <summary>
        /// Filled by Popup_Loaded in catalog mode from the body's descendants; it stays null if
        /// none is found.
        /// </summary>
        public AdministradorPersistencia PManager
        {
            get { return _pManager; }
            set { _pManager = value; }
        }
        #region Variables para Maximizar la Ventana.
        /// <summary>
        /// Body size saved just before the first maximize; 0 for both values means nothing has been
        /// saved yet.
        /// </summary>
        double _alturaI = 0;
        double _anchoI = 0;
        #endregion
        public bool Mantenimiento { get { return _mantenimiento; } set { _mantenimiento = value; } }
        private bool _eliminar;
        public bool Eliminar { get { return _eliminar; } set { _eliminar = value; } }
        #endregion

        /// <summary>
        /// Returns the first BarraBotones, by exact type, in the list Navegacion.BuscarHijos builds
        /// from Content, or null if there is none.
        /// </summary>
        public BarraBotones ObtenerBarraBotones()
        {
            List<object> oControles = new List<object> { };
            oControles = Navegacion.BuscarHijos(Content, oControles);
            foreach (object o in oControles)
                if (o.GetType().Equals(typeof(BarraBotones)))
                    return (BarraBotones)o;

            return null;
        }

        public event EventHandler<KeyEventArgs> Tecla_Rapida;
        /// <summary>
        /// Lets outside code forward a key to the Tecla_Rapida subscribers with this window as the
        /// sender; with no subscribers, it does nothing.
        /// </summary>
        public void EjecutarTeclaRapida(KeyEventArgs e)
        {
            if (this.Tecla_Rapida != null)
                Tecla_Rapida(this, e);
        }
        /// <summary>
        /// Linear scan of stp's children that reads each Name by reflection and returns the first
        /// match, or null. Every child added in cargarControlesPorDefecto has a Name set.
        /// </summary>
        private object ObtenerBotonSTP(string nombre)
        {
            object oBoton = null;
            foreach (object obj in stp.Children)
            {
                if (obj.GetType().GetProperty("Name").GetValue(obj, null).ToString() == nombre)
                {
                    oBoton = obj;
                    break;
                }
            }
            return oBoton;
        }
        /// <summary>
        /// Toggles between a near-full-screen size and the body size saved on the first press,
        /// flipping _maximizado each time.
        /// </summary>
        private void maximizar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!_maximizado)
            {
                // Reads the browser's screen.availWidth and availHeight through the HTML bridge.
                // For 1366 x 728, this gives Width 1346 and, after the delay of 50, Height 668.
                double ancho = (double)System.Windows.Browser.HtmlPage.Window.Eval("screen.availWidth");
                double alto = (double)System.Windows.Browser.HtmlPage.Window.Eval("screen.availHeight");
                this.Width = ancho - 20;
                Tools.TimerUnaSolaVez(50, (s, a) =>
                    {
                        this.Height = alto - 60;
                    });
                // Close raises Closed, so Popup_Closed and any outside Closed handlers run on
                // every maximize and restore before Show reopens the window.
                this.Close();
                this.Show();
                _maximizado = true;
            }
            else
            {
                // Restores the saved body size, setting the height after the same delay of 50.
                Width = _anchoI;
                Tools.TimerUnaSolaVez(50, (s, a) =>
                {
                    Height = _alturaI;
                });
                base.Close();
                base.Show();
                _maximizado = false;
            }
        }

        /// <summary>
        /// Moves focus onto the help text, if it exists, then after a delay of 150 either hands
        /// printing to Imprimir_Click or prints the window itself.
        /// </summary>
        private void imprimir_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (txtAyuda != null)
                txtAyuda.Focus();
            Tools.TimerUnaSolaVez(150, (ss, aa) =>
            {
                // A subscriber to Imprimir_Click replaces the built-in printing entirely.
                if (Imprimir_Click != null)
                {
                    Imprimir_Click(this, new EventArgs());
                }
                else
                {
                    // Prints Content, which after loading is the DockPanel holding the body and
                    // the help strip, as a single page, using the system enum's name as the job
                    // name.
                    PrintDocument printDoc = new PrintDocument();

                    printDoc.PrintPage += new EventHandler<PrintPageEventArgs>((s, a) =>
                   {
                       a.PageVisual = (UIElement)Content;
                   });
                    printDoc.Print(enumNombreSistema.SuperADMINISTRADOR.ToString());
                }

            });
        }
        public event EventHandler Imprimir_Click;
        void ayuda_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ActualizarTamanoAyuda();
        }


        /// <summary>
        /// Content height captured on the first adjustment; 0 means it has not been captured yet.
        /// </summary>
        double alturaInicial = 0;
        /// <summary>
        /// Grows the window so the wrapped help text fits under the body. It skips the first call,
        /// which only sets cargar, and captures alturaInicial once on the next call.
        /// </summary>
        private void ActualizarTamanoAyuda()
        {
            if (!DesignerProperties.GetIsInDesignMode(
Application.Current.RootVisual))
            {
                if (cargar)
                {
                    if (alturaInicial == 0)
                        alturaInicial = ((UIElement)Content).RenderSize.Height;
                    // Copies the height of the DockPanel found above txtAyuda onto the text.
                    txtAyuda.Height = ((DockPanel)AdministradorPersistencia.ObtenerPadre(typeof(DockPanel), txtAyuda)).Height;
                    // The resize is queued on the Dispatcher instead of running inside the
                    // SizeChanged callback. The window height becomes the captured content height
                    // plus the help text height plus 16, for example 300 + 32 + 16 = 348.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.UpdateLayout();
                        this.SetValue(HeightProperty, alturaInicial + txtAyuda.ActualHeight + 16);
                        this.UpdateLayout();
                    }));
                }
                cargar = true;
            }
            else
            {
                ((DockPanel)AdministradorPersistencia.ObtenerPadre(typeof(DockPanel), txtAyuda)).Height = 16;
                ((DockPanel)AdministradorPersistencia.ObtenerPadre(typeof(DockPanel), txtAyuda)).VerticalAlignment = VerticalAlignment.Bottom;
            }
        }


        /// <summary>
        /// Opens the help page only when AyudaPagina is set and no help page opened from here is
        /// still open.
        /// </summary>
        private void MostrarAyuda()
        {
            if (AyudaPagina != null && !AyudaAbierta)
            {
                string url = Tools.ServerUri() + @"Ayuda/" + AyudaPagina;
                // The callback clears AyudaAbierta when the help popup closes; the flag is set
                // right after this call.
                ctrlPopupAyuda.Mostrar(url, (s, a) => { AyudaAbierta = false; }, null, false, UsercontrolContainer, null, "", true);
                AyudaAbierta = true;
            }
        }

        /// <summary>
        /// Matches the title bar's width to the body's rendered width, so the title bar spans the
        /// same width as the body.
        /// </summary>
        void Popup_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Image btnIcono = (Image)ObtenerBotonSTP("btnImgTitulo");
            TextBlock txtTitulo = (TextBlock)ObtenerBotonSTP("txtTitulo");
            Image btnMaximizar = (Image)ObtenerBotonSTP("btnMaximizar");
            Image btnImprime = (Image)ObtenerBotonSTP("btnImprimir");
            Image btnAyuda = (Image)ObtenerBotonSTP("btnAyuda");
            Image btnSalir = (Image)ObtenerBotonSTP("btnSalir");
            stp.Width = ((UIElement)Content).RenderSize.Width;
            stp.UpdateLayout();
        }

        public event EventHandler clickBotonSalir;

        /// <summary>
        /// Subscribers to clickBotonSalir run while the window is still open; Close follows and
        /// raises Closed.
        /// </summary>
        void salir_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (clickBotonSalir != null)
                clickBotonSalir(this, new EventArgs());
            base.Close();
        }
        /// <summary>
        /// Shows this window's own help, whereas F1 goes through PopupBase.
        /// </summary>
        void ayuda_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ClicImagenAyuda != null)
                ClicImagenAyuda.Invoke(null, new EventArgs());
            MostrarAyuda();
        }


        /// <summary>
        /// F1 shows the help of the popup that PopupBase resolves and is marked handled even when
        /// there is none, so it does not travel further up.
        /// </summary>
        void Popup_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.Key == Key.F1)
            {
                if (PopupBase != null)
                {
                    PopupBase.MostrarAyuda();
                }
                e.Handled = true;
            }
        }

        #region Tool set size window
        /// <summary>
        /// Template parts looked up in OnApplyTemplate; each is null when the template has no part
        /// of that name and type.
        /// </summary>
        private FrameworkElement _chrome;
        private FrameworkElement _overlay;
        private FrameworkElement _root;

        /// <summary>
        /// Caches the Chrome, Overlay and Root parts after the base template is applied.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _chrome = GetTemplateChild("Chrome") as FrameworkElement;
            _overlay = GetTemplateChild("Overlay") as FrameworkElement;
            _root = GetTemplateChild("Root") as FrameworkElement;
        }

        #endregion
    }
}
