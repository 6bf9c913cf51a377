/*
 * Observable collection of InteresBancario records that notifies bound views when records are
 * added or removed.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaInteresBancario : ObservableCollection<InteresBancario>
    {
        public ListaInteresBancario()
            : base()
        {
        }
    }
}
