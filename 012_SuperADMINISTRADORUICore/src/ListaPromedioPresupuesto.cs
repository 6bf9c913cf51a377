/*
 * Observable list of PromedioPresupuesto items; adds and removes raise collection events.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaPromedioPresupuesto : ObservableCollection<PromedioPresupuesto>
    {
        public ListaPromedioPresupuesto()
        {
        }
    }
}
