/*
 * Edits the HTML text of a promissory note. The constructor loads the given HTML, turning null
 * into an empty string; the load button fetches a template from the server into the editor; and
 * Aceptar hands the edited HTML to subscribers before closing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupSeriesFoliosComprobantesPagare : Popup
    {
        public event EventHandler Aceptar_Click;
        
        public PopupSeriesFoliosComprobantesPagare(String html)
        {
            InitializeComponent();

            if (html == null) html = "";

            txtEditorHTML.HTML = html;

            this.Loaded += new RoutedEventHandler(PopupSeriesFoliosComprobantesPagare_Loaded);
            // The press is marked handled so it does not bubble to parent elements, and the
            // request is sent when the button is released.
            btnCargarPagare.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };
            btnCargarPagare.MouseLeftButtonUp += new MouseButtonEventHandler(btnCargarPagare_MouseLeftButtonUp);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        private void PopupSeriesFoliosComprobantesPagare_Loaded(object sender, RoutedEventArgs e)
        {
            txtEditorHTML.Focus();
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (Aceptar_Click != null)
            {
                // The edited HTML string is passed as the sender, not the popup.
                Aceptar_Click(txtEditorHTML.HTML, new EventArgs());
            }
            // Marks the popup accepted after subscribers have received the HTML.
            this.DialogResult = true;
        }

        private void btnCargarPagare_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var ss = new AjaxRequest();
            ss.Uri = "Ventas/ObtenerPagareVelleLioSL";
            ss.AjaxResponse += (s, a) =>
                {
                    // If the request fails, the editor keeps its current HTML.
                    if (a.Error == null)
                    {
                        txtEditorHTML.HTML = a.Result;
                    }
                }; ss.Request();
        }

        private void Popup_Closed(object sender, EventArgs e)
        {
        }
    }
}
