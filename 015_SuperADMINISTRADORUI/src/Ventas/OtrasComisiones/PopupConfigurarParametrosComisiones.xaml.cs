/*
 * Navigation page that only initializes its XAML components; OnNavigatedTo is overridden with an
 * empty body, so navigating here runs no further code.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas.OtrasComisiones
{
    public partial class PopupConfigurarParametrosComisiones : Page
    {
        public PopupConfigurarParametrosComisiones()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
        }
    }
}
