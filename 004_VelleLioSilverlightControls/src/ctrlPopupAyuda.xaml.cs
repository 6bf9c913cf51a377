/*
 * Shows a help panel of HTML, loaded from a URL or a raw HTML string, inside a Silverlight Popup.
 * The static Mostrar method builds the Popup, a Grid overlay and the control, and sizes the
 * overlay to the host page's panel, to a UserControlContainer, or to the browser screen. On its
 * first Loaded event the control creates the HtmlHost, wires the Escape key, attaches a drag
 * behavior and starts polling the page for a close flag. CerrarAyuda, the exit button and Escape
 * close the Popup and raise EventoSalir. The print button asks the browser to open, print and
 * close the loaded document.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using System.Windows.Threading;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Browser;
using System.Windows.Interactivity;
using Microsoft.Expression.Interactivity.Layout;

namespace VelleLio.Silverlight.Controls
{
    /// <summary>
    /// Ayuda de VELLELIO. Se usa como UserControl
    /// </summary>
    public partial class ctrlPopupAyuda : UserControl
    {
        /// <summary>
        /// Source URL and inline HTML are stored by the constructor and read only in the Loaded
        /// handler, which builds the HtmlHost.
        /// </summary>
        string _url;
        string _html = "";

        bool _mostrarImprimir;
        /// <summary>
        /// Created in the Loaded handler, so it is null until the control has loaded.
        /// </summary>
        private HtmlHost _div;
        ImageSource _urlIcono;
        /// <summary>
        /// Guards the Loaded handler so the host, key handlers and drag behavior are set up only
        /// once, even if Loaded fires again.
        /// </summary>
        bool _cargado = false;
        /// <summary>
        /// Stays null until Loaded, so ctrlPopupAyuda_onResize skips it on the first sizing done by
        /// Mostrar.
        /// </summary>
        MouseDragElementBehavior _dragBehavior;

        /// <summary>
        /// Constructor explicito que muestra la ayuda
        /// </summary>
        /// <param name="url"></param>
        /// <param name="titulo"></param>
        /// <param name="mostrarImprimir"></param>
        /// <param name="rutaIcono"></param>
        /// <param name="html"></param>
        public ctrlPopupAyuda(string url, string titulo = "", bool mostrarImprimir = true, ImageSource rutaIcono = null, string html = "")
        {
            InitializeComponent();


            _urlIcono = rutaIcono;
            this.Loaded += new RoutedEventHandler(ctrlPopupAyuda_Loaded);

            #region resize
            // Each mouse move asks the HTML host to redo its arrange pass. This relies on _div,
            // which exists only after Loaded.
            this.MouseMove += (s, a) => _div.InvalidateArrange();
            #endregion

            #region teclas
            this.KeyDown += new KeyEventHandler(ctrlPopupAyuda_KeyDown);
            this.scrollViewerContent.KeyDown += new KeyEventHandler(ctrlPopupAyuda_KeyDown);
            // A UserControl has to be a tab stop for the Focus call in Mostrar to succeed, and it
            // needs focus to receive the Escape key.
            this.IsTabStop = true;
            #endregion

            #region configuracion de la ayuda
            // An empty title keeps whatever text txtTitlo already has.
            if (!string.IsNullOrEmpty(titulo))
            {
                txtTitlo.Text = titulo;
            }

            // The press is marked handled so it does not bubble up to the control, where the drag
            // behavior listens, or to the title's double-click handler.
            btnImprimir.MouseLeftButtonDown += (s, a) => a.Handled = true;

            btnImprimir.MouseLeftButtonUp += new MouseButtonEventHandler(btnImprimir_MouseLeftButtonUp);
            btnMaximizar.MouseLeftButtonDown += (s, a) => a.Handled = true;
            btnSalir.MouseLeftButtonDown += (s, a) => a.Handled = true;
            btnSalir.MouseLeftButtonUp += (s, a) =>
            {
                _popup.IsOpen = false;

                if (EventoSalir != null)
                {
                    EventoSalir(this, new EventArgs());
                }

            };
            // With nothing to scroll (ScrollableHeight 0) the bar is set to Auto and hides.
            // Otherwise it is always shown.
            scrollViewerContent.SizeChanged += (s, a) => { if (scrollViewerContent.ScrollableHeight.Equals(0)) { scrollViewerContent.VerticalScrollBarVisibility = ScrollBarVisibility.Auto; } else { scrollViewerContent.VerticalScrollBarVisibility = ScrollBarVisibility.Visible; } };

            #endregion
            // A null icon leaves btnAyuda's existing image in place.
            if (rutaIcono != null)
            {
                btnAyuda.Source = rutaIcono;

            }

            if (!mostrarImprimir)
                btnImprimir.Visibility = Visibility.Collapsed;
            else
                btnImprimir.Visibility = Visibility.Visible;

            _mostrarImprimir = mostrarImprimir;
            _url = url;
            _html = html;
        }

        private void ctrlPopupAyuda_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargado)
            {
                _div = new HtmlHost();
                // A URL wins over inline HTML, and if both are empty the host stays blank. new Uri
                // throws on a relative or malformed string, so the URL must be absolute.
                if (!string.IsNullOrEmpty(_url))
                {
                    _div.SourceUri = new Uri(_url);
                }
                else if (!string.IsNullOrEmpty(_html))
                {
                    _div.SourceHtml = _html;
                }

                this.scrollViewerContent.Content = _div;
                // Mostrar assigns the Popup before opening it, so Escape is also caught there. A
                // control created without a Popup skips this step.
                if (_popup != null)
                {
                    _popup.KeyDown += new KeyEventHandler(ctrlPopupAyuda_KeyDown);
                }
                _div.KeyDown += new KeyEventHandler(ctrlPopupAyuda_KeyDown);

                iniciarVerificarCerrarHTML();

                _dragBehavior = new MouseDragElementBehavior();
                // Keeps dragging within the parent's bounds.
                _dragBehavior.ConstrainToParentBounds = true;
                _dragBehavior.Attach(this);
                _cargado = true;
            }
        }
        /// <summary>
        /// Set by Mostrar. CerrarAyuda, the exit button and the close-flag polling dereference it,
        /// so it must be assigned before any of them runs.
        /// </summary>
        private Popup _popup = null;
        /// <summary>
        /// Popup que muestra la ayuda
        /// </summary>
        public Popup Popup
        {
            get { return _popup; }
            set { _popup = value; }
        }

        private PaginaBase _pagina = null;
        /// <summary>
        /// La página base del sistema
        /// </summary>
        public PaginaBase Pagina
        {
            get { return _pagina; }
            set { _pagina = value; }
        }

        /// <summary>
        /// Holds the last area width passed to ctrlPopupAyuda_onResize. ScreenHeight below works
        /// the same way.
        /// </summary>
        private double _screenWidth;
        /// <summary>
        /// Ancho de la pantalla
        /// </summary>
        public double ScreenWidth
        {
            get { return _screenWidth; }
            set { _screenWidth = value; }
        }
        private double _screenHeight;
        /// <summary>
        /// Alto de la pantalla
        /// </summary>
        public double ScreenHeight
        {
            get { return _screenHeight; }
            set { _screenHeight = value; }
        }

        /// <summary>
        /// Read by ctrlPopupAyuda_onResize to choose between full-area and fixed size. Mostrar's
        /// maximize button and title double-click flip it.
        /// </summary>
        private bool _maximizado = false;
        /// <summary>
        /// Indica si la pantalla se muestra maximizada
        /// </summary>
        public bool Maximizado
        {
            get { return _maximizado; }
            set { _maximizado = value; }
        }

        private UserControlContainer _usercontrolContainer;
        /// <summary>
        /// Contenedor de controles del subsistema
        /// </summary>
        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public UserControlContainer UsercontrolContainer
        {
            get { return _usercontrolContainer; }
            set { _usercontrolContainer = value; }
        }

        /// <summary>
        /// Evento que se lanza al salir de la ayuda
        /// </summary>
        public event EventHandler EventoSalir;

        /// <summary>
        /// Método que muestra la ayuda en un contenedor
        /// </summary>
        /// <returns></returns>
        public static ctrlPopupAyuda Mostrar(string url, EventHandler eventoSalir = null, PaginaBase paginaBase = null, bool maximizado = false, UserControlContainer appContainer = null, EventHandler callback = null, string titulo = "", bool mostrarImprimir = true, ImageSource rutaIcono = null, string html = "")
        {
            //crea popup iniciales

            var popup = new Popup();

            // Eval returns the JavaScript number as a double. For example, availWidth 1920 and
            // availHeight 1080 give a 1900 by 1020 area. These are fallbacks, used only when
            // neither a page nor a container is supplied.
            double screenWidth = (double)System.Windows.Browser.HtmlPage.Window.Eval("screen.availWidth") - 20;
            double screenHeight = (double)System.Windows.Browser.HtmlPage.Window.Eval("screen.availHeight") - 60; //-60 para las barras del explorado


            //Crea contenedor overlay
            var overlay = new Grid();
            //crea control y pone la configuración inicial

            var popAyuda = new ctrlPopupAyuda(url, titulo, mostrarImprimir, rutaIcono, html);
            popAyuda.Maximizado = maximizado;

            overlay.Children.Add(popAyuda);
            //configura el popup
            popAyuda.Popup = popup;
            popAyuda.UsercontrolContainer = appContainer;

            // The caller's handler is wrapped so the help control is always its sender.
            if (eventoSalir != null)
                popAyuda.EventoSalir += (s, a) => eventoSalir(popAyuda, new EventArgs());

            //comprueba si el contenedor es un control o un user control
            dynamic parentContent = null;

            // A page takes priority over a container. Its Content must be a Panel or the cast
            // throws. The Popup is added to that panel, and the panel's current actual size
            // replaces the screen values.
            if (paginaBase != null)
            {
                var pb = (Panel)paginaBase.Content;
                popAyuda.Pagina = paginaBase;
                pb.Children.Add(popup);
                parentContent = pb;
                screenWidth = pb.ActualWidth;
                screenHeight = pb.ActualHeight;
            }
            else if (appContainer != null)
            {
                Size appContenedorSize = appContainer.RenderSize;

                screenWidth = appContenedorSize.Width;
                screenHeight = appContainer.RenderSize.Height;
                parentContent = appContainer;
            }

            // Drag behavior is not created yet at this point, so only the overlay and the control
            // are sized.
            popAyuda.ctrlPopupAyuda_onResize(overlay, screenWidth, screenHeight);

            // Without a page or container, none of these handlers are wired: the area never tracks
            // resizes and the maximize button does nothing.
            if (parentContent != null)
            {
                ((FrameworkElement)parentContent).SizeChanged += (s, a) =>
                    {
                        SizeChangedContainer(parentContent, popAyuda, overlay);
                    };

                popAyuda.btnMaximizar.MouseLeftButtonUp += (s, a) =>
                {
                    // Flips the state, then resizes at once using the parent's current RenderSize.
                    popAyuda.Maximizado = !popAyuda.Maximizado;
                    SizeChangedContainer(parentContent, popAyuda, overlay);
                };

                popAyuda.borderTitulo.MouseLeftButtonDown += (s, a) =>
                    {
                        // Only a double click, as reported by MouseButtonHelper, toggles maximize.
                        // A single press on the title does nothing here.
                        if (MouseButtonHelper.IsDoubleClick(s, a))
                        {
                            popAyuda.Maximizado = !popAyuda.Maximizado;
                            SizeChangedContainer(parentContent, popAyuda, overlay);
                        }
                    };
            }
            //Muestra el popup
            popup.Child = overlay;
            // Zero offsets pin the Popup to its parent's origin. The overlay then covers the
            // computed area, and the control is placed inside it.
            popup.VerticalOffset = 0;
            popup.HorizontalOffset = 0;
            popup.IsOpen = true;
            popAyuda.Focus();

            //ejecuta callback
            if (callback != null)
            {
                // The callback runs after the Popup is open and receives the control as sender.
                callback(popAyuda, new EventArgs());
            }

            return popAyuda;
        }

        private static void SizeChangedContainer(dynamic parentContent, ctrlPopupAyuda popAyuda, Grid overlay)
        {
            // These handlers stay attached after closing, so resizes are ignored while the Popup
            // is closed.
            if (popAyuda.Popup.IsOpen)
            {

                double screenWidth = parentContent.RenderSize.Width;
                double screenHeight = parentContent.RenderSize.Height;

                popAyuda.ctrlPopupAyuda_onResize(overlay, screenWidth, screenHeight);
            }
        }

        /// <summary>
        /// Fits the overlay to the given area and records it. When not maximized, the control is
        /// 480 wide and half the area's height, centered. For example, an area 1200 high gives a
        /// 480 by 600 panel. When maximized, it takes the full area.
        /// </summary>
        private void ctrlPopupAyuda_onResize(Grid overlay, double screenWidth, double screenHeight)
        {
            overlay.Width = screenWidth;
            overlay.Height = screenHeight;
            ScreenHeight = screenHeight;
            ScreenWidth = screenWidth;


            if (_dragBehavior != null)
            {
                _dragBehavior.X = screenWidth;
                _dragBehavior.Y = screenHeight;
            }

            if (this.Maximizado)
            {
                this.Width = screenWidth;
                this.Height = screenHeight;

                this.HorizontalContentAlignment = HorizontalAlignment.Stretch;
                this.HorizontalAlignment = HorizontalAlignment.Stretch;
            }
            else
            {
                this.Width = 480;
                this.Height = screenHeight / 2;

                this.HorizontalContentAlignment = HorizontalAlignment.Center;
                this.HorizontalAlignment = HorizontalAlignment.Center;
                this.VerticalContentAlignment = VerticalAlignment.Center;
                this.VerticalAlignment = VerticalAlignment.Center;
            }
        }

        /// <summary>
        /// Ejecuta comando para imprimir la ayuda
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImprimir_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

            StringBuilder script = new StringBuilder();

            // Backslashes are doubled before quotes are escaped, so that a URI fits inside the
            // single-quoted JavaScript literal. Doing it in the other order would double the
            // backslashes added for the quotes. For example, a'b becomes a\'b.
            string documentUri = Convert.ToString(_div.Document.DocumentUri).Replace("\\", "\\\\").Replace("'", "\\'");
            script.Append("var newWindow = window.open('" + documentUri + "');");
            script.Append("newWindow.focus();");
            script.Append("newWindow.print();");
            script.Append("newWindow.close();");


            // Runs in the host page: it opens the document in a new window, focuses it, prints it
            // and closes it.
            HtmlPage.Window.Eval(script.ToString());
        }

        /// <summary>
        /// Cierra la ventana
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlPopupAyuda_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking the key handled stops it from bubbling through the other elements that share
            // this handler (host, scroll viewer, control). Without that, one press could close the
            // help more than once.
            if (e.Key == Key.Escape)
            {
                CerrarAyuda();
                e.Handled = true;
            }
        }

        public void CerrarAyuda()
        {
            this.Popup.IsOpen = false;

            // Clearing the Popup's child is handed to Tools.TimerUnaSolaVez with 100, rather than
            // done at once.
            Tools.TimerUnaSolaVez(100, (s, a) => this.Popup.Child = null);

            if (EventoSalir != null)
            {
                EventoSalir(this, new EventArgs());
            }

        }

        #region verificar si se cierra la ayuda externamento
        /// <summary>
        /// Schedules one check through Tools.TimerUnaSolaVez with 100. VerificarCerrarHTML calls it
        /// again, which forms the polling loop.
        /// </summary>
        private void iniciarVerificarCerrarHTML()
        {
            Tools.TimerUnaSolaVez(100, (s, a) => VerificarCerrarHTML());
        }

        /// <summary>
        /// Verifica si existe un elemento llamado txtCerrar con su value igual a true
        /// con esto se cerrará la ventana
        /// </summary>
        private void VerificarCerrarHTML()
        {
            bool cerrar = false;
            if (_div != null && _div.Document != null)
            {
                try
                {
                    var txtCerrar = _div.Document.GetElementById("txtCerrar");
                    if (txtCerrar != null)
                    {
                        // Convert.ToBoolean accepts "true" or "false" in any case, and null gives
                        // false. Any other text throws, and the catch below treats that as not
                        // closing.
                        cerrar = Convert.ToBoolean(txtCerrar.GetProperty("value"));
                    }
                }
                catch { cerrar = false; }
            }

            if (cerrar)
            {
                CerrarAyuda();
            }
            else
            {
                // Polling continues only while the Popup is open, so closing it by any route ends
                // the loop.
                if (Popup.IsOpen)
                {
                    iniciarVerificarCerrarHTML();
                }
            }
        }
        #endregion
    }
}
