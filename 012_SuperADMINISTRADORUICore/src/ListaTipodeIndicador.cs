/*
 * Observable collection of TipodeIndicador, raising CollectionChanged whenever its membership
 * changes.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaTipodeIndicador : ObservableCollection<TipodeIndicador>
    {
    }
}
