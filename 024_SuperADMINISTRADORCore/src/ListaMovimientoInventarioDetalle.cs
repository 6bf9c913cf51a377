using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
     /// <summary>
     /// ListaMovimientoInventarioDetalle
     /// </summary>
     public class ListaMovimientoInventarioDetalle : ObservableCollection<MovimientoInventarioDetalle>
     {
     
     }
}
