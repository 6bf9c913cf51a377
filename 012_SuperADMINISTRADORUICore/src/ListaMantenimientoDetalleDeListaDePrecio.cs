/*
 * An ObservableCollection of MantenimientoDetalleDeListaDePrecio rows that raises
 * CollectionChanged when rows are added or removed.
 */
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
	public class ListaMantenimientoDetalleDeListaDePrecio : ObservableCollection<MantenimientoDetalleDeListaDePrecio>
	{ 
	}
}
