/*
 * Observable list of credit detail rows that adds nothing beyond ObservableCollection's change
 * notifications.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
   public class ListaCorteCajaDetalleCredito : ObservableCollection<CorteCajaDetalleCredito>
    {
        #region  propiedades
        #endregion
    }
}
