/*
 * Observable list of BonoVendedorConfiguracion items, with no behaviour beyond
 * ObservableCollection's.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaBonoVendedorConfiguracion : ObservableCollection<BonoVendedorConfiguracion>
    {
        public ListaBonoVendedorConfiguracion()
        {
        }
    }
}
