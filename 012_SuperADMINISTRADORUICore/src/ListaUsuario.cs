/*
 * Observable collection of Usuario objects that adds no members of its own.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaUsuario: ObservableCollection<Usuario>
    {

        public ListaUsuario()
        { }

    }
}
