/*
 * Observable collection of ClaseProveedor records that notifies bound views when records are
 * added, removed or replaced.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaClaseProveedor : ObservableCollection<ClaseProveedor>
    {
        public ListaClaseProveedor()
        { }
    }
}
