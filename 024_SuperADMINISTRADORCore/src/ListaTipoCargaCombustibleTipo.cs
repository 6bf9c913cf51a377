/*
 * Observable collection of TipoCargaCombustibleTipo entries that raises change notifications.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaTipoCargaCombustibleTipo : ObservableCollection<TipoCargaCombustibleTipo>
    {
    }
}
