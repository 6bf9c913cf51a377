using System.Windows.Navigation;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class AnaliticodeCostosdeProduccion : Page
    {
        /// <summary>
        /// This page has no logic of its own yet, and navigating to it does nothing beyond loading
        /// its markup.
        /// </summary>
        public AnaliticodeCostosdeProduccion()
        {
            // Required to initialize variables
            InitializeComponent();
        }

        // Executes when the user navigates to this page.
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {

        }
    }
}
