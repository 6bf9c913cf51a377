/*
 * Observable list of VentaRepCanceldo rows that notifies bound views when items are added or
 * removed.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaVentaRepCanceldo: ObservableCollection<VentaRepCanceldo>
    {
        public ListaVentaRepCanceldo()
	    {
	    }
    }
}
