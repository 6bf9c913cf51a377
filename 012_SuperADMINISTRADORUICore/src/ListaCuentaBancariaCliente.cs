/*
 * Observable collection of CuentaBancariaCliente items that adds no members of its own.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{  
    public class ListaCuentaBancariaCliente : ObservableCollection<CuentaBancariaCliente>
    {

        public ListaCuentaBancariaCliente()
        {
        }

    }
}
