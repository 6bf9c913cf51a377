/*
 * ObservableCollection of TipoImporte; adding or removing items raises CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
  public class ListaTipoImporte : ObservableCollection<TipoImporte>
  {
  }
}
