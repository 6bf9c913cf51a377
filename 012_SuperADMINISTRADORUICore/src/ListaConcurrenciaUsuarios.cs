/*
 * ObservableCollection of ConcurrenciaUsuarios items; the collection reports adds and removes,
 * while its items report no property changes.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaConcurrenciaUsuarios : ObservableCollection<ConcurrenciaUsuarios>
    {
        #region Constructor
        public ListaConcurrenciaUsuarios()
        {
            
        }
        #endregion
    }
}
