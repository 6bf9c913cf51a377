/*
 * Observable collection of CuentaCompra objects; adds only an empty public constructor.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaCuentaCompra : ObservableCollection<CuentaCompra>
    {
        #region Constructores
        public ListaCuentaCompra()
        {
        }
        #endregion
    }
}
