/*
 * Observable list of TableroUtileria that raises CollectionChanged when items are added, removed
 * or replaced.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaTableroUtileria : ObservableCollection<TableroUtileria>
    {
        public ListaTableroUtileria()
        {
        }
    }
}
