using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
	/// <summary>
	/// ActividadesPorMovimiento.
	/// </summary>
    public class ListaActividadesPorMovimiento : ObservableCollection<ActividadesPorMovimiento>
    {
    }
}
