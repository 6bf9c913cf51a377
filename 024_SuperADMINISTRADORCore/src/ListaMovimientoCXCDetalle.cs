/*
 * Keeps MovimientoCXCDetalle items in a collection that raises change notifications when items are
 * added, removed or replaced.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Adds no members, so all behavior comes from ObservableCollection.
    /// </summary>
    public class ListaMovimientoCXCDetalle : ObservableCollection<MovimientoCXCDetalle>
    {
    }
}
