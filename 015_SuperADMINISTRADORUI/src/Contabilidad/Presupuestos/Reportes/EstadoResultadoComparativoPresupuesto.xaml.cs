/*
 * Code-behind for a user control whose only logic is loading its XAML-declared content in the
 * constructor.
 */
namespace SuperADMINISTRADOR.UI.Contabilidad.Presupuestos.Reportes
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;

    public partial class EstadoResultadoComparativoPresupuesto : UserControl
    {
        public EstadoResultadoComparativoPresupuesto()
        {
            InitializeComponent();
        }
    }
}
