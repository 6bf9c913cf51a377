/*
 * Declares two typed ObservableCollection lists, one of AsientoContablePoliza and one of
 * AsientoContableTipoMovimiento; both start empty and raise change notifications as items are
 * added, removed or replaced.
 */
using System.Collections.ObjectModel;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Core
{
    public class ListaAsientoContablePoliza : ObservableCollection<AsientoContablePoliza>
    {
        #region  Constructor
        public ListaAsientoContablePoliza()
        {
        }
        #endregion
    }

    public class ListaAsientoContableTipoMovimiento : ObservableCollection<AsientoContableTipoMovimiento>
    {
        #region  Constructor
        public ListaAsientoContableTipoMovimiento()
        {
        }
        #endregion
    }
}
