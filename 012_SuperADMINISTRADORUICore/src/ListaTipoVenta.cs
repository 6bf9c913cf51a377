/*
 * Observable collection of TipoVenta objects; its only member is an empty constructor.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaTipoVenta : ObservableCollection<TipoVenta>
    {
        #region Constructores

        public ListaTipoVenta()
        {

        }

        #endregion
    }
}
