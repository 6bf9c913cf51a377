/*
 * An ObservableCollection of BonoVendedorConfiguracion items, which notifies listeners when items
 * are added, removed or replaced.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaBonoVendedorConfiguracion : ObservableCollection<BonoVendedorConfiguracion>
    {
        #region Constructor
        public ListaBonoVendedorConfiguracion()
        {

        }
        #endregion

    }
}
