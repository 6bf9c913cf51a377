/*
 * Observable collection of HistoricoPrecios; membership changes raise CollectionChanged, edits go
 * through each entry.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaHistoricoPrecios : ObservableCollection<HistoricoPrecios>
    {
    }
}
