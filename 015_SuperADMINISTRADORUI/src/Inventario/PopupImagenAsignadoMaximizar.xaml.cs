/*
 * Shows an image in a popup whose title is the given key name. The constructor stores the bitmap
 * and sets the title right away, but puts the bitmap into the image control only when the Loaded
 * event fires.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using System.Windows.Media.Imaging;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupImagenAsignadoMaximizar : Popup
    {
        #region Constructores
        BitmapImage _imagen;
        string _claveNombre;
        public PopupImagenAsignadoMaximizar(BitmapImage imagenMaximizar,string claveNombre)
        {
            InitializeComponent();
            _imagen = imagenMaximizar;
            _claveNombre = claveNombre;
            // The image is assigned in Loaded, after InitializeComponent has built imgMaximizar
            // and the popup has entered the visual tree.
            this.Loaded += new RoutedEventHandler(PopupImagenAsignadoMaximizar_Loaded);
            this.Titulo = claveNombre;
        }
        /// <summary>
        /// Esto ocurre cuando termina cargar la forma
        /// </summary>
        void PopupImagenAsignadoMaximizar_Loaded(object sender, RoutedEventArgs e)
        {
            imgMaximizar.Source = _imagen;
        }

     

        #endregion

      
        
    }
}
