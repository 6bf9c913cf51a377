/*
 * Builds a right-click menu inside the popUpMenu popup from the Items list and raises ClickMenu
 * with the chosen item's name. On first load, or on the first Mostrar call, each item becomes a
 * Border row holding a MenuContenedor with an icon and a text label, and rows are kept in
 * _elementosMenu in Items order. Whether a row is enabled is read back only from its label colour:
 * light gray means disabled, so the mouse handlers and HabilitarMenu all depend on that colour.
 * The menu is built once, so Items must be set before it is first shown.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace VelleLio.Silverlight.Controls
{
    public partial class MenuClickDerecho : StackPanel
    {
        /// <summary>
        /// Row containers in the same order as Items, so an Items index addresses the same row in
        /// HabilitarMenu.
        /// </summary>
        private IList<MenuContenedor> _elementosMenu = new List<MenuContenedor>();
        private ListaClickDerechoItem _items = new ListaClickDerechoItem();
        /// <summary>
        /// Set only after a build finishes without an exception; prevents rows from being built
        /// twice.
        /// </summary>
        private bool _contenidoConstruido;

        /// <summary>
        /// Raised with the clicked row's container name as sender, which is "itemMenu" followed by
        /// the item's Nombre.
        /// </summary>
        public event EventHandler ClickMenu;

        /// <summary>
        /// Background of the menu box; a default gradient is used if it is still null when the menu
        /// is built.
        /// </summary>
        private Brush _fondo;
        public Brush Fondo
        {
            get { return _fondo; }
            set { _fondo = value; }
        }

        private Brush _bordoItem;
        public Brush BordoItem
        {
            get { return _bordoItem; }
            set { _bordoItem = value; }
        }

        /// <summary>
        /// Hover background for enabled rows; a default gradient is supplied if it is null at build
        /// time, while BordoItem gets no default.
        /// </summary>
        private Brush _focoItem;
        public Brush FocoItem
        {
            get { return _focoItem; }
            set { _focoItem = value; }
        }

        /// <summary>
        /// Obtiene el alto del control donde se dibuja el menú.
        /// </summary>
        public double ObtenerAlto
        {
            // Each row is 20 pixels high, so 5 items give 100; row borders are not counted.
            get { return this.Items.Count * 20; }
        }

        /// <summary>
        /// Obtiene o establece los items del menú.
        /// </summary>
        public ListaClickDerechoItem Items
        {
            get { return _items; }
            set { _items = value; }
        }

        /// <summary>
        /// Inicializa la instancia de la clase
        /// </summary>
        public MenuClickDerecho()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(MenuClickDerecho_Loaded);
        }

        private void MenuClickDerecho_Loaded(object sender, RoutedEventArgs e)
        {
            ConstruirMenu();
            // Marks right-button presses on the control as handled so they stop here instead of
            // bubbling to parent elements.
            this.MouseRightButtonDown += (s, a) =>
            {
                a.Handled = true;
            };
        }

        /// <summary>
        /// Método que controla al ratón al hacer el click izquierdo.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Datos del clic</param>
        void bItem_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            bool hayHabilitado = true;
            // Colors.LightGray is #FFD3D3D3, so this colour test is how a row disabled by the
            // build or by HabilitarMenu is recognised.
            if (((SolidColorBrush)((TextBlock)((MenuContenedor)((Border)sender).Child).Children[1]).Foreground).Color.ToString() == "#FFD3D3D3")
            {
                hayHabilitado = false;
            }

            // Releasing the button over a disabled row does nothing, not even closing the menu.
            if (hayHabilitado)
            {
                if (ClickMenu != null)
                {
                    string nombre = ((MenuContenedor)((Border)sender).Child).Nombre;
                    ClickMenu.Invoke(nombre, new EventArgs());
                }
                // After notifying, the control is hidden and the popup closed, and the row
                // highlight is cleared so the row does not appear hovered when the menu next
                // opens.
                base.Visibility = Visibility.Collapsed;
                this.popUpMenu.IsOpen = false;
                ((Border)sender).BorderBrush = new SolidColorBrush(Colors.Transparent);
                ((Border)sender).Background = new SolidColorBrush(Colors.Transparent);
            }
        }

        /// <summary>
        /// Método que controla al ratón al hacer el evento click izquierdo.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Datos del clic</param>
        void bItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Handling the press keeps it from bubbling to elements behind the menu; the action
            // itself runs on button release.
            e.Handled = true;
           
        }

        /// <summary>
        /// Evento que quita el borde y color de fondo del item del menú cuando el cursor deja de estar encima de él.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Desplazamiento del cursor.</param>
        void bItem_MouseLeave(object sender, MouseEventArgs e)
        {
            ((Border)sender).BorderBrush = new SolidColorBrush(Colors.Transparent);
            ((Border)sender).Background = new SolidColorBrush(Colors.Transparent);
        }

        /// <summary>
        /// Evento que activa el borde y color de fondo del item del menú cuando el cursor esta encima de él.
        /// </summary>
        /// <param name="sender">Objeto.</param>
        /// <param name="e">Desplazamiento del cursor.</param>
        void bItem_MouseEnter(object sender, MouseEventArgs e)
        {
            bool hayHabilitado = true;
            if (((SolidColorBrush)((TextBlock)((MenuContenedor)((Border)sender).Child).Children[1]).Foreground).Color.ToString() == "#FFD3D3D3")
            {
                hayHabilitado = false;
            }
            // Disabled rows get no hover highlight.
            if (hayHabilitado)
            {
                ((Border)sender).BorderBrush = this.BordoItem;
                ((Border)sender).Background = this.FocoItem;
            }
        }

        /// <summary>
        /// Método que construye los items del Menú.
        /// </summary>
        private void ConstruirMenu()
        {
            // Any exception while building is swallowed; because _contenidoConstruido is set only
            // at the end, a failed build is attempted again on the next Mostrar call.
            try
            {
                if (_contenidoConstruido == false)
                {
                    if (Fondo == null)
                    {
                        // Default background: StartPoint is the bottom, so white at offset 0 sits
                        // at the bottom and #EEEEEE at offset 1 at the top.
                        GradientStop gs = new GradientStop();
                        GradientStop gs2 = new GradientStop();
                        LinearGradientBrush lb = new LinearGradientBrush();
                        gs.Color = Tools.ObtenerColorPorHexa("#EEEEEE");
                        gs.Offset = 1;
                        gs2.Color = System.Windows.Media.Colors.White;
                        gs2.Offset = 0;
                        lb.StartPoint = new Point(0, 1);
                        lb.EndPoint = new Point(0, 0);
                        lb.GradientStops = new GradientStopCollection();
                        lb.GradientStops.Add(gs);
                        lb.GradientStops.Add(gs2);
                        this.Fondo = lb;
                    }

                    if (FocoItem == null)
                    {
                        // Default hover: solid #D9E8FB over the lower half, fading to #F8FDFF at
                        // the top.
                        GradientStop gs = new GradientStop();
                        GradientStop gs2 = new GradientStop();
                        LinearGradientBrush lb = new LinearGradientBrush();
                        gs.Color = Tools.ObtenerColorPorHexa("#D9E8FB");
                        gs.Offset = .5;
                        gs2.Color = Tools.ObtenerColorPorHexa("#F8FDFF"); ;
                        gs2.Offset = 1;
                        lb.StartPoint = new Point(0, 1);
                        lb.EndPoint = new Point(0, 0);
                        lb.GradientStops = new GradientStopCollection();
                        lb.GradientStops.Add(gs);
                        lb.GradientStops.Add(gs2);
                        this.FocoItem = lb;
                    }

                    // Outer box with a light gray border; its inner vertical StackPanel receives
                    // one row per item.
                    Border LayoutPrincipal = new Border
                    {
                        BorderThickness = new Thickness(1),
                        BorderBrush = new SolidColorBrush(Colors.LightGray),
                        Background = this.Fondo,
                        Child = new StackPanel
                        {
                            Orientation = Orientation.Vertical
                        }
                    };

                    //Contenedor de los variados íconos
                    stkContenido.Children.Add(LayoutPrincipal);

                    // Right presses on the content panel and the box are handled too, so none
                    // inside the menu travel further.
                    stkContenido.MouseRightButtonDown += (s, a) =>
                    {
                        a.Handled = true;
                    };

                    LayoutPrincipal.MouseRightButtonDown += (s, a) =>
                    {
                        a.Handled = true;
                    };

                    //Genero cada item del menú
                    foreach (ClickDerechoItem item in this.Items)
                    {
                        // All four mouse handlers receive this Border as sender and reach the
                        // label through its MenuContenedor child.
                        Border bItem = new Border();
                        if (!string.IsNullOrEmpty(item.ToolTip))
                        {
                            ToolTipService.SetToolTip(bItem, item.ToolTip);
                        }
                        bItem.MouseEnter += new MouseEventHandler(bItem_MouseEnter);
                        bItem.MouseLeave += new MouseEventHandler(bItem_MouseLeave);
                        bItem.MouseLeftButtonDown += new MouseButtonEventHandler(bItem_MouseLeftButtonDown);
                        bItem.MouseLeftButtonUp += new MouseButtonEventHandler(bItem_MouseLeftButtonUp);
                        bItem.BorderThickness = new Thickness(1);
                        // Cursor and label colour set the initial enabled state from
                        // item.Habilitado; afterwards only the colour is checked.
                        bItem.Cursor =
                            (item.Habilitado == true) ? Cursors.Hand : Cursors.Arrow;

                        //Genero el Ícono del item
                        Image im = new Image
                        {
                            Margin = new Thickness(2)
                        };
                        if (item.Icono != null)
                        {
                            im.Source = item.Icono.Source;
                        }
                        Border bIcon = new Border
                        {
                            Child = im,
                            BorderThickness = new Thickness(0, 0, 1, 0),
                            BorderBrush = new SolidColorBrush(Colors.LightGray)
                        };

                        // bTextoOrigen is the same Border as bItem, so the cast of bItem.Child
                        // below yields this container.
                        Border bTextoOrigen = bItem;
                        // Height 20 matches the per-row height used by ObtenerAlto.
                        MenuContenedor stackInterno = new MenuContenedor
                        {
                            Cursor = (item.Habilitado == true) ? Cursors.Hand : Cursors.Arrow,
                            Height = 20,
                            Nombre = string.Format("itemMenu{0}", item.Nombre),
                            Orientation = Orientation.Horizontal
                        };

                        stackInterno.Children.Add(bIcon);
                        // Must stay the second child, at index 1, because the mouse handlers and
                        // HabilitarMenu read and change the label at that index.
                        stackInterno.Children.Add(new TextBlock
                        {
                            Foreground = (item.Habilitado == true) ? new SolidColorBrush(Colors.Black) : new SolidColorBrush(Colors.LightGray),
                            Text = item.Texto,
                            VerticalAlignment = VerticalAlignment.Center,
                            Margin = new Thickness(8, 0, 0, 0)
                        });

                        bTextoOrigen.Child = stackInterno;

                        _elementosMenu.Add((MenuContenedor)bItem.Child);

                        // The shadow is set on the content panel inside the loop, so a menu with
                        // no items has no shadow.
                        stkContenido.Effect = new DropShadowEffect()
                        {
                            Color = Colors.Black,
                            Opacity = .6,
                            BlurRadius = 10,
                            Direction = 320,
                            ShadowDepth = 7
                        };

                        ((StackPanel)LayoutPrincipal.Child).Children.Add(bItem);

                        //Mostrar pop en diseñador -- Inicio
                        if (DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
                        {
                            // In the designer the popup is opened so the menu can be seen.
                            this.popUpMenu.IsOpen = true;
                        } //Mostrar pop en diseñador -- Fin
                    }

                    _contenidoConstruido = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Método que establece si el popup de clic derecho se muestra
        /// </summary>
        /// <param name="mostrar">Indica si se debe mostrar o no el menú.</param>
        public void Mostrar(bool mostrar)
        {
            if (_contenidoConstruido == false)
            {
                // Lets the menu be shown before Loaded has fired.
                ConstruirMenu();
            }
            this.popUpMenu.IsOpen = mostrar;
        }

        /// <summary>
        /// Método que habilita o deshabilita el menú dependiendo de los valores recibidos.
        /// </summary>
        /// <param name="indice">Es el índice del elemento que se desea habilitar o deshabilitar.</param>
        /// <param name="habilitar">Indica si el elemento del menú debe habilitar o deshabilitarse.</param>
        public void HabilitarMenu(int indice, bool habilitar)
        {
            // Out-of-range indexes are ignored, including any index before the menu is built. Only
            // the on-screen row changes, not the item's Habilitado value: HabilitarMenu(0, false)
            // turns the first label gray, which stops that row's clicks and hover.
            if (indice >= 0 && indice < _elementosMenu.Count)
            {
                ((TextBlock)_elementosMenu[indice].Children[1]).Foreground = (habilitar == true) ?
                    new SolidColorBrush(Colors.Black) : new SolidColorBrush(Colors.LightGray);

                // The cursor is set on both the container and its parent row Border so it applies
                // over the whole row.
                _elementosMenu[indice].Cursor = (habilitar == true) ? Cursors.Hand : Cursors.Arrow;

                ((Border)_elementosMenu[indice].Parent).Cursor = (habilitar == true) ? Cursors.Hand : Cursors.Arrow;
            }
        }

        public void PosicionarXY(double x, double y)
        {
            // Moves the popup by setting its left and top margin, so x and y are relative to where
            // this panel places it.
            popUpMenu.Margin = new Thickness(x, y, 0, 0);
        }
    }
}
