/*
 * Observable collection of c_Aduana items that adds no members of its own.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Listac_Aduana:ObservableCollection<c_Aduana>
    {
         public Listac_Aduana()
        {

        }
    }
}
