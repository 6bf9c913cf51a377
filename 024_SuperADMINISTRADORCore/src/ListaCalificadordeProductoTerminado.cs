/*
 * An ObservableCollection of CalificadordeProductoTerminado items, which raises change
 * notifications on add and remove.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaCalificadordeProductoTerminado : ObservableCollection<CalificadordeProductoTerminado>
    {

    }
}
