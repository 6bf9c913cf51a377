/*
 * Shows a message in a colored box hosted by a Popup. Mostrar builds the control, wraps it in a
 * new Popup with the given margin, opens it, adds it to a Grid and returns the control so the
 * caller can later call Cerrar. On Loaded the background is chosen from ColorFondo: a vertical
 * gradient for Rojo or Amarillo, and plain white for Blanco. A left click on the control closes
 * its popup, and the press is marked handled so it does not reach the elements beneath.
 */
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlMensajeFoco : UserControl
    {
        public ctrlMensajeFoco()
        {
            InitializeComponent();

            // Default color; Mostrar replaces it through its object initializer, which runs after
            // this constructor but before Loaded.
            ColorFondo = enumColorMensajeFoco.Amarillo;
            this.Loaded += new RoutedEventHandler(ctrlMensajeFoco_Loaded);
            // Marking the press handled stops it from bubbling to the page behind the popup.
            this.MouseLeftButtonDown += ((s, a) => { a.Handled = true; });
            // Relies on PopupParent; if the control is used without Mostrar and nothing sets it,
            // this throws on release.
            this.MouseLeftButtonUp += ((s, a) =>
            {
                if (PopupParent.IsOpen)
                {
                    PopupParent.IsOpen = false;
                }
            });
        }

        /// <summary>
        /// The brush is built once per Loaded event, so changing ColorFondo later does not repaint
        /// the box.
        /// </summary>
        void ctrlMensajeFoco_Loaded(object sender, RoutedEventArgs e)
        {
            System.Windows.Media.Brush brushback = new System.Windows.Media.SolidColorBrush(Colors.White);
            System.Windows.Media.LinearGradientBrush myBrush = new System.Windows.Media.LinearGradientBrush();
            myBrush.StartPoint = new System.Windows.Point(0.5, 0);
            myBrush.EndPoint = new System.Windows.Point(0.5, 1);

            // These initial stops, pale yellow to red, stay in use for any ColorFondo that the
            // switch does not match and that is not Blanco.
            System.Windows.Media.GradientStop start = new System.Windows.Media.GradientStop();
            start.Color = VelleLio.Silverlight.Base.Tools.ObtenerColorPorHexa("#E1E18E");
            start.Offset = 0;

            System.Windows.Media.GradientStop middle1 = new System.Windows.Media.GradientStop();
            middle1.Color = System.Windows.Media.Colors.Red;
            middle1.Offset = 1;

            switch (this.ColorFondo)
            {
                // Red gradient with white text; its stops are added to the brush after the switch.
                case enumColorMensajeFoco.Rojo:
                    start.Color = VelleLio.Silverlight.Base.Tools.ObtenerColorPorHexa("#E1E18E");
                    start.Offset = 0;

                    middle1.Color = System.Windows.Media.Colors.Red;
                    middle1.Offset = 1;

                    brushback = myBrush;
                    txtMensaje.Foreground = new System.Windows.Media.SolidColorBrush(Colors.White);
                    break;
                // Two yellow shades with black text.
                case enumColorMensajeFoco.Amarillo:
                    start.Color = VelleLio.Silverlight.Base.Tools.ObtenerColorPorHexa("#FAFABC");
                    start.Offset = 0;

                    middle1.Color = VelleLio.Silverlight.Base.Tools.ObtenerColorPorHexa("#EAEA73");
                    middle1.Offset = 1;

                    txtMensaje.Foreground = new System.Windows.Media.SolidColorBrush(Colors.Black);
                    break;

            }
            
            // Every value except Blanco gets the two-stop gradient; Blanco keeps the white brush
            // and leaves txtMensaje's foreground as it was.
            if (ColorFondo != enumColorMensajeFoco.Blanco)
            {
                myBrush.GradientStops.Add(start);
                myBrush.GradientStops.Add(middle1);
                brushback = myBrush;
            }

            this.LayoutRoot.Background = brushback;
        }

        /// <summary>
        /// PopupParent is assigned before the popup opens, so a click can close it straight away.
        /// Each call creates a new popup in parentContainer.Children; Cerrar and the click only
        /// close it and do not remove it from Children.
        /// </summary>
        public static ctrlMensajeFoco Mostrar(string mensaje, Grid parentContainer, Thickness margin, enumColorMensajeFoco backColor = enumColorMensajeFoco.Amarillo)
        {
            Popup pp = new Popup();
            ctrlMensajeFoco item = new ctrlMensajeFoco() { Text = mensaje, ColorFondo= backColor };
            pp.Child = item;
            pp.Margin = margin;
            item.PopupParent = pp;
            pp.IsOpen = true;
            parentContainer.Children.Add(pp);
            return item;
        }

        /// <summary>
        /// Requires PopupParent, which Mostrar sets; otherwise this throws.
        /// </summary>
        public void Cerrar()
        {
            this.PopupParent.IsOpen = false;
        }
        #region Properties
        public enumColorMensajeFoco ColorFondo
        {
            get { return _colorFondo; }
            set
            {
                _colorFondo = value;
            }
        }
        private enumColorMensajeFoco _colorFondo;

        /// <summary>
        /// The getter turns a null stored value into an empty string.
        /// </summary>
        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public string Text
        {
            get
            {
                string value = string.Empty;
                value = (string)GetValue(_texto);
                if (value == null)
                    return("");
                else
                    return (value);

            }
            set { SetValue(_texto, value); }
        }

        /// <summary>
        /// Registered under the name "Text" with an empty-string default.
        /// </summary>
        public static readonly DependencyProperty _texto =
            DependencyProperty.Register("Text", typeof(string), typeof(ctrlMensajeFoco), new PropertyMetadata("", new PropertyChangedCallback(Texto_PropertyChangedCallback)));
        /// <summary>
        /// A null new value is written back as an empty string, and any other value as its
        /// ToString, which for a string is the same text.
        /// </summary>
        private static void Texto_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ctrlMensajeFoco ct = (ctrlMensajeFoco)d;
            if (e.NewValue != e.OldValue)
            {
                if (e.NewValue != null)
                {
                    ct.Text = e.NewValue.ToString();
                }
                else
                {
                    ct.Text = "";
                }
            }

        }


        /// <summary>
        /// Popup hosting this control; null until Mostrar assigns it.
        /// </summary>
        public Popup PopupParent
        {
            get { return _popupParent; }
            set { _popupParent = value; }
        }

        Popup _popupParent = null;
        #endregion

       

      

      
    }
}
