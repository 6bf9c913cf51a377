/*
 * A CapturaPolizaDetalle collection that raises change notifications on add, remove, move and
 * replace through ObservableCollection, with no behavior of its own.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaCapturaPolizaDetalle : ObservableCollection<CapturaPolizaDetalle>
    {

        public ListaCapturaPolizaDetalle() : base()
        {

        }
    }
}
