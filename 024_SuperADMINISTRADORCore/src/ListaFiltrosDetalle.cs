/*
 * Observable collection of FiltrosDetalle that raises change events on edits.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
     public class ListaFiltrosDetalle : ObservableCollection<FiltrosDetalle>
     {
         public ListaFiltrosDetalle() { }
     }
}
