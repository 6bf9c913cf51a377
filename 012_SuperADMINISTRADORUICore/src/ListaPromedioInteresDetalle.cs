/*
 * Observable collection of PromedioInteresDetalle rows that raises change events when rows are
 * added or removed.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaPromedioInteresDetalle : ObservableCollection<PromedioInteresDetalle>
    {
        public ListaPromedioInteresDetalle()
            : base()
        {
        }
    }
}
