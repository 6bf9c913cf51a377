/*
 * Observable list of rptGastosSalidasForaneas items; all of its behaviour is inherited from
 * ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListarptGastosSalidasForaneas : ObservableCollection<rptGastosSalidasForaneas>
    {
        #region  propiedades

        #endregion
    }
}
