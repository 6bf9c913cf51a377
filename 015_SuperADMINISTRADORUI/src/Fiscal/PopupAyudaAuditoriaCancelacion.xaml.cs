/*
 * Popup whose content comes entirely from its XAML, loaded in the constructor; it adds no
 * behaviour beyond its base Popup type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class PopupAyudaAuditoriaCancelacion : Popup
    {
        public PopupAyudaAuditoriaCancelacion()
        {
            InitializeComponent();
        }
    }
}
