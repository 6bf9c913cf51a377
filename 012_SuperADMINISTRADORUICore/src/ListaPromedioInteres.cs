/*
 * Observable collection of PromedioInteres items that adds no members of its own.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaPromedioInteres: ObservableCollection<PromedioInteres>
    {

        public ListaPromedioInteres()
        {
        }

    }
}
