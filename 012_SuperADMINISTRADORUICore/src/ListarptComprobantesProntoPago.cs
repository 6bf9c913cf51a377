/*
 * Observable list of rptComprobantesProntoPago items with no members of its own.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListarptComprobantesProntoPago : ObservableCollection<rptComprobantesProntoPago>
    {
    }
}
