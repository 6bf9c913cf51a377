using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
	/// <summary>
	/// CausadeDiferencia.
	/// </summary>
    public class ListaCausadeDiferencia : ObservableCollection<CausadeDiferencia>
    {
    }
}
