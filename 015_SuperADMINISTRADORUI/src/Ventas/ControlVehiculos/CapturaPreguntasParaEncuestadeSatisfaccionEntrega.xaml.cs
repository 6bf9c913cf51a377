/*
 * Silverlight navigation page whose code only loads its XAML components and leaves arrival by
 * navigation unhandled through an empty override.
 */
using System.Windows.Controls;
using System.Windows.Navigation;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos {
    public partial class CapturaPreguntasParaEncuestadeSatisfaccionEntrega : Page {
        public CapturaPreguntasParaEncuestadeSatisfaccionEntrega() {
            InitializeComponent();
        }
       
        // Executes when the user navigates to this page.
        protected override void OnNavigatedTo(NavigationEventArgs e) { }
    }
}
