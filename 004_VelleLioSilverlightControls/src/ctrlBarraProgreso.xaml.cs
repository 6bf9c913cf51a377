/*
 * Shows a progress panel with a title, a message, a bar and a percentage label inside a popup that
 * covers either the available screen area or a given grid. Mostrar builds the control and wraps it
 * in a transparent overlay that swallows left-button clicks. It then disables the main page's busy
 * indicator and opens the popup. The caller updates the returned instance through its properties
 * and closes it with Cerrar, which re-enables the background and hides the popup. The getters read
 * back from the child controls, so the controls, not the backing fields, hold the current state.
 */
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base.Classes;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlBarraProgreso : UserControl
    {
        [System.ComponentModel.Category("Propiedades VELLELIO")]
        private System.Windows.Controls.Image _icono = null;
        private string _tituloProgreso;
        private string _mensajeProgreso;
        private double _valorProgreso;
        private bool _etiquetaProgresoVisible;
        private System.Windows.Controls.Primitives.Popup _popup;
        public ctrlBarraProgreso()
        {
            InitializeComponent();

            _tituloProgreso = "Titulo del Progreso";
            _mensajeProgreso = "";
            _valorProgreso = 0;
            _etiquetaProgresoVisible = true;
            this.Height = 90;
            // Lets the user drag the panel with the mouse while keeping it inside its parent's
            // bounds.
            new Microsoft.Expression.Interactivity.Layout.MouseDragElementBehavior { ConstrainToParentBounds = true }.Attach(this);
        }

        #region Propiedades de Formulario
        public  System.Windows.Controls.Image Icono
        {
            get { return _icono; }
            set
            {
                _icono = value;
                if (_icono != null)
                {
                    imagenIcono.Source = _icono.Source;
                }
            }
        }

        public string TituloProgreso
        {
            get
            {
                // Each getter first copies the control's current value into the field, so text
                // changed directly on the control is what callers get.
                _tituloProgreso = txtTitlo.Text;
                return _tituloProgreso;
            }
            set
            {
                _tituloProgreso = value;
                txtTitlo.Text = _tituloProgreso;
            }
        }

        public string MensajeProgreso
        {
            get
            {
                _mensajeProgreso = lblMensaje.Text;
                return _mensajeProgreso;
            }
            set
            {
                _mensajeProgreso = value;
                lblMensaje.Text = _mensajeProgreso;
            }
        }

        public double ValorProgreso
        {
            get
            {
                _valorProgreso = pgBar.Value;
                return _valorProgreso;
            }
            set
            {
                _valorProgreso = value;
                pgBar.Value = _valorProgreso;
                // Refreshes the label from the assigned value; for example, 37.5 shows as "37.5
                // %", with the decimal separator taken from the current culture.
                EstablecerProgresoEtiqueta(_valorProgreso);
            }
        }

        public double IncrementaValorProgreso
        {
            set
            {
                // Reads the bar value and writes the sum back through ValorProgreso, so the label
                // refreshes too: with the bar at 40, assigning 15 sets it to 55 and the label to
                // "55 %".
                this.ValorProgreso += value;
            }
        }

        public bool EtiquetaProgresoVisible
        {
            get
            {
                _etiquetaProgresoVisible = txtProgreso.Visibility == Visibility.Visible;
                return _etiquetaProgresoVisible;
            }
            set
            {
                _etiquetaProgresoVisible = value;
                // Collapsed removes the label from layout instead of leaving empty space.
                txtProgreso.Visibility = _etiquetaProgresoVisible ? Visibility.Visible : Visibility.Collapsed; 
            }
        }
        
        public Popup Popup
        {
            get { return _popup; }
            set { _popup = value; }
        }
        #endregion

        /// <summary>
        /// LayoutRoot_Fuente is optional: when it is given, the overlay follows that grid's
        /// rendered size and the popup is added to it; otherwise the size comes from the browser's
        /// available screen area.
        /// </summary>
        public static ctrlBarraProgreso Mostrar(string Titulo, Grid LayoutRoot_Fuente = null)
        {
            var BarraProgreso = new ctrlBarraProgreso();
            BarraProgreso.TituloProgreso = Titulo;
            var _Popup = new Popup();

            // Establece los valores por defecto del alto y ancho de la pantalla.
            double widthOverlay = (double)System.Windows.Browser.HtmlPage.Window.Eval("screen.availWidth") - 20;
            double heightOverlay = (double)System.Windows.Browser.HtmlPage.Window.Eval("screen.availHeight") - 60;
            // The retry reads both values again three times and keeps the last reading.
            if (widthOverlay < 0 || heightOverlay < 0) // SI encuentra negativo el cálculo de pantalla disponible, lo vuelve a calcular 3 veces
            {
                for (int t = 0; t < 3; t++) 
                {
                    widthOverlay = (double)System.Windows.Browser.HtmlPage.Window.Eval("screen.availWidth") - 20;
                    heightOverlay = (double)System.Windows.Browser.HtmlPage.Window.Eval("screen.availHeight") - 60;
                }
            }
            // A supplied grid takes precedence over the screen-based size.
            if (LayoutRoot_Fuente != null) 
            {
                widthOverlay = LayoutRoot_Fuente.RenderSize.Width;
                heightOverlay = LayoutRoot_Fuente.RenderSize.Height;
            }

            // Crea el popup y le asigna a la etiqueta la forma en que se mostrará
            Grid overlay = new Grid();
            overlay.Width = widthOverlay;
            overlay.Height = heightOverlay;
            overlay.Children.Add(BarraProgreso);
            // A non-null brush, even a transparent one, makes the whole overlay hit-testable, so
            // the handlers below catch clicks anywhere on it.
            overlay.Background = new SolidColorBrush(Colors.Transparent);
            
            overlay.MouseLeftButtonDown += (object s, System.Windows.Input.MouseButtonEventArgs a) =>
            {
                // Marking the event handled stops it from bubbling past the overlay.
                a.Handled = true;
            };

            overlay.MouseLeftButtonUp += (object s, System.Windows.Input.MouseButtonEventArgs a) =>
            {
                a.Handled = true;
            };

            _Popup.Child = overlay;
          
            _Popup.VerticalOffset = 0;
            _Popup.HorizontalOffset = 0;
            // Disables the main page's busy indicator before the popup opens; Cerrar enables it
            // again.
            HabilitarFondo(false);
            _Popup.IsOpen = true;
            // Stored so Cerrar closes this same popup.
            BarraProgreso.Popup=_Popup;

            if(LayoutRoot_Fuente!=null)
            {
                // Keeps the overlay matched to the grid whenever the grid is resized.
                LayoutRoot_Fuente.SizeChanged += (object s, System.Windows.SizeChangedEventArgs a) =>
                {
                    overlay.Width = LayoutRoot_Fuente.RenderSize.Width;
                    overlay.Height = LayoutRoot_Fuente.RenderSize.Height;
                };
                LayoutRoot_Fuente.Children.Add(_Popup);
            }
            return BarraProgreso;
        }

        private static void HabilitarFondo(bool habilitar)
        {
            // Walks the root visual as a UserControlContainer whose content is a Grid. If that
            // grid's first child has the type name Principal, its content is treated as a
            // BusyIndicator and enabled or disabled. Any exception along the way, such as a failed
            // cast or an empty child list, is swallowed, so nothing changes when the layout
            // differs.
            try
            {
                if (((System.Windows.Controls.Grid)((UserControlContainer)System.Windows.Application.Current.RootVisual).Content).Children[0].GetType().Name == "Principal")
                {
                    ((BusyIndicator)((UserControl)((System.Windows.Controls.Grid)((UserControlContainer)System.Windows.Application.Current.RootVisual).Content).Children[0]).Content).IsEnabled = habilitar;
                }
            }
            catch
            { }

        }

        #region Métodos
        public void Inicializar()
        {
            lblMensaje.Text = "";
            // Going through the property also resets the label to "0 %".
            this.ValorProgreso = 0;
        }
        private void EstablecerProgresoEtiqueta(double progreso)
        {
            txtProgreso.Text=string.Format("{0} %", progreso);
        }
        public void Cerrar()
        {
            HabilitarFondo(true);
            // Requires Popup to have been set, as Mostrar does; the popup is only closed and stays
            // among the grid's children.
            _popup.IsOpen = false;
        }
        #endregion
    }
}
