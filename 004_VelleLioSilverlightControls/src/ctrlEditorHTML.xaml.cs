/*
 * Hosts the server page `Home/EditorHTML2` in an `HtmlHost` inside a scroll viewer, and exchanges
 * the edited HTML and a table flag with that page through its hidden elements `hd_html`,
 * `hd_html2` and `hd_tabla`. Values set before the page is ready are cached in `_HTML` and
 * `_tieneTabla`. `documentReady` pushes them in once the page is ready. After that, the properties
 * read from and write to the page directly. Every read and write of the HTML goes through
 * `fixHTMLtoAR`, which rewrites `span` tags to `font`. Focus puts this control's help text into a
 * help text block of the main view or of the enclosing popup.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlEditorHTML : ControlBase
    {
        HtmlHost _div;
        string _url;
        /// <summary>
        /// Stays false until the cached values have been pushed into the page, so the push happens
        /// only once.
        /// </summary>
        bool _documentReady;

        string _HTML;
        /// <summary>
        /// Kept as a string, "true" or "false", because it is copied as-is into the page's hidden
        /// element value.
        /// </summary>
        string _tieneTabla;

        Popup _popupPadre;


        public ctrlEditorHTML()
        {
            InitializeComponent();
            _HTML = "";
            _url = "";
            _tieneTabla = "true";
            _documentReady = false;

            this.Loaded += new RoutedEventHandler(ctrlEditorHTML_Loaded);
            this.GotFocus += new RoutedEventHandler(ctrlEditorHTML_GotFocus);
            this.scrollViewerContent.SizeChanged += (s, a) =>
            {
                // The vertical scroll bar is shown only when the content is taller than the
                // viewer.
                if (scrollViewerContent.ScrollableHeight.Equals(0))
                {
                    scrollViewerContent.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
                }
                else
                {
                    scrollViewerContent.VerticalScrollBarVisibility = ScrollBarVisibility.Visible;
                }
            };
        }

        void ctrlEditorHTML_GotFocus(object sender, RoutedEventArgs e)
        {
            if (Principal != null)
            {
                ((ctrlBloqueTexto)Principal.FindName("txtAyudaSuperADMINISTRADOR")).Text = TextoAyuda;
            }
            else
            {
                // Failures while finding the popup's help block are ignored, so focusing never
                // throws from here.
                try
                {
                    DockPanel dock = (DockPanel)AdministradorPersistencia.ObtenerPadre(typeof(DockPanel), this, "dpPopup");

                    if (dock != null)
                    {
                        if (dock.FindName("txtAyudaPopup") != null)
                        {
                            ((ctrlBloqueTexto)dock.FindName("txtAyudaPopup")).Text = TextoAyuda;
                        }
                    }
                }
                catch
                {

                }
            }
        }

        void ctrlEditorHTML_Loaded(object sender, RoutedEventArgs e)
        {

            // `Loaded` can fire again when the element re-enters the visual tree. The `Cargado`
            // guard keeps a second `HtmlHost` and duplicate mouse handlers from being created.
            if (Cargado)
            {
                return;
            }

            Cargado = true;

            if (!DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
            {
                fixHTMLtoAR();

                _url = Tools.ServerUri() + "Home/EditorHTML2";
                _div = new HtmlHost();
                _div.SourceUri = new Uri(_url);
                // The page's ready event is the first point at which its hidden elements can be
                // read or written.
                _div.DocumentReady += (s, a) => { documentReady(); };


                this.scrollViewerContent.Content = _div;

                //Validamos si el control padre es un popup 
                //Le asignamos el evento para que repinte cuando se arrastre 

                try
                {
                    this.PopupPadre = (Popup)AdministradorPersistencia.ObtenerPadreBase(typeof(Popup), this, "");

                    if (PopupPadre != null)
                    {
                        PopupPadre.MouseMove += (s, a) =>
                        {
                            _div.InvalidateArrange();
                        };
                    }
                    else
                    {
                        // With no popup ancestor, the nearest `UserControl` ancestor's mouse moves
                        // trigger the re-arrange instead.
                        UserControl principal = (UserControl)AdministradorPersistencia.ObtenerPadreBase(typeof(UserControl), this, "");

                        if (principal != null)
                        {
                            principal.MouseMove += (s, a) =>
                            {
                                _div.InvalidateArrange();
                            };
                        }

                    }
                }
                catch { }

            }
        }

        private void documentReady()
        {
            // Writes the initial HTML into `hd_html`. The `HTML` setter writes to `hd_html2`
            // instead, while the getter always reads `hd_html`.
            if (_div != null && !_documentReady)
            {
                try
                {
                    fixHTMLtoAR();
                    HtmlElement elem = _div.Document.GetElementById("hd_html");
                    elem.SetProperty("value", _HTML);

                    HtmlElement elem2 = _div.Document.GetElementById("hd_tabla");
                    elem2.SetProperty("value", _tieneTabla);

                    // Without a table the control is shrunk to a fixed 223-pixel height.
                    if (_tieneTabla == "false")
                    {
                        this.Height = 223;
                    }

                    _documentReady = true;
                }
                catch
                {
                }

            }
        }

        public string HTML
        {
            get
            {
                // Once the host exists, the getter always returns the page's current value rather
                // than the cache. If the element is missing or reading it throws, it returns an
                // empty string.
                if (_div != null)
                {
                    _HTML = "";
                    try
                    {
                        HtmlElement elem = _div.Document.GetElementById("hd_html");
                        if (elem != null)
                        {
                            _HTML = elem.GetProperty("value").ToString();
                        }
                        fixHTMLtoAR();
                    }
                    catch (Exception)
                    {
                        _HTML = "";
                    }
                }

                return _HTML;
            }
            set
            {
                _HTML = value;
                fixHTMLtoAR();

                if (_div != null)
                {
                    try
                    {
                        // Before the page is ready this write may fail silently. The cached
                        // `_HTML` is still pushed later by `documentReady`.
                        HtmlElement elem = _div.Document.GetElementById("hd_html2");
                        elem.SetProperty("value", _HTML);
                    }
                    catch
                    {
                    }

                }
            }
        }

        public string TieneTabla
        {
            get
            {
                if (_div != null)
                {
                    // If the element is missing, the last cached flag is returned.
                    HtmlElement elem = _div.Document.GetElementById("hd_tabla");
                    if (elem != null)
                    {
                        _tieneTabla = elem.GetProperty("value").ToString();
                    }
                }
                return _tieneTabla;
            }
            set
            {
                _tieneTabla = value;
                if (_div != null)
                {
                    try
                    {
                        HtmlElement elem = _div.Document.GetElementById("hd_tabla");
                        elem.SetProperty("value", _tieneTabla);
                    }
                    catch
                    {
                    }

                }
            }
        }

        private void fixHTMLtoAR()
        {
            // Only opening tags that have attributes are rewritten. For example, `<span
            // style="x">a</span>` becomes `<font style="x">a</font>`, while a bare `<span>` is
            // left as it is.
            if (_HTML.Length > 0)
            {
                _HTML = _HTML.Replace("<span ", "<font ");
                _HTML = _HTML.Replace("</span>", "</font>");
            }
        }

        public Popup PopupPadre
        {
            get { return _popupPadre; }
            set { _popupPadre = value; }
        }
    }
}
