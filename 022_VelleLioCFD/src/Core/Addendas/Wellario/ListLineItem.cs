using System.Collections.ObjectModel;

namespace VelleLio.CFD.Core.Addendas.Wellario {
	/// <summary>
	/// Summary description for ListLineItem.
	/// </summary>
	public class ListLineItem : ObservableCollection<lineItem> {	
	}
}
