/*
 * Named ObservableCollection of ReporteCuentaPorCobrar entries, raising collection-change events
 * on adds and removals.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaReporteCuentaPorCobrar : ObservableCollection<ReporteCuentaPorCobrar>
    {
        #region Constructors
        public ListaReporteCuentaPorCobrar()
        {
        }
        #endregion
    }
}
