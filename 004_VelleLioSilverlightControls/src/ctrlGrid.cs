/*
 * Turns a TextBox into a borderless, wrapped, read-only text block that offers a one-item copy
 * menu on right-click. The menu is built on the first right-click and kept in a field, so later
 * right-clicks only reposition and show it. Left clicks call Mostrar(false) on it, and losing
 * focus collapses it and closes its popup, both only once it exists. Choosing the item hands the
 * whole control to the clipboard helper.
 */
using System;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Controls.Core;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlGrid : UserControl
    {
    }

    public class ctrlBloqueTexto : TextBox
    {
        /// <summary>
        /// Guards InitializeComponent so the XAML is loaded at most once per instance.
        /// </summary>
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/VelleLio.Silverlight.Controls;component/ctrlBloqueTexto.xaml", System.UriKind.Relative));
        }

        Border _mouseOverBorder;
        Border _readOnlyBorder;
        MenuClickDerecho _menu;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            //Mantain border instance references and do other initialization:
            _mouseOverBorder = (GetTemplateChild("ContentElement") as ScrollViewer).Parent as Border;
            _readOnlyBorder = (_mouseOverBorder.Parent as Grid).Children[0] as Border;
            // Clearing both template borders and the control's own brush and thickness leaves only
            // the text visible.
            _readOnlyBorder.Background = new SolidColorBrush(Colors.Transparent);
            _readOnlyBorder.BorderThickness = new Thickness(0);
            this.Background = new SolidColorBrush(Colors.Transparent);
            this.BorderThickness = new Thickness(0);
            this.Padding = new Thickness(0);
            this.TextWrapping = TextWrapping.Wrap;
            this.IsReadOnly = true;
        }

        public ctrlBloqueTexto() : base()
        {
            InitializeComponent();
            this.MouseRightButtonDown += ( s, a ) => ctrlBloqueTexto_MouseRightButtonDown( s, a );
            this.MouseLeftButtonDown += ( s, a ) => ctrlBloqueTexto_MouseLeftButtonDown( s, a );
            this.LostFocus += ( s, a ) => ctrlBloqueTexto_LostFocus( s, a );
        }

        void ctrlBloqueTexto_LostFocus( object sender, RoutedEventArgs e )
        {
            if ( _menu != null )
            {
                _menu.Visibility = Visibility.Collapsed;
                _menu.popUpMenu.IsOpen = false;
            }
        }

        void ctrlBloqueTexto_MouseLeftButtonDown( object sender, MouseButtonEventArgs e )
        {
            // Marking the event handled stops it routing further up the tree.
            e.Handled = true;
            if ( _menu != null )
            {
                _menu.Mostrar( false );
            }
        }

        void ctrlBloqueTexto_MouseRightButtonDown( object sender, MouseButtonEventArgs e )
        {
            e.Handled = true;
            // Built lazily and reused, so the click handler is attached once.
            if ( _menu == null )
            {
                _menu = new MenuClickDerecho();
                _menu.FocoItem = null;
                _menu.Fondo = null;
                _menu.Items = new ListaClickDerechoItem()
                {
                    new ClickDerechoItem(){ Habilitado = true, Nombre="Copiar", Texto="Copiar", Icono = new Image(){ Source = new BitmapImage(new Uri("../Content/Imagenes/copiar.png", UriKind.RelativeOrAbsolute))} }
                };


                _menu.ClickMenu += m_ClickMenu;
            }
            // Only this named instance shows the menu 15 pixels higher: a click at (200, 100)
            // places it at (200, 85).
            if ( this.Name.Equals( "txtAyudaSuperADMINISTRADOR" ) )
            {
                _menu.PosicionarXY( e.GetPosition( null ).X, e.GetPosition( null ).Y - 15 );
            }
            else
            {
                _menu.PosicionarXY( e.GetPosition( null ).X, e.GetPosition( null ).Y );
            }
            _menu.Mostrar( true );
        }

        void m_ClickMenu( object sender, EventArgs e )
        {
            // Passes the control itself, not just its Text, to the copy helper.
            VelleLio.Silverlight.Base.ClipBoard.Copiar( this );
        }

    }
}
