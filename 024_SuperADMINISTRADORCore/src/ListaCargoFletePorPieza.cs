/*
 * An ObservableCollection of CargoFletePorPieza items, which raises change notifications on add
 * and remove.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaCargoFletePorPieza : ObservableCollection<CargoFletePorPieza>
    {

    }
}
