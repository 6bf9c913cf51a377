using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
	/// <summary>
	/// ArticulosProporcionArticulo.
	/// </summary>
    public class ListaArticulosProporcionArticulo : ObservableCollection<ArticulosProporcionArticulo>
    {
    }
}
