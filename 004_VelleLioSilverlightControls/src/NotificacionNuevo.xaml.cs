/*
 * Shows a text in a user control and hides or shows its root grid on request.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
namespace VelleLio.Silverlight.Controls
{
    public partial class NotificacionNuevo : UserControl
    {
        public string Text
        {
            get { return txtValor.Text; }
            set { txtValor.Text = value; }
        }

        public Grid Grid
        {
            get { return this.LayoutRoot ; }
        }

        /// <summary>
        /// Copied to txtValor only in the Loaded handler, so a value set after loading takes effect
        /// only when Loaded fires again.
        /// </summary>
        public TextAlignment TextAligment
        {
            get { return _textAligment; }
            set { _textAligment = value; }
        }
        private TextAlignment _textAligment= TextAlignment.Left ;
        

        public NotificacionNuevo()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(NotificacionNuevo_Loaded);
        }

        void NotificacionNuevo_Loaded(object sender, RoutedEventArgs e)
        {
            txtValor.TextAlignment = this.TextAligment;
        }

        /// <summary>
        /// Only makes the root grid visible; no storyboard is started here. FinalizarAnimacion
        /// collapses it again.
        /// </summary>
        public void IniciarAnimacion()
        {
            this.LayoutRoot.Visibility = Visibility.Visible;
        }

        public void FinalizarAnimacion()
        {
            this.LayoutRoot.Visibility = Visibility.Collapsed;
        }

      
    }
}
