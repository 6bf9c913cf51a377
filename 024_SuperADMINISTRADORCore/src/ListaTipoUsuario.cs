/*
 * Observable list of TipoUsuario that raises CollectionChanged when items change.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaTipoUsuario : ObservableCollection<TipoUsuario>
    {
    }
}
