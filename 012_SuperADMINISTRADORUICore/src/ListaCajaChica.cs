/*
 * Observable list of CajaChica records; adding or removing one raises CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
	public class ListaCajaChica : ObservableCollection<CajaChica>
	{
		public ListaCajaChica()
		{
		}
	}
}
