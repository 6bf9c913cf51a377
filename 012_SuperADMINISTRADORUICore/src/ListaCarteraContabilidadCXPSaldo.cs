/*
 * Observable list of CarteraContabilidadCXPSaldo rows; adding, removing or replacing one raises
 * CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaCarteraContabilidadCXPSaldo : ObservableCollection<CarteraContabilidadCXPSaldo>
    {
        public ListaCarteraContabilidadCXPSaldo()
        {
        }
    }
}
