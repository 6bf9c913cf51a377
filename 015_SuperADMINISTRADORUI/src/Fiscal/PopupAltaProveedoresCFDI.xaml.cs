/*
 * A popup window derived from the library Popup class. It defines no fields, handlers or logic of
 * its own; its constructor only loads the XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Linq.Expressions;
using System.Windows.Controls.Primitives;
using System.Windows.Browser;
using System.Windows.Markup;
using VelleLio.Silverlight.Controls.ListViewResources;
using System.Windows.Threading;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class PopupAltaProveedoresCFDI : VelleLio.Silverlight.Controls.Popup
    {

        #region Constructor
        public PopupAltaProveedoresCFDI()
            : base()
        {
            // Runs after the base Popup constructor, so the base setup is done before the XAML
            // content is loaded.
            InitializeComponent();

        }

        #endregion
    }
}
