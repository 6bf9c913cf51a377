/*
 * Shows a popup whose only interaction is an accept button that closes it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class PopupCondicionesDeUso : Popup
    {
        public PopupCondicionesDeUso()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PopupCondicionesDeUso_Loaded);
        }

        /// <summary>
        /// The accept button's click closes the popup; the handler is attached when Loaded fires,
        /// after InitializeComponent has assigned btnAceptar in the constructor.
        /// </summary>
        private void PopupCondicionesDeUso_Loaded(object sender, RoutedEventArgs e)
        {
            btnAceptar.Boton_Click += (s, a) =>
                                          {
                                              Close();
                                          };
        }
    }
}
