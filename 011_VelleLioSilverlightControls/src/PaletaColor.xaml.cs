/*
 * Color-swatch palette: a hovered Border swatch widens (margin 2 to 0, border 1 to 0) and returns
 * on leave, and releasing the left button over it raises SeleccionColor with that swatch's
 * Background brush as sender. The constructor loads the XAML and keeps the given Popup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;


namespace VelleLio.Silverlight.Controls
{
    public partial class PaletaColor : UserControl
    {
        Popup _popup;
        public event EventHandler SeleccionColor;

        public PaletaColor(Popup popupParent)
        {
            this.InitializeComponent();
            this._popup = popupParent;
        }

		#region EVENTOS DE MOSTRAR O OCULTAR
		private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            Border bor = (Border)sender;
            bor.Margin = new Thickness(0);
            bor.BorderThickness = new Thickness(0);
        }

        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            Border bor = (Border)sender;
            bor.Margin = new Thickness(2);
            bor.BorderThickness = new Thickness(1);
        }

        #endregion

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marks the press handled so it stops bubbling to parent elements; the button-up
            // handler below still runs.
            e.Handled = true;
        }


        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Border bor = (Border)sender;

            if (this.SeleccionColor != null)
            {
                // Handlers receive the Brush itself, not the Border, as sender, so they must cast
                // it to a brush.
                this.SeleccionColor(bor.Background, new EventArgs());
            }
        }
    }
}
