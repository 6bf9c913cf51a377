using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// ArticuloPromedioPonderado.
    /// </summary>
    public class ListaArticuloPromedioPonderado : ObservableCollection<ArticuloPromedioPonderado>
    {
    }
}
