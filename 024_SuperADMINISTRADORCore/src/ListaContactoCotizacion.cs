/*
 * ObservableCollection of ContactoCotizacion; adding or removing items raises CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
  public class ListaContactoCotizacion : ObservableCollection<ContactoCotizacion>
  {
  }
}
