/*
 * Observable collection of TipoCuentaCompra objects, with nothing beyond an empty public
 * constructor.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaTipoCuentaCompra : ObservableCollection<TipoCuentaCompra>
    {
        #region Constructores
        public ListaTipoCuentaCompra()
        {
        }
        #endregion
    }
}
