/*
 * Observable collection of c_NumPedimentoAduana items that adds no members of its own.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Listac_NumPedimentoAduana:ObservableCollection<c_NumPedimentoAduana>
    {
         public Listac_NumPedimentoAduana()
        {

        }
    }
}
