/*
 * ObservableCollection of ClienteDTO; adding or removing items raises CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
  public class ListaClienteDTO : ObservableCollection<ClienteDTO>
  {
  }
}
