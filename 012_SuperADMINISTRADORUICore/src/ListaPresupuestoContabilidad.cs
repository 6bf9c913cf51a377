/*
 * Observable collection of PresupuestoContabilidad records.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaPresupuestoContabilidad : ObservableCollection<PresupuestoContabilidad>
    {
    }
}
