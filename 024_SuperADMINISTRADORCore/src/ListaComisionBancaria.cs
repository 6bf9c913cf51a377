/*
 * An observable collection of ComisionBancaria that raises change notifications on add and remove.
 */
using System.Collections.ObjectModel;
using System.Runtime;

namespace SuperADMINISTRADOR.Core
{
    public class ListaComisionBancaria : ObservableCollection<ComisionBancaria>
    {
    }
}
