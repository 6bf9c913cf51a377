/*
 * Named observable list of Proveedor that adds nothing beyond ObservableCollection.
 */
using System.Collections.ObjectModel;
namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaProveedor : ObservableCollection<Proveedor>
    {
        public ListaProveedor()
        {
        }
    }
}
