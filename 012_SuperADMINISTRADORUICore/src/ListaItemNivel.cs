/*
 * Observable child list of ItemNivel nodes, walked recursively by Seleccionado and
 * SeleccionarDetalle.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaItemNivel : ObservableCollection<ItemNivel>
    {
        public ListaItemNivel()
            : base()
        {
        }
    }
}
