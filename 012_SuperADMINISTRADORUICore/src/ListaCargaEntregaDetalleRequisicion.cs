/*
 * Named ObservableCollection of CargaEntregaDetalleRequisicion items, so adds and removals raise
 * collection-change events.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaCargaEntregaDetalleRequisicion : ObservableCollection<CargaEntregaDetalleRequisicion>
    {
        #region Constructores
        public ListaCargaEntregaDetalleRequisicion()
        {
        }
        #endregion
    }
}
