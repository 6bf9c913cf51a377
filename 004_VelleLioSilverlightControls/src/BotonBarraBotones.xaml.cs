/*
 * Shows one toolbar button as an image whose file name comes from the `enumTipoBoton` value, and
 * keeps a `Seleccionado` flag in step with the picture, focus, mouse and keyboard. On load it
 * finds its `BarraBotones` parent; both mouse-down and Enter rely on that reference to report the
 * pressed button, and then raise `Click`. Changing `TipoBoton` or losing focus puts back the
 * normal image and clears the flag. `MostrarImagenBoton` swaps in the `_Seleccionado` image and
 * sets the flag.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace VelleLio.Silverlight.Controls
{
    public partial class BotonBarraBotones : UserControl
    {
        #region Propiedades

        private BarraBotones _barraPadre;
        private enumTipoBoton _tipoBoton;
        private string _tooltip;
        private bool _seleccionado;

        public enumTipoBoton TipoBoton
        {
            get { return _tipoBoton; }
            // Setting the type redraws at once, so a button whose type changes shows the normal
            // image of its new type and is no longer marked selected.
            set { _tipoBoton = value; RestablecerBotonFondo(); }
        }

        public string Tooltip
        {
            get { return _tooltip; }
            // A new `ToolTip` object is attached on every set, offset 5 pixels on each axis from
            // the pointer.
            set { _tooltip = value; ToolTipService.SetToolTip(this, new ToolTip { VerticalOffset = 5, Content = value, HorizontalOffset = 5 }); }
        }

        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }

        public BarraBotones BarraPadre
        {
            get { return _barraPadre; }
            set { _barraPadre = value; }
        }


        public event EventHandler Click;

        #endregion

        #region constructor

        public BotonBarraBotones()
        {
            InitializeComponent();
            // `Ninguno` means no image: all three image-loading paths skip their work for it.
            _tipoBoton = enumTipoBoton.Ninguno;
            this.IsTabStop = true;

            this.Loaded += new RoutedEventHandler(BotonBarraBotones_Loaded);
            this.GotFocus += new RoutedEventHandler(BotonBarraBotones_GotFocus);
            this.LostFocus += new RoutedEventHandler(BotonBarraBotones_LostFocus);
            this.KeyDown += new KeyEventHandler(BotonBarraBotones_KeyDown);
        }

        #endregion

        #region Metodos

        private void BotonBarraBotones_Loaded(object sender, RoutedEventArgs e)
        {
            if (!DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
            {
                if (_tipoBoton != enumTipoBoton.Ninguno)
                {
                    // The image name is the enum member's name, so a member named `Imprimir` loads
                    // `Imprimir.png` from the control library's embedded resources.
                    imgBoton.Source = new BitmapImage(new Uri(@"/VelleLio.Silverlight.Controls;component/Content/Imagenes/BarraBotones/Original/" + _tipoBoton.ToString() + ".png", UriKind.Relative));
                }
                // The click and Enter handlers call into `BarraPadre`, so they depend on this
                // lookup having run first.
                BarraPadre = (BarraBotones)AdministradorPersistencia.ObtenerPadre(typeof(BarraBotones), this, "");
            }
        }

        private void imgBoton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // For any type other than `Ninguno`, this sets `Seleccionado` to true before the
            // parent is told about the selection.
            this.MostrarImagenBoton();

            BarraPadre.SeleccionarBoton(this.TipoBoton);

            // Marking the event handled stops the mouse-down from bubbling to containers of the
            // button.
            e.Handled = true;

            // `Click` is raised only if `Seleccionado` is still true after the parent's
            // `SeleccionarBoton` call has run.
            if (this.Seleccionado)
            {
                if (Click != null)
                {
                    Click(this, new EventArgs());
                }
                BarraPadre.FocoBotonResultadoBusqueda = TipoBoton;
                this.Seleccionado = true;
            }
        }

        private void imgBoton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        public void MostrarImagenBoton()
        {
            if (_tipoBoton != enumTipoBoton.Ninguno)
            {
                // The selected look uses the same base name plus `_Seleccionado`, for example
                // `Imprimir_Seleccionado.png`.
                imgBoton.Source = new BitmapImage(new Uri(@"/VelleLio.Silverlight.Controls;component/Content/Imagenes/BarraBotones/Original/" + _tipoBoton.ToString() + "_Seleccionado.png", UriKind.Relative));
                this.Seleccionado = true;
            }
        }

        public void RestablecerBotonFondo()
        {
            if (_tipoBoton != enumTipoBoton.Ninguno)
            {
                imgBoton.Source = new BitmapImage(new Uri(@"/VelleLio.Silverlight.Controls;component/Content/Imagenes/BarraBotones/Original/" + _tipoBoton.ToString() + ".png", UriKind.Relative));
                this.Seleccionado = false;
            }
        }

        void BotonBarraBotones_GotFocus(object sender, RoutedEventArgs e)
        {
            Seleccionado = true;
        }

        void BotonBarraBotones_LostFocus(object sender, RoutedEventArgs e)
        {
            Seleccionado = false;
            // Losing focus restores the unselected image as well as clearing the flag.
            RestablecerBotonFondo();
        }

        void BotonBarraBotones_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter works like a click but does not call the parent's `SeleccionarBoton` and does
            // not swap the image.
            if (e.Key == Key.Enter)
            {
                BarraPadre.FocoBotonResultadoBusqueda = TipoBoton;
                Seleccionado = true;
                if (Click != null)
                {
                    Click(this, new EventArgs());
                }

                e.Handled = true;
            }
        }
        #endregion
    }
}
