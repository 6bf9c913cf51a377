/*
 * Observable collection of TipoClienteTipo entries that raises change notifications.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaTipoClienteTipo : ObservableCollection<TipoClienteTipo>
    {
    }
}
