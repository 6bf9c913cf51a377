/*
 * Typed ObservableCollection of TipoCargaCombustible that adds no members.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaTipoCargaCombustible : ObservableCollection<TipoCargaCombustible>
    {
    }
}
