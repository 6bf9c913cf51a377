/*
 * A popup whose content comes from its XAML markup, which is loaded when the popup is constructed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Home.Pacs
{
    public partial class PopupMensajePacCuatro : Popup
    {
        public PopupMensajePacCuatro()
        {
            // Named elements from the markup exist only after this call.
            InitializeComponent();
        }
    }
}
