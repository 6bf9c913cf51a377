/*
 * Observable list of Mes that raises CollectionChanged whenever its membership changes.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
	public class ListaMes : ObservableCollection<Mes>
	{
	}
}
