using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Define la lista de Impuestos
    /// </summary>
    public class ListaCompraImpuesto : ObservableCollection<CompraImpuesto>
    {
    }
}
