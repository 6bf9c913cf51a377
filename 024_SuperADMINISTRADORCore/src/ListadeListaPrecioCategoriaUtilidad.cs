/*
 * Observable list of ListaPrecioCategoriaUtilidad that raises CollectionChanged whenever its
 * membership changes.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
	public class ListadeListaPrecioCategoriaUtilidad : ObservableCollection<ListaPrecioCategoriaUtilidad>
	{
	}
}
