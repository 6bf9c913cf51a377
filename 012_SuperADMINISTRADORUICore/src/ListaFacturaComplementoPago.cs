/*
 * Observable list of FacturaComplementoPago rows that tells bound views about additions and
 * removals.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaFacturaComplementoPago: ObservableCollection<FacturaComplementoPago>
    {
        public ListaFacturaComplementoPago()
	    {
	    }
    }
}
