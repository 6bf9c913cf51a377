/*
 * Observable collection of TarifaISRUI rows that notifies listeners of item changes.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaTarifaISRUI : ObservableCollection<TarifaISRUI>
    {
    }
}
