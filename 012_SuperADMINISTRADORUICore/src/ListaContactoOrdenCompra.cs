/*
 * Named observable list of ContactoOrdenCompra that adds nothing beyond ObservableCollection
 * itself.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaContactoOrdenCompra : ObservableCollection<ContactoOrdenCompra>
    {
        public ListaContactoOrdenCompra()
        {

        }
    }
}
