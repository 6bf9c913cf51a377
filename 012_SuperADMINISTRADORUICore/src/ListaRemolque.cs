/*
 * An ObservableCollection of Remolque items; the list raises collection events, but the items
 * themselves notify nothing.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System.Collections.ObjectModel;

    public class ListaRemolque : ObservableCollection<Remolque>
    {
    }
}
