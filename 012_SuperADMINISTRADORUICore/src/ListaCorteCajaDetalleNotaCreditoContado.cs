/*
 * Observable list of CorteCajaDetalleNotaCreditoContado rows; bound views are notified of adds,
 * removals and replacements.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaCorteCajaDetalleNotaCreditoContado : ObservableCollection<CorteCajaDetalleNotaCreditoContado>
    {
        #region  propiedades
        #endregion
    }
}
