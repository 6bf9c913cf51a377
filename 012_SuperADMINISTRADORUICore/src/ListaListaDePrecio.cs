/*
 * ObservableCollection of ListaDePrecio, so bound lists see additions and removals.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaListaDePrecio : ObservableCollection<ListaDePrecio>
    {
    }
}
