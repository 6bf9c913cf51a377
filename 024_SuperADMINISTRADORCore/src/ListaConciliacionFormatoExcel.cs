/*
 * Typed ObservableCollection of ConciliacionFormatoExcel; it adds nothing, but notifies listeners
 * when items change.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaConciliacionFormatoExcel : ObservableCollection<ConciliacionFormatoExcel>
    {
    }
}
