/*
 * Observable collection of CompraDetalle lines, adding nothing to ObservableCollection.
 */
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaCompraDetalle : ObservableCollection<CompraDetalle>
    {
    }
}
