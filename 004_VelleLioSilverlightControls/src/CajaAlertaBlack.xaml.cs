/*
 * Overlay message box that shows a text message and a button set chosen by
 * enumTipoSecuenciaBotones, then centres its message panel inside its container once loaded.
 * AceptarCancelar makes Cancelar visible, SiNo swaps Aceptar for Si and No, SiNoCancelar also
 * shows Cancelar, and Aceptar leaves the layout's own visibility settings unchanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace VelleLio.Silverlight.Controls
{
    public partial class CajaAlertaBlack : UserControl
    {
        private UIElement _container;

        /// <summary>
        /// The container must be a Grid, because the Loaded handler casts it to one to add the box.
        /// </summary>
        public CajaAlertaBlack(UIElement container, String mensaje = "Mensaje", enumTipoSecuenciaBotones botones = enumTipoSecuenciaBotones.Aceptar, EventHandler cb = null)
        {
            InitializeComponent();
            _container = container;
            lblMensaje.Text = mensaje;
            switch (botones)
            {
                case enumTipoSecuenciaBotones.AceptarCancelar:
                    btnCancelar.Visibility = System.Windows.Visibility.Visible;
                    break;

                case enumTipoSecuenciaBotones.SiNo:
                    btnAceptar.Visibility = System.Windows.Visibility.Collapsed;
                    btnSi.Visibility = System.Windows.Visibility.Visible;
                    btnNo.Visibility = System.Windows.Visibility.Visible;
                    break;
                                
                case enumTipoSecuenciaBotones.SiNoCancelar:
                    btnAceptar.Visibility = System.Windows.Visibility.Collapsed;
                    btnSi.Visibility = System.Windows.Visibility.Visible;
                    btnNo.Visibility = System.Windows.Visibility.Visible;
                    btnCancelar.Visibility = System.Windows.Visibility.Visible;
                    break;
            }

            this.Loaded += new RoutedEventHandler(CajaAlertaBlack_Loaded);
        }

        /// <summary>
        /// The message panel gets a fixed 300-pixel-wide column and vertical centring from its
        /// measured height; e.g. a border of 800 by 600 with a message 100 high gives side margins
        /// of 250 and top and bottom margins of 250.
        /// </summary>
        private void CajaAlertaBlack_Loaded(object sender, RoutedEventArgs e)
        {
            ((Grid)_container).Children.Add(this);

            double widthGridMensaje = gridMensaje.ActualWidth;
            double heightGridMensaje = gridMensaje.ActualHeight;
            double widthGridGeneral = bdrMensaje.ActualWidth;
            double heightGridGeneral = bdrMensaje.ActualHeight;

            gridMensaje.Margin = new Thickness((widthGridGeneral / 2) - 150, (heightGridGeneral / 2) - (heightGridMensaje / 2), (widthGridGeneral / 2) - 150, (heightGridGeneral / 2) - (heightGridMensaje / 2));
        
            // Forces a layout pass so the new margins take effect at once.
            _container.UpdateLayout();
        }
    }
}
