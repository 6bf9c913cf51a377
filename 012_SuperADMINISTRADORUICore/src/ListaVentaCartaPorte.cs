using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
	/// <summary>
	/// VentaCartaPorte.
	/// </summary>
    public class ListaVentaCartaPorte : ObservableCollection<VentaCartaPorte>
    {
    }
}
