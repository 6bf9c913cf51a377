/*
 * An ObservableCollection of CompraDetalle that raises change notifications when items are added,
 * removed or replaced.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaCompraDetalle : ObservableCollection<CompraDetalle>
    {
    }
}
