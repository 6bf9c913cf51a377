/*
 * An ObservableCollection of LineaComision with no members of its own; structural changes raise
 * CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaLineaComision : ObservableCollection<LineaComision>
    {
    }
}
