/*
 * Observable list of AsignacionPresupuestoProyecto items; adding or removing one raises
 * CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
	public class ListaAsignacionPresupuestoProyecto : ObservableCollection<AsignacionPresupuestoProyecto>
	{
		public ListaAsignacionPresupuestoProyecto()
		{
        }
	}
}
