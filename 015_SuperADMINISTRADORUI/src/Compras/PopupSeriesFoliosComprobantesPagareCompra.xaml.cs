/*
 * Edits HTML in txtEditorHTML, starting from the HTML passed in, where null becomes an empty
 * string. Loaded focuses the editor. The load button replaces the content with HTML returned by
 * the Ventas/ObtenerPagareVelleLioSL request. Accept raises Aceptar_Click with the current HTML as
 * sender and then sets DialogResult to true.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupSeriesFoliosComprobantesPagareCompra : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Raised with the editor's HTML string as sender.
        /// </summary>
        public event EventHandler Aceptar_Click;

        public PopupSeriesFoliosComprobantesPagareCompra(string html)
        {
            InitializeComponent();
               if (html==null)
                   html = "";

            txtEditorHTML.HTML = html;

            this.Loaded += new RoutedEventHandler(PopupSeriesFoliosComprobantesPagare_Loaded);
            // Marking the button press as handled keeps ancestor elements from reacting to it; the
            // load runs on release.
            this.btnCargarPagare.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(delegate(object s, System.Windows.Input.MouseButtonEventArgs a) { a.Handled = true; });
            this.btnCargarPagare.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.btnCargarPagare_MouseLeftButtonUp);
            this.btnAceptar.Boton_Click += new System.EventHandler(this.btnAceptar_Boton_Click);
        }
        

        void PopupSeriesFoliosComprobantesPagare_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtEditorHTML.Focus();
        }
        
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (Aceptar_Click != null) {   Aceptar_Click(this.txtEditorHTML.HTML, new EventArgs()); }
            this.DialogResult = true;
        }


        private void btnCargarPagare_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Ventas/ObtenerPagareVelleLioSL";
            peticion.AjaxResponse += new System.Net.UploadStringCompletedEventHandler(delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                // On a failed request the editor keeps its current content.
                if (a.Error == null) {  this.txtEditorHTML.HTML = a.Result; }
             });
            peticion.Request();
            
        }


        private void Popup_Closed(object sender, EventArgs e)
        {
            
        }
    }
}
