/*
 * Observable collection of c_TipoRelacion items that adds no members of its own.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Listac_TipoRelacion : ObservableCollection<c_TipoRelacion>
    {
         public Listac_TipoRelacion()
        {

        }
    }
}
