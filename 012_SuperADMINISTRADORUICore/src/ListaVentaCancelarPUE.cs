/*
 * Observable list of VentaCancelarPUE rows that notifies bound views when items are added or
 * removed.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaVentaCancelarPUE: ObservableCollection<VentaCancelarPUE>
    {
        public ListaVentaCancelarPUE()
	    {
	    }
    }
}
