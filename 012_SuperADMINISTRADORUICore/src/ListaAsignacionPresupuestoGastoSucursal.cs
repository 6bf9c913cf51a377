/*
 * Observable list of branch expense budget assignment headers.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaAsignacionPresupuestoGastoSucursal : ObservableCollection<AsignacionPresupuestoGastoSucursal> { }
}
