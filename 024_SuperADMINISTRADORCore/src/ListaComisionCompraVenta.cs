/*
 * An ObservableCollection of ComisionCompraVenta that adds only an empty constructor. Adding or
 * removing items raises CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaComisionCompraVenta : ObservableCollection<ComisionCompraVenta>
    {
        #region Constructors 
            public ListaComisionCompraVenta()
	        {
	        }
        #endregion
    }
}
