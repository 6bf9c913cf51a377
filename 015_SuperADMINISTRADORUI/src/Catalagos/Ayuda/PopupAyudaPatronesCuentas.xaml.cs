/*
 * Shows a help popup for account-number patterns. When the caller passes false, it swaps the title
 * and example image for the ordering-account version; otherwise the XAML defaults stay. The close
 * button shuts the popup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;


namespace SuperADMINISTRADOR.UI.Catalagos.Ayuda
{
    public partial class PopupAyudaPatronesCuentas : VelleLio.Silverlight.Controls.Popup
    {
        public PopupAyudaPatronesCuentas(bool esBeneficiaria)
        {
            InitializeComponent();

            // Only the false case changes anything, so the beneficiary content must already be in
            // the XAML.
            if (!esBeneficiaria)
            {
                lbltitulo.Text = "Patrón de número de cuenta ORDENANTE";
                imgEjemplo.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Catalagos/Ayuda/ordenante.PNG", UriKind.RelativeOrAbsolute));                
            }

            btnCerrar.Foco(50);
            btnCerrar.Boton_Click += (s, a) => { this.Close(); };
        }
    }
}
