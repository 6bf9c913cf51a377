/*
 * An ObservableCollection of BalanceComparativoAnualReporte rows, which raises change
 * notifications when rows are added, removed or replaced.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaBalanceComparativoAnualReporte : ObservableCollection<BalanceComparativoAnualReporte>
    {
        #region Constructor
        public ListaBalanceComparativoAnualReporte()
        {

        }
        #endregion
    }
}
