/*
 * An ObservableCollection of LineaComisionCombo adding nothing; adds, removes and clears raise
 * CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaLineaComisionCombo : ObservableCollection<LineaComisionCombo>
    {
    }
}
