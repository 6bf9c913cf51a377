/*
 * Observable list of TipoProductoTerminado that raises CollectionChanged whenever its membership
 * changes.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
	public class ListaTipoProductoTerminado : ObservableCollection<TipoProductoTerminado>
	{
	}
}
