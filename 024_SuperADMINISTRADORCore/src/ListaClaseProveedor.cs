/*
 * List of ClaseProveedor that raises change notifications when items are added or removed.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaClaseProveedor : ObservableCollection<ClaseProveedor>
    {
        
    }
}
