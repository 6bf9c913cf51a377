/*
 * Observable list of DetalleCorteCajaSucursalContado items, adding only a parameterless
 * constructor to ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaDetalleCorteCajaSucursalContado : ObservableCollection<DetalleCorteCajaSucursalContado>
    {
        public ListaDetalleCorteCajaSucursalContado()
        { }
    }
}
