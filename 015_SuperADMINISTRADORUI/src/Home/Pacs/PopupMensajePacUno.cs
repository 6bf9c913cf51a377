/*
 * Popup with no behaviour of its own; the constructor only loads its markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Home.Pacs
{
    public partial class PopupMensajePacUno : VelleLio.Silverlight.Controls.Popup
    {
        public PopupMensajePacUno()
        {
            InitializeComponent();
                  }
    }
}
