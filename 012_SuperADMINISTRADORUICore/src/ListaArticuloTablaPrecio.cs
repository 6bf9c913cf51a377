using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
	/// <summary>
	/// ArticuloTablaPrecio.
	/// </summary>
    public class ListaArticuloTablaPrecio : ObservableCollection<ArticuloTablaPrecio>
    {
    }
}
