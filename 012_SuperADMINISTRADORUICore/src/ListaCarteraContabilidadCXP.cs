/*
 * Named ObservableCollection of CarteraContabilidadCXP entries, raising collection-change events
 * as items are added or removed.
 */
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaCarteraContabilidadCXP : ObservableCollection<CarteraContabilidadCXP>
    {        
        #region Constructores
        public ListaCarteraContabilidadCXP()
        {
        }
        #endregion
    }
}
