/*
 * Observable list of RecetaGlobal rows that notifies bound views when items are added or removed.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaRecetaGlobal: ObservableCollection<RecetaGlobal>
    {
        public ListaRecetaGlobal()
	    {
	    }
    }
}
