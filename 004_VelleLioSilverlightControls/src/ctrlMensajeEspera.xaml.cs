/*
 * Shows a control whose Text has a default set in the constructor. On Loaded it hands the embedded
 * HtmlHost a string built from the server address.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlMensajeEspera : UserControl
    {
        /// <summary>
        /// Registered under the name "Text", with a change callback that has an empty body.
        /// </summary>
        public static readonly DependencyProperty _texto = DependencyProperty.Register("Text", typeof(string), typeof(CajaTexto), new PropertyMetadata(string.Empty, Texto_PropertyChangedCallback));

        public ctrlMensajeEspera()
        {
            InitializeComponent();

            SetValue(_texto, "Un Momento...");

            this.Loaded += new RoutedEventHandler(ctrlMensajeEspera_Loaded);
        }

        void ctrlMensajeEspera_Loaded(object sender, RoutedEventArgs e)
        {
            // The string is assigned to SourceHtml, so RefreshContent writes it as the host's
            // inner HTML instead of loading it as a SourceUri.
            divImgLoading.SourceHtml = Tools.ServerUri()+ "Content/extjs/images/default/grid/loading.gif";
        }

        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public string Text
        {
            // A stored null is returned as an empty string.
            get
            {
                string cadena = string.Empty;
                cadena = (string)GetValue(_texto);
                if (cadena == null)
                {
                    return "";
                }
                else
                {
                    return cadena;
                }
            }
            set
            {
                SetValue(_texto, value);
            }
        }

        private static void Texto_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

        }
    }
}
