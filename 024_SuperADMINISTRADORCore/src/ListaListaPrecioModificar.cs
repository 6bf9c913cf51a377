/*
 * Observable list of ListaPrecioModificar that raises CollectionChanged whenever its membership
 * changes.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
	public class ListaListaPrecioModificar : ObservableCollection<ListaPrecioModificar>
	{
	}
}
