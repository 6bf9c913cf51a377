/*
 * Shows an import or export result as HTML in a popup with a title and an accept button that
 * closes it. When a text file location is given, it also shows a download button that opens that
 * location in the browser.
 */
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using System;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using C1.Silverlight.Extended;
using VelleLio.Silverlight.Base;
    

namespace SuperADMINISTRADOR.UI.Utilerias
{
    public partial class PopupResultadoImportarExportar : Popup
    {
        private string _html;
        private string _archivoTXT;
        private string _titulo;

        public PopupResultadoImportarExportar(string html, string archivoTXT = "", string titulo = "Resultado de Importación")
        {
            InitializeComponent();
            _html = html;
            _archivoTXT = archivoTXT;
            _titulo = titulo;

            this.Loaded += new RoutedEventHandler(PopupResultadoImportarExportar_Loaded);
            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            // The download button is shown only for a non-empty archivoTXT, so with the default
            // empty string it stays collapsed.
            this.btnDescargar.Visibility = !string.IsNullOrEmpty(archivoTXT) ? Visibility.Visible : Visibility.Collapsed;
            this.btnDescargar.Boton_Click += (s, a) => { 
                HtmlPage.Window.Invoke("open", _archivoTXT);                
            };
        }

        void PopupResultadoImportarExportar_Loaded(object sender, RoutedEventArgs e)
        {
            this.Titulo = _titulo;

            C1HtmlHost div = new C1HtmlHost();

            ScrollViewer scroll = new ScrollViewer();
            scroll.Background = new SolidColorBrush(Colors.White);
            // The HTML is inserted as is into a Tahoma 11px div, which is placed in a white
            // ScrollViewer.
            div.SourceHtml = "<div style=\"font-family:'Tahoma';font-size:11px;\">" + _html + "</div>";
            scroll.Content = div;
            this.contentResult.Content = scroll;            

            // Every mouse move over the popup forces the HTML host to re-arrange.
            this.MouseMove += (s, a) => div.InvalidateArrange();

            this.btnAceptar.Foco(150);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
