/*
 * Observable list of rptCedulaDepreciacionPolizaUI items that raises collection-change events on
 * add or remove.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListarptCedulaDepreciacionPolizaUI : ObservableCollection<rptCedulaDepreciacionPolizaUI>
    {
        #region  propiedades
        #endregion
    }
}
