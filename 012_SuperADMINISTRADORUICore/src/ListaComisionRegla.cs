/*
 * ObservableCollection of ComisionRegla items with no added members; it raises CollectionChanged
 * on each add or removal.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaComisionRegla : ObservableCollection<ComisionRegla>
    {
    }
}
