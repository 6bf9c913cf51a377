/*
 * Observable collection of CambioDePrecio rows that notifies bound views when rows are added,
 * removed or replaced.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaCambioDePrecio : ObservableCollection<CambioDePrecio>
    {
        public ListaCambioDePrecio()
        { }
    }
}
