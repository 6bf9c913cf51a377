/*
 * Builds the control's XAML-defined layout and adds no code-behind logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Contabilidad.Presupuestos.Reportes
{
    public partial class RelacionesAnaliticasComparativoPresupuesto : UserControl 
    {
        public RelacionesAnaliticasComparativoPresupuesto()
        {
            InitializeComponent();

        }
    }
}
