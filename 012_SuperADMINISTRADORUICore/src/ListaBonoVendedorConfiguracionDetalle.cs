/*
 * Observable list of BonoVendedorConfiguracionDetalle items; adding or removing one raises
 * CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
	public class ListaBonoVendedorConfiguracionDetalle : ObservableCollection<BonoVendedorConfiguracionDetalle>
	{
		public ListaBonoVendedorConfiguracionDetalle()
		{
		}
	}
}
