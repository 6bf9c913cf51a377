using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VelleLio.Silverlight.Base;

namespace VelleLio.Silverlight.Controls
{
    public partial class Fieldset : UserControl
    {
        /// <summary>
        /// Null means the default colours are shown.
        /// </summary>
        private Brush _colorLetra;
        
        #region Propiedades
        /// <summary>
        /// ColorLetra: Aticoa el color de la letra y la línea del borde en el control
        /// </summary>
        public Brush ColorLetra
        {
            get
            {
                return _colorLetra;
            }
            set
            {
                _colorLetra = value;
                // Assigning null restores the default colours, while the getter then returns null.
                if (value != null)
                {
                    this.txtEtiqueta.Foreground = value;
                    this.border1.BorderBrush = value;
                }
                else
                {
                    //Si le asignan en null al color le regresamos su color original
                    ResetarColores();
                }
            }
        }
        #endregion
        public Fieldset()
        {
            InitializeComponent();
            this.AllowDrop = true;
            this.Loaded += new RoutedEventHandler(Fieldset_Loaded);
        }

        private void Fieldset_Loaded(object sender, RoutedEventArgs e)
        {


        }

        #region Metodos

        /// <summary>
        /// ResetarColores: Aticoa el color de la letra y la línea del borde a los colores default del control
        /// </summary>

        public void ResetarColores()
        {
            // These match the Foreground and BorderBrush in Fieldset.xaml, so resetting returns
            // the control to its XAML look.
            this.txtEtiqueta.Foreground = new SolidColorBrush(Tools.ObtenerColorPorHexa("FF15428B"));
            this.border1.BorderBrush = new SolidColorBrush(Tools.ObtenerColorPorHexa("FFB5B8C8"));
        }
        #endregion

        #region Get and Set

        /// <summary>
        /// Etiqueta(string)= Obtiene y Establece el texto que contiene la etiqueta del control
        /// </summary>
        public string Etiqueta
        {
            get
            {
                // There is no backing field; until it is set, the text is the XAML default
                // "Message".
                return this.txtEtiqueta.Text;
            }
            set
            {
                this.txtEtiqueta.Text = value;
            }
        }
        #endregion
    }
}
