/*
 * ObservableCollection of AlertasMantenimientoVehiculos raising change events on add, remove,
 * replace and move, not on item edits.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core {
    public class ListaAlertasMantenimientoVehiculos : ObservableCollection<AlertasMantenimientoVehiculos> {
        public ListaAlertasMantenimientoVehiculos() { }
    } // !class (ListaAlertasMantenimientoVehiculos)
} // !namespace (SuperADMINISTRADOR.Core)
