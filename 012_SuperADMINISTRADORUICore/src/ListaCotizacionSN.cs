/*
 * Observable collection of CotizacionSN that raises change events when quotes are added or
 * removed.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaCotizacionSN : ObservableCollection<CotizacionSN>
    {
        public ListaCotizacionSN()
            : base()
        {
        }
    }
}
