/*
 * Wraps an HTML editor in a popup. The constructor loads the given HTML, with null treated as
 * empty, and Loaded focuses the editor. Aceptar raises Aceptar_Click with the edited HTML as the
 * sender, then sets DialogResult to true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.EditorHTML;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupSeriesFoliosComprobantesObservaciones : Popup
    {
        public event EventHandler Aceptar_Click;

        public PopupSeriesFoliosComprobantesObservaciones(string html)
        {
            InitializeComponent();

            if (html == null)
                html = "";
            
            this.txtEditorHTML.HTML = html;

            this.Loaded += new RoutedEventHandler(PopupSeriesFoliosComprobantesObservaciones_Loaded);
            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        void PopupSeriesFoliosComprobantesObservaciones_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtEditorHTML.Focus();
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (this.Aceptar_Click != null)
                this.Aceptar_Click(this.txtEditorHTML.HTML, new EventArgs());

            this.DialogResult = true;
        }

    }
}
