/*
 * Turns a ChildWindow into a framed dialog with its own title bar. That title bar is a Grid (stp)
 * holding an icon, a title, a record-count label and four clickable images: print, maximize, help
 * and exit. The constructor builds that grid and wires the events. On Loaded, the window's
 * original content is moved into a bordered DockPanel, with an optional help strip, and the grid
 * becomes the window's Title. The boolean properties show or hide title-bar pieces by finding them
 * by name or by child index, so they rely on the grid having been filled first. Catalog mode looks
 * for an AdministradorPersistencia among the content's descendants and shows its total record
 * count in the title bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Printing;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Servicios;
using VelleLio.Silverlight.Base.Interfaces;

namespace VelleLio.Silverlight.Controls
{
    public partial class Popup : ChildWindow
    {
        /// <summary>
        /// Walks the title-bar grid's children and returns the first one whose Name property, read
        /// through reflection, equals the given name. It returns null when no child matches. Every
        /// property setter and handler below that touches a title-bar piece finds it through this
        /// lookup.
        /// </summary>
        private object ObtenerBotonSTP(string nombre)
        {
            object btnTemp = null;
            foreach (object obj in this.stp.Children)
            {
                // Reflection is used so that any child type exposing Name can be compared; the
                // break keeps the first match if two children share a name.
                if (obj.GetType().GetProperty("Name").GetValue(obj, null).ToString() == nombre)
                {
                    btnTemp = obj;
                    break;
                }
            }
            return btnTemp;
        }

        /// <summary>
        /// Handed to Servicios.Navegacion together with the original content when the window loads.
        /// </summary>
        public RequestManager RequestManager = new RequestManager();

        #region "Variables generales"

        #region Declaraciones
        ctrlBloqueTexto txtAyuda;
        DockPanel dockPanel;
        FrameworkElement _chrome;
        FrameworkElement _overlay;
        FrameworkElement _root;
        /// <summary>
        /// Created as a field initializer, so it already exists when ParametrizarPopUp runs inside
        /// the constructor and when the property setters reach into it.
        /// </summary>
        Grid stp = new Grid();
        /// <summary>
        /// Content height recorded on the first real help-strip resize; the window height is later
        /// computed as this baseline plus the help text's height.
        /// </summary>
        double alturaInicial = 0;
        /// <summary>
        /// Restore size for the maximize toggle. It is captured only once, on the first press of
        /// the maximize image, while both values are still 0.
        /// </summary>
        double _alturaI = 0;
        double _anchoI = 0;
        /// <summary>
        /// Set false until ActualizarTamanoAyuda has run once, so the first SizeChanged of the help
        /// text only arms it and does not resize the window.
        /// </summary>
        bool cargar = false;
        /// <summary>
        /// Tracks which way the next maximize click goes: true means the next click restores
        /// _anchoI by _alturaI.
        /// </summary>
        bool _maximizado = false;
        bool _tieneTitulo = true;
        bool _tieneAyudaGenerica = true;
        Image _icono = null;
        bool _tieneBotonMaximizar = false;
        bool _tieneBotonImprimir = false;
        bool _tieneBotonAyuda = false;
        bool _tieneBotonSalir = true;
        bool _esNuevoRegistro = false;
        String _titulo = null;
        String _ayudaPagina = null;
        bool _ayudaAbierta = false;
        /// <summary>
        /// Passed to ctrlPopupAyuda.Mostrar when the help page is opened.
        /// </summary>
        UserControlContainer _usercontrolContainer = null;
        bool _esCatalogo = false;
        Boolean _mantenimiento = true;
        Boolean _eliminar = false;
        #endregion

        #region Popup
        /// <summary>
        /// Popup
        /// </summary>
        /// <param name="usercontrolContainer">Establece el userControlContainer que se usa al mostrar la ayuda.</param>
        public Popup(UserControlContainer usercontrolContainer = null)
        {
            InitializeComponent();
            ParametrizarPopUp(usercontrolContainer);
        }

        /// <summary>
        /// Shared setup for both constructors. It must run after InitializeComponent, and it fills
        /// stp in a fixed order. The Icono and Titulo setters address children 0 and 1 directly,
        /// and TieneTitulo addresses row 0, so changing the add order or the row setup breaks those
        /// setters.
        /// </summary>
        private void ParametrizarPopUp(UserControlContainer usercontrolContainer)
        {
            // A transparent overlay brush at full opacity leaves the page behind the window
            // visually undimmed.
            OverlayOpacity = 1.0;
            OverlayBrush = new SolidColorBrush(Colors.Transparent);
            Background = new SolidColorBrush(Colors.White);

            _usercontrolContainer = usercontrolContainer;
            _esCatalogo = false;

            Loaded += new RoutedEventHandler(Popup_Loaded);
            SizeChanged += new SizeChangedEventHandler(Popup_SizeChanged);
            #region "Teclas rápidas"
            KeyDown += new KeyEventHandler(Popup_KeyDown);
            #endregion
            Closed += new EventHandler(Popup_Closed);
            // Marking right-button presses handled keeps Silverlight's default right-click menu
            // from appearing over the window.
            MouseRightButtonDown += (s, a) => { a.Handled = true; };
            // Provisional width only; Popup_SizeChanged later sets stp to the rendered content
            // width.
            stp.Width = (this.Width + 45);
            // Reads the default _tieneTitulo (true) here, giving a 22-pixel title row; the setter
            // only resizes this row, so the row has to be added here first.
            if (this.TieneTitulo)
            {
                stp.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(22) });
            }
            else
            {
                stp.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(0) });
            }
            // Seven columns: icon 16, title taking the remaining width, count label 80, then
            // print, maximize, help and exit at 16 each (columns 3 to 6).
            stp.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(16) });
            stp.ColumnDefinitions.Add(new ColumnDefinition());
            stp.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(80) });
            stp.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(16) });
            stp.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(16) });
            stp.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(16) });
            stp.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(16) });
            
            // Child index 0; the Icono setter replaces this image's source by position rather than
            // by name.
            Image imgTitulo = new Image() { Name = "btnImgTitulo", Height = 16, Width = 16, Margin = new Thickness(0, 1, 2, 1), Source = new BitmapImage(new Uri("", UriKind.Relative)) };
            Grid.SetColumn(imgTitulo, 0);
            stp.Children.Add(imgTitulo);
            // Child index 1; the Titulo setter writes to this TextBlock by position.
            TextBlock TitutoBoton = new TextBlock() { Name = "txtTitulo", Text = this.Titulo, VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Left };
            Grid.SetColumn(TitutoBoton, 1);
            stp.Children.Add(TitutoBoton);
            TextBlock txtTotalCount = new TextBlock() { Name = "txtTotalCount", Text = "", VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Right };
            Grid.SetColumn(txtTotalCount, 2);
            stp.Children.Add(txtTotalCount);

            Image imprimir = new Image() { Name = "btnImprimir", Height = 16, Width = 16, Margin = new Thickness(0, 1, 2, 1), Source = new BitmapImage(new Uri("/VelleLio.Silverlight.Controls;component/Content/css/iconos/printer.png", UriKind.Relative)), Cursor = Cursors.Hand };
            Image maximizar = new Image() { Name = "btnMaximizar", Height = 16, Width = 16, Margin = new Thickness(0, 1, 2, 1), Source = new BitmapImage(new Uri("/VelleLio.Silverlight.Controls;component/Content/css/iconos/maximizar_popup.png", UriKind.Relative)), Cursor = Cursors.Hand };
            Image ayuda = new Image() { Name = "btnAyuda", Height = 16, Width = 16, Margin = new Thickness(0, 1, 2, 1), Source = new BitmapImage(new Uri("", UriKind.Relative)), Cursor = Cursors.Hand };
            Image salir = new Image() { Name = "btnSalir", Height = 16, Width = 16, Margin = new Thickness(0, 1, 2, 1), Source = new BitmapImage(new Uri("/VelleLio.Silverlight.Controls;component/Content/css/iconos/salir.png", UriKind.Relative)), Cursor = Cursors.Hand };

            // Each image gets its own column, so hiding one by clearing its source leaves the
            // others in place.
            Grid.SetColumn(imprimir, 3);
            stp.Children.Add(imprimir);
            Grid.SetColumn(maximizar, 4);
            stp.Children.Add(maximizar);
            Grid.SetColumn(ayuda, 5);
            stp.Children.Add(ayuda);
            Grid.SetColumn(salir, 6);
            stp.Children.Add(salir);

            if (this.EsCatalogo)
            {
                this.TieneBotonSalir = this.TieneBotonMaximizar = this.TieneBotonImprimir = this.TieneBotonAyuda = false;

                //etiqueta 
                Grid.SetColumnSpan(txtTotalCount, 5);
            }

            //Evento Imprimir
            imprimir.MouseLeftButtonUp += new MouseButtonEventHandler(imprimir_MouseLeftButtonUp);
            // Marking the press handled keeps it from reaching the window's title area, so
            // clicking an icon acts only on mouse up.
            imprimir.MouseLeftButtonDown += (s, a) => { a.Handled = true; };

            //Evento Maximizar
            maximizar.MouseLeftButtonUp += new MouseButtonEventHandler(maximizar_MouseLeftButtonUp);
            // Before the first maximize, stores the content's current rendered size as the size to
            // restore to. Because both stored values must still be 0, later presses never
            // overwrite it.
            maximizar.MouseLeftButtonDown += (s, a) =>
            {
                if (!_maximizado && _anchoI.Equals(0) && _alturaI.Equals(0))
                {
                    _anchoI = this.Content.RenderSize.Width;
                    _alturaI = this.Content.RenderSize.Height;
                }
                a.Handled = true;
            };
            //Evento Ayuda
            ayuda.MouseLeftButtonUp += new MouseButtonEventHandler(ayuda_MouseLeftButtonUp);
            ayuda.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            //Evento Salir

            salir.MouseLeftButtonUp += new MouseButtonEventHandler(salir_MouseLeftButtonUp);
            salir.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
        }

        /// <summary>
        /// Closing the ChildWindow also closes the Primitives.Popup that hosts it; the cast
        /// requires Parent to be that type and throws otherwise.
        /// </summary>
        private void Popup_Closed(object sender, EventArgs e)
        {
            ((System.Windows.Controls.Primitives.Popup)this.Parent).IsOpen = false;
        }

        /// <summary>
        /// Parameterless form, needed alongside the optional-argument constructor. It performs the
        /// same setup with no container.
        /// </summary>
        public Popup()
        {
            InitializeComponent();
            ParametrizarPopUp(null);
        }
        #endregion

        #region "Load"
        /// <summary>
        /// Rebuilds the visual tree once the window is loaded. The original Content is wrapped in a
        /// light gray Border, and that border is placed in a new DockPanel (dpPopup). The custom
        /// grid replaces the built-in title, and in catalog mode the record count is requested.
        /// </summary>
        private void Popup_Loaded(object sender, RoutedEventArgs e)
        {
            // Any exception inside this block is swallowed, so a failure leaves the layout as far
            // as it was built at that step.
            try
            {
                this.FindName("contextMenu");
                // The built-in close button is turned off because the exit image in stp does the
                // closing.
                this.HasCloseButton = false;
                this.Title = stp;

                dockPanel = new DockPanel();
                dockPanel.Name = "dpPopup";

                // Content is detached first because an element can have only one parent; otherwise
                // it could not become the Border's child.
                UIElement content = (UIElement)this.Content;
                this.Content = null;

                Border contentBorder = new Border
                {
                    Child = content,
                    BorderThickness = new Thickness(1),
                    BorderBrush = new SolidColorBrush(Color.FromArgb(208, 208, 208, 208))
                };

                // The content border is docked Top and added before the help strip, which is
                // docked Left, so the help text appears below the content.
                DockPanel.SetDock(contentBorder, Dock.Top);
                dockPanel.Children.Add(contentBorder);

                #region "Ayuda"
                // The help strip exists only when TieneAyudaGenerica is true at load time;
                // txtAyuda stays null otherwise.
                if (this.TieneAyudaGenerica)
                {
                    txtAyuda = new ctrlBloqueTexto()
                    {
                        Height = 16,
                        Text = "",
                        FontSize = 11,
                        TextAlignment = TextAlignment.Left,
                        HorizontalAlignment = HorizontalAlignment.Left,
                        VerticalAlignment = VerticalAlignment.Top,
                        TextWrapping = TextWrapping.Wrap,
                        Name = "txtAyudaPopup"
                    };

                    // The resize hook is skipped in the designer, where ActualizarTamanoAyuda
                    // would otherwise run its design-mode branch.
                    if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(App.Current.RootVisual))
                    {
                        txtAyuda.SizeChanged += new SizeChangedEventHandler(ayuda_SizeChanged);
                    }

                    var dp = new DockPanel()
                    {
                        Background = new SolidColorBrush(Tools.ObtenerColorPorHexa("#E6E8EB"))
                    };
                    var border = new Border();

                    border.Child = dp;
                    DockPanel.SetDock(txtAyuda, Dock.Left);
                    dp.Children.Add(txtAyuda);

                    DockPanel.SetDock(border, Dock.Left);
                    dockPanel.Children.Add(border);
                }
                #endregion

                // From here on, this.Content is the wrapper DockPanel and no longer the original
                // element.
                this.Content = dockPanel;

                // Navigation is assigned on the original content element, not on the wrapper.
                Servicios.Navegacion.AsignarNavegacion(content, RequestManager);

                if (this.EsCatalogo)
                {
                    // Searches every descendant of the new content for an exact
                    // AdministradorPersistencia type; subclasses do not match, and if several
                    // match, the last one found is kept.
                    List<object> hijos = new List<object>();
                    hijos = Servicios.Navegacion.BuscarHijos(this.Content, hijos);
                    foreach (object hijo in hijos)
                    {
                        if (hijo.GetType() == typeof(AdministradorPersistencia))
                        {
                            PManager = (AdministradorPersistencia)hijo;
                        }
                    }

                    if (PManager != null)
                    {
                        // The event's sender carries the total, so a total of 42 shows as "Regs:
                        // 42" in the title bar's count label.
                        PManager.ResultdoTotalRegistros += (s, a) =>
                        {
                            TextBlock txtTotalCount = (TextBlock)this.ObtenerBotonSTP("txtTotalCount");
                            txtTotalCount.Text = string.Format("Regs: {0}", s.ToString());
                        };
                        // Called after the handler is attached so the result reaches the label.
                        PManager.TotalRegistros();
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region "Eventos"

        #region "Delegados"
        public event EventHandler ClicImagenAyuda;
        #endregion
        public event EventHandler Imprimir_Click;
        public event EventHandler<KeyEventArgs> Tecla_Rapida;
        #endregion

        #region "Propiedades"
        /// <summary>
        /// Changes the height of stp's first row (22 when shown, 0 when hidden), so it relies on
        /// ParametrizarPopUp having added that row.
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
                {
                    stp.RowDefinitions[0].Height = new GridLength(0);
                }
                else
                {
                    stp.RowDefinitions[0].Height = new GridLength(22);
                }
            }
        }

        public bool EsNuevoRegistro
        {
            get { return _esNuevoRegistro; }
            set { _esNuevoRegistro = value; }
        }

        /// <summary>
        /// Outside the designer, it shows or collapses the help strip's DockPanel, found as the
        /// nearest DockPanel ancestor of txtAyuda. When no such parent is found, as before the
        /// strip is built, only the flag is stored and Popup_Loaded reads it later.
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
                if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(App.Current.RootVisual))
                {
                    object dpResult = AdministradorPersistencia.ObtenerPadre(typeof(DockPanel), txtAyuda, "");
                    if (dpResult != null)
                    {
                        DockPanel countryIDTextBox = (DockPanel)dpResult;
                        countryIDTextBox.Visibility = (!_tieneAyudaGenerica ? Visibility.Collapsed : Visibility.Visible);
                    }
                }

            }
        }

        /// <summary>
        /// Copies the given image's Source onto the title-bar icon (child 0) rather than placing
        /// the Image itself; null swaps in a bitmap from an empty relative URI.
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
                {
                    ((Image)stp.Children[0]).Source = _icono.Source;
                }
                else
                {
                    ((Image)stp.Children[0]).Source = new BitmapImage(new Uri("", UriKind.Relative));
                }
            }
        }

        [Category("Propiedades VELLELIO")]
        public String Titulo
        {
            get
            {
                return _titulo;
            }
            // Writes straight to child 1 of stp, the title TextBlock created second in
            // ParametrizarPopUp.
            set
            {
                _titulo = value;
                ((TextBlock)stp.Children[1]).Text = _titulo;
            }
        }

        /// <summary>
        /// Shows or hides the maximize image by swapping its Source; the width stays 16 either way,
        /// so column 4 keeps its size and clicks on it still reach the handlers.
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
                Image maximizar = (Image)this.ObtenerBotonSTP("btnMaximizar");
                TextBlock TitutoBoton = (TextBlock)this.ObtenerBotonSTP("txtTitulo");
                if (!_tieneBotonMaximizar)
                {
                    maximizar.Source = new BitmapImage(new Uri("", UriKind.Relative));
                    maximizar.Width = 16;
                }
                else
                {
                    // The shown state loads the icon from the SuperADMINISTRADOR.UI assembly's
                    // resources, while the constructor loads it from
                    // VelleLio.Silverlight.Controls.
                    maximizar.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/maximizar_popup.png", UriKind.Relative));
                    maximizar.Width = 16;
                }
            }
        }

        /// <summary>
        /// Same pattern as TieneBotonMaximizar for the print image in column 3.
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
                Image imprimir = (Image)this.ObtenerBotonSTP("btnImprimir");
                TextBlock TitutoBoton = (TextBlock)this.ObtenerBotonSTP("txtTitulo");
                if (!_tieneBotonImprimir)
                {
                    imprimir.Source = new BitmapImage(new Uri("", UriKind.Relative));
                    imprimir.Width = 16;
                }
                else
                {
                    imprimir.Source = new BitmapImage(new Uri("/VelleLio.Silverlight.Controls;component/Content/css/iconos/printer.png", UriKind.Relative));
                    imprimir.Width = 16;
                }
            }
        }

        /// <summary>
        /// Same pattern for the help image in column 5. Its shown source is ayuda.png; it starts
        /// hidden.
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
                Image ayuda = (Image)this.ObtenerBotonSTP("btnAyuda");
                TextBlock TitutoBoton = (TextBlock)this.ObtenerBotonSTP("txtTitulo");
                if (!_tieneBotonAyuda)
                {
                    ayuda.Source = new BitmapImage(new Uri("", UriKind.Relative));
                    ayuda.Width = 16;
                }
                else
                {
                    ayuda.Source = new BitmapImage(new Uri("/VelleLio.Silverlight.Controls;component/Content/css/iconos/ayuda.png", UriKind.Relative));
                    ayuda.Width = 16;
                }
            }
        }

        /// <summary>
        /// Same pattern for the exit image in column 6, which starts visible.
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
                Image salir = (Image)this.ObtenerBotonSTP("btnSalir");
                TextBlock TitutoBoton = (TextBlock)this.ObtenerBotonSTP("txtTitulo");
                if (!_tieneBotonSalir)
                {
                    salir.Source = new BitmapImage(new Uri("", UriKind.Relative));
                    salir.Width = 16;
                }
                else
                {
                    salir.Source = new BitmapImage(new Uri("/VelleLio.Silverlight.Controls;component/Content/css/iconos/salir.png", UriKind.Relative));
                    salir.Width = 16;
                }
            }
        }

        /// <summary>
        /// Page name appended to the server's Ayuda/ path by MostrarAyuda; while it is null, help
        /// never opens.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public String AyudaPagina
        {
            get
            {
                return _ayudaPagina;
            }
            set
            {
                _ayudaPagina = value;

            }
        }

        /// <summary>
        /// Set true while the help window is open and reset by its close callback, so MostrarAyuda
        /// opens at most one at a time.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public Boolean AyudaAbierta
        {
            get
            {
                return _ayudaAbierta;
            }
            set
            {
                _ayudaAbierta = value;
            }
        }

        /// <summary>
        /// Looks up a Popup through AdministradorPersistencia.ObtenerPadreBase starting from this
        /// window; F1 handling calls MostrarAyuda on the result.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public Popup PopupBase
        {
            get
            {
                return (Popup)AdministradorPersistencia.ObtenerPadreBase(typeof(Popup), this, "");
            }
        }

        [Category("Propiedades VELLELIO")]
        public UserControlContainer UsercontrolContainer
        {
            get
            {
                return _usercontrolContainer;
            }
            set
            {
                _usercontrolContainer = value;
            }
        }

        /// <summary>
        /// True puts "Regs: 0" in the count label, hides all four title-bar images and stretches
        /// the label over five columns (2 to 6), across the image columns. False shrinks the label
        /// back to column 2 and clears it, but it does not turn the images back on.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public bool EsCatalogo
        {
            get
            {
                return _esCatalogo;
            }
            set
            {
                _esCatalogo = value;
                TextBlock txtTotalCount = (TextBlock)this.ObtenerBotonSTP("txtTotalCount");
                TextBlock TitutoBoton = (TextBlock)this.ObtenerBotonSTP("txtTitulo");
                if (value)
                {
                    txtTotalCount.Text = "Regs: 0";
                    this.TieneBotonSalir = this.TieneBotonMaximizar =
                        this.TieneBotonImprimir = this.TieneBotonAyuda = false;

                    //etiqueta 
                    Grid.SetColumnSpan(txtTotalCount, 5);
                }
                else
                {
                    Grid.SetColumnSpan(txtTotalCount, 1);
                    txtTotalCount.Text = "";
                }
            }
        }

        /// <summary>
        /// Filled by Popup_Loaded in catalog mode; it stays null if no matching descendant exists.
        /// </summary>
        AdministradorPersistencia _pManager = null;
        public AdministradorPersistencia PManager
        {
            get
            {
                return _pManager;
            }
            set
            {
                _pManager = value;
            }
        }

        public bool Mantenimiento
        {
            get { return _mantenimiento; }
            set { _mantenimiento = value; }
        }

        public bool Eliminar
        {
            get { return _eliminar; }
            set { _eliminar = value; }
        }
        #endregion

        #region "Metodos públicos"
        /// <summary>
        /// Returns the first descendant of the window's content whose type is exactly BarraBotones,
        /// or null if none is found. After Loaded, the search starts from the wrapper DockPanel.
        /// </summary>
        public BarraBotones ObtenerBarraBotones()
        {
            List<object> lista = new List<object>();
            lista = Servicios.Navegacion.BuscarHijos(this.Content, lista);
            foreach (object obj in lista)
            {
                if (obj.GetType().Equals(typeof(BarraBotones)))
                {
                    return (BarraBotones)obj;
                }
            }


            return null;
        }
        /// <summary>
        /// Lets other code forward a key press to the Tecla_Rapida subscribers; with no subscribers
        /// it does nothing.
        /// </summary>
        public void EjecutarTeclaRapida(KeyEventArgs e)
        {
            if (Tecla_Rapida != null)
            {
                Tecla_Rapida(this, e);
            }
        }

        #endregion

        #region "Eventos"

        /// <summary>
        /// Toggles between near full screen and the saved size. Width is set at once and height
        /// after a 50 ms one-shot timer, and the window is closed and shown again. Close also
        /// raises Closed, which runs Popup_Closed.
        /// </summary>
        private void maximizar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!_maximizado)
            {
                // Sizes come from the browser's available screen area: 1920 by 1040 available
                // gives a width of 1900 and a height of 980.
                double anchoB = Convert.ToDouble(System.Windows.Browser.HtmlPage.Window.Eval("screen.availWidth")) - 20;
                double height = Convert.ToDouble(System.Windows.Browser.HtmlPage.Window.Eval("screen.availHeight")) - 60;

                this.Width = anchoB;
                //Al poner el width el contenido cambia de tamaño y modifica el height, asi que se deja esperar 50 milisegundos a que el contenido cambie y se vuelve a poner el tamaño
                Tools.TimerUnaSolaVez(50, (s, a) =>
                    {
                        this.Height = height;
                    });
                // Close raises Closed and so runs Popup_Closed before Show is called again.
                this.Close();
                this.Show();

                _maximizado = true;
            }
            else
            {
                // Restores the size captured on the first maximize press; if that capture never
                // happened, both values are still 0.
                this.Width = _anchoI;
                //Al poner el width el contenido cambia de tamaño y modifica el height, asi que se deja esperar 50 milisegundos a que el contenido cambie y se vuelve a poner el tamaño
                Tools.TimerUnaSolaVez(50, (s, a) =>
                {
                    this.Height = _alturaI;
                });
                this.Close();
                this.Show();

                _maximizado = false;
            }
        }

        /// <summary>
        /// Moves focus to the help text, then acts after 150 ms. A subscriber to Imprimir_Click
        /// replaces the default printing entirely; without one, the current Content is printed as a
        /// single page.
        /// </summary>
        private void imprimir_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Focus goes to txtAyuda, which exists only when the help strip was built on load.
            txtAyuda.Focus();
            Tools.TimerUnaSolaVez(150, (ss, aa) =>
            {
                if (Imprimir_Click != null)
                {
                    Imprimir_Click(this, new EventArgs());
                }
                else
                {
                    PrintDocument docImpresion = new PrintDocument();
                    docImpresion.PrintPage += ((s, a) =>
                    {
                        a.PageVisual = this.Content;
                    });
                    // The print job name is the text of the SuperADMINISTRADOR enum value.
                    docImpresion.Print(enumNombreSistema.SuperADMINISTRADOR.ToString());
                }
            });
        }

        /// <summary>
        /// Each size change of the help text recomputes the window height.
        /// </summary>
        private void ayuda_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ActualizarTamanoAyuda();
        }

        /// <summary>
        /// Outside the designer, the window height is set to the first recorded content height plus
        /// the help text's actual height plus 16. For example, a baseline of 300 and help text 32
        /// high give 348. In the designer, the help panel is instead pinned to 16 pixels at the
        /// bottom.
        /// </summary>
        private void ActualizarTamanoAyuda()
        {
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(App.Current.RootVisual))
            {
                // The first call only sets cargar, so the size reported while the strip is first
                // laid out is not used.
                if (cargar)
                {
                    // The baseline is captured only once; later calls reuse it so that the growth
                    // from the help text does not add up.
                    if (alturaInicial == 0)
                    {
                        alturaInicial = this.Content.RenderSize.Height;
                    }

                    // Matches the text's height to its containing DockPanel before the window is
                    // resized.
                    DockPanel DockPanelAyuda = (DockPanel)AdministradorPersistencia.ObtenerPadre(typeof(DockPanel), txtAyuda, "");
                    txtAyuda.Height = DockPanelAyuda.Height;

                    // Deferred through the Dispatcher so the window height is computed after the
                    // current layout pass, using the updated ActualHeight.
                    this.Dispatcher.BeginInvoke(
                    delegate
                    {
                        this.UpdateLayout();

                        this.SetValue(Popup.HeightProperty, alturaInicial + (txtAyuda.ActualHeight + 16));
                        this.UpdateLayout();
                    });
                }
                cargar = true;
            }
            else
            {
                DockPanel panelAyuda = (DockPanel)AdministradorPersistencia.ObtenerPadre(typeof(DockPanel), txtAyuda, "");
                panelAyuda.Height = 16;
                panelAyuda.VerticalAlignment = VerticalAlignment.Bottom;
            }
        }

        /// <summary>
        /// Opens the help page in a ctrlPopupAyuda when a page is set and none is already open. The
        /// flag is set right after the call and cleared by the close callback.
        /// </summary>
        private void MostrarAyuda()
        {
            if (AyudaPagina != null && !AyudaAbierta)
            {
                String url = Base.Tools.ServerUri() + "Ayuda/" + AyudaPagina;

                ctrlPopupAyuda.Mostrar(url, (s, a) =>
                    {
                        AyudaAbierta = false;
                    }, null, false, UsercontrolContainer, null, "", true, null, "");
                AyudaAbierta = true;
            }
        }

        /// <summary>
        /// Keeps the title-bar grid as wide as the rendered content whenever the window is resized.
        /// </summary>
        private void Popup_SizeChanged(object sender, SizeChangedEventArgs e)
        {

            //Mostrar por completo el botón
            Image btnimgTitulo = (Image)this.ObtenerBotonSTP("btnImgTitulo");
            TextBlock TitutoBoton = (TextBlock)this.ObtenerBotonSTP("txtTitulo");
            Image maximizar = (Image)this.ObtenerBotonSTP("btnMaximizar");
            Image imprimir = (Image)this.ObtenerBotonSTP("btnImprimir");
            Image ayuda = (Image)this.ObtenerBotonSTP("btnAyuda");
            Image salir = (Image)this.ObtenerBotonSTP("btnSalir");

            stp.Width = this.Content.RenderSize.Width;
            this.stp.UpdateLayout();
        }

        /// <summary>
        /// Raised before the window closes when the exit image is clicked.
        /// </summary>
        public event EventHandler clickBotonSalir;

        /// <summary>
        /// Subscribers run first; the window then closes whatever they do, and Close also runs
        /// Popup_Closed.
        /// </summary>
        private void salir_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (clickBotonSalir != null)
            {
                clickBotonSalir(this, new EventArgs());
            }

            this.Close();
        }

        /// <summary>
        /// Notifies ClicImagenAyuda subscribers with a null sender, then tries to open the help
        /// page.
        /// </summary>
        private void ayuda_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ClicImagenAyuda != null)
            {
                ClicImagenAyuda(null, new EventArgs());
            }

            this.MostrarAyuda();
        }

        /// <summary>
        /// F1 opens help through PopupBase when that lookup finds a Popup. The key is marked
        /// handled either way, so F1 does not travel further up.
        /// </summary>
        private void Popup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F1)
            {
                if (this.PopupBase != null)
                {
                    this.PopupBase.MostrarAyuda();
                }
                e.Handled = true;
            }
        }
        #endregion

        /// <summary>
        /// Stores the template parts named Chrome, Overlay and Root; each field is null when the
        /// template lacks that part or it is not a FrameworkElement.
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
