/*
 * Observable list of CorteCajaEfectivoPPD rows with no members of its own.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaCorteCajaEfectivoPPD : ObservableCollection<CorteCajaEfectivoPPD>
    {
    }
}
