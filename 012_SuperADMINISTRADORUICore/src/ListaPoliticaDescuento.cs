/*
 * Observable collection of PoliticaDescuento; adding, removing or replacing raises
 * CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaPoliticaDescuento : ObservableCollection<PoliticaDescuento>
    {
    }
}
