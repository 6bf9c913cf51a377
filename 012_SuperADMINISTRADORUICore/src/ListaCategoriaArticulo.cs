/*
 * Observable list of CategoriaArticulo items; adding or removing one raises CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaCategoriaArticulo : ObservableCollection<CategoriaArticulo>
    {
        public ListaCategoriaArticulo()
        {
        }
    }
}
