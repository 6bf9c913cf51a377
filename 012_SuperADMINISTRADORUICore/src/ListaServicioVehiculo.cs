/*
 * Observable collection of ServicioVehiculo items that adds no members of its own.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaServicioVehiculo:ObservableCollection<ServicioVehiculo>
    {
        public ListaServicioVehiculo()
        { }
    }
}
