/*
 * Code-behind for a UserControl that adds no behavior of its own; its constructor only builds the
 * layout declared in the XAML.
 */
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Base;
using SuperADMINISTRADOR.UI.Control ;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Seguridad;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Contabilidad.Presupuestos.Utilerias
{
    public partial class AsignacionPresupuestoEstadistica : UserControl
    {
        public AsignacionPresupuestoEstadistica()
        {
            // Creates the elements declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
