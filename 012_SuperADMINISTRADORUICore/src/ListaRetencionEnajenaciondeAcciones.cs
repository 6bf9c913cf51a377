/*
 * ObservableCollection whose item type is RetencionDividendos; it adds only an empty constructor
 * to its base.
 */
using System.Collections.ObjectModel;
using SIE.Base.Log;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaRetencionEnajenaciondeAcciones : ObservableCollection<RetencionDividendos>
    {

        #region Constructor
        public ListaRetencionEnajenaciondeAcciones()
        {
            
        }
        #endregion
    }
}
