/*
 * Edits an HTML text in a popup and hands the result back to the caller. A null input is shown as
 * an empty editor, the editor takes focus once the popup loads, and Accept raises Aceptar_Click
 * with the edited HTML before setting DialogResult.
 */
using VelleLio.Silverlight.Controls;
using System;
using System.Windows;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupSeriesFoliosComprobantesObservacionesCompra : Popup
    {
        public PopupSeriesFoliosComprobantesObservacionesCompra(string html)
        {
            InitializeComponent();
            if (html == null) { html = ""; }
            txtEditorHTML.HTML = html;
            this.Loaded += new RoutedEventHandler(PopupSeriesFoliosComprobantesObservaciones_Loaded);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        void PopupSeriesFoliosComprobantesObservaciones_Loaded(object sender, RoutedEventArgs e)
        {
            txtEditorHTML.Focus();
        }

        public event EventHandler Aceptar_Click;
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (Aceptar_Click != null)
            {
                // The edited HTML is passed as the sender argument, so subscribers read it by
                // casting sender to string.
                Aceptar_Click(txtEditorHTML.HTML, new EventArgs());
            }
            DialogResult = true;
        }
    }
}
