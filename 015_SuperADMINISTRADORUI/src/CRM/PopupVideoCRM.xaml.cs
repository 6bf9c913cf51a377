/*
 * Popup whose image works as a close button: pressing it is marked handled, and releasing closes
 * the popup.
 */
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupVideoCRM : Popup
    {
        public PopupVideoCRM()
        {
            InitializeComponent();

            imgVerVideo.MouseLeftButtonDown += (s, a) => a.Handled = true;
            imgVerVideo.MouseLeftButtonUp += (s, a) => this.Close();
        }
    }
}
