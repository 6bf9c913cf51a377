/*
 * Observable collection of TipoCargaCombustible entries that raises change notifications.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaTipoCargaCombustible : ObservableCollection<TipoCargaCombustible>
    {
    }
}
