/*
 * Observable collection of OtroCargoCompra objects, with nothing beyond an empty public
 * constructor.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaOtroCargoCompra : ObservableCollection<OtroCargoCompra>
    {
        #region Constructores
        public ListaOtroCargoCompra()
        {
        }
        #endregion
    }
}
