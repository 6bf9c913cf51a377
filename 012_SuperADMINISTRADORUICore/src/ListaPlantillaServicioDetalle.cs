/*
 * Observable collection of PlantillaServicioDetalle rows.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaPlantillaServicioDetalle : ObservableCollection<PlantillaServicioDetalle>
    {
    }
}
