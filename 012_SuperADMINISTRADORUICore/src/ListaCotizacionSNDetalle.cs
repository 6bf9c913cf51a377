/*
 * Observable collection of quote lines; CotizacionSN sums its items' Importe to compute SubTotal.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaCotizacionSNDetalle : ObservableCollection<CotizacionSNDetalle>
    {
        public ListaCotizacionSNDetalle()
            : base()
        {
        }
    }
}
