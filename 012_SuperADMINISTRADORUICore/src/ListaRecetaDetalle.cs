/*
 * Observable list of RecetaDetalle rows that notifies bound views when items are added or removed.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaRecetaDetalle: ObservableCollection<RecetaDetalle>
    {
        public ListaRecetaDetalle()
	    {
	    }
    }
}
