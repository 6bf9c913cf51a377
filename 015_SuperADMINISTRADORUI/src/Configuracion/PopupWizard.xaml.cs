/*
 * Drives a Silverlight popup wizard that moves back and forward between tab steps when two images
 * are clicked. One position field chooses the selected tab, which header grid is highlighted and
 * which grid row the selection border occupies. Unchecking the company-capture checkbox shows an
 * informational alert.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Catalagos;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class PopupWizard : Popup
    {
        public PopupWizard()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(PopupWizard_Loaded);
            
        }

        void PopupWizard_Loaded(object sender, RoutedEventArgs e)
        {
            imgAtras.MouseLeftButtonDown += (s, a) =>
            {
                // The press is marked handled, and the step changes on release.
                a.Handled = true;
            };

            imgAtras.MouseLeftButtonUp += (s, a) =>
            {
                this.Navegar(enumDireccion.Atras);
            };


            imgAdelante.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            imgAdelante.MouseLeftButtonUp += (s, a) =>
            {
                this.Navegar(enumDireccion.Siguiente);
            };


            chkCapturarEmpresa.Click += (s, a) =>
                {
                    if (!chkCapturarEmpresa.IsChecked)
                    {
                        CajaAlerta.Mostrar("Se omitira el Paso de captura de Empresa y se seguira trabajando en DEMOSTRACIÓN",
                            enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno, null);
                    }
                };
        }

        /// <summary>
        /// This is the current step index. It is clamped to 0–5 and also forms the suffix of the
        /// "grd" and "txtTitulo" element names.
        /// </summary>
        int posicion;
        void Navegar(enumDireccion direccion)
        {


            if (direccion == enumDireccion.Siguiente)
            {
                posicion++;
                // After the increment, the step just left (posicion - 1) is repainted blue with
                // white title text. For example, going from 2 to 3 restyles grd2.
                Grid grd = (Grid)(this.FindName("grd" + (posicion - 1)));
                if (grd != null)
                {
                    grd.Background = new SolidColorBrush(Tools.ObtenerColorPorHexa("#71B1D1"));
                    TextBlock txt = (TextBlock)grd.FindName("txtTitulo" + (posicion - 1));
                    txt.Foreground = new SolidColorBrush(Colors.White);
                }
            }
            else
            {
                posicion--;
                Grid grd = (Grid)(this.FindName("grd" + (posicion + 1))); if (grd != null) { grd.Background = new SolidColorBrush(Tools.ObtenerColorPorHexa("#71B1D1")); }
                TextBlock txt = (TextBlock)grd.FindName("txtTitulo" + (posicion + 1));
                txt.Foreground = new SolidColorBrush(Colors.White);

            }

            // On the last step, Siguiente makes posicion 6 and repaints grd5 blue. It then clamps
            // back to 5, and the code below repaints grd5 white again.
            if (posicion >= 5) { posicion = 5; }

            // The back image is hidden only on the first step.
            if (posicion <= 0)
            {
                imgAtras.Visibility = System.Windows.Visibility.Collapsed;
                posicion = 0;
            }
            else
            {
                imgAtras.Visibility = System.Windows.Visibility.Visible;
            }



            // The current step's header gets a white background and black title.
            Grid grd0 = (Grid)this.FindName("grd" + posicion);
            if (grd0 != null)
            {
                grd0.Background = new SolidColorBrush(Colors.White);
                TextBlock txt = (TextBlock)grd0.FindName("txtTitulo" + posicion.ToString());
                txt.Foreground = new SolidColorBrush(Colors.Black);
            }




            this.tabWizard.SelectedIndex = posicion;
            // The selection border moves to the grid row matching the selected tab.
            this.brdSeleccion.SetValue(Grid.RowProperty, posicion);
        }
    }
}
