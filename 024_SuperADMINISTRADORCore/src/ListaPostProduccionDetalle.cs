/*
 * Observable collection of post-production detail lines that notifies listeners when items change.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaPostProduccionDetalle : ObservableCollection<PostProduccionDetalle>
    {
        public ListaPostProduccionDetalle() { }
    }
}
