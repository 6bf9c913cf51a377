/*
 * Code-behind for a user control whose constructor only loads the layout defined in its markup
 * through InitializeComponent, adding no behavior of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Service;

namespace SuperADMINISTRADOR.UI.Contabilidad.Presupuestos.Reportes
{
    public partial class EstadoResultadoPresupuestado : UserControl
    {
        public EstadoResultadoPresupuestado()
        {
            InitializeComponent();
        }
    }
}
