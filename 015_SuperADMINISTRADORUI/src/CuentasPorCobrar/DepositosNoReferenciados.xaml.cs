/*
 * Code-behind that only loads its XAML-defined popup content and adds no behavior of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class DepositosNoReferenciados : VelleLio.Silverlight.Controls.Popup
    {
        
        public DepositosNoReferenciados()
        {
            InitializeComponent();
        }
    }
}
