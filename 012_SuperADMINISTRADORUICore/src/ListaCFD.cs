using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
	/// <summary>
	/// CFD
	/// </summary>
    public class ListaCFD : ObservableCollection<CFD>
    {
    }
}
