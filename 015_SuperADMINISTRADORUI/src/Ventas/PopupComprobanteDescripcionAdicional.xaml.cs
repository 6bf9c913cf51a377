/*
 * A popup for editing an extra description text. The Loaded handler focuses the text box and fills
 * it with the text given to the constructor. Accept and Cancel each close the popup and then raise
 * popup_cerrar with an object array of a bool and a string.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteDescripcionAdicional : VelleLio.Silverlight.Controls.Popup
    {
        string _descripcionAdicional;

        public PopupComprobanteDescripcionAdicional(string descripcionAdicional="")
        {
            InitializeComponent();

            // The starting text is kept so that Loaded can show it and Cancel can send it back
            // unchanged.
            _descripcionAdicional = descripcionAdicional;
            this.Loaded += new RoutedEventHandler(PopupComprobanteDescripcionAdicional_Loaded);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        void PopupComprobanteDescripcionAdicional_Loaded(object sender, RoutedEventArgs e)
        {
            txtDescripcionAdicional.Foco(150);
            txtDescripcionAdicional.Text = _descripcionAdicional;
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            // The event receives {true, edited text}, so index 1 is always the description the
            // caller should keep.
            if (popup_cerrar != null)
                popup_cerrar(new object[] { true, txtDescripcionAdicional.Text }, new EventArgs());
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            // Cancel sends {false, starting text}, so a listener that reads index 1 gets the value
            // from before the popup was opened.
            if (popup_cerrar != null)
                popup_cerrar(new object[] {false,_descripcionAdicional }, new EventArgs());
        }

        public event EventHandler popup_cerrar;
    }
}
