/*
 * Observable collection of Tique; notifies listeners when items are added, removed or replaced.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaTiques : ObservableCollection<Tique>
    {
        public ListaTiques() { }
    }
}
