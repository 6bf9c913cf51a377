/*
 * Host panel that displays one user control at a time: SwitchControl clears the current child and,
 * when given a control, takes on that control's Height and Width before adding it. Passing null
 * leaves the host empty without changing its size, and ObjConexion only stores a connection object
 * for callers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base.Core;

namespace VelleLio.Silverlight.Controls
{
	public partial class UserControlContainer : UserControl
    {
        private DatosConexion _objConexion;

        public UserControlContainer()
        {
            InitializeComponent();
            // A transparent background keeps the host invisible behind its child.
            this.Background = new SolidColorBrush(Colors.Transparent);
        }

        public void SwitchControl(UserControl newControl)
        {
            // Cleared first so the previous child is removed even when newControl is null.
            LayoutRoot.Children.Clear();
            if (newControl != null)
            {
                    this.Height = newControl.Height;
                    this.Width = newControl.Width;
                    LayoutRoot.Children.Add(newControl);
            }
        }

        public DatosConexion ObjConexion
        {
            get
            {
                return _objConexion;
            }
            set
            {
                _objConexion = value;
            }
        }
    }
}
