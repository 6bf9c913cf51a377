/*
 * Observable collection of ProduccionUnitaria items that adds no members of its own.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaProduccionUnitaria : ObservableCollection<ProduccionUnitaria>
    {
        public ListaProduccionUnitaria()
        {
        }
    }
}
