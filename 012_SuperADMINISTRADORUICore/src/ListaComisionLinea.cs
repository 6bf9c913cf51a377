/*
 * Observable list of ComisionLinea items; adding or removing one raises CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaComisionLinea : ObservableCollection<ComisionLinea>
    {
        public ListaComisionLinea()
        {
        }
    }
}
