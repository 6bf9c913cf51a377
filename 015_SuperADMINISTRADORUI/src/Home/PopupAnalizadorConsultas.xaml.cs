/*
 * Opens a popup over the application's root container for one database and hands its stored login,
 * password, server and name to the embedded analyzer control once the popup has loaded.
 */
using System.Windows;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class PopupAnalizadorConsultas : Popup
    {
        public PopupAnalizadorConsultas(BaseDatos baseDatos)
            : base((UserControlContainer)App.Current.RootVisual)
        {
            InitializeComponent();
            _baseDatos = baseDatos;
            Loaded += new RoutedEventHandler(PopupAnalizadorConsultas_Loaded);
        }

        void PopupAnalizadorConsultas_Loaded(object sender, RoutedEventArgs e)
        {
            // Waits for Loaded so that the XAML-defined ctrlAnalizador exists before Activar is
            // called.
            ctrlAnalizador.Activar(_baseDatos.login, _baseDatos.password, _baseDatos.servidor, _baseDatos.nombre);
        }

        private BaseDatos _baseDatos;
    }
}
