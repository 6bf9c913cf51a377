/*
 * Typed ObservableCollection of c_ClaveProdServ that adds no members.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Listac_ClaveProdServ : ObservableCollection<c_ClaveProdServ>
    {
    }
}
