/*
 * Observable list of CapturaPolizaDetalleComprobanteNacional rows. It reports rows being added or
 * removed, while selection changes arrive through each row's CambioSeleccion event.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System.Collections.ObjectModel;

    public class ListaCapturaPolizaDetalleComprobanteNacional : ObservableCollection<CapturaPolizaDetalleComprobanteNacional>
    {
        public ListaCapturaPolizaDetalleComprobanteNacional()
        {
        }
    }
}
