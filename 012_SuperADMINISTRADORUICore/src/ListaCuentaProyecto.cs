/*
 * Holds CuentaProyecto items in an observable collection, so bindings are told when items are
 * added or removed.
 */
using System.Windows;
using System.Collections.ObjectModel; 

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaCuentaProyecto : ObservableCollection<CuentaProyecto>
    {
        public ListaCuentaProyecto()
        {
        }
    }
}
