/*
 * ObservableCollection of Cliente; adding or removing items raises CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
  public class ListaCliente : ObservableCollection<Cliente>
  {
  }
}
