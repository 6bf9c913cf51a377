/*
 * ObservableCollection of AsignacionPoliza objects with no members of its own.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaAsignacionPoliza : ObservableCollection<AsignacionPoliza>
    {
        public ListaAsignacionPoliza()
        {
        }
    }
}
