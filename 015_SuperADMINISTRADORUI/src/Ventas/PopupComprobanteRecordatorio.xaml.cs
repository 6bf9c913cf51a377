/*
 * Shows a reminder text in a popup and, on Enter or Escape, closes it and reports through
 * CerroVentana which key was used.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteRecordatorio : Popup
    {
        /// <summary>
        /// Raised after closing; the sender is a boxed bool, true for Enter and false for Escape.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupComprobanteRecordatorio(string texto)
        {
            InitializeComponent();
            this.txtTexto.Text = texto;
            this.Focus();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Escape))
            {
                base.Close();
                CerroVentana(false, new EventArgs());
            }
            else if (e.Key.Equals(Key.Enter))
            {
                base.Close();
                CerroVentana(true, new EventArgs());
            }
            // Every key, including these two, is still passed on to the base popup.
            base.OnKeyDown(e);
        }
    }
}
