/*
 * Error page that can show the error text and offers two links, one to reload the host HTML page
 * and one to return to a screen. The constructor stores the optional arguments. Loaded shows the
 * text block only when an error string was passed. Returning opens the named screen through
 * Principal at the stored tab index, or reloads the page when no screen name was given.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class Error : Page
    {
        string _nombrePantalla;
        int _indiceTab;
        Principal _principal;
        string _error;

        public Error(string nombrePantalla = "", int indiceTab = 0, Principal principal = null, string error = "")
        {
            InitializeComponent();
            _nombrePantalla = nombrePantalla;
            _indiceTab = indiceTab;
            _principal = principal;
            _error = error;

            this.Loaded += new RoutedEventHandler(Error_Loaded);
        }

        void Error_Loaded(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(_error))
            {
                this.txtError.Visibility = System.Windows.Visibility.Visible;
                // Uses "\r" to put the error on the line after the label.
                this.txtError.Text = string.Format("Información del error:\r{0}", _error);
            }
            else
            {
                this.txtError.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        private void lblActualizarPagina_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Submitting the host HTML document reloads the page.
            HtmlPage.Document.Submit();
        }

        private void lblRegresarPaginaAnterior_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // A caller that passes a screen name must also pass principal, because _principal is
            // dereferenced without a null check.
            if (!String.IsNullOrEmpty(_nombrePantalla))
            {
                _principal.AbrirPantalla(_nombrePantalla, indiceTab: _indiceTab);
            }
            else
            {
                HtmlPage.Document.Submit();
            }
        }
    }
}
