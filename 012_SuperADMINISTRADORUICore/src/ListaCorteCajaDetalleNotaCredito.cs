/*
 * Observable list of credit-note detail rows, used as ObservableCollection provides it, with no
 * added members.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaCorteCajaDetalleNotaCredito : ObservableCollection<CorteCajaDetalleNotaCredito>
    {
        #region  propiedades
        #endregion
    }
}
