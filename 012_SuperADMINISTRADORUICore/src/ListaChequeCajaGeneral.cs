/*
 * Observable list of ChequeCajaGeneral items; adding or removing one raises CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaChequeCajaGeneral : ObservableCollection<ChequeCajaGeneral>
    {
        public ListaChequeCajaGeneral()
        {
        }
    }
}
