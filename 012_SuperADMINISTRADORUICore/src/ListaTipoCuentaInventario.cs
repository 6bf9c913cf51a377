using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
	/// <summary>
	/// TipoCuentaInventario.
	/// </summary>
    public class ListaTipoCuentaInventario : ObservableCollection<TipoCuentaInventario>
    {
    }
}
