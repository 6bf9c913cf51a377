/*
 * Named ObservableCollection of InformacionMedicaCompraTipo entries that raises collection-change
 * events when its contents change.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaInformacionMedicaCompraTipo : ObservableCollection<InformacionMedicaCompraTipo>
    {
        #region Constructores
        public ListaInformacionMedicaCompraTipo()
        {
        }
        #endregion
    }
}
