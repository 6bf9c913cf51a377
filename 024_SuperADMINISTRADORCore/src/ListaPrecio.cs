/*
 * ObservableCollection of ListaDePrecio; adding or removing items raises CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
  public class ListaPrecio : ObservableCollection<ListaDePrecio>
  {
  }
}
