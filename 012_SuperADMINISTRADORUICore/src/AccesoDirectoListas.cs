/*
 * Observable collection types for shortcut permissions, databases and users; bound views are
 * notified when items are added, removed or replaced.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaPermisoAccesoDirecto : ObservableCollection<PermisoAccesoDirecto>{}
    public class ListaBaseDatosAccesoDirecto : ObservableCollection<BaseDatosAccesoDirecto>{}
    public class ListaUsuarioAccesoDirecto : ObservableCollection<UsuarioAccesoDirecto>{}
}
