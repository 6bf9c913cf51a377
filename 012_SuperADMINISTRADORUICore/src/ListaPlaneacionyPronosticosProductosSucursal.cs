/*
 * Named ObservableCollection of PlaneacionyPronosticosProductosSucursal rows. That class raises no
 * property notifications, so only adding, removing or replacing rows is observed.
 */
using System.Collections.ObjectModel;
    
namespace SuperADMINISTRADOR.UI.Core
{
    #region Clases

    #region ListaPlaneacionyPronosticosProductosSucursal
    public class ListaPlaneacionyPronosticosProductosSucursal : System.Collections.ObjectModel.ObservableCollection<PlaneacionyPronosticosProductosSucursal>
    {
        #region Constructores
        public ListaPlaneacionyPronosticosProductosSucursal()
        {
        }
        #endregion
    }
    #endregion

    #endregion
}
