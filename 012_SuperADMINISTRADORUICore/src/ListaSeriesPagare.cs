using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// SeriesPagare.
    /// </summary>
    public class ListaSeriesPagare : ObservableCollection<SeriesPagare>
    {
    }
}
