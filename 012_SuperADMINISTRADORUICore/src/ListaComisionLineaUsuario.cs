/*
 * Named ObservableCollection of ComisionLineaUsuario items that reports adds and removals as
 * collection changes.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaComisionLineaUsuario : ObservableCollection<ComisionLineaUsuario>
    {
        #region Constructores
        public ListaComisionLineaUsuario()
        {
        }
        #endregion
    }
}
