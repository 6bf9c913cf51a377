/*
 * ObservableCollection of rptReporteCuentaPorCobrarUI items with no added members; it raises
 * CollectionChanged on each add or removal.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListarptReporteCuentaPorCobrarUI : ObservableCollection<rptReporteCuentaPorCobrarUI>
    {
    }
}
