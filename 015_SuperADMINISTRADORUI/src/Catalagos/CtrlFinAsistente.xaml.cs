/*
 * Code-behind for a user control that only loads its XAML-defined content, with no state, logic or
 * event handling of its own beyond the generated InitializeComponent call.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Windows.Controls.Primitives;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using C1.Silverlight;
using System.Windows.Markup;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class CtrlFinAsistente : UserControl
    {
        public CtrlFinAsistente()
        {
            // Required to initialize variables
            InitializeComponent();
        }
    }
}
