/*
 * A Gasto collection that raises change notifications whenever items are added, removed, replaced
 * or moved.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaGasto : ObservableCollection<Gasto>
    {

    }
}
