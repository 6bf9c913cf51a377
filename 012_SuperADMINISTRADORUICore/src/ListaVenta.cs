/*
 * Three ObservableCollection types whose item adds, removes and replacements raise change
 * notifications, one each for Venta, VentaDTO and VentaBusqueda.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaVenta : ObservableCollection<Venta> { }
    public class ListaVentaDTO : ObservableCollection<VentaDTO> { }
    public class ListaVentaBusqueda : ObservableCollection<VentaBusqueda> { }
}
