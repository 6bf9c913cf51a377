/*
 * Popup that shows the receptor list given to its constructor in the dgClientes grid.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class PopupDetalleClientes : Popup
    {
        public PopupDetalleClientes(ListaReceptor clientes)
        {
            InitializeComponent();
            // InitializeComponent must run first, since dgClientes is created from the XAML.
            dgClientes.ItemsSource = clientes;
        }
    }
}
