/*
 * Observable list of OrdenadoPrimeroDetalleVenta that raises CollectionChanged on every add,
 * remove and reset.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaOrdenadoPrimeroDetalleVenta : ObservableCollection<OrdenadoPrimeroDetalleVenta>
    {
    }
}
