/*
 * Observable collection of FacturaPorPagarCXP; notifies listeners when items are added, removed or
 * replaced.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaFacturaPorPagarCXP : ObservableCollection<FacturaPorPagarCXP>
    {
        public ListaFacturaPorPagarCXP() { }
    }
}
