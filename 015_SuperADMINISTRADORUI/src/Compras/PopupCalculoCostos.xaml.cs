/*
 * Shows a popup that, once loaded, binds the CargoDescuento object given by the caller to the
 * LayoutRoot_Fuente panel and asks txtCargos to take focus with a delay argument of 1000.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using C1.Silverlight;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupCalculoCostos : Popup
    {
        #region Atributos
        CargoDescuento _datos;
        #endregion
        #region Constructor
        public PopupCalculoCostos(CargoDescuento datos)
        {
            InitializeComponent();
            _datos = datos;
            Loaded += new RoutedEventHandler(PopupCalculoCostos_Loaded);
        }
        #endregion
        #region Eventos
        void PopupCalculoCostos_Loaded(object sender, RoutedEventArgs e)
        {
            // The popup binds the caller's own instance, not a copy, so whatever the bindings
            // change lands in that object.
            LayoutRoot_Fuente.DataContext = _datos;
            txtCargos.Foco(1000);
        }
        #endregion
    }
}
