/*
 * Observable list of PeriodoRepiteServicioVehiculo that raises CollectionChanged on every add,
 * remove and reset.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaPeriodoRepiteServicioVehiculo : ObservableCollection<PeriodoRepiteServicioVehiculo>
    {
    }
}
