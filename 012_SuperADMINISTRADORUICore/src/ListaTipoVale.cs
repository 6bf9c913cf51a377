/*
 * Observable collection of TipoVale items that adds no members of its own.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaTipoVale : ObservableCollection<TipoVale>
    {
        public ListaTipoVale()
        { }

    }
}
