/*
 * Observable collection of SoporteTecnico; membership changes are notified, ticket edits are not.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaSoporteTecnico : ObservableCollection<SoporteTecnico>
    {
    }
}
