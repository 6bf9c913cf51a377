/*
 * Observable collection of CuentaVenta that raises change notifications when items are added,
 * removed or replaced.
 */
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.Core
{
    public class ListaCuentaVenta : ObservableCollection<CuentaVenta>
    {
        public ListaCuentaVenta()
            : base()
        {

        }

    }
}
