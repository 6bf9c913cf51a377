/*
 * Observable list of rptBalanzaComprobacionUI items; it adds no members to ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
   public class ListarptBalanzaComprobacionUI : ObservableCollection<rptBalanzaComprobacionUI>
    {
        #region  propiedades
        #endregion
    }
}
