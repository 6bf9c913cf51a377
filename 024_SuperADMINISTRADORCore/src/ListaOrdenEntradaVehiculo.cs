/*
 * Observable list of OrdenEntradaVehiculo that raises CollectionChanged on every add, remove and
 * reset.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaOrdenEntradaVehiculo : ObservableCollection<OrdenEntradaVehiculo>
    {
    }
}
