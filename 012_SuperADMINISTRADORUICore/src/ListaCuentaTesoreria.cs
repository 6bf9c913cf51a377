/*
 * ObservableCollection of CuentaTesoreria, so bound lists see additions and removals.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaCuentaTesoreria : ObservableCollection<CuentaTesoreria>
    {
    }
}
